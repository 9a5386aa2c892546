using System;
using System.Data;
using System.Data.SqlClient;

namespace VeldaBex.Utils
{
	/// <summary>
	/// Database utilies
	/// </summary>
	public static class DbHelper
	{
		#region Static methods to access Store Procedures
		/// <summary>
		/// 创建SQL命令
		/// </summary>
		/// <param name="connection">数据连接</param>
		/// <param name="type">命令类型（存储过程、SQL语句或表名）</param>
		/// <param name="text">命令内容（根据命令类型使用不同内容）</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>SQL命令</returns>
		public static SqlCommand MakeCommand(SqlConnection connection, CommandType type, string text, int timeout, params SqlParameter[] parameters)
		{
			// Builds a command bound to the given connection without opening it; the caller owns
			// both the connection and the returned command.
			SqlCommand cmd = new SqlCommand()
			{
				Connection = connection,
				CommandType = type,
				CommandTimeout = timeout,
				CommandText = text,
			};
			if (parameters != null)
			{
				// Null entries in the parameter array are skipped, so callers can pass optional
				// parameters as null without filtering.
				foreach (SqlParameter param in parameters)
				{
					if (param != null)
					{
						cmd.Parameters.Add(param);
					}
				}
			}
			return cmd;
		}

		/// <summary>
		/// 创建一个存储过程返回值参数
		/// </summary>
		/// <returns>返回值参数</returns>
		public static SqlParameter MakeReturnParam()
		{
			// The return value of a stored procedure is always an int, hence SqlDbType.Int with
			// size 4.
			return MakeParam("@Ret", SqlDbType.Int, 4, ParameterDirection.ReturnValue);
		}

		/// <summary>
		/// 创建一个ID输出参数
		/// </summary>
		/// <returns>参数</returns>
		public static SqlParameter MakeOutputParam()
		{
			return MakeParam("@Id", SqlDbType.BigInt, 8, ParameterDirection.Output);
		}

		/// <summary>
		/// 创建一个字符窜输出参数
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="size">大小</param>
		/// <returns></returns>
		public static SqlParameter MakeOutputParam(string name, int size)
		{
			return MakeParam(name, SqlDbType.NVarChar, size, ParameterDirection.Output);
		}

		/// <summary>
		/// 创建参数
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="type">数据类型</param>
		/// <param name="size">大小</param>
		/// <param name="direction">参数类型</param>
		/// <returns>参数</returns>
		public static SqlParameter MakeParam(string name, SqlDbType type, int size, ParameterDirection direction)
		{
			SqlParameter param = new SqlParameter()
			{
				ParameterName = name,
				SqlDbType = type,
				Direction = direction,
				Size = size,
			};
			return param;
		}

		/// <summary>
		/// 创建参数
		/// </summary>
		/// <param name="name">名称</param>
		/// <param name="value">值</param>
		/// <returns>参数</returns>
		public static SqlParameter MakeParam(string name, object value)
		{
			return new SqlParameter(name, value);
		}

		/// <summary>
		/// 执行存储过程或SQL语句
		/// </summary>
		/// <param name="connectionString">连接字符窜</param>
		/// <param name="commandText">存储过程名或SQL语句</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值</returns> 
		public static int ExecuteCommand(string connectionString, string commandText, int timeout, params SqlParameter[] parameters)
		{
			// This overload always runs the text as a stored procedure; pass a CommandType to run
			// plain SQL.
			return ExecuteCommand(connectionString, commandText, CommandType.StoredProcedure, timeout, parameters);
		}

		/// <summary>
		/// 执行存储过程或SQL语句
		/// </summary>
		/// <param name="conn">数据连接</param>
		/// <param name="commandText">存储过程名或SQL语句</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值</returns> 
		public static SqlDataReader ExecuteReader(SqlConnection conn, string commandText, int timeout, params SqlParameter[] parameters)
		{
			return ExecuteReader(conn, commandText, CommandType.StoredProcedure, timeout, parameters);
		}

		/// <summary>
		/// 执行存储过程或SQL语句
		/// </summary>
		/// <param name="connectionString">连接字符窜</param>
		/// <param name="commandText">存储过程名或SQL语句</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值</returns> 
		public static object QueryScalar(string connectionString, string commandText, int timeout, params SqlParameter[] parameters)
		{
			return QueryScalar(connectionString, commandText, CommandType.StoredProcedure, timeout, parameters);
		}

