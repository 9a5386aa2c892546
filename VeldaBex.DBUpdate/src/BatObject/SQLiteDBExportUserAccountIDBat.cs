/*
 * Writes no batch file and adds no elements. CreateBatFile only sets the quoted original database
 * path as the argument, and returns false when that database is missing.
 */
using System.IO;
using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate.BatObject
{
	public class SQLiteDBExportUserAccountIDBat : BatObjectBase
	{
		public override string FullName
		{
			get { return DBUpdateConstants.FullNameExportUserAccountIDBat; }
		}

		public override string WorkingPath
		{
			get { return DBUpdateConstants.PathDBSplit; }
		}

		public override bool CreateBatFile()
		{
			if (File.Exists(LocationInstance.FullNameOriginalDB))
			{
				this.Parameters = "\"" + LocationInstance.FullNameOriginalDB + "\"";
				return true;
			}

			return false;
		}

	}
}
