/*
 * Holds one log message with its level and local creation time, and renders it as the level, a
 * space, the bracketed timestamp, a CRLF, then the message. The constructor caps the message
 * length, and ToString builds the rendered text on its first call under a lock and returns the
 * stored string afterwards.
 */
using System;
using System.Text;

namespace VeldaBex.Logging
{
    public class LogEntity
    {
        #region Variables

        private bool formated;
        private object syncObject = new object();
        private string text;
        private string message;
        private Level level;
        private DateTime timestamp; 
        #endregion Variables
        public LogEntity(string message, Level level)
        {
            // A 12000-character message keeps its first 9997 characters plus "...", exactly 10000
            // in total.
            if (message.Length > 10000)
                this.message = message.Substring(0, 9997) + "...";
            else
                this.message = message;
            this.level = level;
            // Local time, not UTC, and it appears with seven fractional-second digits in ToString.
            this.timestamp = DateTime.Now;
        }

        #region Properties

        public string Message
        {
            get { return message; }
        }

        public Level Level
        {
            get { return level; }
        }

        public DateTime Timestamp
        {
            get { return timestamp; }
        }
        #endregion Properties

        #region Methods

        public override string ToString()
        {
            // Later calls skip the lock and the StringBuilder work.
            if (!formated)
            {
                lock (syncObject)
                {
                    if (!formated)
                    {
                        formated = true;

                        StringBuilder sb = new StringBuilder();

                        // Level[timestamp]Mssage
                        sb.Append(level.ToString()).Append(" [")
                            .Append(timestamp.ToString("yyyy-MM-dd HH:mm:ss.fffffff")).Append("]\r\n").Append(message);

                        text = sb.ToString();
                    }
                }
            }
            return text;
        } 
        #endregion Methods
    }
}
