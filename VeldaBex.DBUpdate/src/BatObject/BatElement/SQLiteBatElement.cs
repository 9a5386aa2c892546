/*
 * Builds, once at construction, a batch line that calls sqlite3 to run a script against a
 * database. The template receives the database path as {0} and the script as {1}, and a line break
 * is appended.
 */
using System;

namespace VeldaBex.DBUpdate.BatObject.BatElement
{
	public class SQLiteBatElement : BatElementBase
	{
		protected const string CommandTemplate = "call sqlite3.exe \"{0}\" \".read {1}\"";

		protected string command;

		public SQLiteBatElement(string dbFileLocation, string readFileLocation)
			: this(CommandTemplate, dbFileLocation, readFileLocation)
		{

		}

		public SQLiteBatElement(string commandTemplate, string dbFileLocation, string readFileLocation)
		{
			this.command = GetBatCommand(commandTemplate, dbFileLocation, readFileLocation);
		}

		public override string ToBatCommand()
		{
			return this.command;
		}

		protected static string GetBatCommand(string commandTemplate, string dbFileLocation, string readFileLocation)
		{
			// With the default template, ("a.db", "Export.sql") gives call sqlite3.exe "a.db"
			// ".read Export.sql" and then a line break.
			return string.Format(commandTemplate, dbFileLocation, readFileLocation) + Environment.NewLine;
		}

	}
}
