using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Bills
{
    // 行业代码表 is a Bill module without a page of its own: its elements open in
    // Common/frmCommonBill.aspx, which saves through ClientBase.SaveData (AfterChangeSQL, n_log)
    // after BillBase has checked the 必改 rules of n_check. 角色 is one with a detail table.
    public class BillTests
    {
        const string Code = "9808";

        // The name of the text box frmCommonBill made for a master field.
        static string Box(Browser b, string AField)
        {
            return Regex.Match(b.Html, ">" + AField + "：</td><td><input[^>]*name=\"([^\"]*)\"").Groups[1].Value;
        }

        // The grid command (Edit, Delete, New) of the detail row that shows AText.
        static void Row(Browser b, string ACommand, string AText)
        {
            b.PostBack("n_roleelement", eventArgument: Regex.Match(b.Html, "&#39;(" + ACommand + "\\$\\d+)&#39;\\)\">" + ACommand + "</a>(?:(?!</tr>)[\\s\\S])*<td>" + AText + "</td>").Groups[1].Value);
        }

        // Types the element name into the detail row in edit mode and clicks its Update.
        static void Update(Browser b, string AElement)
        {
            b.PostBack(Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">Update<").Groups[1].Value,
                       new Dictionary<string, string> { { Regex.Match(b.Html, "name=\"([^\"]*)\" title=\"ElementName\"").Groups[1].Value, AElement } });
        }

        static void Clean()
        {
            Db.Commit("delete from 行业代码表 where 代码 in ('" + Code + "', '123')\n" +
                      "delete from n_log where 单据 = '行业代码表' and 主键值 in ('" + Code + "', '123')");
        }

        [Fact]
        public void ABillWithoutAPageSavesANewAndAChangedRecordAndItsLogShowsTheChange()
        {
            Clean();
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                var links = BillSite.MenuLinks(b);
                b.Get(links["新增行业代码"]);
                Assert.Equal("/Common/frmCommonBill.aspx", b.Url.AbsolutePath);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { Box(b, "代码"), Code }, { Box(b, "名称"), " 测试行业 " } });
                // The module's AfterChangeSQL trims the saved name.
                Assert.Equal("测试行业", BillSite.Scalar("select 名称 from 行业代码表 where 代码 = '" + Code + "'"));

                b.Get(links["行业代码"]);
                b.Get(BillSite.RowLink(b, Code, "修改"));
                Assert.Equal("测试行业", Browser.Fields(b.Html)[Box(b, "名称")]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { Box(b, "名称"), "测试行业改" } });
                Assert.Equal("测试行业改", BillSite.Scalar("select 名称 from 行业代码表 where 代码 = '" + Code + "'"));
                Assert.Equal(2, BillSite.Scalar("select count(*) from n_log where 单据 = '行业代码表' and 主键值 = '" + Code + "'"));

                // 日志 opens 日志查看 with this record's log; its change shows old and new, in red.
                b.Get(Browser.Attr(Regex.Match(b.Html, "<a id=\"Linkbutton2\"[^>]*>").Value, "href"));
                b.Get(BillSite.RowLink(b, "修改行业代码", "明细"));
                Assert.Matches("<tr style=\"[^\"]*color:Red;\">\\s*<td>名称</td><td>测试行业</td><td>测试行业改</td>", b.Html);
                Assert.Matches("<tr style=\"[^\"]*\">\\s*<td>代码</td><td>" + Code + "</td>", b.Html);
                Assert.DoesNotMatch("color:Red;\">\\s*<td>代码</td>", b.Html);
            }
            finally
            {
                Clean();
            }
        }

        // 行业代码列表's 删除 opens the record in delete mode; its 删 除 deletes it, and the delete is logged.
        [Fact]
        public void TheListsDeleteOpensTheRecordInDeleteModeAndDeletesItWithItsLog()
        {
            Clean();
            Db.Commit("insert into 行业代码表 (代码, 名称) values ('" + Code + "', '待删行业')");
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["行业代码"]);
                b.Get(BillSite.RowLink(b, Code, "删除"));
                Assert.Matches("<input type=\"text\" value=\"待删行业\"[^>]*readonly", b.Html);
                b.PostBack("LinkButton1");
                Assert.Equal(0, BillSite.Scalar("select count(*) from 行业代码表 where 代码 = '" + Code + "'"));
                Assert.Equal("删除行业代码", BillSite.Scalar("select 工作元素 from n_log where 单据 = '行业代码表' and 主键值 = '" + Code + "'"));
            }
            finally
            {
                Clean();
            }
        }

        // 角色 has a detail table (n_roleelement) and no page: frmCommonBill edits its rows in a grid
        // (新增 on the empty grid, New, Edit and Update, Delete) and saves them with the role.
        [Fact]
        public void ABillWithADetailTableSavesAddedChangedAndDeletedDetailRows()
        {
            string role = "bill" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<string> elements = () => string.Join(",", Db.Query("select ElementName from n_roleelement where RoleName = '" + role + "'")
                                                               .Rows.Cast<DataRow>().Select(r => (string)r[0]).OrderBy(e => e, StringComparer.Ordinal));
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                var links = BillSite.MenuLinks(b);
                b.Get(links["新增角色"]);
                b.PostBack(Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*btnAdd)&#39;").Groups[1].Value);
                Update(b, "欢迎");
                Row(b, "New", "欢迎");
                Update(b, "更改密码");
                b.PostBack("LinkButton1", new Dictionary<string, string> { { Box(b, "Name"), role } });
                Assert.Equal(1, BillSite.Scalar("select count(*) from n_role where Name = '" + role + "'"));
                Assert.Equal("更改密码,欢迎", elements());

                b.Get(links["角色"]);
                b.Get(BillSite.RowLink(b, role, "修改"));
                Row(b, "Edit", "欢迎");
                Update(b, "设置数据处理地");
                Row(b, "Delete", "更改密码");
                b.PostBack("LinkButton1");
                Assert.Equal("设置数据处理地", elements());
            }
            finally
            {
                Db.Commit("delete from n_roleelement where RoleName = '" + role + "'\n" +
                          "delete from n_role where Name = '" + role + "'");
            }
        }

        // A module with a database of its own saves there: a failed save shows its error and
        // writes no log.
        [Fact]
        public void ASaveFailingInTheModulesDatabaseShowsTheErrorAndWritesNoLog()
        {
            Clean();
            Db.Commit("insert into 行业代码表 (代码, 名称) values ('" + Code + "', '已有行业')\n" +
                      "update n_module set DatabaseName = 'teldarel' where Name = '行业代码表'");
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增行业代码"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { Box(b, "代码"), Code }, { Box(b, "名称"), "重复行业" } });
                Assert.Contains("duplicate key", b.Text);
                Assert.Equal(0, BillSite.Scalar("select count(*) from n_log where 单据 = '行业代码表' and 主键值 = '" + Code + "'"));
            }
            finally
            {
                Db.Commit("update n_module set DatabaseName = null where Name = '行业代码表'");
                Clean();
            }
        }

        [Fact]
        public void ARecordBreakingASaveCheckRuleIsRefusedWithTheRulesMessage()
        {
            Clean();
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增行业代码"]);
                string code = Box(b, "代码");
                b.PostBack("LinkButton1", new Dictionary<string, string> { { code, "123" }, { Box(b, "名称"), "三位代码" } });
                Assert.Contains("共有1条错误", b.Text);
                Assert.Contains("<li>行业代码应为2位或4位</li>", b.Html);
                // The rule's column is marked.
                Assert.Matches("name=\"" + code + "\"[^>]*background-color:#FFC0C0", b.Html);
                Assert.Equal(0, BillSite.Scalar("select count(*) from 行业代码表 where 代码 = '123'"));
            }
            finally
            {
                Clean();
            }
        }
    }
}
