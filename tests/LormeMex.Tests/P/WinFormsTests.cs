using System;
using P.StatReport.Data;
using P.Windows.Forms;
using Xunit;

namespace LormeMex.Tests.PLibrary
{
    public class WinFormsTests : IClassFixture<XDisplay>
    {
        // The day line of MonthCalendarCN: the month's name on its first day, else the day.
        [Theory]
        [InlineData(2023, 1, 22, "正月")]
        [InlineData(2023, 3, 22, "闰二月")]
        [InlineData(2023, 4, 13, "廿三")]
        public void CNDate_gives_the_lunar_day_text(int year, int month, int day, string text)
        {
            Assert.Equal(text, new CNDate(new DateTime(year, month, day)).CNDay);
        }

        [Fact]
        public void Win_Report_ReBuild_makes_one_column_per_leaf_and_keeps_set_widths()
        {
            P.StatReport.Win.Report report = new P.StatReport.Win.Report();
            StatReportTests.AddTwoLevelHeader(report.Title);
            Column first = new Column();
            first.Width = 25;
            report.Title.Columns.Add(first);

            report.ReBuild();

            Assert.Equal(3, report.Title.Columns.Count);
            Assert.Same(first, report.Title.Columns[0]);
            Assert.Equal(new float[] { 25, 10, 10 }, new float[] { report.Title.Columns[0].Width, report.Title.Columns[1].Width, report.Title.Columns[2].Width });
            Assert.Equal(2, report.Title.Columns[2].ColumnIndex);
        }
    }
}