		/// <summary>
		/// 执行命令
		/// </summary>
		/// <param name="connectionString">连接字符窜</param>
		/// <param name="commandText">命令内容（存储过程、SQL语句或表名）</param>
		/// <param name="type">命令类型</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值（存储过程有返回值）</returns>
		public static int ExecuteCommand(string connectionString, string commandText, CommandType type, int timeout, params SqlParameter[] parameters)
		{
			// The whole connect-and-execute block runs inside the retry wrapper, so a retry opens
			// a fresh connection from the cleared pool.
			return RunSqlCommand<int>(() =>
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					using (SqlCommand command = MakeCommand(conn, type, commandText, timeout, parameters))
					try
					{
						// A return-value parameter is appended after the caller's parameters, so
						// callers must not add their own "@Ret".
						SqlParameter retParam = MakeReturnParam();
						command.Parameters.Add(retParam);
						if (conn.State != ConnectionState.Open)
						{
							conn.Open();
						}
						command.ExecuteNonQuery();
						// When the procedure returns no value, GetIntValue yields -256 rather than
						// throwing.
						return GetIntValue(retParam);
					}
					catch (SqlException)
					{
						// Frees the parameters, which a retry adds to its new command.
						command.Parameters.Clear();
						throw;
					}
				}
			});
		}

		/// <summary>
		/// 执行命令
		/// </summary>
		/// <param name="conn">数据连接</param>
		/// <param name="commandText">命令内容（存储过程、SQL语句或表名）</param>
		/// <param name="type">命令类型</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值（存储过程有返回值）</returns>
		public static int ExecuteCommand(SqlConnection conn, string commandText, CommandType type, int timeout, params SqlParameter[] parameters)
		{
			// The caller's connection is reused across the retry and is not closed here; the
			// caller must dispose it.
			return RunSqlCommand<int>(() =>
			{
				using (SqlCommand command = MakeCommand(conn, type, commandText, timeout, parameters))
				try
				{
					SqlParameter retParam = MakeReturnParam();
					command.Parameters.Add(retParam);
					if (conn.State != ConnectionState.Open)
					{
						conn.Open();
					}
					command.ExecuteNonQuery();
					return GetIntValue(retParam);
				}
				catch (SqlException)
				{
					command.Parameters.Clear();
					throw;
				}
			});
		}

		/// <summary>
		/// 执行命令
		/// </summary>
		/// <param name="conn">数据连接</param>
		/// <param name="commandText">命令内容（存储过程名）</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">paramerters参数</param>
		/// <returns>DataTable数据集</returns>
		public static DataTable ExecuteTable(SqlConnection conn, string commandText, int timeout, params SqlParameter[] parameters)
		{
			if (conn == null)
			{
				throw new ArgumentNullException("conn");
			}

			// The reader is fully drained into the table before the command is disposed, so the
			// returned DataTable does not depend on the open connection.
			return RunSqlCommand<DataTable>(() =>
			{
				using (SqlCommand command = MakeCommand(conn, CommandType.StoredProcedure, commandText, timeout, parameters))
				try
				{
					DataTable dt = new DataTable("ResultTable");
					if (conn.State != ConnectionState.Open)
					{
						conn.Open();
					}
					using (SqlDataReader reader = command.ExecuteReader())
					{
						dt.Load(reader);
					}
					return dt;
				}
				catch (SqlException)
				{
					command.Parameters.Clear();
					throw;
				}
			});
		}

		/// <summary>
		/// 执行命令
		/// </summary>
		/// <param name="conn">数据连接</param>
		/// <param name="commandText">命令内容（存储过程、SQL语句或表名）</param>
		/// <param name="type">命令类型</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>数据读取器</returns>
		public static SqlDataReader ExecuteReader(SqlConnection conn, string commandText, CommandType type, int timeout, params SqlParameter[] parameters)
		{
			if (conn == null)
			{
				throw new ArgumentNullException("conn");
			}

			// The command is disposed on return, but the reader stays usable; CloseConnection
			// makes disposing the reader close the caller's connection too.
			return RunSqlCommand<SqlDataReader>(() =>
			{
				using (SqlCommand command = MakeCommand(conn, type, commandText, timeout, parameters))
				try
				{
					if (conn.State != ConnectionState.Open)
					{
						conn.Open();
					}
					// Callers must dispose the returned reader, or the connection stays open.
					return command.ExecuteReader(CommandBehavior.CloseConnection);
				}
				catch (SqlException)
				{
					command.Parameters.Clear();
					throw;
				}
			});
		}

		/// <summary>
		/// 执行命令
		/// </summary>
		/// <param name="connectionString">连接字符窜</param>
		/// <param name="commandText">命令内容（存储过程、SQL语句或表名）</param>
		/// <param name="type">命令类型</param>
		/// <param name="timeout">命令的超时时间</param>
		/// <param name="parameters">参数</param>
		/// <returns>返回值（第一行第一列数据）</returns>
		public static object QueryScalar(string connectionString, string commandText, CommandType type, int timeout, params SqlParameter[] parameters)
		{
			return RunSqlCommand<object>(() =>
			{
				using (SqlConnection conn = new SqlConnection(connectionString))
				{
					using (SqlCommand command = MakeCommand(conn, type, commandText, timeout, parameters))
					try
					{
						if (conn.State != ConnectionState.Open)
						{
							conn.Open();
						}

						// Returns the first column of the first row, or null when the result set
						// is empty.
						return command.ExecuteScalar();
					}
					catch (SqlException)
					{
						command.Parameters.Clear();
						throw;
					}
				}
			});
		}

		/// <summary>
		/// 获取返回值
		/// </summary>
		/// <param name="param">输出参数</param>
		/// <returns>返回整形数字(-256代表输出错误)</returns>
		public static int GetIntValue(SqlParameter param)
		{
			// -256 is the sentinel for a missing value; a DBNull value is not null here, so it
			// reaches int.Parse, which throws a FormatException.
			if ((param.Value) == null)
			{
				return -256;
			}
			// The value is parsed from its string form, so any type whose text is a valid integer
			// is accepted.
			return int.Parse(param.Value.ToString());
		}

		/// <summary>
		/// 获取返回值LONG
		/// </summary>
		/// <param name="param">输出参数</param>
		/// <returns></returns>
		public static long GetLongValue(SqlParameter param)
		{
			if ((param.Value) == null)
			{
				return -256L;
			}
			return long.Parse(param.Value.ToString());
		}

		/// <summary>
		/// 获取返回文本
		/// </summary>
		/// <param name="param">输出参数</param>
		/// <returns>返回文本</returns>
		public static string GetStringValue(SqlParameter param)
		{
			if ((param.Value) == null)
			{
				return null;
			}
			return param.Value.ToString();
		}

		/// <summary>
		/// 执行SQL命令
		/// </summary>
		/// <typeparam name="T">返回值类型</typeparam>
		/// <param name="func">SQL操作代码块</param>
		/// <returns>执行结果</returns>
		/// <remarks>
		/// 增加重试机制，以达到由于数据库结构变更后连接没有正常
		/// 进行刷新，引起的处理异常。
		/// </remarks>
		public static T RunSqlCommand<T>(Func<T> func)
		{
			// At most two attempts run: one retry, and only for SQL errors 109, 232 and 233.
			int attempts = 0;
			while (true)
			{
				attempts++;
				try
				{
					return func();
				}
				catch (SqlException ex)
				{
					if (attempts < 2 &&
						(ex.Number == 109 ||
						ex.Number == 232 ||		// Error code for non-existent objects cached
						ex.Number == 233))		// Error code for invalid objects cached
					{
						// Clearing every pool discards connections that still hold stale cached
						// objects, so the retry gets a new session; this affects all pools in the
						// process, not just this connection string.
						SqlConnection.ClearAllPools();
						continue;
					}
					else
					{
						// Any other SqlException, or a second failure, is rethrown; non-SQL
						// exceptions pass through without a retry.
						throw ex;
					}
				}
			}
		}

		/// <summary>
		/// 执行SQL命令
		/// </summary>
		/// <param name="action">SQL操作代码块</param>
		/// <remarks>
		/// 增加重试机制，以达到由于数据库结构变更后连接没有正常
		/// 进行刷新，引起的处理异常。
		/// </remarks>
		public static void RunSqlCommand(Action action)
		{
			int attempts = 0;
			while (true)
			{
				attempts++;
				try
				{
					action();
				}
				catch (SqlException ex)
				{
					if (attempts < 2 &&
						(ex.Number == 109 ||
						ex.Number == 232 ||		// Error code for non-existent objects cached
						ex.Number ==  233))		// Error code for invalid objects cached
					{
						SqlConnection.ClearAllPools();
						continue;
					}
					else
					{
						throw ex;
					}
				}
				// Leaves the loop after a successful run; a retry goes back through continue
				// instead.
				break;
			}
		}
		#endregion
	}
}
