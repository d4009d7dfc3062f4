using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Audit
{
    // The audit tests change the shared conditions' stored results (审核结果_*) and count the
    // conditions of 单位清查表, so they run one after another.
    [CollectionDefinition("Audit")]
    public class AuditCollection
    {
    }

    // What the audit tests share: a new user who also reads messages (公共) and defines audits
    // (系统管理), links and grids of the pages, the units that break a term.
    internal static class AuditSite
    {
        public static RecordViewUser NewUser()
        {
            var u = new RecordViewUser();
            Db.Commit("insert into n_userrole (UserName, RoleName) values ('" + u.Name + "', '公共'), ('" + u.Name + "', '系统管理')");
            return u;
        }

        public static void Menu(Browser b, string AText)
        {
            b.Get(BillSite.MenuLinks(b)[AText]);
        }

        // The link ALinkText in the first table row whose markup holds all of ARowTexts.
        public static string Link(Browser b, string ALinkText, params string[] ARowTexts)
        {
            foreach (Match row in Regex.Matches(b.Html, "<tr\\b.*?</tr>", RegexOptions.Singleline))
                if (ARowTexts.All(t => row.Value.Contains(t)))
                {
                    Match a = Regex.Match(row.Value, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>" + ALinkText + "</a>");
                    if (a.Success)
                        return WebUtility.HtmlDecode(a.Groups[1].Value);
                }
            throw new InvalidOperationException("no row " + string.Join("/", ARowTexts) + " with link " + ALinkText + " in " + b.Url + ":\n" + b.Text);
        }

        // The page a script of the response opens (window.open or window.location.href).
        public static string Opened(Browser b)
        {
            Match m = Regex.Match(b.Html, "(?:window\\.open\\(\\s*|window\\.location\\.href=)'([^']*)'");
            Assert.True(m.Success, "nothing opened by " + b.Url + ":\n" + b.Text);
            return m.Groups[1].Value;
        }

        // The cells' text of the data rows of the grid AId.
        public static List<string[]> Grid(Browser b, string AId)
        {
            string grid = Regex.Match(b.Html, "<table[^>]*id=\"" + AId + "\".*?</table>", RegexOptions.Singleline).Value;
            return Regex.Matches(grid, "<tr\\b[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Where(r => r.Groups[1].Value.Contains("<td"))
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray())
                .ToList();
        }

        // 单位名称 of the units that break ATerm, by name.
        public static string[] Units(string ATerm)
        {
            return Db.Query("select 单位名称 from 单位清查表 where " + ATerm).Rows.Cast<DataRow>()
                .Select(r => r[0].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        // 单位名称 of the rows the record list 单位清查数据查询 shows, by name.
        public static string[] ListedUnits(RecordViewUser u)
        {
            return u.Rows().Select(r => r[2]).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        // Waits for the user's task ATaskName to end 完成, then reads its message, which opens 任务.
        public static void ReadTaskMessage(RecordViewUser u, string ATaskName)
        {
            Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + u.Name + "' and 任务名称 = '" + ATaskName + "'", "完成"));
            Menu(u.Browser, "短消息");
            u.Browser.Get(Link(u.Browser, "阅读", ATaskName));
            Assert.Contains(ATaskName, u.Browser.Text);
        }
    }
}
