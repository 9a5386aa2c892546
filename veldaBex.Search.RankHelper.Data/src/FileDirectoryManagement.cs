/*
 * Builds file-system paths under the user's local application data folder by concatenating
 * suffixes read from appSettings. The fields are read when the class is first used, so a missing
 * key makes that first use fail. Because plain string concatenation is used, each suffix must
 * carry its own path separator.
 */
using System;
using System.Configuration;
using System.IO;

namespace veldaBex.Search.RankHelper.Data
{
	/// <summary>
	/// 文件目录管理。
	/// </summary>
	public static class FileDirectoryManagement
	{
		private static readonly string suffix = ConfigurationManager.AppSettings["suffix"].ToString();
		private static readonly string dbSuffix = ConfigurationManager.AppSettings["dbSuffix"].ToString();
		private static readonly string logSuffix = ConfigurationManager.AppSettings["logSuffix"].ToString();
		/// <summary>        
		/// 返回文件的根目录        
		/// </summary>        
		public static string GetFileRootPath()
		{
			return GetWinApplicationDataPath() + suffix;
		}

		private static string GetWinApplicationDataPath()
		{
			return System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
		}
		/// <summary>       
		/// 当前系统集成平台Log日志数据存储文件路径       
		/// </summary>        
		public static string GetLogPath()
		{
			return GetFileRootPath() + logSuffix;
		}

		public static string veldabexAccountDBName = System.Configuration.ConfigurationManager.AppSettings["veldabexAccountDBName"].ToString();
		public static string GetVeldabexAccountDB()
		{
			// The configured file name is appended to the account database folder, which is
			// created on demand.
			return GetVeldabexAccountDBFolder() + "\\" + veldabexAccountDBName;
		}
		/// <summary>
		/// 获取账户数据库所在目录，如果目录不存在，则创建
		/// </summary>
		public static string GetVeldabexAccountDBFolder()
		{
			// This gives the same path as GetFileRootPath plus dbSuffix, and the folder is created
			// if it is absent.
			string result = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + suffix + dbSuffix;
			if (!Directory.Exists(result))
			{
				Directory.CreateDirectory(result);
			}
			return result;
		}
	}
}
