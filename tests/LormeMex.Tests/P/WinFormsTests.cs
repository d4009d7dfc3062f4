/*
 * Exercises the P library's WinForms parts under the X display that the XDisplay class fixture
 * provides for these tests: the lunar day text, how the Win report rebuilds its columns from its
 * header, binds its test data and copies another report, and how DataSetEdit deletes a table.
 */
using System;
using System.Data;
using System.Windows.Forms;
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
            // A month's first day gives the lunar month's name, with 闰 before a leap month; any
            // other day gives the day's text, such as 廿三.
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

            // ReBuild leaves three columns. The column added beforehand stays first as the same
            // object and keeps its width of 25, while the two added columns get a width of 10.
            report.ReBuild();

            Assert.Equal(3, report.Title.Columns.Count);
            Assert.Same(first, report.Title.Columns[0]);
            Assert.Equal(new float[] { 25, 10, 10 }, new float[] { report.Title.Columns[0].Width, report.Title.Columns[1].Width, report.Title.Columns[2].Width });
            // ColumnIndex counts from zero, so the third column reports 2.
            Assert.Equal(2, report.Title.Columns[2].ColumnIndex);
        }

        // The editor shows a report's generated test data, whose columns are name0, name1, ...
        [Fact]
        public void Win_Report_binds_data_without_a_column_named_by_the_title()
        {
            P.StatReport.Win.Report report = new P.StatReport.Win.Report();
            StatReportTests.AddTwoLevelHeader(report.Title);
            report.ReBuild();
            // The first column is pointed at 地区, a field the generated test data lacks, yet
            // binding still takes all 100 rows.
            report.Title.Columns[0].FieldName = "地区";

            report.DataSource = report.TestData;

            Assert.Equal(100, report.DataSource.Rows.Count);
        }

        // ReportEditorDialog's OK copies the edited header back with CopyFrom.
        [Fact]
        public void Win_Report_CopyFrom_rebuilds_the_grid_for_the_new_title()
        {
            P.StatReport.Win.Report edited = new P.StatReport.Win.Report();
            StatReportTests.AddTwoLevelHeader(edited.Title);
            P.StatReport.Win.Report report = new P.StatReport.Win.Report();

            // The target report starts with no header. After CopyFrom, its dbgData grid has the
            // three columns that ReBuild gives the same header.
            report.CopyFrom(edited);

            Assert.Equal(3, ((System.Windows.Forms.DataGridView)report.Controls.Find("dbgData", true)[0]).Columns.Count);
        }

        // Deleting the last table, the child of a relation made with constraints, drops its own foreign
        // key too and selects the data set, so 删除 is off.
        [Fact]
        public void DataSetEdit_deletes_the_child_table_of_a_relation()
        {
            DataSet dataSet = new DataSet("统计");
            DataTable dept = dataSet.Tables.Add("单位");
            dept.Columns.Add("代码");
            DataTable staff = dataSet.Tables.Add("人员");
            staff.Columns.Add("单位代码");
            // The final true makes the relation also add a foreign key constraint on 人员. ADO.NET
            // refuses to remove a table while a relation or constraint still refers to it.
            dataSet.Relations.Add("单位人员", dept.Columns[0], staff.Columns[0], true);
            using (Form form = new Form())
            {
                DataSetEdit edit = new DataSetEdit();
                edit.DataSet = dataSet;
                form.Controls.Add(edit);
                // PerformClick does nothing unless the button can be selected, which needs the
                // form shown.
                form.Show();
                TreeView tree = (TreeView)edit.Controls.Find("trvCategory", true)[0];
                Button delete = (Button)edit.Controls.Find("btnDel", true)[0];
                // This selects the second child of the first root node, which is the 人员 table the
                // assertions expect to be removed.
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                delete.PerformClick();

                Assert.Same(dept, Assert.Single(dataSet.Tables));
                Assert.False(delete.Enabled);
            }
        }
    }
}
