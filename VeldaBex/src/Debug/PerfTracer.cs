/*
 * Collects timed lap messages in a text buffer and writes them to a debug log file. Start creates
 * the stopwatch and a buffer headed with the tracer's name and begins timing; a repeated Start is
 * ignored. Each Lap appends the total elapsed time, the time since the previous lap and a message,
 * and Log writes the buffer at Debug level. Start, Lap and Log carry Conditional("DEBUG"), so
 * callers built without DEBUG drop those calls, the tracer stays disabled and ToString returns an
 * empty string.
 */
using System;
using System.Text;
using System.Diagnostics;
using VeldaBex.Logging;

namespace VeldaBex.Debug
{
    public class PerfTracer : IDisposable
    {
        private Stopwatch stopwatch;
        private StringBuilder stringBuilder;
        private TimeSpan timestamp;
        private bool enabled;
        private string name;

        public PerfTracer(string name)
        {
            this.name = name;
        }

        private void Initialize()
        {
            stopwatch = new Stopwatch();
            stringBuilder = new StringBuilder("PerfTracer: ");
            stringBuilder.AppendLine(name);
        }

        [Conditional("DEBUG")]
        public void Start()
        {
            if (!enabled)
            {
                Initialize();
                stopwatch.Start();
                enabled = true;
            }

        }

        public bool Enabled
        {
            get { return enabled; }
        }

        [Conditional("DEBUG")]
        public void Lap(string message)
        {
            if (enabled)
            {
                var ts = stopwatch.Elapsed;
                stringBuilder.Append(ts.ToString());
                // timestamp starts at zero, so the first lap's delta equals its total; laps at 1.2
                // s and 1.5 s show deltas of 1.2 s and 0.3 s.
                stringBuilder.Append("[+").Append(ts - timestamp).Append(']');
                stringBuilder.Append(' ').AppendLine(message);
                // The clock is read again after appending, so the next delta leaves out the time
                // spent formatting this lap.
                timestamp = stopwatch.Elapsed;
            }
        }

        [Conditional("DEBUG")]
        public void Log()
        {
            if (enabled)
            {
                // A new logger is made on every call, writing to a path relative to the working
                // directory.
                var logger = new DebugLogger("log/perfTracer.log");
                logger.WriteLog(new LogEntity(stringBuilder.ToString(), Level.Debug), Level.Debug);
            }
        }

        public override string ToString()
        {
            // The buffer exists only after Start, hence the null check.
            return stringBuilder == null ? string.Empty : stringBuilder.ToString();
        }

        #region IDisposable Members

        /// <summary>
        /// enabled is not reset here, so Lap must not follow Dispose.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && (stopwatch != null))
            {
                
                    stopwatch.Stop();
                
                stopwatch = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


    }
}
