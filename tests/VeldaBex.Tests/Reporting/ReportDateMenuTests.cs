using System;
using System.Linq;
using System.Windows.Forms;
using VeldaBex.Concert.SEMObjectEditing.Controls;
using VeldaBex.Search.Presentation.Controls;
using Xunit;

namespace VeldaBex.Tests.Reporting
{
    public class ReportDateMenuTests
    {
        // The report pages offer Last7Days, Last30Days, Last90Days and Last180Days in their date
        // menus; each entry must cover that many whole days up to yesterday.
        [Fact]
        public void ReportDateMenuEntriesCoverTheirDaysUpToYesterday()
        {
            var button = new CustomDateSelectButton { AllowUseUserSetting = false };
            var types = new[] { DateRangeType.Last7Days, DateRangeType.Last30Days, DateRangeType.Last90Days, DateRangeType.Last180Days };

            button.InitializeMenuButtons(types, null, string.Empty);

            var ranges = button.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Tag).OfType<DateRange>().ToList();
            Assert.Equal<DateRangeType>(types, ranges.Select(r => r.RangeType).ToArray());
            Assert.Equal<int>(new[] { 7, 30, 90, 180 }, ranges.Select(r => (int)(r.EndDate - r.StartDate).TotalDays + 1).ToArray());
            Assert.All(ranges, r => Assert.Equal(DateTime.Today.AddDays(-1), r.EndDate));
        }
    }
}
