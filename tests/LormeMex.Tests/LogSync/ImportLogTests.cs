using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.LogSync
{
    // 日志导入 (031) on the second site: the log rows of a change saved on this site, written out as
    // a serialized DataSet, are uploaded and counted, then replayed by a 日志导入 task; an entry
    // that cannot be replayed goes to 日志导入错误清单, and 任务 lists it in ImportLogBrowse.
    [Collection("LogSync")]
    public class ImportLogTests
    {
        const string Code = "9812", Missing = "9813";

        [Fact]
        public void AnUploadedLogFileIsReplayedOnTheSecondSiteAndItsFailedEntryIsListed()
        {
            string user = LogSyncSite.NewUser();
            try
            {
                // A new 行业代码 saved through frmCommonBill on this site writes its n_log row.
                var a = new Browser();
                a.Login(user, "pw");
                a.Get(BillSite.MenuLinks(a)["新增行业代码"]);
                string box = ">{0}：</td><td><input[^>]*name=\"([^\"]*)\"";
                a.PostBack("LinkButton1", new Dictionary<string, string> {
                    { Regex.Match(a.Html, string.Format(box, "代码")).Groups[1].Value, Code },
                    { Regex.Match(a.Html, string.Format(box, "名称")).Groups[1].Value, "导入的行业" } });
                // A change of a 行业代码 the second site does not hold.
                LogSyncSite.LogCode(false, user, Missing, "没有的行业", true);
                DataSet data = new DataSet();
                var help = LogSyncSite.Open(false);
                data.Tables.Add(help.GetDataTable("select * from n_log where 单据 = '行业代码表' and 主键值 in ('" + Code + "', '" + Missing + "') order by 主键值"));
                Database.Db.Close(help);
                var file = new MemoryStream();
                new BinaryFormatter().Serialize(file, data);

                var b = LogSyncSite.LoginSecond(user);
                b.Get(BillSite.MenuLinks(b)["日志导入"]);
                b.Upload("upFile", "log.dat", file.ToArray(), "btnUpload");
                Assert.Matches("日志数量:\\s*2", b.Text);
                b.PostBack("btnOk");
                Assert.Contains("日志导入要求已提交", b.Text);
                Assert.Equal("完成", LogSyncSite.WaitForImport(true, user));
                Assert.Equal("导入的行业", LogSyncSite.Scalar(true, "select 名称 from 行业代码表 where 代码 = '" + Code + "'"));
                Assert.Equal(2, LogSyncSite.Scalar(true, "select count(*) from n_log where 主键值 in ('" + Code + "', '" + Missing + "')"));
                Assert.Equal(Missing, LogSyncSite.Scalar(true, "select 主键值 from 日志导入错误清单 where 用户 = '" + user + "'"));

                b.Get(BillSite.MenuLinks(b)["后台任务"]);
                b.Get(BillSite.RowLink(b, "日志导入", "查看"));
                b.PostBack("btnImportLog");
                b.Get("ImportLogBrowse.aspx");
                b.Get(BillSite.RowLink(b, Missing, "查看"));
                Assert.Matches("<td>名称</td><td>没有的行业</td><td>没有的行业改</td>", b.Html);
            }
            finally
            {
                LogSyncSite.Clean(user, Code, Missing);
            }
        }
    }
}
