/*
 * Starts a background task through AsyncCallTask whose callback blocks on an event, so the test
 * can see the task 运行中 before letting it finish. Once n_task shows 完成, the test logs the task's
 * user in, reads the message to reach 任务, and downloads the result. The downloaded bytes are
 * compared with the CSV bytes the callback produced. Cleanup removes the message processes,
 * messages, tasks and the user.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using LormeMex.Public;
using LormeMex.Public.AsyncTask;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Bills
{
    // A background task as a page starts one (ClientBase.AsyncCallTask with a callback, as 数据管理's
    // export does): n_task shows it 运行中, then 完成 with the callback's result, and its user gets a
    // message whose process opens 任务, which hands over the result as a file.
    public class TaskTests
    {
        [Fact]
        public void AnAsyncTaskEndsWithAMessageThatOpensTheTaskWhichHandsOverTheFile()
        {
            string user = BillSite.NewUser();
            string name = "导出行业代码(" + user + ")";
            try
            {
                WinClient client = Db.Client("320102000000", "县");
                client.SetGlobalValue("UserName", user);
                ManualResetEvent release = new ManualResetEvent(false);
                byte[] csv = null;
                // The callback waits on release for up to 30 s, so the status read below finds the
                // task still running rather than racing it.
                client.AsyncCallTask(name, "获取CSV文件", delegate (AsyncCallTask ATask)
                {
                    release.WaitOne(30000);
                    StringWriter writer = new StringWriter();
                    try
                    {
                        // The CSV is read on the task's own DbHelp, whose transaction is committed
                        // here and whose connection is closed in the finally even when the read
                        // fails.
                        CSVFunction.Table2CSV(ATask.DbHelp.ExecuteReader("select 代码, 名称 from 行业代码表 order by 代码"), writer);
                        ATask.DbHelp.DbTransaction.Commit();
                    }
                    finally
                    {
                        ATask.DbHelp.DbConnection.Close();
                    }
                    // Kept in csv so the file handed over by 任务 can be compared byte for byte.
                    csv = Encoding.UTF8.GetBytes(writer.ToString());
                    return csv;
                }, true);
                Assert.Equal("运行中", BillSite.Scalar("select 状态 from n_task where 任务名称 = '" + name + "'"));
                release.Set();
                // WaitForStatus polls every 100 ms for up to 30 s.
                Assert.Equal("完成", BillSite.WaitForStatus("任务名称 = '" + name + "'", "完成"));
                Assert.Equal("任务 \"" + name + "\" 已经完成", BillSite.Scalar("select 主题 from n_message where 接收人 = '" + user + "'"));

                var b = new Browser();
                b.Login(user, "pw");
                b.Get(BillSite.MenuLinks(b)["短消息"]);
                // The message holds only its process, so reading it opens 任务 at once.
                b.Get(BillSite.RowLink(b, "未读", "阅读"));
                Assert.EndsWith("/任务/任务.aspx", Uri.UnescapeDataString(b.Url.AbsolutePath));
                Assert.Contains(name, b.Text);
                Assert.Matches("状态：\\s*完成", b.Text);
                Assert.Equal("已读", BillSite.Scalar("select 状态 from n_message where 接收人 = '" + user + "'"));

                b.PostBack("btnDownCSV");
                Assert.Equal("application/octet-stream", b.ContentType);
                Assert.Equal(csv, b.Body);
            }
            finally
            {
                // The process rows go first: they are picked through the messages' 流水号, which the
                // next delete removes.
                Db.Commit("delete from n_MessageProcess where 消息流水号 in (select 流水号 from n_message where 接收人 = '" + user + "')\n" +
                          "delete from n_message where 接收人 = '" + user + "'\n" +
                          "delete from n_task where 发起人 = '" + user + "'");
                BillSite.DropUser(user);
            }
        }
    }
}
