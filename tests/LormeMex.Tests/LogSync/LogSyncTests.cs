using System.Collections.Generic;
using System.Data;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.LogSync
{
    // 日志同步参数设置 (029) saves the one 日志同步参数 row; 日志同步服务 (030), on opening, sends this
    // site's logs that 本地取日志SQL picks to 发送URL's webservice.asmx (080, ExchangeLog, through
    // the ImportLog.WebService proxy), which imports them into its project's database and returns
    // its own picked by 远程取日志SQL; both sides mark what they sent and replay what they got.
    [Collection("LogSync")]
    public class LogSyncTests
    {
        const string Here = "9814", There = "9815";

        [Fact]
        public void TheSyncServiceExchangesLogsWithTheSiteItsParametersName()
        {
            string user = LogSyncSite.NewUser();
            DbHelp help = LogSyncSite.Open(false);
            DataTable seeded = help.GetDataTable("select * from 日志同步参数");
            Database.Db.Close(help);
            try
            {
                LogSyncSite.LogCode(false, user, Here, "这里的行业");
                LogSyncSite.LogCode(true, user, There, "那里的行业");

                var a = new Browser();
                a.Login(user, "pw");
                var links = BillSite.MenuLinks(a);
                a.Get(links["日志同步参数设置"]);
                // The other site is this one's project teldarel2; each side sends only this test's log.
                string pick = "select * from n_log where isnull(导出标记, '') <> '1' and 主键值 = ";
                a.PostBack("btnOk", new Dictionary<string, string> {
                    { "edtLocalSQL", pick + "'" + Here + "'" }, { "edtRemoteSQL", pick + "'" + There + "'" },
                    { "edtURL", Browser.BaseUrl + "webservice.asmx" }, { "edtProjectName", LogSyncSite.SecondProject },
                    { "edtUserName", user }, { "edtPassword", "pw" } });
                Assert.Equal(Browser.BaseUrl + "webservice.asmx", LogSyncSite.Scalar(false, "select 发送URL from 日志同步参数"));

                a.Get(links["日志同步服务"]);
                Assert.Matches("运行状态:\\s*正常", a.Text);
                Assert.Equal("完成", LogSyncSite.WaitForImport(true, user));
                Assert.Equal("完成", LogSyncSite.WaitForImport(false, user));
                Assert.Equal("这里的行业", LogSyncSite.Scalar(true, "select 名称 from 行业代码表 where 代码 = '" + Here + "'"));
                Assert.Equal("那里的行业", LogSyncSite.Scalar(false, "select 名称 from 行业代码表 where 代码 = '" + There + "'"));
                Assert.Equal("1", LogSyncSite.Scalar(false, "select 导出标记 from n_log where 主键值 = '" + Here + "'"));
                Assert.Equal("1", LogSyncSite.Scalar(true, "select 导出标记 from n_log where 主键值 = '" + There + "'"));

                // In a browser the page's script runs: it reloads the page every 5 minutes (the default
                // 间隔), and callToServer, which Mono writes into the same script element, is there.
                using (var c = new Chromium())
                {
                    c.Driver.ExecuteCdpCommand("Page.addScriptToEvaluateOnNewDocument", new Dictionary<string, object> { { "source",
                        "var set = window.setTimeout; window.timers = []; window.setTimeout = function (f, ms) { timers.push(f + '@' + ms); return set.apply(this, arguments); };" } });
                    c.Login(user, "pw");
                    c.Open(links["日志同步服务"]);
                    string ran = (string)c.Run("return timers.join('|') + '|' + typeof callToServer");
                    Assert.Contains("window.location.href=window.location.href;@300000", ran);
                    Assert.EndsWith("|function", ran);
                }
            }
            finally
            {
                LogSyncSite.Clean(user, Here, There);
                help = LogSyncSite.Open(false);
                help.ExecuteSql("delete from 日志同步参数\ndelete from 系统选项 where 名称 like '日志同步服务.%'");
                foreach (DataRow row in seeded.Rows)
                    row.SetAdded();
                seeded.TableName = "日志同步参数";
                seeded.PrimaryKey = new[] { seeded.Columns["流水号"] };
                help.UpdateTable(seeded);
                help.DbTransaction.Commit();
                help.DbConnection.Close();
            }
        }
    }
}
