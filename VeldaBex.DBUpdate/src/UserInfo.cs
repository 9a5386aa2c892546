/*
 * Parses a userList.txt line of the form user,account, so "7,34" gives 7 and 34; a line without a
 * comma throws.
 */
using System;

namespace VeldaBex.DBUpdate
{
	public class UserInfo
	{
		const char separator = ',';

		public string UserID
		{
			get;
			protected set;
		}

		public string AccountID
		{
			get;
			protected set;
		}

		public UserInfo(string value)
		{
			var arr = value.Split(separator);
			this.UserID = arr[0];
			this.AccountID = arr[1];
		}
	}
}
