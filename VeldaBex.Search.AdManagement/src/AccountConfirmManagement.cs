/*
 * Gates work on the current account behind a one-time credential confirmation. The owning user's
 * name and password are shown in a dialog, and accounts confirmed with OK are remembered in a
 * shared static cache until removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VeldaBex.PhoenixManagementObjects;
using VeldaBex.Search.Presentation;
using VeldaBex.SEMObjectManagement;

namespace VeldaBex.Search.AdManagement
{
	public static class AccountConfirmManagement
	{
		 private static readonly object syncRoot = new object();
		  /// <summary>
		  /// Keyed by account ID, holding the time of the last confirmation; writes go through
		  /// syncRoot.
		  /// </summary>
		  static Dictionary<long, DateTime> confirmCache = new Dictionary<long, DateTime>(4);

		 public static bool ConfirmAccount()
		 {
			 var currentAccount = SEMObjectManagement.SEMObjectManagementManager.Manager.CurrentAccount as PhoenixAccount;

			 if (currentAccount is PhoenixAccount)
			 {
				 var phoenixUser = currentAccount.Parent as PhoenixUser;

				 //只有当账户是通过AdSage管理的时候
				 if (phoenixUser is PhoenixUser)
				 {
					 // An account that is already confirmed returns true without showing the
					 // dialog again.
					 if (confirmCache.ContainsKey(currentAccount.ID))
						 return true;

					 //弹出框口验证，通过存储，并更新缓存，返回一个true或者false
					 using (AccountInfoConfirmDialog info = new AccountInfoConfirmDialog(phoenixUser.Name, phoenixUser.Password))
					 {
						 if (info.ShowDialog() == DialogResult.OK)
						 {
							 AddConfirmCacheItme(currentAccount.ID);
							 return true;
						 }
					 }
				 }
			 }
			 // Reached when there is no Phoenix account, its parent isn't a PhoenixUser, or the
			 // dialog closes without OK.
			 return false;
		 }

		 internal static void AddConfirmCacheItme(long accountID)
		 {
			 lock (syncRoot)
			 {
				 // A repeat confirmation refreshes the timestamp, because Dictionary.Add alone
				 // would throw on the duplicate key.
				 if (confirmCache.ContainsKey(accountID))
				 {
					 confirmCache[accountID] = DateTime.Now;
				 }
				 else
				 {
					 confirmCache.Add(accountID, DateTime.Now);
				 }
			 }
		 }
		 internal static void RemoveConfirmCacheItme(long accountID)
		 {
			 lock (syncRoot)
			 {
				 if (confirmCache.ContainsKey(accountID))
				 {
					 confirmCache.Remove(accountID);
				 }
			 }
		 }
	}
}
