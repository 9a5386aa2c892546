using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VeldaBex.Concert.Core;
using VeldaBex.Concert.Core.Command;
using VeldaBex.Concert.Security;
using VeldaBex.Hosting.MembershipModel;
using Xunit;

namespace VeldaBex.Tests.Core
{
    /// <summary>
    /// Commands that an app registers through the command service, put on a binder's groups and
    /// run by the binder.
    /// </summary>
    public class CommandServiceTests
    {
        [Fact]
        public void Command_IsBoundByTheBinderAndExecutes()
        {
            var binder = new ListBinder("CoreTestBinder");
            CommandService.Default.AddBinder(binder);
            var app = new CommandApp();
            app.Start();

            var commands = binder.GetCommands("Home").Where(c => c.AppId == app.AppId).ToList();
            Assert.Equal(new[] { "Refresh", "Download" }, commands.Select(c => c.Text));

            binder.Run(commands[0]);
            Assert.Equal(1, app.Refreshed);

            binder.Run(commands[1]);
            Assert.True(app.Downloaded.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, app.DownloadThread);
        }

        [Fact]
        public void Command_WithoutItsPermissionStaysHidden()
        {
            var app = new HiddenCommandApp();
            app.Start();
            CommandBag command = CommandService.Default.GetCommand(app.AppId, "CoreTestHidden");

            // No advertiser is signed in, so no functional permission is granted.
            command.Visible = true;

            Assert.False(command.Permissive);
            Assert.False(command.Visible);
        }

        [Fact]
        public void Command_RegisteredWhileItsPermissionIsGrantedIsVisible()
        {
            // An advertiser is current, and it is always granted the Common permission.
            SecurityService.Default.SupportedAdvertisers = new[] { new AdvertiserDefinition { Id = 361L, Name = "CoreTestAdvertiser" } };
            try
            {
                var app = new GrantedCommandApp();
                app.Start();
                CommandBag command = CommandService.Default.GetCommand(app.AppId, "CoreTestGranted");

                Assert.True(command.Permissive);
                Assert.True(command.Visible);
            }
            finally
            {
                SecurityService.Default.SupportedAdvertisers = null;
            }
        }

        [AppInfo("5A1B2C3D-0000-4000-8000-00000000C0DE", "CommandApp", "1.0", "tests")]
        private sealed class CommandApp : AppBase
        {
            public int Refreshed;
            public readonly ManualResetEvent Downloaded = new ManualResetEvent(false);
            public int DownloadThread;

            protected override void OnStart(EventArgs e)
            {
                RegisterDynamicCommand("CoreTestRefresh").Text("Refresh").Bind("CoreTestBinder", "Home")
                    .OnEvent((sender, args) => Refreshed++);
                RegisterDynamicCommand("CoreTestDownload").Text("Download").Bind("CoreTestBinder", "Home.Data")
                    .OnEvent((sender, args) =>
                    {
                        DownloadThread = Thread.CurrentThread.ManagedThreadId;
                        Downloaded.Set();
                    }, true);
                base.OnStart(e);
            }
        }

        [AppInfo("5A1B2C3D-0000-4000-8000-00000000C0DF", "HiddenCommandApp", "1.0", "tests")]
        private sealed class HiddenCommandApp : AppBase
        {
            protected override void OnStart(EventArgs e)
            {
                RegisterDynamicCommand("CoreTestHidden").Text("Hidden");
                base.OnStart(e);
            }
        }

        [AppInfo("5A1B2C3D-0000-4000-8000-00000000C0E0", "GrantedCommandApp", "1.0", "tests")]
        private sealed class GrantedCommandApp : AppBase
        {
            protected override void OnStart(EventArgs e)
            {
                RegisterDynamicCommand("CoreTestGranted").Text("Granted");
                base.OnStart(e);
            }
        }

        /// <summary>
        /// A binder that keeps its commands in groups and runs one on request, as a ribbon does on
        /// a click.
        /// </summary>
        private sealed class ListBinder : GroupingCommandBinder
        {
            private readonly string key;

            public ListBinder(string key)
            {
                this.key = key;
            }

            public override string Key
            {
                get { return key; }
            }

            public void Run(CommandBag command)
            {
                ExecuteCommand(command, this, EventArgs.Empty, "test");
            }

            protected override void OnCommandGroupUpdated(string groupName)
            {
            }
        }
    }
}
