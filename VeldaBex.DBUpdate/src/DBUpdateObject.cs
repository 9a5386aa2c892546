/*
 * Drives the database update once per version. A Version.dat in PathDBUpdate without the Completed
 * mark means an update is pending. A previous version of 0.0, meaning no earlier Version.dat
 * exists, first runs the user-ID export and, if users are listed, splits the original database.
 * Each used database is then upgraded and the mark is appended. The static fields carry state
 * between calls, so NeedUpdateDB must run before NeedSplitDB and UpdateDB.
 */
using System;
using System.IO;
using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate
{
	public class DBUpdateObject
	{
		const string OriginalVersion = "0.0";
		const string UpdateSucceedMark = " Completed";

		static UserInfo[] userInfoList;
		static string previousVersion;

		public static bool NeedUpdateDB()
		{
			if (!File.Exists(DBUpdateConstants.FullNameVersionDat))
			{
				return false;
			}

			var fileContent = File.ReadAllText(DBUpdateConstants.FullNameVersionDat);
			if (fileContent.Contains(UpdateSucceedMark))
			{
				return false;
			}

			previousVersion = GetPreviousVersion();

			return true;
		}

		public static void Update()
		{
			if(NeedUpdateDB())
			{
				if (NeedSplitDB())
				{
					SplitDB();
				}

				UpdateDB();
			}

		}

		internal static void UpdateDB()
		{
			var updateDB = new BatObject.SQLiteDBUpdateBat(previousVersion);
			if (updateDB.CreateBatFile())
			{
				BatCommand.DoBatProcess(updateDB);
				DeleteFile(LocationInstance.PathDBUpdate, DBUpdateConstants.FileTypeTXT);
			}

			// keepBackup starts true, so the backup folder is kept unless that field is changed.
			if (!keepBackup)
			{
				Directory.Delete(updateDB.PathDBBackup, true);
			}

			// Runs even when no batch was created, so a run with nothing to upgrade still counts
			// as done.
			MarkUpdateSucceed();
		}

		internal static bool NeedSplitDB()
		{
			if (previousVersion != OriginalVersion)
			{
				return false;
			}

			var exportUserAccountID = new BatObject.SQLiteDBExportUserAccountIDBat();
			if (!exportUserAccountID.CreateBatFile())
			{
				return false;
			}

			BatCommand.DoBatProcess(exportUserAccountID);

			userInfoList = GetUserInfo();

			// Reads userList.txt after the batch finishes; an empty or missing list skips the
			// split.
			return userInfoList.Length > 0;
		}

		internal static void SplitDB()
		{
			var splitDB = new BatObject.SQLiteDBSplitBat(userInfoList);
			if (splitDB.CreateBatFile())
			{
				BatCommand.DoBatProcess(splitDB);
				DeleteFile(DBUpdateConstants.PathDBSplit, DBUpdateConstants.FileTypeSPL);
				DeleteFile(DBUpdateConstants.PathDBSplit, DBUpdateConstants.FileTypeTXT);
			}
		}

		private static UserInfo[] GetUserInfo()
		{
			if (File.Exists(DBUpdateConstants.FullNameUserListTxt))
			{
				var content = File.ReadAllLines(DBUpdateConstants.FullNameUserListTxt);
				return Array.ConvertAll(content, item => new UserInfo(item));
			}

			return new UserInfo[0];
		}

		private static void MarkUpdateSucceed()
		{
			try
			{
				if (File.Exists(DBUpdateConstants.FullNameVersionDat))
				{
					File.AppendAllText(DBUpdateConstants.FullNameVersionDat, UpdateSucceedMark);
				}
			}
			catch
			{ }
		}

		private static bool keepBackup = true;
		internal static string GetFolderNameDBBackup()
		{
			// Gives DB_ followed by a two-digit year, month and day, an underscore, then hour,
			// minute and second in local time.
			return "DB" + '_' + DateTime.Now.ToString("yyMMdd_HHmmss");
		}

		internal static string GetPreviousVersion()
		{
			if (File.Exists(DBUpdateConstants.FullNamePreviousVersionDat))
			{
				var previousVersion = File.ReadAllText(DBUpdateConstants.FullNamePreviousVersionDat);

				// Strips the mark, so "1.2 Completed" becomes 1.2; a missing file means 0.0.
				if (previousVersion.Contains(UpdateSucceedMark))
				{
					return previousVersion.Replace(UpdateSucceedMark, string.Empty);
				}

				return previousVersion;
			}

			return OriginalVersion;
		}

		private static void DeleteFile(string path, string fileType)
		{
			if (!Directory.Exists(path))
			{
				return;
			}

			try
			{
				var files = Directory.GetFiles(path, fileType);
				foreach (var file in files)
				{
					File.Delete(file);
				}
			}
			catch
			{}
		}

	}
}
