/*
 * End-to-end xUnit tests that drive the record list pages over HTTP as a user created for each
 * test, then check the page text and grid rows against queries run straight on the database. Each
 * test holds a RecordViewUser in a using block, so that user's settings, tasks and messages are
 * deleted when the test ends. Tests that add rows key them "<user>-n" and delete them by that
 * prefix in a finally block. A test must Open or Dialog a page before any PostBack or Click,
 * because those post back whatever form the Browser last loaded. The "Site" collection keeps these
 * tests from running in parallel with each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using P;
using Xunit;

namespace LormeMex.Tests.RecordView
{
    // The record list 记录列表 (module RecordView) and its dialogs, as a new user works them,
    // over the seeded elements 单位清查数据查询 (单位清查表) and 行政区划代码维护 (行政区划代码表).
    [Collection("Site")]
    public partial class RecordViewTests
    {
        /// <summary>
        /// Element names, passed as the E query parameter by Open and Dialog and as the dialogs'
        /// element.
        /// </summary>
        const string 单位 = "单位清查数据查询";
        const string 区划 = "行政区划代码维护";

        // Three units of the test's own, named after its user; their keys are <user>-1 … -3.
        static void AddUnits(RecordViewUser AUser)
        {
            // The user name is "rv" plus random hex, so these keys and names differ from the
            // seeded rows, and a 前缀 filter on the name finds exactly these three.
            Db.Commit("insert into 单位清查表 (流水号, 单位名称, 行业代码, 行政区划代码) values " +
                      "('" + AUser.Name + "-1', '" + AUser.Name + "甲', '5211', '320102001001'), " +
                      "('" + AUser.Name + "-2', '" + AUser.Name + "乙', '5211', '320102001001'), " +
                      "('" + AUser.Name + "-3', '" + AUser.Name + "丙', '5211', '320102001001')");
        }

        static void DropUnits(RecordViewUser AUser)
        {
            // The prefix match also removes rows a test inserts itself with the same "<user>-n"
            // keys, not only those from AddUnits.
            Db.Commit("delete from 单位清查表 where 流水号 like '" + AUser.Name + "-%'");
        }

        // The quick filter: 单位名称 starting with the user's name shows the test's own units.
        static Dictionary<string, string> OwnUnits(RecordViewUser AUser)
        {
            // The keys are the quick filter's form field names; PostBack writes them over the
            // values the page rendered.
            return new Dictionary<string, string> { { "ddlColumnName", "单位名称" }, { "cmbOperator", "前缀" }, { "edtFilter", AUser.Name } };
        }

        [Fact]
        public void TheElementOpensAPagedGridOfItsSql()
        {
            using (var u = new RecordViewUser())
            {
                // The count comes from the database before the page opens, so the list's own total
                // can be checked against it.
                int count = Db.Query("select 单位代码 from 单位清查表").Rows.Count;
                u.Open(单位);
                // The page count is the ceiling of count / 20, the default page size of a fresh
                // user: with 45 rows, (45 + 19) / 20 = 3 pages.
                Assert.Matches("记录总数:" + count + "\\s+共" + (count + 19) / 20 + "页", u.Browser.Text);
                // Rows drops the link and check box cells, so r[0] is 序号; a full first page
                // numbers exactly 1 to 20.
                Assert.Equal(Enumerable.Range(1, 20).Select(i => i.ToString()), u.Rows().Select(r => r[0]));
                // 取数指标: 单位代码 ascending first, 流水号 last
                Assert.Equal(new[] { "序号", "单位代码", "单位名称", "行政区划代码", "行业代码", "期末从业人员数", "营业收入", "年报单位", "流水号" },
                             Regex.Matches(u.Browser.Html, "Sort\\$([^&]*)&#39;").Cast<Match>().Select(m => m.Groups[1].Value).Prepend("序号"));
                var codes = u.Rows().Select(r => r[1]).ToList();
                // Ordinal comparison keeps culture rules from reordering the codes, so the check
                // matches the list's order char by char.
                Assert.Equal(codes.OrderBy(c => c, StringComparer.Ordinal), codes);

                // Paging is a LinkButton postback; 序号 carries on from 21 on the second page.
                u.Browser.PostBack("btnDownPage");
                Assert.Equal("21", u.Rows()[0][0]);
                // The second page holds what is left, capped at 20: 45 rows leave min(20, 25) =
                // 20, and 30 rows leave 10.
                Assert.Equal(Math.Min(20, count - 20), u.Rows().Count);
            }
        }

        [Fact]
        public void ThePageSizeStaysTheUsersSetting()
        {
            using (var u = new RecordViewUser())
            {
                u.Open(单位);
                // The page size travels in the hidden field hidPageSize and takes effect on the
                // btnPageSize postback.
                u.Browser.PostBack("btnPageSize", new Dictionary<string, string> { { "hidPageSize", "5" } });
                Assert.Contains("每页5条记录", u.Browser.Text);
                Assert.Equal(5, u.Rows().Count);

                // A new Browser has its own cookie container and so a new session. Seeing 5 again
                // there, on the other element, shows the size is kept per user rather than per
                // session or element.
                var again = new Browser();
                again.Login(u.Name, "pw");
                again.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + Uri.EscapeDataString(区划));
                Assert.Contains("每页5条记录", again.Text);
            }
        }

        [Fact]
        public void TheQuickFilterNarrowsTheRows()
        {
            using (var u = new RecordViewUser())
            {
                // Rows whose 单位名称 contains 小学 anywhere, matching the 包含 operator used below.
                int count = Db.Query("select 单位代码 from 单位清查表 where 单位名称 like '%小学%'").Rows.Count;
                u.Open(单位);
                u.Browser.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "单位名称" }, { "cmbOperator", "包含" }, { "edtFilter", "小学" } });
                // The "\s" after the count stops a total of 5 from matching a page that shows 50.
                Assert.Matches("记录总数:" + count + "\\s", u.Browser.Text);
                Assert.Equal(count, u.Rows().Count);
                // In a row from Rows, r[2] is 单位名称, after 序号 and 单位代码.
                Assert.All(u.Rows(), r => Assert.Contains("小学", r[2]));
            }
        }

        // 包含 on a number matches its digits, as SQL Server converts it to text; the footer sums the
        // rows the filter lists.
        [Fact]
        public void AContainsFilterOnANumberListsItsRowsWithTheirTotal()
        {
            using (var u = new RecordViewUser())
            {
                // Both values contain the digits 907310. These rows have no 单位代码, so their order
                // in the grid is left open and is sorted before comparing.
                Db.Commit("insert into 单位清查表 (流水号, 单位名称, 期末从业人员数, 营业收入) values " +
                          "('" + u.Name + "-1', '" + u.Name + "甲', 9073101, 1.5), ('" + u.Name + "-2', '" + u.Name + "乙', 9073102, 2.25)");
                try
                {
                    u.Open(单位);
                    u.Browser.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "期末从业人员数" }, { "cmbOperator", "包含" }, { "edtFilter", "907310" } });
                    // r[5] is 期末从业人员数: 序号, 单位代码, 单位名称, 行政区划代码 and 行业代码 come before it.
                    Assert.Equal(new[] { "9073101", "9073102" }, u.Rows().Select(r => r[5]).OrderBy(v => v));
                    // 9073101 + 9073102 = 18146203 and 1.5 + 2.25 = 3.75. The pattern never
                    // crosses a </tr>, so both sums must sit in the 合计 row, which holds only if no
                    // seeded row also contains those digits.
                    Assert.Matches(">合计<(?:(?!</tr>)[\\s\\S])*>18146203<(?:(?!</tr>)[\\s\\S])*>3.75<", u.Browser.Html);
                }
                finally
                {
                    // Both inserted keys start with the user's name, so the prefix delete covers
                    // them.
                    DropUnits(u);
                }
            }
        }

        // QueryParam: terms (the one with an empty value is dropped on saving), columns with a sort,
        // rename, copy to a new condition, delete; the list then offers and applies the condition.
        [Fact]
        public void ASavedNamedConditionNarrowsTheRows()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                // Opening the dialog directly with temp=1 and an empty C works in the same session
                // the list uses.
                u.Dialog("QueryParam.aspx", 单位);
                // A user with no saved condition starts on the default name 新条件.
                Assert.Equal("新条件", Browser.Fields(b.Html)["ddlTermList"]);
                // Each btnAddTerm posts the values typed into the last term row and renders a new
                // empty row, ctl00 first, then ctl01, then ctl02.
                b.PostBack("btnAddTerm", new Dictionary<string, string> { { "dtlTerm$ctl00$cmbColumnName", "单位名称" }, { "dtlTerm$ctl00$edtValue", "酒店" } });
                b.PostBack("btnAddTerm", new Dictionary<string, string> { { "dtlTerm$ctl01$cmbColumnName", "行业代码" } });
                // The third term's values travel with btnRename. Each edtSelectedValues entry is a
                // shown mark (√ or ×), a sort mark and a column name. Here 单位名称 and 期末从业人员数 are
                // shown, the second sorted descending, and 流水号 is hidden.
                b.PostBack("btnRename", new Dictionary<string, string> {
                    { "dtlTerm$ctl02$cmbColumnName", "期末从业人员数" }, { "dtlTerm$ctl02$cmbOperator", "大于" }, { "dtlTerm$ctl02$edtValue", "20" },
                    { "edtSelectedValues", "√　　　单位名称,√　↓　期末从业人员数,×　　　流水号" }, { "edtTermName", "酒店" } });
                b.PostBack("btnCopy");
                b.PostBack("btnAddNewTerm", new Dictionary<string, string> { { "edtTermName", "酒店副本" } });
                b.PostBack("btnPaster");
                // The pasted copy still holds all three term rows in their places; the term with
                // the empty value is dropped only when the condition is saved.
                Assert.Equal("期末从业人员数", Browser.Fields(b.Html)["dtlTerm$ctl02$cmbColumnName"]);
                b.PostBack("btnAddNewTerm", new Dictionary<string, string> { { "edtTermName", "待删" } });
                b.PostBack("btnDeleteCurrentTerm");
                // Neither a list option nor the name box shows 待删 once the current condition is
                // deleted.
                Assert.DoesNotContain("待删", b.Text);
                // The condition selected when OK is pressed is the one the list takes up.
                b.PostBack("ddlTermList", new Dictionary<string, string> { { "ddlTermList", "酒店" } });
                b.PostBack("btnOk");
                // The dialog reports to its opener through window.returnValue, which the list page
                // then acts on.
                Assert.Contains("window.returnValue=true", b.Html);

                // The dialog returns true: the list posts 设置 back and takes the condition chosen there.
                var hotels = Db.Query("select 单位名称, 期末从业人员数 from 单位清查表 where 单位名称 like '%酒店%' and 期末从业人员数 > 20 order by 期末从业人员数 desc");
                u.Open(单位);
                // Posting btnQueryParam does what the opener does when the dialog returns true.
                b.PostBack("btnQueryParam");
                Assert.Equal("酒店", Browser.Fields(b.Html)["ddlTermList"]);
                Assert.Contains("<option value=\"酒店副本\">", b.Html);
                // Skip(1) leaves out 序号, so each grid row must hold only 单位名称 and 期末从业人员数, the
                // columns the condition shows, in the query's order.
                Assert.Equal(hotels.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]), u.Rows().Select(r => string.Join("|", r.Skip(1))));

                u.Dialog("QueryParam.aspx", 单位);
                b.PostBack("ddlTermList", new Dictionary<string, string> { { "ddlTermList", "酒店" } });
                var fields = Browser.Fields(b.Html);
                // Reopened, the saved 酒店 has its 期末从业人员数 term second and no third row, since the
                // empty 行业代码 term was not saved.
                Assert.Equal("期末从业人员数", fields["dtlTerm$ctl01$cmbColumnName"]);
                Assert.False(fields.ContainsKey("dtlTerm$ctl02$cmbColumnName"));
            }
        }

        // 增加新条件 with the name of a condition the dialog has adds nothing, as 当前条件改名 does.
        [Fact]
        public void ANewConditionWithATakenNameAddsNothing()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                u.Dialog("QueryParam.aspx", 单位);
                b.PostBack("btnAddNewTerm", new Dictionary<string, string> { { "edtTermName", "甲" } });
                // 新条件 is already listed, so this post neither adds it nor leaves 甲 as the current
                // condition.
                b.PostBack("btnAddNewTerm", new Dictionary<string, string> { { "edtTermName", "新条件" } });
                Assert.Equal("甲", Browser.Fields(b.Html)["ddlTermList"]);
                Assert.Single(Regex.Matches(b.Html, "<option[^>]*>新条件</option>").Cast<Match>());
            }
        }

        [Fact]
        public void ExpressColumnAddsAComputedColumn()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                u.Dialog("ExpressColumn.aspx", 区划);
                // btnAdd adds a column under a default name; btnUpdate sets its name and
                // expression, and btnOk saves it for the user.
                b.PostBack("btnAdd");
                b.PostBack("btnUpdate", new Dictionary<string, string> { { "edtName", "县代码" }, { "edtExpress", "left(代码, 6)" } });
                b.PostBack("btnOk");

                u.Open(区划);
                // The computed column gets a sort link in the header, as the element's own columns
                // do.
                Assert.Contains("Sort$县代码", b.Html);
                // r[1] is 代码 and r[3] the computed column, so left(代码, 6) must equal the first six
                // characters of each code.
                Assert.All(u.Rows(), r => Assert.Equal(r[1].Substring(0, 6), r[3]));
            }
        }

        // A second window opened for another element (with a column of its own) in the same
        // session leaves the first window's columns to the first element.
        [Fact]
        public void ExpressColumnSavesTheElementOfItsOwnWindow()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                var other = new Browser();
                // Copying the cookies puts the second Browser in the same session, much like a
                // second window.
                other.Cookies.Add(b.Cookies.GetCookies(new Uri(Browser.BaseUrl)));
                string page = "/modules/teldarel_js/RecordView/ExpressColumn.aspx?temp=1&C=&E=" + Uri.EscapeDataString(单位);
                other.Get(page);
                other.PostBack("btnAdd");
                other.PostBack("btnUpdate", new Dictionary<string, string> { { "edtName", "人数" }, { "edtExpress", "期末从业人员数" } });
                other.PostBack("btnOk");
                u.Dialog("ExpressColumn.aspx", 区划);
                // Reloading the 单位 dialog after the 区划 one was opened makes it the session's
                // latest dialog. The save below must still go to 区划, the element of b's own page.
                other.Get(page);
                b.PostBack("btnAdd");
                b.PostBack("btnUpdate", new Dictionary<string, string> { { "edtName", "县代码" }, { "edtExpress", "left(代码, 6)" } });
                b.PostBack("btnOk");

                u.Open(区划);
                Assert.Contains("Sort$县代码", b.Html);
                Assert.DoesNotContain("Sort$人数", b.Html);
            }
        }

        [Fact]
        public void ExpressColumnRefusesSelectUpdateAndDelete()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                u.Dialog("ExpressColumn.aspx", 区划);
                b.PostBack("btnAdd");
                // Each expression holds one of the words, in upper or lower case, so the refusal
                // does not depend on case.
                foreach (string express in new[] { "(Select max(代码) from 行政区划代码表)", "代码 + 'update'", "'delete' + 名称" })
                {
                    b.PostBack("btnUpdate", new Dictionary<string, string> { { "edtName", "坏列" }, { "edtExpress", express } });
                    Assert.Contains("表达式不能含有Select、Update、Delete、Insert、Execute等字样", b.Text);
                    // the column keeps its name and empty expression
                    Assert.Contains("新名称1", b.Text);
                    // The refused name is not kept, so each pass starts from the same unnamed
                    // column.
                    Assert.DoesNotContain("坏列", b.Text);
                }
            }
        }

        [Fact]
        public void TheCategoryTreeFilters()
        {
            using (var u = new RecordViewUser())
            {
                // Units whose 行政区划代码 begins with the prefix the tree node is expected to filter
                // on.
                int count = Db.Query("select 单位代码 from 单位清查表 where 行政区划代码 like '320102100%'").Rows.Count;
                u.Open(单位);
                // Click finds the anchor whose text ends with the node text, reads its
                // __doPostBack argument, and throws InvalidOperationException if the page shows no
                // such item.
                u.Click("trvCategory", "孝陵卫镇");
                Assert.Equal(count, u.Rows().Count);
                Assert.All(u.Rows(), r => Assert.StartsWith("320102100", r[3]));
            }
        }

        [Fact]
        public void ReplaceChangesAColumnOfTheSelectedRows()
        {
            using (var u = new RecordViewUser())
            {
                AddUnits(u);
                try
                {
                    var b = u.Browser;
                    u.Open(单位);
                    b.PostBack("btnSearch", OwnUnits(u));
                    // 选中 limits the action to selected rows, and hd选择 carries their
                    // comma-separated keys in place of ticked check boxes: here -1 and -3.
                    u.Click("menMain", "成批替换", new Dictionary<string, string> { { "ddl限定选中", "选中" }, { "hd选择", u.Name + "-1," + u.Name + "-3" } });
                    // The Replace dialog is fetched on its own and reads the rows the menu click
                    // left in the session.
                    b.Get("/modules/teldarel_js/RecordView/Replace.aspx?temp=1");
                    Assert.Contains("共有2条记录将替换", b.Text);
                    Assert.Contains("行业代码：", b.Text);
                    // repList$ctl00 is the first replaceable column, 行业代码, as the dialog text
                    // checks above.
                    b.PostBack("btnOk", new Dictionary<string, string> { { "repList$ctl00$edtValue", "6510" } });

                    var rows = Db.Query("select 流水号, 行业代码 from 单位清查表 where 流水号 like '" + u.Name + "-%' order by 流水号");
                    // Ordered by key: -1 and -3 take 6510, while -2, not selected, keeps 5211.
                    Assert.Equal(new[] { "6510", "5211", "6510" }, rows.Rows.Cast<DataRow>().Select(r => r[1].ToString()));
                }
                finally
                {
                    DropUnits(u);
                }
            }
        }

        [Fact]
        public void DeleteAllDeletesTheFilteredRows()
        {
            using (var u = new RecordViewUser())
            {
                AddUnits(u);
                try
                {
                    // Every row except the three just added, so the other rows can be checked as
                    // untouched after the delete.
                    int others = Db.Query("select 流水号 from 单位清查表").Rows.Count - 3;
                    u.Open(单位);
                    // 在列表 takes a comma-separated list of values; 甲 and 丙 match two of the three
                    // units.
                    u.Browser.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "单位名称" }, { "cmbOperator", "在列表" }, { "edtFilter", u.Name + "甲," + u.Name + "丙" } });
                    Assert.Equal(2, u.Rows().Count);
                    u.Click("menMain", "删除全部记录");
                    Assert.Contains("成功删除记录", u.Browser.Text);
                    Assert.Empty(u.Rows());

                    Assert.Equal(new[] { u.Name + "-2" }, Db.Query("select 流水号 from 单位清查表 where 流水号 like '" + u.Name + "-%'").Rows.Cast<DataRow>().Select(r => r[0]));
                    // The delete reached only the two listed rows: every row not keyed by this
                    // user is still there.
                    Assert.Equal(others, Db.Query("select 流水号 from 单位清查表 where 流水号 not like '" + u.Name + "-%'").Rows.Count);
                }
                finally
                {
                    DropUnits(u);
                }
            }
        }

        // 成批替换 and 删除全部记录 on a table keyed by two numbers change the listed row alone, though the
        // sums of other keys equal its own.
        [Fact]
        public void ReplaceAndDeleteAllMatchEachColumnOfATwoColumnKey()
        {
            // (2020,1) and (2019,2) both add up to 2021, and (2020,2) shares 年份 with (2020,1), so
            // only a match on each key column by itself singles out the filtered row. The element
            // declares 年份,序号 as KeyFields and allows replacing 名称 and deleting all.
            Db.Commit("create table tst_两列键 (年份 int, 序号 int, 名称 varchar(10), primary key (年份, 序号))\n" +
                      "insert into tst_两列键 values (2020, 1, 'a'), (2019, 2, 'b'), (2020, 2, 'c')\n" +
                      "insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values ('tst_两列键', 'RecordView', '09.测试', 'tst_两列键', convert_to('<RecordView><SelectParam>" +
                      "<SQL>select 年份, 序号 from tst_两列键</SQL><KeyFields>年份,序号</KeyFields><AllowPage>true</AllowPage><UpdateTableName>tst_两列键</UpdateTableName>" +
                      "</SelectParam><参数><允许替换>true</允许替换><允许全部删除>true</允许全部删除></参数><允许替换指标><名称>名称</名称></允许替换指标></RecordView>', 'UTF8'))");
            try
            {
                using (var u = new RecordViewUser())
                {
                    // 序号 = 1 matches only the row (2020, 1).
                    var 序号1 = new Dictionary<string, string> { { "ddlColumnName", "序号" }, { "cmbOperator", "等于" }, { "edtFilter", "1" } };
                    u.Open("tst_两列键");
                    u.Browser.PostBack("btnSearch", 序号1);
                    // No selection fields are posted, so the action covers the filtered rows, here
                    // one.
                    u.Click("menMain", "成批替换");
                    u.Browser.Get("/modules/teldarel_js/RecordView/Replace.aspx?temp=1");
                    Assert.Contains("共有1条记录将替换", u.Browser.Text);
                    u.Browser.PostBack("btnOk", new Dictionary<string, string> { { "repList$ctl00$edtValue", "x" } });
                    // Only (2020, 1) has its 名称 changed to x; (2019, 2) and (2020, 2) keep theirs.
                    Assert.Equal(new[] { "2019|2|b", "2020|1|x", "2020|2|c" }, Db.Query("select 年份, 序号, 名称 from tst_两列键 order by 年份, 序号").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2]));

                    u.Open("tst_两列键");
                    u.Browser.PostBack("btnSearch", 序号1);
                    u.Click("menMain", "删除全部记录");
                    Assert.Contains("成功删除记录", u.Browser.Text);
                    // The delete leaves the two rows the filter did not list.
                    Assert.Equal(new[] { "2019|2", "2020|2" }, Db.Query("select 年份, 序号 from tst_两列键 order by 年份").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
                }
            }
            finally
            {
                // This runs after the user is disposed and even when an assertion fails, so the
                // test element and table never outlive the test.
                Db.Commit("delete from n_element where Name = 'tst_两列键'\ndrop table tst_两列键");
            }
        }

        // A menu process gets the list's SQL and the selected keys; a row link to another record
        // list opens it with the row's values in its title and condition.
        [Fact]
        public void AProcessElementOpensWithTheSelectedKeys()
        {
            using (var u = new RecordViewUser())
            {
                AddUnits(u);
                try
                {
                    var b = u.Browser;
                    u.Open(单位);
                    b.PostBack("btnSearch", OwnUnits(u));
                    // The keys -1 and -2 go in hd选择; the menu answers with a script that opens the
                    // process page.
                    u.Click("meuProcess", "设为年报单位", new Dictionary<string, string> { { "hd选择", u.Name + "-1," + u.Name + "-2" } });
                    string process = Regex.Match(b.Html, "window.open\\('([^']*)'\\)").Groups[1].Value;
                    // The process path is URL-encoded, so it is unescaped before looking for the
                    // process name in it.
                    Assert.Contains("/设置年报标志/", Uri.UnescapeDataString(process));
                    string list = b.Url.ToString();
                    // Fetching the process page runs it. A database null reads as "" through
                    // ToString, so -3, not selected, shows "".
                    b.Get(process);
                    Assert.Equal(new[] { "1", "1", "" }, Db.Query("select 年报单位 from 单位清查表 where 流水号 like '" + u.Name + "-%' order by 流水号").Rows.Cast<DataRow>().Select(r => r[0].ToString()));

                    // Back on the saved list URL, the filter is posted again, because the grid is
                    // rendered anew.
                    b.Get(list);
                    b.PostBack("btnSearch", OwnUnits(u));
                    string link = Regex.Match(b.Html, "<a href=\"([^\"]*)\"[^>]*>所在区划</a>").Groups[1].Value;
                    // The href is HTML-encoded in the page, so it is decoded before it is
                    // requested.
                    b.Get(System.Net.WebUtility.HtmlDecode(link));
                    // Any of the three names may head the linked list, depending on which row's
                    // link came first.
                    Assert.Matches(u.Name + "[甲乙丙] 所在的行政区划", b.Text);
                    // The linked list shows one row, whose r[1] is the code all three units share.
                    Assert.Equal(new[] { "320102001001" }, u.Rows().Select(r => r[1]));
                }
                finally
                {
                    DropUnits(u);
                }
            }
        }

        // 代理服务列表's SelectParam.PreWebService: its load calls 测试的服务 (three seconds) before it lists.
        [Fact]
        public void AListsPreWebServiceIsCalledBeforeItsRowsAreRead()
        {
            // 系统管理 replaces the default role 统计. Three seconds or more before the page returns
            // shows the service call finished before the rows were read.
            using (var u = new RecordViewUser(ARole: "系统管理"))
            {
                var clock = System.Diagnostics.Stopwatch.StartNew();
                u.Open("代理服务列表");
                Assert.True(clock.ElapsedMilliseconds >= 3000);
                Assert.DoesNotContain("条件定义有错误", u.Browser.Text);
                // r[1] is the list's first data column, as Rows drops the link and check box
                // cells.
                Assert.Equal("测试的服务", u.Rows()[0][1]);
            }
        }

        // 导出Excel文件 and 导出CSV文件 start background tasks; each task row ends 完成 with the file.
        [Fact]
        public void ExportToExcelAndCsvProducesTheFilesThroughTasks()
        {
            using (var u = new RecordViewUser())
            {
                u.Open(单位);
                u.Click("menMain", "导出Excel文件");
                Assert.Contains("你的 导出Excel文件 要求已经提交", u.Browser.Text);
                u.Click("menMain", "导出CSV文件");
                Assert.Contains("你的 导出CSV文件 要求已经提交", u.Browser.Text);

                DataTable tasks = null;
                // Up to 60 polls at 500 ms, about 30 seconds, ending once both tasks exist and
                // neither is still 运行中; past that, the assertions check the last snapshot.
                for (int i = 0; i < 60; i++)
                {
                    tasks = Db.Query("select 任务名称, 状态, 结果 from n_task where 发起人 = '" + u.Name + "' order by 任务名称");
                    if (tasks.Rows.Count == 2 && tasks.Rows.Cast<DataRow>().All(r => r["状态"].ToString() != "运行中"))
                        break;
                    Thread.Sleep(500);
                }
                // Ordering by 任务名称 puts CSV before Excel, so Rows[0] holds the CSV result and
                // Rows[1] the Excel one.
                Assert.Equal(new[] { "单位清查数据查询导出CSV文件|完成", "单位清查数据查询导出Excel文件|完成" },
                             tasks.Rows.Cast<DataRow>().Select(r => r["任务名称"] + "|" + r["状态"]));
                // The bytes from OftenFunction.DeCompressBytes are read as UTF-8, and a leading
                // byte order mark is trimmed off the CSV text.
                string csv = Encoding.UTF8.GetString(OftenFunction.DeCompressBytes((byte[])tasks.Rows[0]["结果"])).TrimStart('\uFEFF');
                string excel = Encoding.UTF8.GetString(OftenFunction.DeCompressBytes((byte[])tasks.Rows[1]["结果"]));
                // The CSV header has every data column in the list's order, without 序号.
                Assert.StartsWith("单位代码,单位名称,行政区划代码,行业代码,期末从业人员数,营业收入,年报单位,流水号", csv);
                Assert.Contains("南京新街口百货有限公司", csv);
                // The Excel export is HTML table markup.
                Assert.Contains("<table", excel);
                Assert.Contains("南京新街口百货有限公司", excel);
            }
        }
    }
}
