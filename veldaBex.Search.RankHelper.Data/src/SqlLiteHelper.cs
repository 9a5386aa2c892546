/*
 * Wraps System.Data.SQLite access to a single local database file whose folder comes from the
 * DBPath setting. Each call gets a fresh connection from GetSQLiteConnection. On first use that
 * call creates the file and runs the GetSQLForDB schema. Query helpers prepare a command through
 * PrepareCommand, which opens the connection. They then run it and dispose the connection, except
 * ExecuteReader, which hands closing to the reader. The ExecuteSqlTran overloads run one or more
 * statements inside a single transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using Dapper;
using System.Text;
using System.IO;

namespace veldaBex.Search.RankHelper.Data
{
	/// <summary>
	/// One statement plus its parameters, consumed by the List&lt;SqlPara&gt; ExecuteSqlTran
	/// overload.
	/// </summary>
	public class SqlPara
	{
		public string sql { get; set; }
		public SQLiteParameter[] parameters { get; set; }
	}
    /// <summary>
    /// Summary description for SqlLiteHelper
    /// </summary>
    public class SqlLiteHelper
    {
		/// <summary>
		/// 取得数据库连接
		/// </summary>
		public static SQLiteConnection GetSQLiteConnection()
        {
			// DBPath is concatenated directly onto the application data folder, so it must begin
			// with a path separator.
			string suffix = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + ConfigurationManager.AppSettings["DBPath"].ToString();
			string fileDbName = "RankHelperDB";
			string path = Path.Combine(suffix, fileDbName);
			DirectoryInfo dirInfo = new DirectoryInfo(suffix);
			if (!dirInfo.Exists)
			{
				Directory.CreateDirectory(suffix);
			}
			// The schema is created only when the file does not exist yet; later changes to
			// GetSQLForDB never reach an existing file.
			if (!File.Exists(path))
			{
				using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path))
				{
					SQLiteConnection.CreateFile(path);
					SQLiteCommand cmd = new SQLiteCommand();
					PrepareCommand(cmd, conn, GetSQLForDB(), null);
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
			}
			// The connection is returned unopened; callers or PrepareCommand open it.
			return new SQLiteConnection("Data Source=" + path);
		}
		/// <summary>
		/// General form of GetSQLiteConnection for any folder, file name and creation script.
		/// </summary>
		public static SQLiteConnection CreateDB(string path,string fileDbName, string sqlCommand)
		{
			string dbPath = Path.Combine(path, fileDbName);
			DirectoryInfo dirInfo=new DirectoryInfo(path);
			if (!dirInfo.Exists)
			{
				Directory.CreateDirectory(path);
			}
			if (!File.Exists(dbPath))
			{
				using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath))
				{
					SQLiteConnection.CreateFile(dbPath);
					SQLiteCommand cmd = new SQLiteCommand();
					PrepareCommand(cmd, conn, sqlCommand, null);
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
			}
			return new SQLiteConnection("Data Source=" + dbPath);
		}


		/// <summary>
		/// Parameters are cleared before the new ones are added, and a null array leaves the
		/// command with no parameters.
		/// </summary>
		private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, string cmdText, params SQLiteParameter[] p)
		{
			if (conn.State != ConnectionState.Open)
				conn.Open();
			cmd.Parameters.Clear();
			cmd.Connection = conn;
			cmd.CommandText = cmdText;
			cmd.CommandType = CommandType.Text;
			cmd.CommandTimeout = 30;
			if (p != null)
			{
				cmd.Parameters.AddRange(p);
			}
		}
		/// <summary>        
		/// 查询返回DataSet        
		/// </summary>        
		/// <param name="cmdText"></param>        
		/// <param name="p"></param>        
		public static DataSet ExecuteDataset(string cmdText, params SQLiteParameter[] p)
		{
			DataSet ds = new DataSet();
			SQLiteCommand cmd = new SQLiteCommand();
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				PrepareCommand(cmd, conn, cmdText, p);
				// The adapter reads every result set of the command into the DataSet before the
				// connection is disposed.
				SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
				da.Fill(ds);
			}
			return ds;
		}
		/// <summary>        
		/// 查询strSQL返回实体集合        
		/// </summary>        
		/// <typeparam name="T"></typeparam>        
		/// <param name="cmdText"></param>        
		public static IEnumerable<T> ExecuteList<T>(string cmdText)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				// Dapper's Query buffers results by default, so the rows are fully read before the
				// using block closes the connection.
				return conn.Query<T>(cmdText);
			}
		}
		/// <summary>        
		/// 返回SQL受影响的行        
		/// </summary>        
		/// <param name="cmdText"></param>        
		/// <param name="p"></param>        
		public static int ExecuteNonQuery(string cmdText, params SQLiteParameter[] p)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				PrepareCommand(cmd, conn, cmdText, p);
				return cmd.ExecuteNonQuery();
			}
		}
		/// <summary>       
		/// 执行SQL，返回SQLiteDataReader        
		/// </summary>        
		/// <param name="cmdText"></param>        
		/// <param name="p"></param>        
		public static SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] p)
		{
			// The connection is not in a using block: CommandBehavior.CloseConnection closes it
			// when the caller disposes the reader. The catch closes it if the reader is never
			// created.
			SQLiteCommand cmd = new SQLiteCommand();
			SQLiteConnection conn = GetSQLiteConnection();
			try
			{
				PrepareCommand(cmd, conn, cmdText, p);
				return cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				conn.Close();
				throw;
			}
		}
		/// <summary>        
		/// 执行SQL，并返回第一行第一列的值        
		/// </summary>        
		/// <param name="cmdText"></param>        
		/// <param name="p"></param>        
		public static object ExecuteScalar(string cmdText, params SQLiteParameter[] p)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				PrepareCommand(cmd, conn, cmdText, p);
				return cmd.ExecuteScalar();
			}
		}
		/// <summary>
		/// 执行SQL事务
		/// </summary>
		/// <param name="SQLStringList"></param>
		public static void ExecuteSqlTran(ArrayList SQLStringList)
		{
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = conn;
				SQLiteTransaction tx = conn.BeginTransaction();
				cmd.Transaction = tx;
				try
				{
					for (int n = 0; n < SQLStringList.Count; n++)
					{
						string strSql = SQLStringList[n].ToString();
						// Entries whose trimmed text is shorter than two characters are skipped.
						// Every other entry runs in the same transaction, so one failure undoes
						// all of them.
						if (strSql.Trim().Length > 1)
						{

							cmd.CommandText = strSql;
							cmd.ExecuteNonQuery();
						}
					}
					tx.Commit();

				}
				catch (SQLiteException E)
				{
					tx.Rollback();
					// The rethrown exception carries only the SQLite message.
					throw new Exception(E.Message);
				}
			}
		}
		/// <summary>
		/// 执行SQL事务
		/// </summary>
		/// <param name="SQLString"></param>
		/// <param name="p"></param>
		public static void ExecuteSqlTran(string SQLString, params SQLiteParameter[] p)
		{
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = conn;
				if (p != null)
				{
					cmd.Parameters.AddRange(p);
				}
				// Parameters are attached before the transaction starts; the single statement
				// commits or rolls back as a whole.
				SQLiteTransaction tx = conn.BeginTransaction();
				cmd.Transaction = tx;
				try
				{
					cmd.CommandText = SQLString;
					cmd.ExecuteNonQuery();
					tx.Commit();
				}
				catch (SQLiteException)
				{
					tx.Rollback();
					throw;
				}
			}
		}
		/// <summary>
		/// 执行SQL事务
		/// </summary>
		/// <param name="SQLStringList"></param>
		public static void ExecuteSqlTran(ArrayList SQLStringList, long userID)
		{
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = conn;
				SQLiteTransaction tx = conn.BeginTransaction();
				cmd.Transaction = tx;
				try
				{
					for (int n = 0; n < SQLStringList.Count; n++)
					{
						string strSql = SQLStringList[n].ToString();
						if (strSql.Trim().Length > 1)
						{

							cmd.CommandText = strSql;
							cmd.ExecuteNonQuery();
						}
					}
					tx.Commit();
				}
				catch (SQLiteException)
				{
					tx.Rollback();
					throw;
				}
			}
		}
		/// <summary>
		/// 执行带参数的SQL事务
		/// </summary>
		/// <param name="listSql"></param>
		public static void ExecuteSqlTran(List<SqlPara> listSql, long userID)
		{
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				conn.Open();
				SQLiteCommand cmd = new SQLiteCommand();
				cmd.Connection = conn;
				SQLiteTransaction tx = conn.BeginTransaction();
				cmd.Transaction = tx;
				try
				{
					foreach (var item in listSql)
					{
						// Clearing per item keeps one statement's parameters from leaking into the
						// next, since the same command object is reused.
						cmd.Parameters.Clear();
						string strSql = item.sql;
						if (strSql.Trim().Length > 1)
						{
							cmd.CommandText = strSql;
							if (item.parameters != null)
							{
								cmd.Parameters.AddRange(item.parameters);
							}
							cmd.ExecuteNonQuery();
						}
					}
					tx.Commit();
				}
				catch (SQLiteException E)
				{
					throw E;
				}
			}
		}
		/// <summary>   
		/// 分页查询方法，recordCount小于0时先查询数据总条数        
		/// </summary>        
		/// <param name="recordCount">数据总条数</param>        
		/// <param name="pageIndex">页码,从第一页开始</param>        
		/// <param name="pageSize">每页记录条数</param>        
		/// <param name="cmdText">查询的SQL语句</param>        
		/// <param name="countText">条件查询出记录条数的语句</param>        
		/// <param name="p">参数 </param>       
		public static DataSet ExecutePager(ref int recordCount, int pageIndex, int pageSize, string cmdText, string countText, params SQLiteParameter[] p)
		{

			// A negative recordCount triggers the count query with the same parameters; a caller
			// that already knows the total passes it in to skip that query.
			if (recordCount < 0)
			{
				recordCount = int.Parse(ExecuteScalar(countText, p).ToString());
			}

			DataSet ds = new DataSet();
			SQLiteCommand cmd = new SQLiteCommand();
			using (SQLiteConnection conn = GetSQLiteConnection())
			{
				PrepareCommand(cmd, conn, cmdText, p);
				SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
				// Paging happens in the adapter: with pageIndex 3 and pageSize 20 it skips 40 rows
				// and keeps the next 20 in the table "result". The SQL itself is not limited.
				da.Fill(ds, (pageIndex - 1) * pageSize, pageSize, "result");
			}
			return ds;
		}

		public static string GetSQLForDB()
		{
			// The CREATE TABLE statements are joined into one script that runs in a single
			// ExecuteNonQuery when the database file is created.
			StringBuilder sb=new StringBuilder();
			sb.Append("CREATE TABLE RankHelperTask (ID INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , TaskName VARCHAR,AccountID BIGINT);");
			sb.Append("CREATE TABLE RankHelperDomain (id INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , TaskID INTEGER, Domain VARCHAR);");
			sb.Append("CREATE TABLE RankHelperKeyword (ID INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , TaskID INTEGER, Keyword VARCHAR);");
			sb.Append("CREATE TABLE tbl_Account (ID INTEGER PRIMARY KEY AUTOINCREMENT  NOT NULL, Account VARCHAR NOT NULL,PASSWORD VARCHAR NOT NULL)");
			return sb.ToString();
		}
	}
}
