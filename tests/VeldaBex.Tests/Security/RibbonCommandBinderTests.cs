using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using VeldaBex.Concert.Common;
using VeldaBex.Concert.Core.Command;
using Xunit;

namespace VeldaBex.Tests.Security
{
    /// <summary>
    /// A command registered with the command service and bound to a ribbon binder: its item is
    /// built on the tab when the tab is selected, and a click runs the command.
    /// </summary>
    public class RibbonCommandBinderTests
    {
        [Fact]
        public void BoundCommand_AppearsOnItsTabAndRunsOnClick()
        {
            var ribbon = new RibbonControl();
            var binder = new RibbonCommandBinder("SecurityTestRibbon", ribbon);
            CommandService.Default.AddBinder(binder);
            binder.AddConstantTab("Home", "Home");
            int runs = 0;
            CommandService.Default.RegisterConstantCommand(CommandID.NewUnique(), "SecurityTestAbout")
                .Text("About").Bind("SecurityTestRibbon", "Home.About", 0).OnEvent((sender, e) => runs++);

            ribbon.SelectedPage = ribbon.Pages.Cast<RibbonPage>().Single(p => p.Name == "Home");

            BarItem item = ribbon.SelectedPage.Groups.Cast<RibbonPageGroup>()
                .SelectMany(g => g.ItemLinks.Cast<BarItemLink>()).Select(l => l.Item).Single();
            Assert.Equal("About", item.Caption);
            item.PerformClick();
            Assert.Equal(1, runs);
        }
    }
}
