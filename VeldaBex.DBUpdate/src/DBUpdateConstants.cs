/*
 * Holds the file and folder names for the update process. PathDBUpdate holds Version.dat, the
 * Export and Import scripts and DataTransfer.bat. Its DBSplit subfolder holds the split, user-ID
 * export and data-export batches and userList.txt. The previous install's Version.dat is looked up
 * under PathDataFile\.pre\DBUpdate.
 */
using System;
using System.IO;

using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate
{
	public static class DBUpdateConstants
	{
		public const string ExtensionSPL = ".spl";

		/// <summary>
		/// Search patterns for Directory.GetFiles, used to clear generated files after a batch
		/// runs.
		/// </summary>
		public const string FileTypeSPL = "*.spl";
		public const string FileTypeTXT = "*.txt";

		public const string FileNameVersionDat = "Version.dat";

		public const string FileNameExportSql = "Export.sql";
		public const string FileNameImportSql = "Import.sql";
		public const string FileNameDataTransferBat = "DataTransfer.bat";
		public const string FileNameExportUserAccountIDBat = "ExportUserAccountID.bat";
		public const string FileNameDBSplitBat = "DBSplit.bat";
		
		public const string FileNameUserListTxt = "userList.txt";

		public const string FileNameDBExportDataBat = "DataExport.bat";
		public const string FileNameDBExportDataSql = "ExportData.sql";
		public const string FileNameDBExportDataSqlTemplate = "ExportDataTemplate.sql";

		public const string FolderNamePre = ".pre";
		public const string FolderNameDBSplit = "DBSplit";

		/// <summary>
		/// Static readonly fields are initialized in textual order when the type is first used. A
		/// field built from another, such as those under PathDBSplit, must therefore stay below it,
		/// or Path.Combine receives null and throws.
		/// </summary>
		public readonly static string FullNameVersionDat = Path.Combine(LocationInstance.PathDBUpdate, FileNameVersionDat);

		public readonly static string FullNameExportSql = Path.Combine(LocationInstance.PathDBUpdate, FileNameExportSql);
		public readonly static string FullNameImportSql = Path.Combine(LocationInstance.PathDBUpdate, FileNameImportSql);

		public readonly static string PathPreviousDataFile = Path.Combine(LocationInstance.PathDataFile,FolderNamePre);
		public readonly static string FullNamePreviousVersionDat = Path.Combine(PathPreviousDataFile, Path.Combine("DBUpdate", FileNameVersionDat));

		public readonly static string PathDBSplit = Path.Combine(LocationInstance.PathDBUpdate, FolderNameDBSplit);
		public readonly static string FullNameExportUserAccountIDBat = Path.Combine(PathDBSplit, FileNameExportUserAccountIDBat);
		public readonly static string FullNameDBSplitBat = Path.Combine(PathDBSplit, FileNameDBSplitBat);
		public readonly static string FullNameUserListTxt = Path.Combine(PathDBSplit, FileNameUserListTxt);

		public readonly static string FullNameDataTransferBat = Path.Combine(LocationInstance.PathDBUpdate, FileNameDataTransferBat);

		public readonly static string FullNameDBExportDataBat = Path.Combine(PathDBSplit, FileNameDBExportDataBat);
		public readonly static string FullNameDBExportDataSql = Path.Combine(PathDBSplit, FileNameDBExportDataSql);
		public readonly static string FullNameDBExportDataSqlTemplate = Path.Combine(PathDBSplit, FileNameDBExportDataSqlTemplate);

	}
}
