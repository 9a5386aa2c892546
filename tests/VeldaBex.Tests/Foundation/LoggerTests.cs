using System;
using System.IO;
using System.Text;
using System.Threading;
using VeldaBex.Logging;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class LoggerTests
    {
        private const string Config = @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""loggers"" type=""VeldaBex.Configuration.LoggerSection, VeldaBex"" />
  </configSections>
  <loggers defaultLevel=""Information"">
    <add name=""file"" type=""VeldaBex.Logging.FileLogger, VeldaBex"" path=""{0}"" />
  </loggers>
</configuration>";

        /// <summary>
        /// Logger reads its section once per application domain, so each run gets a domain of its
        /// own whose configuration file is the one written here.
        /// </summary>
        [Fact]
        public void FileLoggerFromLoggersSectionWritesEntriesAtOrAboveItsLevel()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string logFile = Path.Combine(dir, "log", "app.log");
            string configFile = Path.Combine(dir, "app.config");
            File.WriteAllText(configFile, string.Format(Config, logFile));

            var setup = new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = configFile
            };
            AppDomain domain = AppDomain.CreateDomain("logger", null, setup);
            try
            {
                domain.SetData("logFile", logFile);
                domain.DoCallBack(WriteAndWait);
            }
            finally
            {
                AppDomain.Unload(domain);
            }

            string[] lines = File.ReadAllLines(logFile);
            Directory.Delete(dir, true);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("Information\t[", lines[0]);
            Assert.EndsWith("]\tstarted", lines[0]);
            Assert.StartsWith("Error\t[", lines[1]);
            Assert.EndsWith("]\t<Exception>\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes("failed\r\nline two")) + "\t", lines[1]);
        }

        private static void WriteAndWait()
        {
            string logFile = (string)AppDomain.CurrentDomain.GetData("logFile");
            Logger.WriterLog("hidden", Level.Debug);
            Logger.WriterLog("started", Level.Information);
            Logger.WriterLog("failed\r\nline two", Level.Error);
            // Entries are flushed by a timer about half a second after the last write.
            for (int i = 0; i < 100 && !(File.Exists(logFile) && File.ReadAllText(logFile).Contains("<Exception>")); i++)
                Thread.Sleep(100);
        }
    }
}
