/*
 * Fills a SQL template with fixed values, writes the result as ExportData.sql, and builds a
 * DBSplit batch that runs it against the original database. Both SQL files are named relatively,
 * so they resolve against the process's current directory.
 */
using System.Text;
using System.IO;
using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate.BatObject
{
	class SQLiteDBExportDataBat : BatObjectBase
	{
		public override string FullName
		{
			get { return DBUpdateConstants.FullNameDBExportDataBat; }
		}

		public override string WorkingPath
		{
			get { return DBUpdateConstants.PathDBSplit; }
		}

		public override bool CreateBatFile()
		{

			this.SetSqlFile();

			this.AppendBatElements();

			return base.CreateBatFile();
		}


		protected void SetSqlFile()
		{
			const string exportDataSql = "ExportDataTemplate.sql";
			var sql = File.ReadAllText(exportDataSql);
			// string.Format fills {0} to {4}, so any literal brace in the template must be doubled
			// or Format throws.
			sql = string.Format(sql, "tabs", @"d:\test.txt", "1606633", "-1", "3950018");

			File.WriteAllText("ExportData.sql", sql,Encoding.ASCII);
		}

		protected void AppendBatElements()
		{
			this.BatElements.Add(new BatElement.SQLiteBatElement(LocationInstance.FullNameOriginalDB, "ExportData.sql"));
		}

	}
}
