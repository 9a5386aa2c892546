/*
 * Upgrades every used database. The previous version's Export.sql and Import.sql are copied into
 * PathDBUpdate. Each used database is then moved to a timestamped backup folder and replaced by a
 * copy of the standard database. The batch runs Export.sql on each backup, then Import.sql on its
 * fresh copy.
 */
using System.IO;
using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate.BatObject
{
	public class SQLiteDBUpdateBat : BatObjectBase
	{
		protected string pathPreviousVersion;

		public override string FullName
		{
			get { return DBUpdateConstants.FullNameDataTransferBat; }
		}

		public override string WorkingPath
		{
			get { return LocationInstance.PathDBUpdate; }
		}

		public string PathDBBackup
		{
			get;
			protected set;
		}

		public SQLiteDBUpdateBat(string previousVersion)
		{
			// The backup folder name is taken once here, so every database in one run lands in the
			// same folder.
			this.pathPreviousVersion = Path.Combine(LocationInstance.PathDBUpdate, previousVersion);
			this.PathDBBackup = Path.Combine(LocationInstance.PathCustomerSetting, DBUpdateObject.GetFolderNameDBBackup());
		}

		/// <returns>false means do nothing</returns>
		public override bool CreateBatFile()
		{
			this.SetSqlFile();

			this.AppendBatElements();

			return base.CreateBatFile();
		}

		protected void SetSqlFile()
		{
			if (File.Exists(DBUpdateConstants.FullNameExportSql))
			{
				// File.Copy without overwrite throws on an existing target, hence the delete
				// first.
				File.Delete(DBUpdateConstants.FullNameExportSql);
			}
			File.Copy(Path.Combine(this.pathPreviousVersion, DBUpdateConstants.FileNameExportSql), DBUpdateConstants.FullNameExportSql);

			if (File.Exists(DBUpdateConstants.FullNameImportSql))
			{
				File.Delete(DBUpdateConstants.FullNameImportSql);
			}
			File.Copy(Path.Combine(this.pathPreviousVersion, DBUpdateConstants.FileNameImportSql), DBUpdateConstants.FullNameImportSql);
		}

		protected void AppendBatElements()
		{
			var files = LocationUtils.GetUsedDBFullNames();
			FileUpdateObject fileUpdate;

			foreach (var file in files)
			{
				fileUpdate = new FileUpdateObject(file, LocationInstance.FullNameStandardDB, this.PathDBBackup);

				if (fileUpdate.Update())
				{
					// Export reads the old data before Import writes into the replacement. Both
					// script names are relative to WorkingPath, where SetSqlFile placed them.
					this.BatElements.Add(new BatElement.SQLiteBatElement(fileUpdate.FullNameBackup, DBUpdateConstants.FileNameExportSql));

					this.BatElements.Add(new BatElement.SQLiteBatElement(fileUpdate.FullNameOriginal, DBUpdateConstants.FileNameImportSql));
				}
			}
		}
	}
}
