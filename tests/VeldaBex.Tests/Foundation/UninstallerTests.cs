using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VeldaBex.Tests.Foundation
{
    public class UninstallerTests
    {
        /// <summary>
        /// Runs UnistallSolution.exe with a throw-away home folder: with no ClickOnce entry in the
        /// registry it cleans the product's user folder and keeps only its Uninstall folder.
        /// </summary>
        [Fact]
        public void UninstallerCleansUserFolderButKeepsUninstallFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string data = Path.Combine(home, ".local", "share");
            string product = Path.Combine(data, "BaiduEditor");
            Directory.CreateDirectory(Path.Combine(product, "DB"));
            Directory.CreateDirectory(Path.Combine(product, "Uninstall"));
            File.WriteAllText(Path.Combine(product, "DB", "FC_1.s3db"), "db");
            File.WriteAllText(Path.Combine(product, "Settings.dat"), "settings");
            File.WriteAllText(Path.Combine(product, "Uninstall", "UnistallSolution.exe"), "copy");

            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnistallSolution.exe") + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = home
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_DATA_HOME"] = data;
            using (Process process = Process.Start(start))
            {
                bool exited = process.WaitForExit(60000);
                if (!exited)
                    process.Kill();
                Assert.True(exited);
                Assert.Equal(0, process.ExitCode);
            }

            Assert.Equal(new[] { Path.Combine(product, "Uninstall") }, Directory.GetDirectories(product));
            Assert.Empty(Directory.GetFiles(product));
            Assert.True(File.Exists(Path.Combine(product, "Uninstall", "UnistallSolution.exe")));
            Directory.Delete(home, true);
        }
    }
}
