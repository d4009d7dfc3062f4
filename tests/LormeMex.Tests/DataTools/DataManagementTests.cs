/*
 * Drives the 数据管理 page and its parameter editor through Browser postbacks. The export test selects
 * the table and exports it as a background task whose result is a file path. It downloads that
 * CSV, edits its lines, uploads them back and compares the table's codes with the edited list. The
 * clear test empties the table. Both tests restore 管理部门单位 from a snapshot in finally. The editor
 * tests scrape the showModalDialog URL of the parameter dialog and check which table names it
 * accepts and which list it keeps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 数据管理 (024) and its parameter editor (025): a table's counts, its export as a task file
    // (/DataFile/<guid>.csv), an import that replaces its rows, clearing it.
    [Collection("Site")]
    public class DataManagementTests
    {
        // 管理部门单位 has no key: through the stand-in the page's UpdateTable branch inserts its rows
        // (SQL Server's code bulk-copies them).
        [Fact]
        public void DataManagementExportsATableAsATaskFileAndAnImportReplacesItsRows()
        {
            // Whole-table snapshot, so Restore is later given a null filter to match.
            DataTable all = Db.Query("select * from 管理部门单位");
            string task = "导出[管理部门单位]的数据";
            try
            {
                var b = Tools.Open("数据管理");
                Uri page = b.Url;
                b.PostBack("lstTables", new Dictionary<string, string> { { "lstTables", "管理部门单位" } });
                // The table has a single column, 部门代码, which the exported header below confirms.
                Assert.Matches("记录数:\\s*" + all.Rows.Count + "\\s+字段数:\\s*1\\s", b.Text);

                var before = Tools.Tasks(task);
                b.PostBack("btnExport");
                Assert.Contains("将在后台运行导出功能", b.Text);
                // The task result holds the file path as UTF-8 text: a GUID-named CSV under
                // /DataFile.
                string file = Encoding.UTF8.GetString(Tools.TaskResult(task, before));
                Assert.Matches("^/DataFile/[0-9a-f-]{36}\\.csv$", file);
                b.Get(file);
                // The body is decoded with the platform default encoding and a leading BOM is
                // stripped. It is split on \n, trailing \r is trimmed and blank lines are dropped,
                // which leaves one header line plus one quoted code per row.
                List<string> lines = Encoding.Default.GetString(b.Body).TrimStart('\uFEFF').Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToList();
                Assert.Equal(all.Rows.Count + 1, lines.Count);
                Assert.Equal("\"部门代码\"", lines[0]);
                Assert.Contains("\"329901002000\"", lines);

                // The file comes back with one department left out and a new one.
                lines = lines.Where(l => l != "\"329901002000\"").ToList();
                // Worked count: a table of 5 rows gives 6 lines. Dropping one code and adding one
                // keeps 6, so the import must report 5 records.
                lines.Add("\"329901009000\"");
                b.Get(page.ToString());
                // The table has to be chosen again after the reload before importing.
                b.PostBack("lstTables", new Dictionary<string, string> { { "lstTables", "管理部门单位" } });
                b.Upload("upFile", "管理部门单位.csv", Encoding.Default.GetBytes(string.Join("\r\n", lines) + "\r\n"), "btnImport");
                Assert.Contains("成功完成导入操作,导入了" + (lines.Count - 1) + "条记录", b.Text);
                // Both sides are sorted because neither the file nor the query fixes row order.
                // Equality shows that the import replaced the rows: the dropped code is gone, not
                // merely joined by the new one.
                Assert.Equal(lines.Skip(1).Select(l => l.Trim('"')).OrderBy(c => c),
                             Db.Query("select 部门代码 from 管理部门单位").Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(c => c));
            }
            finally
            {
                Tools.Restore(all, "管理部门单位", null);
                Tools.DropTasks(task);
            }
        }

        [Fact]
        public void DataManagementClearsTheChosenTable()
        {
            DataTable all = Db.Query("select * from 管理部门单位");
            try
            {
                // At least two rows are needed, so a count of zero afterwards shows a real
                // deletion.
                Assert.True(all.Rows.Count >= 2);
                var b = Tools.Open("数据管理");
                b.PostBack("lstTables", new Dictionary<string, string> { { "lstTables", "管理部门单位" } });
                Assert.Matches("记录数:\\s*" + all.Rows.Count + "\\s", b.Text);
                b.PostBack("btnDeleteAll");
                Assert.Contains("成功删除记录", b.Text);
                Assert.Matches("记录数:\\s*0\\s", b.Text);
                // Checked in the database as well as in the page's count.
                Assert.Equal(0, Tools.Count("管理部门单位", null));
            }
            finally
            {
                Tools.Restore(all, "管理部门单位", null);
            }
        }

        // 新建工作元素 opens the editor for module 数据管理: names that are no table of a Bill module
        // are refused, the others replace the list the editor hands back. The seeded element's list
        // passes its editor.
        [Fact]
        public void TheDataManagementEditorTakesOnlyTablesOfBillModules()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            // MenuLinks maps menu captions to URLs. The search narrows the element list to the
            // element named 数据管理.
            b.Get(BillSite.MenuLinks(b)["工作元素"]);
            b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", "数据管理" } });
            b.Get(BillSite.RowLink(b, "数据管理", "修改"));
            b.PostBack("btnEditAddition");
            // The edit page reaches the editor only through a showModalDialog script, so its URL
            // is taken from the script's first quoted argument.
            b.Get(Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value);
            // Line endings are normalised because the field's value may carry \r\n.
            Assert.Equal("审批部门单位\n管理部门单位", Browser.Fields(b.Html)["edtTables"].Replace("\r\n", "\n"));
            b.PostBack("btnOk");
            // This script closes the dialog with a true return value, which marks the accepted
            // list.
            Assert.Contains("window.returnValue=true;window.close();", b.Html);

            Tools.Open(b, "新建工作元素");
            // Choosing the module by postback makes the addition button open the 数据管理 editor for
            // the new element.
            b.PostBack("bdd模块", new Dictionary<string, string> { { "bdd模块", "数据管理" } });
            b.PostBack("btnEditAddition");
            string editor = Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value;

            b.Get(editor);
            // A new element's editor starts with an empty list.
            Assert.Equal("", Browser.Fields(b.Html)["edtTables"]);
            b.PostBack("btnOk", new Dictionary<string, string> { { "edtTables", "n_element\r\n法人单位表" } });
            // Only the refused name is reported, not n_element.
            Assert.Matches("有错误的表名:\\s*法人单位表", b.Text);
            b.PostBack("btnOk", new Dictionary<string, string> { { "edtTables", "n_element" } });
            Assert.Contains("window.returnValue=true;window.close();", b.Html);

            b.Get(editor);
            // Reopening the same editor URL shows that the accepted list was kept.
            Assert.Equal("n_element", Browser.Fields(b.Html)["edtTables"]);
        }

        // A refused list leaves the element's list in the editor as it was.
        [Fact]
        public void TheDataManagementEditorKeepsItsListWhenAListIsRefused()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            b.Get(BillSite.MenuLinks(b)["工作元素"]);
            b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", "数据管理" } });
            b.Get(BillSite.RowLink(b, "数据管理", "修改"));
            b.PostBack("btnEditAddition");
            string editor = Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value;
            b.Get(editor);
            // A valid name mixed with an unknown one refuses the whole list.
            b.PostBack("btnOk", new Dictionary<string, string> { { "edtTables", "管理部门单位\r\n无此表" } });
            Assert.Matches("有错误的表名:\\s*无此表", b.Text);
            b.Get(editor);
            // The seeded list is unchanged, so even the valid name in the refused list was not
            // kept.
            Assert.Equal("审批部门单位\n管理部门单位", Browser.Fields(b.Html)["edtTables"].Replace("\r\n", "\n"));
        }
    }
}
