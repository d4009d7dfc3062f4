using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // The data tools as an administrator reaches them (an element of the menu), and the database
    // reads, background tasks and restores their tests need. The sample rows lie in county 329901
    // (web/App_Data/seed/11_datatools.sql); tests that change them put them back.
    internal static class Tools
    {
        public static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");

        // Logs the administrator in and opens the element the menu names AText.
        public static Browser Open(string AText)
        {
            var b = new Browser();
            b.Login("admin", "admin");
            return Open(b, AText);
        }

        // Logs in AUser, given a role of its own that holds the element AElement, and opens it. A
        // temporary element so shows in no other test's menu, which fails to load when an element
        // it lists is deleted meanwhile.
        public static Browser OpenAs(string AUser, string AElement)
        {
            Db.Commit("insert into n_role (Name) values ('" + AElement + "角色')\n" +
                      "insert into n_roleelement (RoleName, ElementName) values ('" + AElement + "角色', '" + AElement + "')\n" +
                      "insert into n_userrole (UserName, RoleName) values ('" + AUser + "', '" + AElement + "角色')");
            var b = new Browser();
            b.Login(AUser, "pw");
            return Open(b, AElement);
        }

        // Drops the user, the role and the element of OpenAs.
        public static void DropOwnElement(string AUser, string AElement)
        {
            BillSite.DropUser(AUser);
            Db.Commit("delete from n_roleelement where RoleName = '" + AElement + "角色'\n" +
                      "delete from n_role where Name = '" + AElement + "角色'\n" +
                      "delete from n_element where Name = '" + AElement + "'");
        }

        // Opens the element the menu names AText in the browser's session.
        public static Browser Open(Browser b, string AText)
        {
            b.Get("/Main/left.aspx");
            var link = Regex.Match(b.Html, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>" + Regex.Escape(AText) + "</a>");
            Assert.True(link.Success, AText + " is not in the menu");
            b.Get(WebUtility.HtmlDecode(link.Groups[1].Value));
            return b;
        }

        // The posted name of a control in a grid row (a check box, a link button's postback target),
        // the row being the one that shows AText.
        public static string RowControl(Browser b, string AGrid, string AControl, string AText)
        {
            foreach (Match row in Regex.Matches(b.Html, "<tr\\b[^>]*>(.*?)</tr>", RegexOptions.Singleline))
                if (row.Value.Contains(">" + AText + "<"))
                {
                    var box = Regex.Match(row.Value, "(?:name=\"|__doPostBack\\(&#39;)(" + Regex.Escape(AGrid) + "\\$ctl\\d+\\$" + AControl + ")[\"&]");
                    if (box.Success) return box.Groups[1].Value;
                }
            throw new InvalidOperationException("no row of " + AGrid + " shows " + AText);
        }

        public static int Count(string ATable, string ATerm)
        {
            return Convert.ToInt32(Db.Query("select count(*) from " + ATable + (ATerm == null ? "" : " where " + ATerm)).Rows[0][0]);
        }

        // Puts back the rows a test read before (Query) in place of the rows ATerm selects now.
        public static void Restore(DataTable ARows, string ATable, string ATerm)
        {
            var sql = new StringBuilder("delete from " + ATable + (ATerm == null ? "" : " where " + ATerm));
            string columns = string.Join(", ", ARows.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            foreach (DataRow row in ARows.Rows)
                sql.Append("\ninsert into " + ATable + " (" + columns + ") values (" + string.Join(", ", row.ItemArray.Select(Literal)) + ")");
            Db.Commit(sql.ToString());
        }

        static string Literal(object AValue)
        {
            if (AValue is DBNull) return "null";
            if (AValue is string) return "'" + ((string)AValue).Replace("'", "''") + "'";
            if (AValue is DateTime) return "'" + ((DateTime)AValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            return Convert.ToString(AValue, CultureInfo.InvariantCulture);
        }

        // The tasks of that name so far, to tell a test's own task from them.
        public static HashSet<string> Tasks(string AName)
        {
            return new HashSet<string>(Db.Query("select 流水号 from n_task where 任务名称 = '" + AName + "'").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        // Drops the tasks of that name with the messages that told of them.
        public static void DropTasks(string AName)
        {
            string subject = "主题 = '任务 \"" + AName + "\" 已经完成'";
            Db.Commit("delete from n_MessageProcess where 消息流水号 in (select 流水号 from n_message where " + subject + ")\n" +
                      "delete from n_message where " + subject + "\n" +
                      "delete from n_task where 任务名称 = '" + AName + "'");
        }

        // Waits for the task of that name that is not among ABefore to finish; its result, decompressed.
        public static byte[] TaskResult(string AName, HashSet<string> ABefore)
        {
            for (int i = 0; i < 120; i++)
            {
                foreach (DataRow row in Db.Query("select 流水号, 状态, 结果 from n_task where 任务名称 = '" + AName + "'").Rows)
                    if (!ABefore.Contains(row["流水号"].ToString()) && row["状态"].ToString() != "运行中")
                    {
                        byte[] result = P.OftenFunction.DeCompressBytes(row["结果"] as byte[]);
                        Assert.True(row["状态"].ToString() == "完成", AName + ": " + Encoding.UTF8.GetString(result ?? new byte[0]));
                        return result;
                    }
                Thread.Sleep(500);
            }
            throw new TimeoutException("the task " + AName + " did not finish");
        }
    }
}
