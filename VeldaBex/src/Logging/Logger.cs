/*
 * Static entry point that fans log messages out to two groups of loggers: those built from the
 * 'loggers' configuration section when the class is first used, and those registered at run time
 * by key. The static constructor loads the configured loggers and then computes minLevel, the
 * cheap filter applied before any logger is called; Add and Remove recompute it under syncObject.
 * Broadcast writes go to every logger whose AlwaysLog is set, while the overloads taking a logger
 * name send to that one logger. GetException flattens an exception and its first inner exception
 * into a length-capped string.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.Web.Configuration;

namespace VeldaBex.Logging
{
    /// <summary>
    /// 日志的静态类。
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// 是否已经完成初始化
        /// </summary>
        static bool isInitialized = false;

        /// <summary>
        /// 日志器集合
        /// </summary>
        static Configuration.LoggerCollection loggers = new Configuration.LoggerCollection();
        /// <summary>
        /// 外部添加的日志器集合
        /// </summary>
        static Dictionary<string, LoggerBase> extLoggers = new Dictionary<string, LoggerBase>();

        /// <summary>
        /// 线程同步锁
        /// </summary>
        static object syncObject = new object();
        /// <summary>
        /// 日志记录器的默认设置。
        /// </summary>
        static Level defaultLevel = Level.Fatal;

        /// <summary>
        /// 日志器记录最低的错误级别
        /// </summary>
        private static Level minLevel;

        /// <summary>
        /// Runs once before first use; UpdateMinLevel has to follow Initialize so that minLevel
        /// reflects the configured loggers.
        /// </summary>
        static Logger()
        {
            Initialize();
            UpdateMinLevel();
        }

        #region 属性
        /// <summary>
        /// 获取默认的记录错误级别。
        /// </summary>
        public static Level DefaultLevel
        {
            get { return defaultLevel; }
        }
        #endregion

        /// <summary>
        /// 判断当前日志器是否记录此日志。
        /// </summary>
        /// <param name="level">日志的错误级别。</param>
        public static bool IncludeLevel(Level level)
        {
            // minLevel is the smallest Level value among AlwaysLog loggers, starting from Fatal,
            // so a level passes when its value is not below that minimum.
            return minLevel <= level;
        }
        #region Managing Members

        /// <summary>
        /// 加载日志器。
        /// </summary>
        private static void Initialize()
        {
            if (!isInitialized)
            {
                lock (syncObject)
                {
                    if (!isInitialized)
                    {
                        //首先尝试从配置文件中初始化日志器。
                        VeldaBex.Configuration.LoggerSection loggerSection = (VeldaBex.Configuration.LoggerSection)Configuration.Helper.GetSection("loggers", typeof(Logger));
                        // The section is found through Helper.GetSection with this assembly, so
                        // any file in that fallback order may supply it; without one, no
                        // configured loggers exist and defaultLevel stays Fatal.
                        if (loggerSection != null)
                        {
                            defaultLevel = loggerSection.Level;
                            //初始化日志器集合
                            ProvidersHelper.InstantiateProviders(loggerSection.Loggers, loggers, typeof(LoggerBase));
                            // Each configured logger has Initialize called before the class
                            // finishes loading.
                            foreach (LoggerBase logger in loggers)
                            {
                                logger.Initialize();
                            }
                        }
                        // Set even when no section was found, so a missing configuration is not
                        // looked up again.
                        isInitialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// 添加日志器。
        /// </summary>
        public static void Add(string key, LoggerBase logger)
        {
            // The localized LoggerNullException text is passed as the ArgumentNullException
            // parameter name.
            if (logger == null)
                throw new ArgumentNullException(SR.LoggerNullException);
            // The unlocked check is a fast path; the second check under syncObject decides. A key
            // already present keeps its existing logger, and the new one is neither initialized
            // nor stored.
            if (!extLoggers.ContainsKey(key))
            {
                lock (syncObject)
                {
                    if (!extLoggers.ContainsKey(key))
                    {
                        logger.Initialize();
                        extLoggers.Add(key, logger);
                        // Recomputed so IncludeLevel admits messages at the new logger's level.
                        UpdateMinLevel();
                    }
                }
            }
        }

        /// <summary>
        /// 移除日志器。
        /// </summary>
        public static void Remove(string key)
        {
            // Removing an absent key does nothing; otherwise minLevel is recomputed and may rise.
            if (extLoggers.ContainsKey(key))
            {
                lock (syncObject)
                {
                    if (extLoggers.ContainsKey(key))
                    {
                        extLoggers.Remove(key);
                        UpdateMinLevel();
                    }
                }
            }
        }

        #endregion

        #region 日志记录
        /// <summary>
        /// 把指定的异常写入日志，无论是否需要记录这个异常三级信息。
        /// </summary>
        /// <param name="ex">日志的信息</param>
        public static void WriterLog(Exception ex)
        {
            // Exceptions given without a level are logged at Error.
            WriterLog(ex, Level.Error);
        }

        /// <summary>
        /// 根据指定的错误级别把指定的异常写入到日志。
        /// </summary>
        /// <param name="ex">日志异常信息。</param>
        /// <param name="level">异常错误级别。</param>
        public static void WriterLog(Exception ex, Level level)
        {
            if (ex != null)
            {
                WriterLog(GetException(ex), level);
            }
        }

        /// <summary>
        /// 根据指定的错误级别把指定的信息写入到日志。
        /// </summary>
        /// <param name="message">日志信息。</param>
        /// <param name="level">错误级别。</param>
        public static void WriterLog(string message, Level level)
        {
            // Null or empty text is dropped, and levels below minLevel return before any LogEntity
            // is built.
            if (IncludeLevel(level) && !String.IsNullOrEmpty(message))
            {
                // One LogEntity is shared by every logger in this call.
                LogEntity logEntity = new LogEntity(message, level);
                foreach (LoggerBase logger in loggers)
                {
                    if (logger.AlwaysLog)
                    {
                        logger.WriteLog(logEntity, level);
                    }
                }
                LoggerBase[] extList;
                // External loggers are copied to an array under the lock, so Add or Remove on
                // another thread cannot change the dictionary while it is enumerated; the writes
                // themselves happen outside the lock.
                lock (syncObject)
                {
                    extList = new LoggerBase[extLoggers.Count];
                    extLoggers.Values.CopyTo(extList, 0);
                }
                foreach (LoggerBase logger in extList)
                {
                    if (logger.AlwaysLog)
                    {
                        logger.WriteLog(logEntity, level);
                    }
                }
            }
        }

        /// <summary>
        /// 根据指定日志器的名称把指定的异常写入日志，无论是否需要记录这个异常三级信息。
        /// </summary>
        /// <param name="ex">日志的信息</param>
        public static void WriterLog(Exception ex, string loggerName)
        {
            WriterLog(ex, Level.Error, loggerName);
        }

        /// <summary>
        /// 根据指定的错误级别和日志器名称把指定的异常写入到日志。
        /// </summary>
        /// <param name="ex">日志异常信息。</param>
        /// <param name="level">异常错误级别。</param>
        public static void WriterLog(Exception ex, Level level, string loggerName)
        {
            if (ex != null)
            {
                WriterLog(GetException(ex), level, loggerName);
            }
        }

        /// <summary>
        /// 根据指定的错误级别和日志器名称把指定的信息写入到日志。
        /// </summary>
        /// <param name="message">日志信息。</param>
        /// <param name="level">错误级别。</param>
        public static void WriterLog(string message, Level level, string loggerName)
        {
            // Configured loggers are searched before external ones, so a configured logger shadows
            // an external key of the same name. This path skips IncludeLevel, the AlwaysLog flag
            // and the empty-message check; when neither lookup yields a logger, nothing is
            // written.
            LoggerBase logger = loggers[loggerName];
            if (logger == null)
                extLoggers.TryGetValue(loggerName, out logger);
            if (logger != null)
            {
                logger.WriteLog(new LogEntity(message, level), level);
            }
        }
        #endregion

        #region Give Helper Method

        /// <summary>
        /// 更新最低日志记录级别。
        /// </summary>
        private static void UpdateMinLevel()
        {
            //如果日志器集合为空，则表明无需加载任何日志器
            if (loggers.Count == 0 && extLoggers.Count == 0)
            {
                minLevel = Level.None;
            }
            //由于日志记录程序错误是优良的，所以初始设置为Fatal。
            minLevel = Level.Fatal;
            //遍历日志器集合。并取得集合中最低的级别。
            foreach (LoggerBase logger in loggers)
            {
                //只有需要记录的日志器才参入计算。
                //这里使用小于而不是大于符号是因为日志的级别对应的枚举
                //值越低，则表明紧张级别越高。
                if (logger.AlwaysLog && logger.Level < minLevel)
                {
                    // Only AlwaysLog loggers count. Starting from Fatal, loggers whose levels have
                    // values 4 and 2, both below Fatal, leave minLevel at 2.
                    minLevel = logger.Level;
                }
            }
            // External loggers are folded in by the same rule.
            foreach (LoggerBase logger in extLoggers.Values)
            {
                if (logger.AlwaysLog && logger.Level < minLevel)
                {
                    minLevel = logger.Level;
                }
            }
        }

		/// <summary>
		/// 获取异常信息。仅返回首个InnerException的信息。
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public static string GetException(Exception ex)
		{
			// Builds 'Type:Message', plus '-->InnerType:InnerMessage' and the inner stack trace
			// when there is an inner exception; deeper inner exceptions are left out.
			StringBuilder builder = new StringBuilder(ex.GetType().FullName);
            builder.Append(':').Append(ex.Message);
            //作为对比，InnerExcetion也仅输出第一层。
            Exception innerExceprion = ex.InnerException;
            if (innerExceprion != null)
            {
                builder.Append("-->").Append(innerExceprion.GetType().FullName).Append(':').Append(innerExceprion.Message).Append("\r\nInnerStack: ").Append(innerExceprion.StackTrace);
            }
			string result = builder.ToString();
			// The header part is capped at 5000 characters: a 6000-character header becomes its
			// first 4997 characters plus '...'.
			if(result.Length > 5000)
				result = result.Substring(0,4997) + "...";
			builder = new StringBuilder(result);
			builder.Append("\r\n").Append(ex.StackTrace);
			result = builder.ToString();
			// After CRLF and the outer stack trace are appended, the total is capped at 10000 the
			// same way, so 5000 + 2 + 7000 = 12002 characters are cut to 9997 plus '...'.
			if(result.Length > 10000)
				result = result.Substring(0,9997) + "...";
			return result;
		}

		#endregion
    }
}
