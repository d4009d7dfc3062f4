/*
 * A fresh sender opens the compose page from the menu, opens 选择用户 through its postback, moves two
 * users from the candidate grid to the selected grid and confirms. It then returns to compose and
 * sends. Each receiver reads the message in a browser of its own, and the database is checked
 * before and after.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Bills
{
    // 发送短消息 (短消息 in Append mode) takes its receivers from 选择用户; each receiver finds the
    // message in 短消息 (记录列表) and reads it.
    public class MessageTests
    {
        // The postback argument of the 选择用户 row showing AUser in the grid AGrid.
        static string UserRow(Browser b, string AGrid, string AUser)
        {
            // Cutting out only the table whose id is AGrid keeps a user shown in the other grid
            // from matching; Singleline lets the lazy patterns span lines.
            string grid = Regex.Match(b.Html, "<table[^>]*id=\"" + AGrid + "\".*?</table>", RegexOptions.Singleline).Value;
            foreach (Match row in Regex.Matches(grid, "<tr\\b.*?</tr>", RegexOptions.Singleline))
                if (row.Value.Contains("<td>" + AUser + "</td>"))
                    return Regex.Match(row.Value, "__doPostBack\\(&#39;[^&]*&#39;,&#39;([^&]*)&#39;\\)").Groups[1].Value;
            // Null means no row shows the user; the test relies on this to see that a pick reached
            // dbg选中用户.
            return null;
        }

        [Fact]
        public void AMessageComposedToTwoUsersPickedInSelectUserReachesBoth()
        {
            string sender = BillSite.NewUser(), other = BillSite.NewUser();
            // The sender's unique name in the subject lets the queries and the cleanup find only
            // this test's message.
            string subject = "会议通知(" + sender + ")";
            try
            {
                var b = new Browser();
                b.Login(sender, "pw");
                b.Get(BillSite.MenuLinks(b)["发送短消息"]);
                // Kept because the dialog's pages replace the page the browser holds.
                Uri compose = b.Url;
                b.PostBack("btn选择用户");
                // The postback answers with a showModalDialog script, and its URL is fetched as
                // the dialog would load it.
                b.Get(Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value);
                // The other user is picked before the sender, and that order is what the receiver
                // field shows below.
                b.PostBack("dbg待选用户", eventArgument: UserRow(b, "dbg待选用户", other));
                b.PostBack("dbg待选用户", eventArgument: UserRow(b, "dbg待选用户", sender));
                Assert.NotNull(UserRow(b, "dbg选中用户", other));
                b.PostBack("btnOk");
                Assert.Contains("window.returnValue = true;", b.Html);

                // The dialog returns true and the message page reloads with the picked users.
                b.Get(compose.ToString());
                Assert.Equal(other + "," + sender, Browser.Fields(b.Html)["BillTextBox2"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", subject }, { "mem内容", "明天上午九点，三楼会议室" } });
                // One row under the subject, not one per receiver.
                Assert.Equal(1, BillSite.Scalar("select count(*) from n_message where 主题 = '" + subject + "'"));

                // The sender is a receiver too; each gets a new Browser, so no session is shared.
                foreach (string user in new[] { other, sender })
                {
                    var r = new Browser();
                    r.Login(user, "pw");
                    r.Get(BillSite.MenuLinks(r)["短消息"]);
                    r.Get(BillSite.RowLink(r, subject, "阅读"));
                    Assert.Contains(sender, r.Text);
                    Assert.Equal("明天上午九点，三楼会议室", Browser.Fields(r.Html)["mem内容"]);
                }
                Assert.Equal("已读", BillSite.Scalar("select 状态 from n_message where 主题 = '" + subject + "'"));
            }
            finally
            {
                Db.Commit("delete from n_message where 主题 = '" + subject + "'");
                BillSite.DropUser(sender);
                BillSite.DropUser(other);
            }
        }
    }
}
