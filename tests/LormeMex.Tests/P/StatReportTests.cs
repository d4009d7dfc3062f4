/*
 * Tests the P.StatReport header model and its Founder typesetting export against one shared
 * two-level header: 地区 beside 产值, which has 工业 and 农业 under it. NewNode builds the Node trees, and
 * AddTwoLevelHeader adds them to a Title. Each test calls ReBuildColumn after adding the header
 * nodes and before rendering, rebuilding or exporting. FounderReport then sets the fixed-column
 * count and data, and calls ReBuild before Export.
 */
using System.Data;
using P.StatReport.Data;
using Xunit;

namespace LormeMex.Tests.PLibrary
{
    public class StatReportTests
    {
        /// <summary>
        /// Children are added in argument order, so the header's left-to-right order follows the
        /// arguments; with no children the node is a leaf.
        /// </summary>
        internal static Node NewNode(string name, string text, params Node[] children)
        {
            Node node = new Node();
            node.Name = name;
            node.Text = text;
            foreach (Node child in children)
                node.Nodes.Add(child);
            return node;
        }

        // 地区 | 产值 over 工业, 农业
        internal static void AddTwoLevelHeader(Title title)
        {
            title.TitleNodes.Add(NewNode("T0", "地区"));
            title.TitleNodes.Add(NewNode("T1", "产值", NewNode("T2", "工业"), NewNode("T3", "农业")));
        }

        [Fact]
        public void RenderContents_lays_out_a_two_level_header()
        {
            Title title = new Title();
            AddTwoLevelHeader(title);
            title.ReBuildColumn();

            Table table = title.RenderContents();

            // The top level has one row of two cells: 地区 is a plain cell, and 产值 holds a nested
            // table for its two levels.
            Assert.Equal(1, table.RowCount);
            Assert.Equal(2, table.ColumnCount);
            Assert.Equal("地区", table[0, 0].Text);
            Assert.Null(table[0, 0].ChildTable);
            // The top row's 12 equals the nested table's two rows of 6 each (6 + 6).
            Assert.Equal(12f, table.RowHeights[0]);
            Assert.Equal(30f, table.Width);
            Table group = table[0, 1].ChildTable;
            Assert.Equal(2, group.RowCount);
            Assert.Equal("产值", group[0, 0].Text);
            // 产值 spans both leaf columns, and the cell it covers is hidden rather than removed.
            Assert.Equal(2, group[0, 0].ColumnSpan);
            Assert.False(group[0, 1].Visible);
            Assert.Equal("工业", group[1, 0].Text);
            Assert.Equal("农业", group[1, 1].Text);
            Assert.Equal(new float[] { 6, 6 }, group.RowHeights);

            // With arguments 1 and 2, only the 产值 group is laid out, as a single top-level column.
            Table right = title.RenderContents(1, 2);
            Assert.Equal(1, right.ColumnCount);
            Assert.Equal("产值", right[0, 0].ChildTable[0, 0].Text);
        }

        // A Founder report over the two-level header with AFixColumn fixed columns, its data rows
        // under 地区 | 工业 | 农业.
        static P.StatReport.Founder.Report FounderReport(int AFixColumn, params object[][] ARows)
        {
            P.StatReport.Founder.Report report = new P.StatReport.Founder.Report();
            AddTwoLevelHeader(report.Title);
            report.Title.ReBuildColumn();
            report.FixColumn = AFixColumn;
            DataTable data = new DataTable();
            data.Columns.Add("地区", typeof(string));
            data.Columns.Add("工业", typeof(int));
            data.Columns.Add("农业", typeof(int));
            // Each row's values go in column order 地区, 工业, 农业, matching those column types.
            foreach (object[] row in ARows)
                data.Rows.Add(row);
            report.DataSource = data;
            report.ReBuild();
            return report;
        }

        [Fact]
        public void Founder_Export_writes_header_and_rows()
        {
            P.StatReport.Founder.Report report = FounderReport(1, new object[] { "北京", 1, 2 }, new object[] { "上海", 3, 4 });
            report.Name = "产值表";

            string text = report.Export();

            // The report's Name is written as the caption line.
            Assert.StartsWith("[BG(]\n[BHDWG15mm,WKW][HT3][HJ0]产值表[HT]\n", text);
            Assert.Contains("[BG(][BHG,K]地区[BG)]", text);
            Assert.Contains("[BG(][BHDWG,WKW]产值[BG)]", text);
            Assert.Contains("[BG(][BHG,WK]工业[BG)W]", text);
            // 252 mm page less caption 15, label 5 and header 12, shared by the two rows.
            Assert.Contains("\n[BHDWG110mm,WK10mmZQ,K10mmYQ,WK10mmYQW]北京[]1[]2\n[BHG110mm]上海[]3[]4\n[BG)F2]", text);
        }

        // Every column fixed: the page holds the fixed columns alone.
        [Fact]
        public void Founder_Export_with_every_column_fixed_writes_the_rows()
        {
            // A FixColumn of 3 covers all three leaf columns.
            string text = FounderReport(3, new object[] { "北京", 1, 2 }).Export();

            Assert.Contains("]农业[BG)W]", text);
            Assert.Contains("]北京[]1[]2\n[BG)F2]", text);
        }

        [Fact]
        public void Founder_Export_of_an_empty_result_writes_the_header()
        {
            P.StatReport.Founder.Report report = new P.StatReport.Founder.Report();
            AddTwoLevelHeader(report.Title);
            report.Title.ReBuildColumn();
            report.FixColumn = 1;
            // The DataTable has neither columns nor rows, yet the header is still exported.
            report.DataSource = new DataTable();
            report.ReBuild();

            Assert.Contains("[BG(][BHG,K]地区[BG)]", report.Export());
        }
    }
}
