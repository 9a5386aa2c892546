using System;
using System.Diagnostics;
using VeldaBex.Concert;
using VeldaBex.Concert.StringProxy;
using Xunit;

namespace VeldaBex.Tests.Launch
{
    public class LauncherTests
    {
        [Fact]
        public void SecondLaunch_WhileTheGuardIsHeld_EndsAtOnce()
        {
            Assert.True(ApplicationMutex.CreateMutex());
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("mono", "VeldaBex.Concert.Launch.exe")
                {
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                    UseShellExecute = false,
                };
                using (Process launcher = Process.Start(start))
                {
                    bool ended = launcher.WaitForExit(30000);
                    if (!ended)
                    {
                        launcher.Kill();
                    }
                    Assert.True(ended);
                    Assert.Equal(0, launcher.ExitCode);
                }
            }
            finally
            {
                ApplicationMutex.RemoveMutex();
            }
        }

        [Fact]
        public void GetString_ForAKeyTheStringStoreLacks_GivesTheLaunchersOwnText()
        {
            Assert.Equal("Copying files...", StringContainer.GetString("CopyFiles"));
        }
    }
}
