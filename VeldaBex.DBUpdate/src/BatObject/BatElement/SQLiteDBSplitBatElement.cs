/*
 * Same sqlite call, but through ..\sqlite3.exe, which from the DBSplit working folder resolves one
 * level up.
 */
namespace VeldaBex.DBUpdate.BatObject.BatElement
{
	public class SQLiteDBSplitBatElement : SQLiteBatElement
	{
		protected const string SqlitCommandTemplate = @"call ..\sqlite3.exe ""{0}"" "".read {1}""";

		public SQLiteDBSplitBatElement(string dbFileLocation, string readFileLocation)
			:base(SqlitCommandTemplate,dbFileLocation,readFileLocation)
		{

		}

	}
}
