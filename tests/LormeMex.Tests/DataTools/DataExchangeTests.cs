/*
 * Round-trips a table through the data exchange elements. The export's task result is fetched with
 * Tools.TaskResult and decompressed into a DataSet. The test then changes the database and uploads
 * the same bytes to the import page, so a successful import must undo those changes. The second
 * test inserts its own element row, whose parameters carry the export SQL, opens it as a fresh
 * user and checks the row count of the task's DataSet. Each test removes its tasks, elements or
 * rows in finally.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 数据交换 (022): 导出法人单位数据 exports the chosen tables of the sample county as a package
    // (task 数据交换导出, its result the compressed DataSet); 导入法人单位数据 takes the package up,
    // shows a table of it in Common/BrowseData.aspx and imports it (same keys overwritten).
    [Collection("Site")]
    public class DataExchangeTests
    {
        const string County = "f041行政区划代码 like '329901%'";

        [Fact]
        public void DataExchangeExportsTheChosenTablesAsAPackageThatTheImportShowsAndLoads()
        {
            DataTable county = Db.Query("select * from 法人单位表 where " + County);
            try
            {
                var b = Tools.Open("导出法人单位数据");
                // Clears any preselected tables, so only the row ticked in the next postback is
                // chosen; the single-table check below relies on this.
                b.PostBack("btnClearExportAll");
                // The tasks already present are passed to TaskResult to tell the newly submitted
                // task from earlier ones.
                var before = Tools.Tasks("导出法人单位数据");
                // RowControl finds the checkbox in the grid row for 法人单位表. Posting "on" ticks it,
                // as a browser posts a checked box.
                b.PostBack("btnOk", new Dictionary<string, string> { { Tools.RowControl(b, "dbgExport", "chk选择", "法人单位表"), "on" } });
                Assert.Contains("导出法人单位数据任务已经提交", b.Text);
                byte[] package = Tools.TaskResult("导出法人单位数据", before);
                DataSet data = P.OftenFunction.DeCompressDataSet(new MemoryStream(package));
                Assert.Equal(new[] { "法人单位表" }, data.Tables.Cast<DataTable>().Select(t => t.TableName));
                // Guards against an empty county, where equal counts would prove nothing.
                Assert.True(county.Rows.Count >= 2);
                Assert.Equal(county.Rows.Count, data.Tables[0].Rows.Count);

                // The county's units change; the package's import puts them back.
                Db.Commit("update 法人单位表 set f02法人单位名称 = '改过的名称' where f01法人单位代码 = '329901003'\n" +
                          "delete from 法人单位表 where f01法人单位代码 = '329901002'");
                b = Tools.Open("导入法人单位数据");
                System.Uri page = b.Url;
                b.Upload("upFile", "法人单位数据.dat", package, "btnUpload");
                // Before anything is loaded, the import page lists the package's table, its
                // target, its row count and the overwrite-by-key mode.
                Assert.Matches("法人单位表\\s+法人单位表\\s+" + county.Rows.Count + "\\s+相同主键覆盖", b.Text);
                // Browsing a row opens BrowseData only through a window.open script, so the test
                // fetches that page itself.
                b.PostBack(Tools.RowControl(b, "dbgImport", "LinkButton1", "法人单位表"));
                Assert.Contains("window.open('/Common/BrowseData.aspx');", b.Html);
                b.Get("/Common/BrowseData.aspx");
                // Unit 002 was deleted from the database but is still in the package, so the
                // browse view shows it.
                Assert.Matches("329901002\\s+样例百货有限公司\\s+李华", b.Text);

                // Reloading the page resets it before the second upload. btnOk is then posted as a
                // multipart form with an empty file field.
                b.Get(page.ToString());
                b.Upload("upFile", "法人单位数据.dat", package, "btnUpload");
                b.Upload("upFile", "", new byte[0], "btnOk");
                Assert.Contains("成功完成导入操作", b.Text);
                // The count equals the snapshot's: deleted unit 002 came back from the package and
                // no rows were added.
                Assert.Equal(county.Rows.Count, Tools.Count("法人单位表", County));
                // Renamed unit 003 has its packaged name again, because rows with the same key are
                // overwritten.
                Assert.Equal("样例宾馆", Db.Query("select f02法人单位名称 from 法人单位表 where f01法人单位代码 = '329901003'").Rows[0][0]);
                Assert.Equal("样例百货有限公司", Db.Query("select f02法人单位名称 from 法人单位表 where f01法人单位代码 = '329901002'").Rows[0][0]);
            }
            finally
            {
                Tools.Restore(county, "法人单位表", County);
                // Export tasks are dropped so their results do not remain for other tests.
                Tools.DropTasks("导出法人单位数据");
            }
        }

        // An element whose export structure names no table exports each chosen table by its SQL.
        [Fact]
        public void AnExportWithoutAStructureExportsTheChosenTableBySql()
        {
            // An eight-hex-digit random suffix keeps the element name unique per run, so it cannot
            // collide with a seeded element.
            string name = "导出" + System.Guid.NewGuid().ToString("N").Substring(0, 8), user = BillSite.NewUser();
            try
            {
                // The Params XML names only the table, AllData and the export SQL. Quotes in the
                // filter are doubled because the SQL sits inside a string literal of this insert.
                Db.Commit("insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values ('" + name + "', '数据交换', '03.系统管理\\数据工具', '" + name + "', " +
                          "convert_to('<数据交换><Option><ExchangeType>ExportDisk</ExchangeType></Option><ExportTableList><TableName>法人单位表</TableName><ExportType>AllData</ExportType>" +
                          "<ExportDataSQL>select * from 法人单位表 where " + County.Replace("'", "''") + "</ExportDataSQL></ExportTableList></数据交换>', 'UTF8'))");
                var b = Tools.OpenAs(user, name);
                var before = Tools.Tasks(name);
                b.PostBack("btnOk");
                DataSet data = P.OftenFunction.DeCompressDataSet(new MemoryStream(Tools.TaskResult(name, before)));
                // The exported table must hold exactly the number of rows the same filter counts
                // in the live table.
                Assert.Equal(Tools.Count("法人单位表", County), data.Tables["法人单位表"].Rows.Count);
            }
            finally
            {
                Tools.DropTasks(name);
                Tools.DropOwnElement(user, name);
            }
        }
    }
}
