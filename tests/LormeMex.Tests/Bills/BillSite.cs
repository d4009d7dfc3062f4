using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using P.Data;

namespace LormeMex.Tests.Bills
{
    // What the bill, task and message tests share: users of their own, the database's answers and
    // the links the pages show.
    internal static class BillSite
    {
        // A user of the county office with role 公共 (its messages and tasks), made for one test.
        public static string NewUser()
        {
            string name = "bill" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Db.Commit("insert into n_user (Name, Password, DeptCode, Category, Enable) values ('" + name + "', 'pw', '320102000000', 'T', '1')\n" +
                      "insert into n_userrole (UserName, RoleName) values ('" + name + "', '公共')");
            return name;
        }

        public static void DropUser(string AName)
        {
            Db.Commit("delete from n_userconfig where UserName = '" + AName + "'\n" +
                      "delete from n_userrole where UserName = '" + AName + "'\n" +
                      "delete from n_user where Name = '" + AName + "'");
        }

        public static object Scalar(string ASQL)
        {
            DbHelp help = Db.Open("", "");
            try
            {
                return help.GetSqlFun(ASQL);
            }
            finally
            {
                Db.Close(help);
            }
        }

        // The status of the task AWhere picks, once it is AStatus or after 30 s.
        public static object WaitForStatus(string AWhere, string AStatus)
        {
            object status = null;
            for (int i = 0; i < 300 && !AStatus.Equals(status); i++)
            {
                Thread.Sleep(100);
                status = Scalar("select 状态 from n_task where " + AWhere);
            }
            return status;
        }

        // The left menu's text links by text.
        public static Dictionary<string, string> MenuLinks(Browser b)
        {
            b.Get("/Main/left.aspx");
            var links = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(b.Html, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>([^<]+)</a>"))
                links[WebUtility.HtmlDecode(m.Groups[2].Value)] = WebUtility.HtmlDecode(m.Groups[1].Value);
            return links;
        }

        // The link named ALinkText in the table row that shows ARowText (a 记录列表 row's process).
        public static string RowLink(Browser b, string ARowText, string ALinkText)
        {
            foreach (Match row in Regex.Matches(b.Html, "<tr\\b.*?</tr>", RegexOptions.Singleline))
                if (row.Value.Contains(">" + ARowText + "<"))
                {
                    Match a = Regex.Match(row.Value, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>" + ALinkText + "</a>");
                    if (a.Success)
                        return WebUtility.HtmlDecode(a.Groups[1].Value);
                }
            throw new InvalidOperationException("no row " + ARowText + " with link " + ALinkText + " in " + b.Url + ":\n" + b.Text);
        }
    }
}
