using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;

namespace LormeMex.Tests.RecordView
{
    // A new user of the county office with role 统计 (or of the office and role given), logged in for
    // one test; it is dropped with its settings (page size, conditions, computed columns), tasks and
    // messages when disposed.
    internal sealed class RecordViewUser : IDisposable
    {
        public readonly string Name = "rv" + Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly Browser Browser = new Browser();

        public RecordViewUser(string ADeptCode = "320102000000", string ARole = "统计")
        {
            Db.Commit("insert into n_user (Name, Password, DeptCode, Category, Enable) values ('" + Name + "', 'pw', '" + ADeptCode + "', 'T', '1')\n" +
                      "insert into n_userrole (UserName, RoleName) values ('" + Name + "', '" + ARole + "')");
            Browser.Login(Name, "pw");
        }

        // Opens a record list element as its menu link does (GlobalFunction.GetElementURL).
        public string Open(string AElement)
        {
            return Browser.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + WebUtility.UrlEncode(AElement));
        }

        // Opens a dialog of the record list (QueryParam.aspx, ExpressColumn.aspx, Replace.aspx) in this session.
        public string Dialog(string APage, string AElement)
        {
            return Browser.Get("/modules/teldarel_js/RecordView/" + APage + "?temp=1&E=" + WebUtility.UrlEncode(AElement) + "&C=");
        }

        // Clicks the item of a menu (menMain, meuProcess, trvCategory) that shows the given text.
        public string Click(string AMenu, string AText, IDictionary<string, string> AFields = null)
        {
            Match m = Regex.Match(Browser.Html, "__doPostBack\\(&#39;" + AMenu + "&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>(?:(?!</a>)[\\s\\S])*?(?<![^\\s>])" + Regex.Escape(AText) + "</a>");
            if (!m.Success)
                throw new InvalidOperationException(AMenu + " shows no " + AText);
            return Browser.PostBack(AMenu, AFields, eventArgument: m.Groups[1].Value);
        }

        // The data rows of the grid: the text of their cells, the link column and check box left out.
        public List<string[]> Rows()
        {
            var rows = new List<string[]>();
            Match grid = Regex.Match(Browser.Html, "<table[^>]*id=\"dbgData\"[\\s\\S]*?</table>");
            foreach (Match row in Regex.Matches(grid.Value, "<tr[^>]*>([\\s\\S]*?)</tr>"))
            {
                if (!row.Value.Contains("chk选择"))
                    continue;
                var cells = new List<string>();
                foreach (Match cell in Regex.Matches(row.Groups[1].Value, "<td(?:[^>\"]|\"[^\"]*\")*>([\\s\\S]*?)</td>"))
                    cells.Add(WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<(?:[^>\"]|\"[^\"]*\")*>", "")).Trim());
                cells.RemoveRange(1, 2);
                rows.Add(cells.ToArray());
            }
            return rows;
        }

        public void Dispose()
        {
            Db.Commit("delete from n_MessageProcess where 消息流水号 in (select 流水号 from n_message where 接收人 = '" + Name + "')\n" +
                      "delete from n_message where 接收人 = '" + Name + "'\n" +
                      "delete from n_task where 发起人 = '" + Name + "'\n" +
                      "delete from n_userconfig where UserName = '" + Name + "'\n" +
                      "delete from n_userrole where UserName = '" + Name + "'\n" +
                      "delete from n_user where Name = '" + Name + "'");
        }
    }
}
