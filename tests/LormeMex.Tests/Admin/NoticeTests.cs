/*
 * The tests add a 版本历史 bill and a 信息发布 bill through the admin's menu. Each one finds its bill
 * again with the list's 等于 search on a random value and then checks what the edit or show page
 * returns. Each test deletes its row in finally, keyed by that same value, so a failing assertion
 * still leaves no row behind.
 */
using System;
using System.Collections.Generic;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // The plain bills 版本历史 (044) and 信息发布 (013), opened from the menu and from their lists.
    public class NoticeTests
    {
        [Fact]
        public void AVersionIsSavedAndListed()
        {
            // The first eight hex digits of a new Guid make the version number unique for this
            // run, so the search and the cleanup match only this row.
            string version = "v" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增版本历史"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", version }, { "BillTextBox2", "2024-05-01" }, { "BillMemoBox1", "修正了汇总" } });
                // A successful save answers with a script that goes back in history, and the test
                // takes that as the sign the post was stored.
                Assert.Contains("history.back()", b.Html);

                b.Get(BillSite.MenuLinks(b)["版本历史"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "版本号" }, { "cmbOperator", "等于" }, { "edtFilter", version } });
                Assert.Contains("修正了汇总", b.Text);
                // RowLink picks the 修改 link of the row that holds the version, so the edit page
                // opened is this bill's own.
                b.Get(BillSite.RowLink(b, version, "修改"));
                Assert.Equal("修正了汇总", Browser.Fields(b.Html)["BillMemoBox1"]);
            }
            finally
            {
                Db.Commit("delete from 版本历史 where 版本号 = '" + version + "'");
            }
        }

        // 显示单据 shows the published content as text, its line breaks and spaces kept.
        [Fact]
        public void APublishedNoticeIsShownAsText()
        {
            string subject = "通知" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增信息发布"]);
                // The content holds a newline, two leading spaces and angle brackets, and each of
                // these must come back transformed on the show page.
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "序号", "1" }, { "主题", subject }, { "发布内容", "第一行\n  <第二行>" } });
                Assert.Contains("history.back()", b.Html);

                b.Get(BillSite.MenuLinks(b)["信息发布"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "主题" }, { "cmbOperator", "等于" }, { "edtFilter", subject } });
                b.Get(BillSite.RowLink(b, subject, "显示"));
                // The newline must become <br>, each leading space &nbsp;, and the brackets &lt;
                // and &gt;.
                Assert.Contains("第一行<br>&nbsp;&nbsp;&lt;第二行&gt;", b.Html);
                // No textarea in the page means the content is rendered as text, not put in an
                // edit box.
                Assert.DoesNotContain("<textarea", b.Html);
            }
            finally
            {
                Db.Commit("delete from 信息发布 where 主题 = '" + subject + "'");
            }
        }
    }
}
