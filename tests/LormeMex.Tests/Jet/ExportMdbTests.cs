/*
 * Puts two 单位清查表 rows keyed by the user's name, lists only them on 单位清查表打印, and asks for 导出MDB文件.
 * It then waits for the finished task's file through JetSite.TaskFile and reads its table back
 * through JetSite.OpenMdb. The rows are deleted in finally even when an assertion fails.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using Xunit;

namespace LormeMex.Tests.Jet
{
    // 记录列表's 导出MDB文件 (ClientBase.GetDataSetAsMDB, AsyncExportMDBTask, the Access automation
    // stand-in's ImportXML): a task whose file is an Access file holding the listed rows in a table
    // named after the element.
    public class ExportMdbTests
    {
        [Fact]
        public void ExportMdbEndsInATaskWhoseFileHoldsTheListedRows()
        {
            using (RecordViewUser u = JetSite.NewUser())
            {
                // Appending 1 and 2 to the name without its first two characters gives unit codes
                // of this user only, ordered like 甲 and 乙.
                string code = u.Name.Substring(2);
                // The second row leaves both numbers null to check how empty values come back.
                Db.Commit("insert into 单位清查表 (流水号, 单位代码, 单位名称, 行政区划代码, 期末从业人员数, 营业收入) values " +
                          "('" + u.Name + "-1', '" + code + "1', '" + u.Name + "甲', '320102001001', 12, 345.60), " +
                          "('" + u.Name + "-2', '" + code + "2', '" + u.Name + "乙', '320102001002', null, null)");
                try
                {
                    u.Open("单位清查表打印");
                    // The prefix filter keeps other users' rows out of the list, and so out of the
                    // file.
                    u.Browser.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "单位名称" }, { "cmbOperator", "前缀" }, { "edtFilter", u.Name } });
                    u.Click("menMain", "导出MDB文件");
                    Assert.Contains("你的 导出MDB文件 要求已经提交", u.Browser.Text);

                    byte[] file = JetSite.TaskFile(u, "单位清查表打印导出MDB文件");
                    DataTable rows = null;
                    JetSite.OpenMdb(file, h => rows = h.GetDataTable("select * from [单位清查表打印] order by [单位代码]"));
                    // 流水号 comes back last, not first as inserted.
                    Assert.Equal(new[] { "单位代码", "单位名称", "行政区划代码", "期末从业人员数", "营业收入", "流水号" },
                                 rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                    // 345.60 reads back as 345.6, and each null joins as nothing, so 乙's two nulls
                    // give "|||" before its 流水号.
                    Assert.Equal(new[] { code + "1|" + u.Name + "甲|320102001001|12|345.6|" + u.Name + "-1",
                                         code + "2|" + u.Name + "乙|320102001002|||" + u.Name + "-2" },
                                 rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                }
                finally
                {
                    // Matches both inserted keys by their shared "name-" prefix.
                    Db.Commit("delete from 单位清查表 where 流水号 like '" + u.Name + "-%'");
                }
            }
        }
    }
}
