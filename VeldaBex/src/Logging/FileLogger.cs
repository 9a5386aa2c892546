/*
 * Writes log entries to a text file in batches rather than one file write per entry. Each entry is
 * formatted and, under logsLock, added to the list for the current batch number. A flush is then
 * requested through ReduceTimer, keyed by the file path. The flush detaches that batch, advances
 * the number and appends its lines under writerLock, first renaming the old file aside when
 * rotation is due. The path comes from the path constructor or Initialize, and both make it
 * absolute and create its directory.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.IO;
using System.Linq;
using System.Text;
using VeldaBex.Threading;

namespace VeldaBex.Logging
{
	/// <summary>
	/// File logger
	/// </summary>
	public class FileLogger : LoggerBase
	{
		#region Private members
		/// <summary>
		/// Path of log file
		/// </summary>
		private string path;

		/// <summary>
		/// Log cache
		/// </summary>
		private Dictionary<int, List<string>> logsCache;

		/// <summary>
		/// Sequence number
		/// </summary>
		private int seqNum;

		/// <summary>
		/// Written log count
		/// </summary>
		private int writtenCount;

		/// <summary>
		/// Lock of logs
		/// </summary>
		private object logsLock;

		/// <summary>
		/// Lock of writer
		/// </summary>
		private object writerLock;

		/// <summary>
		/// Time of the last rotation, or of construction; a count-based rotation waits until more
		/// than five seconds have passed since it.
		/// </summary>
		private DateTime lastLogTime;
		private bool autoSeparate;
		#endregion

		#region Public constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public FileLogger()
		{
			this.logsCache = new Dictionary<int, List<string>>();
			this.seqNum = 0;
			// -1 means this instance has written nothing yet, which lets the first flush move an
			// existing file aside.
			this.writtenCount = -1;
			this.logsLock = new object();
			this.writerLock = new object();
			this.lastLogTime = DateTime.Now;
			this.autoSeparate = true;
		}

		public FileLogger(string path)
			: this()
		{
			this.path = path;
			this.EnsurePath();
		}
		#endregion

		#region Public properties
		public bool AutoSeparate
		{
			get { return this.autoSeparate; }
			set { this.autoSeparate = value; }
		}
		#endregion

		#region Override methods
		protected override void WriteLog(LogEntity log)
		{
			this.BufferLog(Format(log));
			ReduceTimer.Start(typeof(FileLogger), string.Format("WriterLog[{0}]", this.path), 500L, 20, () => this.WriteLog());
		}

		/// <summary>
		/// Format log entity
		/// </summary>
		/// <param name="log"></param>
		/// <returns></returns>
		private static string Format(LogEntity log)
		{
			var builder = new StringBuilder(log.Level.ToString());
			builder.Append("\t[")
				.Append(log.Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fffffff"))
				.Append("]\t");

			string message;
			const string CHANNELID = "ChannelId:";
			string data;
			int idx, s, e;

			// From Error upward the message is Base64-encoded UTF-8, which keeps multi-line text
			// on one line, and the text after ChannelId: up to the next CRLF is appended in clear.
			// For ...ChannelId:42\r\n... that is 42, and with no CRLF after it the field stays
			// empty.
			if (log.Level >= Level.Error)
			{
				message = log.Message;
				data = string.Empty;
				idx = message.IndexOf(CHANNELID);
				if (idx >= 0)
				{
					s = idx + CHANNELID.Length;
					e = message.IndexOf("\r\n", s);
					if (e >= s)
					{
						data = message.Substring(s, e - s);
					}
				}

				builder.Append("<Exception>\t")
					.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(message)))
					.Append('\t')
					.Append(data);
			}
			else
			{
				builder.Append(log.Message);
			}
			return builder.ToString();
		}

		/// <summary>
		/// Buffer a log
		/// </summary>
		/// <param name="log"></param>
		private void BufferLog(string log)
		{
			List<string> workingCache;
			lock (this.logsLock)
			{
				// The first entry for a batch number creates its list, sized for 1000 entries.
				if (!this.logsCache.TryGetValue(this.seqNum, out workingCache))
				{
					workingCache = new List<string>(1000);

					this.logsCache.Add(this.seqNum, workingCache);
				}
				workingCache.Add(log);
			}
		}

		private void WriteLog()
		{
			List<string> workingCache;
			lock (this.logsLock)
			{
				// Taking the batch out and advancing seqNum makes later entries start a new list;
				// with nothing buffered, workingCache stays null and OnWriteLog does nothing.
				if (this.logsCache.TryGetValue(this.seqNum, out workingCache))
				{
					this.logsCache.Remove(this.seqNum);
					this.seqNum++;
				}
			}
			// Called outside logsLock so that buffering is not held up by file I/O.
			this.OnWriteLog(workingCache);
		}

		private void OnWriteLog(List<string> logs)
		{
			if (logs != null && logs.Count > 0)
			{
				lock (this.writerLock)
				{
					if (logs != null && logs.Count > 0)
					{
						this.SeparateFile();
						var bytes = Encoding.UTF8.GetBytes(GetLogString(logs));
						int retryTimes = 0;
						// Up to 11 attempts are made with no pause; after the last failure the
						// batch is still counted and cleared.
						while (true)
						{
							try
							{
								using (FileStream stream = new FileStream(this.path, FileMode.Append))
								{
									stream.Write(bytes, 0, bytes.Length);
									stream.Flush();
								}
								break;
							}
							catch (Exception)
							{
								if (++retryTimes > 10)
								{
									break;
								}
							}
						}
						this.writtenCount += logs.Count;
						logs.Clear();
						logs = null;
					}
				}
			}
		}

		private void SeparateFile()
		{
			if (this.autoSeparate)
			{
				// Rotates on the first flush when the file already exists, or once 10000 lines
				// have been written since the last rotation and more than five seconds have
				// passed. app.log becomes app_ plus a yyMMddHHmmss stamp plus .log in the same
				// directory.
				if ((this.writtenCount == -1 && File.Exists(this.path))
					|| (this.writtenCount >= 10000 && this.lastLogTime.AddSeconds(5) < DateTime.Now))
				{
					var fileName = Path.GetFileNameWithoutExtension(this.path);
					var ext = Path.GetExtension(this.path);
					var newName = fileName + '_' + DateTime.Now.ToString("yyMMddHHmmss") + ext;
					var logFullname = Path.Combine(Path.GetDirectoryName(this.path), newName);
					File.Move(this.path, logFullname);
					this.writtenCount = 0;
					this.lastLogTime = DateTime.Now;
				}
			}
		}

		private static string GetLogString(List<string> logs)
		{
			StringBuilder builder = new StringBuilder();
			foreach (var log in logs)
			{
				builder.Append(log).Append("\r\n");
			}
			return builder.ToString();
		}

		public override void Initialize(string name, NameValueCollection config)
		{
			if (String.IsNullOrEmpty(name))
			{
				name = "fileLogger";
			}

			if (config == null)
			{
				throw new ArgumentException(SR.LoggerConfigurationNullException);
			}

			if (String.IsNullOrEmpty(config["description"]))
			{
				config.Remove("description");
				config.Add("description", SR.FileLoggerDescription);
			}

			base.Initialize(name, config);

			this.path = config["path"];
			if (String.IsNullOrEmpty(this.path))
			{
				throw new ProviderException(SR.FileLoggerMissingPathConfigException);
			}
			config.Remove("path");

			this.EnsurePath();
		}

		/// <summary>
		/// Ensure path exists and is a full path
		/// </summary>
		private void EnsurePath()
		{
			// Ensure full path
			if (!Path.IsPathRooted(this.path))
			{
				// A relative path such as logs\app.log is resolved against the application base
				// directory.
				this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.path);
			}

			// Ensure directory of path exists
			string dir = Path.GetDirectoryName(this.path);
			if (!Directory.Exists(dir))
			{
				// The directory must exist for FileStream in Append mode to create the file.
				Directory.CreateDirectory(dir);
			}
		}
		#endregion
	}
}
