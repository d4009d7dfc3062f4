using System;
using System.Data;
using LormeMex.Public;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Bills
{
    // A 日志导入 task (ClientBase.ImportLog, as 日志导入 and the sync service start it) keeps the
    // entries it could not replay; 任务 hands them to the browse pages and LogView shows an entry's
    // old and new values, the changed ones in red.
    public class ImportLogTaskTests
    {
        const string Code = "9869";

        [Fact]
        public void TheImportLogTasksFailedEntryShowsItsChangeInLogView()
        {
            string user = BillSite.NewUser();
            string id = Guid.NewGuid().ToString();
            try
            {
                // A logged change of a 行业代码 this database does not hold: replaying it fails.
                DataSet bill = new DataSet("行业代码表");
                DataTable t = bill.Tables.Add("行业代码表");
                t.PrimaryKey = new[] { t.Columns.Add("代码") };
                t.Columns.Add("名称");
                t.Rows.Add(Code, "旧名称");
                bill.AcceptChanges();
                t.Rows[0]["名称"] = "新名称";
                DataTable log = new DataTable("n_log");
                foreach (string c in new[] { "流水号", "用户名称", "单据", "主键值", "格式版本" })
                    log.Columns.Add(c);
                log.Columns.Add("内容", typeof(byte[]));
                log.Rows.Add(id, "admin", "行业代码表", Code, "1", LogOperate.EncodeLogPack(bill));
                DataSet data = new DataSet();
                data.Tables.Add(log);
                // As read from the other site's n_log.
                data.AcceptChanges();

                WinClient client = Db.Client("320102000000", "县");
                client.SetGlobalValue("UserName", user);
                client.ImportLog(data);
                Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + user + "'", "完成"));

                var b = new Browser();
                b.Login(user, "pw");
                b.Get(BillSite.MenuLinks(b)["后台任务"]);
                b.Get(BillSite.RowLink(b, "日志导入", "查看"));
                b.PostBack("btnImportLog");
                Assert.Contains("/任务/ImportLogBrowse.aspx", b.Html);
                b.Get("/modules/teldarel_js/任务/LogView.aspx?RowIndex=0");
                Assert.Matches("<tr style=\"[^\"]*color:Red;\">\\s*<td>名称</td><td>旧名称</td><td>新名称</td>", b.Html);
                Assert.DoesNotMatch("color:Red;\">\\s*<td>代码</td>", b.Html);
            }
            finally
            {
                Db.Commit("delete from n_log where 流水号 = '" + id + "'\n" +
                          "delete from 日志导入错误清单 where 用户 = '" + user + "'\n" +
                          "delete from n_task where 发起人 = '" + user + "'");
                BillSite.DropUser(user);
            }
        }
    }
}
