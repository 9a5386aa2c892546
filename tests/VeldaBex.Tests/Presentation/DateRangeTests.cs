using System;
using VeldaBex.Search.Presentation.Controls;
using Xunit;

namespace VeldaBex.Tests.Presentation
{
    public class DateRangeTests
    {
        [Fact]
        public void LastWeekRunsMondayToSundayOfThePreviousWeek()
        {
            var range = new DateRange(DateRangeType.LastWeek);

            Assert.Equal(DayOfWeek.Monday, range.StartDate.DayOfWeek);
            Assert.Equal(range.StartDate.AddDays(6), range.EndDate);
            Assert.InRange((DateTime.Today - range.EndDate).TotalDays, 1, 7);
        }

        [Fact]
        public void LastMonthCoversTheWholePreviousMonth()
        {
            var range = new DateRange(DateRangeType.LastMonth);
            DateTime firstOfThisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            Assert.Equal(firstOfThisMonth.AddMonths(-1), range.StartDate);
            Assert.Equal(firstOfThisMonth.AddDays(-1), range.EndDate);
        }

        [Fact]
        public void ResetKeepsTheDatesOfACustomRange()
        {
            var range = new DateRange(new DateTime(2020, 2, 3), new DateTime(2020, 2, 9));

            range.Reset();

            Assert.Equal(new DateTime(2020, 2, 3), range.StartDate);
            Assert.Equal(new DateTime(2020, 2, 9), range.EndDate);
        }

        [Fact]
        public void DateAfterIsMidnightEvenWithSubMillisecondTicks()
        {
            DateTime refDate = new DateTime(2024, 3, 10, 15, 30, 0).AddTicks(1234567);

            Assert.Equal(new DateTime(2024, 3, 11), DateRangeHelper.GetDateAfter(refDate, 1));
        }

        [Fact]
        public void PickerKeepsItsLimitsWhenAnotherPickerIsCreated()
        {
            using (var picker = new DateTimerPicker())
            {
                picker.SetLimitedDate(new DateTime(2010, 1, 1), DateTime.Today);
                using (new DateTimerPicker())
                {
                    picker.StartDateTime = new DateTime(2005, 1, 1);

                    Assert.Equal(new DateTime(2010, 1, 1), picker.StartDateTime);
                }
            }
        }
    }
}
