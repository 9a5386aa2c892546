/*
 * Splits the original database into one copy per user. For each UserInfo, the original is copied
 * into the used-DB folder, and a .spl script is written in PathDBSplit that deletes every row
 * outside that user and account. A batch line then runs the script against the copy. With exactly
 * one user the original is only copied and no element is added, so CreateBatFile returns false and
 * no batch runs.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using VeldaBex.LocationManagement;
using VeldaBex.DBUpdate.BatObject.BatElement;



namespace VeldaBex.DBUpdate.BatObject
{
	public class SQLiteDBSplitBat : BatObjectBase
	{
		const string SearchEngineType = "Phoenix";

		const string DeletePhoenixUserTemplate = "delete from tblPhoenixUser where id <> {0};";
		const string DeletePhoenixUserBakTemplate = "delete from tblPhoenixUser_bak where id <> {0};";
		const string DeletePhoenixAccountBakTemplate = "delete from tblPhoenixAccount_bak where id <> {0};";
		const string DeletePhoenixCampaignBakTemplate = "delete from tblphoenixCampaign_bak where parentid <> {0};";
		const string DeletePhoenixAdGroupBakTemplate = "delete from tblphoenixAdgroup_bak where parentid in (select distinct id from tblphoenixCampaign where parentid <> {0});";
		const string DeletePhoenixKeywordBakTemplate = "delete from tblphoenixKeyword_bak where parentid in (select distinct gp.id from tblphoenixAdgroup gp left join tblphoenixCampaign cp on gp.parentid = cp.id where cp.parentid <> {0});";
		const string DeletePhoenixAdBakTemplate = "delete from tblphoenixAd_bak where parentid in (select distinct gp.id from tblphoenixAdgroup gp left join tblphoenixCampaign cp on gp.parentid = cp.id where cp.parentid <> {0});";

		const string SQLiteCommandExit = ".exit";

		UserInfo[] userInfoList;

		public override string FullName
		{
			get { return DBUpdateConstants.FullNameDBSplitBat; }
		}

		public override string WorkingPath
		{
			get { return DBUpdateConstants.PathDBSplit; }
		}

		public SQLiteDBSplitBat(UserInfo[] userInfo)
		{
			this.userInfoList = userInfo;
		}

		public override bool CreateBatFile()
		{
			this.SetSqlFile();

			return base.CreateBatFile();
		}


		private void SetSqlFile()
		{
			// A single user needs no trimming, so the plain copy stands. An empty array adds
			// nothing and also yields false.
			if(userInfoList.Length == 1)
			{
				CopyOriginalDBToUsedFolder(userInfoList[0].UserID, userInfoList[0].AccountID);
				return;
			}

			foreach (var info in userInfoList)
			{
				this.BatElements.Add(CreateBatElement(info));
			}
		}

		/// <summary>
		/// Ensures the used-DB folder exists, copies the original under a unique name built from
		/// the account ID, and returns that path.
		/// </summary>
		private static string CopyOriginalDBToUsedFolder(string userID, string accountID)
		{
			LocationUtils.EnsureDirectory(LocationInstance.PathUsedDB);

			var dbFullName = LocationUtils.GetUniqueUsedDBFullName(LocationUtils.GetDBFileName(accountID));

			File.Copy(LocationInstance.FullNameOriginalDB, dbFullName);

			return dbFullName;
		}

		/// <summary>
		/// Pairs one fresh copy of the original database with the split script built for the same
		/// user and account.
		/// </summary>
		private static BatElementBase CreateBatElement(UserInfo info)
		{
			var dbFullName = CopyOriginalDBToUsedFolder(info.UserID , info.AccountID);

			var sqlFile = CreateDBSplitSqlFile(info.UserID, info.AccountID);

			return new SQLiteDBSplitBatElement(dbFullName, sqlFile);
		}

		private static string CreateDBSplitSqlFile(string userID, string accountID)
		{
			//spl: split original db to used db

			var splitSqlFile = LocationUtils.GetUniqueFullName(DBUpdateConstants.PathDBSplit, "SplitSQL_" + accountID + DBUpdateConstants.ExtensionSPL);

			var userValue = ToSqlValue(userID);
			var accountValue = ToSqlValue(accountID);

			var batCommandContent = new StringBuilder(512);
			// The deletes are wrapped in BEGIN/END TRANSACTION. Account-level tables are filtered
			// by the account value and the two user tables by the user value, and .exit ends the
			// sqlite3 session.
			batCommandContent.Append("BEGIN TRANSACTION;").Append(Environment.NewLine);
			// With accountID "34" this line reads: delete from tblPhoenixAccount_bak where id <>
			// 34;
			batCommandContent.Append(string.Format(DeletePhoenixAccountBakTemplate, accountValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixAdBakTemplate, accountValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixKeywordBakTemplate, accountValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixAdGroupBakTemplate, accountValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixCampaignBakTemplate, accountValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixUserBakTemplate, userValue)).Append(Environment.NewLine);
			batCommandContent.Append(string.Format(DeletePhoenixUserTemplate, userValue)).Append(Environment.NewLine);
			batCommandContent.Append("END TRANSACTION;").Append(Environment.NewLine);
			batCommandContent.Append(SQLiteCommandExit);

			File.WriteAllText(splitSqlFile, batCommandContent.ToString(), Encoding.ASCII);

			// Returns the path relative to PathDBSplit, the batch's working folder, with each
			// backslash doubled for the .read argument. For a file lying directly in PathDBSplit,
			// only its file name remains.
			return splitSqlFile.Replace(DBUpdateConstants.PathDBSplit + '\\', string.Empty).Replace(@"\", @"\\");
		}

		/// <summary>
		/// Numeric IDs are emitted bare; anything else becomes a quoted SQL string with its single
		/// quotes doubled. " 42 " gives 42, ab'c gives 'ab''c', and null gives ''.
		/// </summary>
		private static string ToSqlValue(string value)
		{
			long number;
			if (value != null && long.TryParse(value.Trim(), out number))
			{
				return value.Trim();
			}

			return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
		}
	}
}
