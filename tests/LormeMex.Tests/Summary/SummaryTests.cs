/*
 * Works summary tables through the pages as a RecordViewUser or as admin, runs summaries as server
 * tasks and compares the report with counts taken straight from 单位清查表. Counted builds the expected
 * lines from the database, and ReportRows with Cells rebuilds lines of the same shape from the
 * report's HTML, so comparing the two lists checks grouping, sums and row order at once. Run posts
 * the request, waits through BillSite.WaitForStatus for the task to reach 完成, then refreshes and
 * selects the result; a test sees a result only after that sequence. Pages left for a dialog or a
 * download are saved as HTML and posted again with PostForm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Summary
{
    // Summary tables as their users work them: 汇总表 with its results, condition dialog,
    // 主栏设置 and exports over the seeded element 分街道单位情况; a summary defined in
    // 附加汇总表 → 汇总表_ParamSetting → StatReportDefine; the bills 汇总指标 and 汇总数据源. The seed's
    // units of 江宁区 (320115) are read by no other job.
    public class SummaryTests
    {
        const string 分街道 = "分街道单位情况";
        /// <summary>
        /// The dropdowns choose seeded 汇总指标 rows by these keys: the street-and-town grouping for 主栏
        /// and the unit counts for 宾栏.
        /// </summary>
        const string 按街道乡镇 = "1E89D1D5-152F-409B-8B3C-EECCA0A519C2";
        const string 单位情况 = "715AD164-87BB-4ACC-B00F-33564EEBD8B9";

        // What the summary must show, counted straight from the units: 合计, then each street or
        // town of 江宁区 by code, as "name 单位数 从业人员 有营业收入单位数".
        static List<string> Counted(string ATerm)
        {
            // A unit's street is the first nine digits of its 行政区划代码, and its name comes from the
            // code-table row that is padded back with 000; a unit coded 320115001xxx groups under
            // 320115001 and takes its name from 320115001000. ATerm is appended as it stands, so
            // callers start it with " and".
            var units = Db.Query("select left(a.行政区划代码, 9) as 街道, b.名称, a.期末从业人员数, a.营业收入 from 单位清查表 a left join 行政区划代码表 b on b.代码 = left(a.行政区划代码, 9) + '000' " +
                              "where a.行政区划代码 like '320115%'" + ATerm).Rows.Cast<DataRow>().ToList();
            // Each line is the row count, the sum of 期末从业人员数 and the count of units whose 营业收入 is
            // non-null and above zero, joined by spaces to match ReportRows.
            Func<IEnumerable<DataRow>, string> line = rows => rows.Count() + " " + rows.Sum(r => Convert.ToInt32(r["期末从业人员数"])) + " " +
                                                              rows.Count(r => r["营业收入"] != DBNull.Value && Convert.ToDecimal(r["营业收入"]) > 0);
            var result = new List<string> { "合计 " + line(units) };
            // Ordinal ordering of the nine-digit codes gives the report's order by code; every row
            // of a group has the same looked-up name, so the first row's name is used.
            foreach (var street in units.GroupBy(r => r["街道"].ToString()).OrderBy(g => g.Key, StringComparer.Ordinal))
                result.Add(street.First()["名称"] + " " + line(street));
            return result;
        }

        // The report's rows as the page shows them: the fixed column (tabLeft0) beside the rows of
        // the other columns (divContent).
        static List<string> ReportRows(Browser b)
        {
            // The fixed column and the scrolling part are separate tables, and the left one gives
            // one name per row.
            var left = Cells(Regex.Match(b.Html, "id=\"rep报表_tabLeft0\"[\\s\\S]*?</table>").Value);
            // Each tr of divContent becomes one string of its cells joined by spaces.
            var right = Regex.Matches(Regex.Match(b.Html, "id=\"rep报表_divContent\"[\\s\\S]*?</table>").Value, "<tr[^>]*>([\\s\\S]*?)</tr>")
                             .Cast<Match>().Select(m => string.Join(" ", Cells(m.Value))).ToList();
            // Rows are paired by index: a right row beyond the names is ignored, and a missing one
            // throws.
            return left.Select((name, i) => name + " " + right[i]).ToList();
        }

        static List<string> Cells(string AHtml)
        {
            // Tags inside a cell are stripped and entities decoded before trimming, so a cell such
            // as <b>&nbsp;12</b> gives 12.
            return Regex.Matches(AHtml, "<td[^>]*>([\\s\\S]*?)</td>").Cast<Match>()
                        .Select(m => System.Net.WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]*>", "")).Trim()).ToList();
        }

        // The header's cells (the title tables sr_tt) in the order they are written.
        static List<string> Header(Browser b)
        {
            // Every sr_tt table adds its cells in document order, so a header of several levels
            // flattens into one list.
            return Regex.Matches(b.Html, "<table[^>]*class=\"sr_tt\"[\\s\\S]*?</table>").Cast<Match>().SelectMany(m => Cells(m.Value)).ToList();
        }

        // The URL of a dialog the page opens with window.showModalDialog.
        static string Dialog(Browser b)
        {
            // Only the first showModalDialog call in the page is read.
            return Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value;
        }

        static string Link(Browser b, string AText)
        {
            // AText is matched as a regex, and the href is HTML-decoded so that &amp; in a query
            // string becomes &.
            return System.Net.WebUtility.HtmlDecode(Regex.Match(b.Html, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>" + AText + "</a>").Groups[1].Value);
        }

        // Posts the form of a page as it stood in AHtml (a page left for its dialog, or one whose
        // answer was a file) with AFields changed; a null value leaves the field out (a box unchecked).
        static void PostForm(Browser b, string AHtml, Uri AUrl, string ATarget, IDictionary<string, string> AFields = null)
        {
            // The fields come from AHtml and not from the current page, so the form is posted as
            // it stood before the dialog or the download, hidden fields included.
            var form = Browser.Fields(AHtml);
            // The event target makes the post act for ATarget; the callers pass an empty target to
            // post the settings form without naming a control.
            form["__EVENTTARGET"] = ATarget;
            form["__EVENTARGUMENT"] = "";
            if (AFields != null)
                foreach (var f in AFields)
                    if (f.Value == null) form.Remove(f.Key); else form[f.Key] = f.Value;
            // The post goes to AUrl, the page's address when AHtml was taken.
            b.Post(AUrl, form);
        }

        // 汇总新的结果 under AName; once its task has ended, 刷新 and the result chosen.
        static void Run(RecordViewUser AUser, string AElement, string AName)
        {
            var b = AUser.Browser;
            // The result's name goes in NewTotalName; the page answers at once and the work runs
            // as a task.
            b.PostBack("btnTotal", new Dictionary<string, string> { { "NewTotalName", AName } });
            Assert.Contains("汇总请求已经发送到服务器进行异步处理", b.Text);
            // The task row is found by its initiator and by the name 汇总数据(element.result), and
            // must reach 完成.
            Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + AUser.Name + "' and 任务名称 = '汇总数据(" + AElement + "." + AName + ")'", "完成"));
            b.PostBack("btnRefresh");
            // Results are listed under keys of the form TR.element.name; the same form appears as
            // ConfigName in n_userconfig.
            b.PostBack("ddl汇总结果", new Dictionary<string, string> { { "ddl汇总结果", "TR." + AElement + "." + AName } });
        }

        static string OpenSummary(RecordViewUser AUser, string AElement)
        {
            return AUser.Browser.Get("/modules/teldarel_js/汇总表/汇总表.aspx?E=" + Uri.EscapeDataString(AElement));
        }

        [Fact]
        public void ASummaryDefinedInTheEditorRunsAsATaskAndShowsTheGroupedCounts()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                string element = u.Name + "汇总";
                try
                {
                    u.Open("附加汇总表维护");
                    b.Get(Link(b, "新增"));
                    // btnDefine opens the definition dialog; the bill's HTML and URL are kept so
                    // that it can be posted again after the dialog.
                    b.PostBack("btnDefine", new Dictionary<string, string> { { "BillTextBox1", element }, { "edt类别", "江宁" }, { "BillTextBox2", "江宁区单位" } });
                    string bill = b.Html;
                    Uri billUrl = b.Url;

                    b.Get(Dialog(b));
                    // The 主栏 line carries a report name and a SQL condition that limits the units
                    // to 320115.
                    b.PostBack("btnAdd主栏", new Dictionary<string, string> { { "edt报表名称", "江宁区单位" }, { "edt附加条件", "行政区划代码 like '320115%'" } });
                    b.PostBack("dbg主栏$ctl02$ddl汇总指标", new Dictionary<string, string> { { "dbg主栏$ctl02$ddl汇总指标", 按街道乡镇 } });
                    b.PostBack("dbg主栏$ctl02$ctl00");
                    b.PostBack("btnAdd宾栏");
                    b.PostBack("dbg宾栏$ctl02$ddl汇总指标", new Dictionary<string, string> { { "dbg宾栏$ctl02$ddl汇总指标", 单位情况 } });
                    b.PostBack("dbg宾栏$ctl02$ctl00");
                    b.PostBack("btnTitle");
                    // The settings page is kept before its own header dialog opens, so that
                    // PostForm can return to it.
                    string setting = b.Html;
                    Uri settingUrl = b.Url;

                    // The header dialog offers the 宾栏 lines; the user writes the levels as indented text.
                    b.Get(Dialog(b));
                    Assert.Equal("单位数\r\n从业人员\r\n有营业收入单位数", Browser.Fields(b.Html)["edtStruct"]);
                    // edt固定列 1 fixes one column, and a leading space puts a line one level under
                    // the line above, so 单位情况 is under 项目 and the three measures are under 单位情况.
                    b.PostBack("btnBuildTree", new Dictionary<string, string> { { "edt固定列", "1" }, { "edtStruct", "项目\r\n单位情况\r\n 单位数\r\n 从业人员\r\n 有营业收入单位数" } });
                    b.PostBack("btnOk");
                    Assert.Contains("returnValue = true", b.Html);
                    PostForm(b, setting, settingUrl, "");
                    b.PostBack("btnOk");
                    Assert.Contains("window.returnValue=true", b.Html);
                    // LinkButton1 on the kept bill form saves the new element.
                    PostForm(b, bill, billUrl, "LinkButton1");

                    u.Open("附加汇总表维护");
                    b.Get(BillSite.RowLink(b, element, "打开"));
                    Assert.EndsWith("/汇总表/汇总表.aspx", Uri.UnescapeDataString(b.Url.AbsolutePath));
                    Run(u, element, "r1");
                    Assert.Equal(new[] { "项目", "单位情况", "单位数", "从业人员", "有营业收入单位数" }, Header(b));
                    // With no extra condition the report equals the straight count of every unit
                    // of 江宁区.
                    Assert.Equal(Counted(""), ReportRows(b));
                }
                finally
                {
                    // The new element is deleted even when an assertion above fails.
                    Db.Commit("delete from n_element where Name = '" + element + "'");
                }
            }
        }

        // 确定 with an include line that names no node of the header shows the error and keeps the
        // dialog open, handing nothing back.
        [Fact]
        public void AnUnknownIncludeNodeKeepsTheHeaderDialogOpen()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                b.Get("/Common/StatReportDefine.aspx?a=1");
                // A header of two levels: 甲 with the child 乙.
                b.PostBack("btnBuildTree", new Dictionary<string, string> { { "edtStruct", "甲\r\n 乙" } });
                b.PostBack("btnOk", new Dictionary<string, string> { { "edtInclude", "T9" } });
                Assert.Contains("包含头中节点名称: T9错误", b.Text);
                Assert.DoesNotContain("returnValue = true", b.Html);
            }
        }

        [Fact]
        public void AUserConditionNarrowsTheSummary()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                OpenSummary(u, 分街道);
                b.Get("QueryParam.aspx?temp=1&ElementName=" + Uri.EscapeDataString(分街道));
                // The condition keeps units whose 行业代码 is in a comma-separated list, which Counted
                // mirrors as an in (...) clause.
                b.PostBack("btnOk", new Dictionary<string, string> {
                    { "dtlTerm$ctl00$cmbColumnName", "行业代码" }, { "dtlTerm$ctl00$cmbOperator", "在列表" }, { "dtlTerm$ctl00$edtValue", "6110,5211" } });
                Assert.Contains("window.returnValue=true", b.Html);

                // The summary is opened again before the run, after the condition was saved in its
                // dialog.
                OpenSummary(u, 分街道);
                Run(u, 分街道, "酒店与零售");
                Assert.Equal(Counted(" and a.行业代码 in ('6110', '5211')"), ReportRows(b));
                // The condition grid's cells in order, the empty ones and the 并且 connector
                // included.
                Assert.Equal(new[] { "", "行业代码", "在列表", "6110,5211", "", "并且" }, Cells(Regex.Match(b.Html, "<table[^>]*id=\"dbgTerm\"[\\s\\S]*?</table>").Value));
            }
        }

        [Fact]
        public void DisablingAMainLineIn主栏设置RemovesItFromTheNextRun()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                OpenSummary(u, 分街道);
                b.Get("主栏设置.aspx?temp=1&ElementName=" + Uri.EscapeDataString(分街道));
                // Finds the 启用 checkbox that follows the 街道乡镇 line, indented by a full-width
                // space; that box's name identifies the grid row.
                string box = Regex.Match(b.Html, "\u3000街道乡镇<[\\s\\S]*?name=\"([^\"]*chk启用)\"").Groups[1].Value;
                // A null value leaves the box out of the post, which is how an unchecked box is
                // sent.
                PostForm(b, b.Html, b.Url, "btnOk", new Dictionary<string, string> { { box, null } });
                Assert.Contains("window.returnValue=true", b.Html);

                OpenSummary(u, 分街道);
                Run(u, 分街道, "只合计");
                // With the street lines off, only the 合计 line remains.
                Assert.Equal(Counted("").Take(1), ReportRows(b));
            }
        }

        // A saved choice that names a detail line the indicator no longer has still opens, without it.
        [Fact]
        public void A主栏设置ChoiceNamingAMissingDetailLineStillOpens()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                OpenSummary(u, 分街道);
                // Detail lines are counted by their checkboxes, and the post of the unchanged form
                // saves a user setting for the next steps to edit.
                int lines = Regex.Matches(b.Get("主栏设置.aspx?temp=1&ElementName=" + Uri.EscapeDataString(分街道)), "chk启用\"").Count;
                PostForm(b, b.Html, b.Url, "btnOk");
                var client = Db.Client("", "");
                client.SetGlobalValue("UserName", u.Name);
                // The saved setting is read and written back as this user through the client
                // calls, with the first line's number replaced by one the indicator lacks.
                var config = (DataSet)client.GetCurrentUserConfig("汇总表.主栏设置." + 分街道);
                config.Tables["主栏明细"].Rows[0]["明细编号"] = "不存在";
                client.SetCurrentUserConfig("汇总表.主栏设置." + 分街道, config);
                // The page opened again shows one line fewer instead of failing.
                Assert.Equal(lines - 1, Regex.Matches(b.Get("主栏设置.aspx?temp=2&ElementName=" + Uri.EscapeDataString(分街道)), "chk启用\"").Count);
            }
        }

        // Results are kept per name: one is chosen, exported as an Excel table and as a 方正 typesetting
        // sample (GB2312), then cleared, then all are cleared.
        [Fact]
        public void AResultIsChosenExportedAndCleared()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                OpenSummary(u, 分街道);
                Run(u, 分街道, "a");
                // The two results have different names and are kept side by side.
                Run(u, 分街道, "b");
                b.PostBack("ddl汇总结果", new Dictionary<string, string> { { "ddl汇总结果", "TR." + 分街道 + ".a" } });
                var rows = Counted("");
                Assert.Equal(rows, ReportRows(b));
                // The page is kept because each export answers with a file, so later posts start
                // again from this HTML.
                string page = b.Html;
                Uri pageUrl = b.Url;

                b.PostBack("btnExportExcel");
                Assert.Equal("application/octet-stream", b.ContentType);
                // The downloaded body is an HTML table whose first row is the header, so it is
                // skipped before the rows are compared.
                var excel = Regex.Matches(b.Html, "<tr>([\\s\\S]*?)</tr>").Cast<Match>().Skip(1).Select(m => string.Join(" ", Cells(m.Value))).ToList();
                Assert.Equal(rows, excel);

                PostForm(b, page, pageUrl, "btnExportFZ");
                // The typesetting export is decoded as GB2312; cells are separated by [] and 〓
                // marks are removed, so the line "合计 12 34 5" is sought as 合计[]12[]34[]5.
                string fbd = Encoding.GetEncoding("gb2312").GetString(b.Body);
                Assert.Contains("[HJ0]江宁区分街道单位情况[HT]", fbd);
                Assert.Contains("[BG(][BHG,WK]单位数[BG)W]", fbd);
                foreach (string row in rows)
                    Assert.Contains(row.Replace(" ", "[]"), fbd.Replace("〓", ""));

                PostForm(b, page, pageUrl, "btnClearCurrent");
                // After the current result a is cleared, only b is offered.
                Assert.Equal(new[] { "b" }, Regex.Matches(b.Html, "<option[^>]*>([^<]*)</option>").Cast<Match>().Select(m => m.Groups[1].Value));
                b.PostBack("btnClearAll");
                Assert.DoesNotContain("<option", b.Html);
                // With no result left, every report row is empty.
                Assert.All(ReportRows(b), r => Assert.Equal("", r.Trim()));
            }
        }

        // 全部清空 keeps the results of an element whose name begins with this element's name.
        [Fact]
        public void ClearingAllResultsKeepsThoseOfALongerElementName()
        {
            using (var u = new RecordViewUser())
            {
                // This config row belongs to element 分街道单位情况2, whose name starts with this
                // element's name, and after 全部清空 it must be the user's only row left.
                Db.Commit("insert into n_userconfig (UserName, ConfigName) values ('" + u.Name + "', 'TR." + 分街道 + "2.a')");
                OpenSummary(u, 分街道);
                u.Browser.PostBack("btnClearAll");
                Assert.Equal(1, Convert.ToInt32(BillSite.Scalar("select count(*) from n_userconfig where UserName = '" + u.Name + "'")));
            }
        }

        // 复制 puts the summary's definition where 附加汇总表 pastes it: the new element runs the same
        // definition.
        [Fact]
        public void ACopiedSummaryIsPastedIntoANew附加汇总表()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                string element = u.Name + "副本";
                try
                {
                    OpenSummary(u, 分街道);
                    // btnCopy stores the summary's definition, and btnPaster on the new bill fills
                    // it in.
                    b.PostBack("btnCopy");
                    u.Open("附加汇总表维护");
                    b.Get(Link(b, "新增"));
                    b.PostBack("btnPaster", new Dictionary<string, string> { { "BillTextBox1", element }, { "edt类别", "江宁" } });
                    b.PostBack("LinkButton1");
                    Assert.Equal(BillSite.Scalar("select Params from n_element where Name = '" + 分街道 + "'"), BillSite.Scalar("select Params from n_element where Name = '" + element + "'"));
                    // The category is the 附加汇总表 folder followed by the 类别 typed on the bill.
                    Assert.Equal(@"(附加汇总表)\江宁", BillSite.Scalar("select Category from n_element where Name = '" + element + "'"));
                    Assert.Equal("汇总表", BillSite.Scalar("select ModuleName from n_element where Name = '" + element + "'"));
                }
                finally
                {
                    Db.Commit("delete from n_element where Name = '" + element + "'");
                }
            }
        }

        // 汇总指标: a copied indicator pasted into a new one, a detail line added (COUNT DISTINCT with
        // its value expression) and saved with the bill.
        [Fact]
        public void ANewIndicatorSavesItsDetailLines()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            string name = "指标" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                b.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + Uri.EscapeDataString("汇总指标维护"));
                b.Get(BillSite.RowLink(b, "单位情况", "修改"));
                b.PostBack("btnCopy");
                b.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + Uri.EscapeDataString("汇总指标维护"));
                b.Get(Link(b, "新增"));
                b.PostBack("btnPaster");
                // The pasted indicator gets its name with the post that adds a detail line and
                // opens the fvDetailOne form.
                b.PostBack("btnAddDetail", new Dictionary<string, string> { { "edt名称", name } });
                b.PostBack("LinkButton1", new Dictionary<string, string> {
                    { "fvDetailOne$edt名称", "行业数" }, { "fvDetailOne$edt取数表达式", "行业代码" }, { "fvDetailOne$ddl统计种类", "COUNT DISTINCT" } });

                // Detail lines are joined to their master by 流水号 and ordered by 编号: three pasted
                // from 单位情况, and the added one as 004.
                var lines = Db.Query("select d.编号, d.名称, d.统计种类, d.条件表达式, d.取数表达式 from 汇总指标明细 d join 汇总指标 m on m.流水号 = d.主表流水号 where m.名称 = '" + name + "' order by d.编号");
                // The two expression columns are stored as bytes and turned back into text; empty
                // expressions leave two spaces, as in "001 单位数 COUNT  ".
                Assert.Equal(new[] { "001 单位数 COUNT  ", "002 从业人员 SUM  期末从业人员数", "003 有营业收入单位数 SUM 营业收入 > 0 ", "004 行业数 COUNT DISTINCT  行业代码" },
                             lines.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + r[2] + " " + P.OftenFunction.ByteArrayToString(r[3] as byte[]) + " " + P.OftenFunction.ByteArrayToString(r[4] as byte[])));
                // The new indicator has 宾栏可用 set.
                Assert.Equal("1", BillSite.Scalar("select 宾栏可用 from 汇总指标 where 名称 = '" + name + "'"));
            }
            finally
            {
                Db.Commit("delete from 汇总指标明细 where 主表流水号 in (select 流水号 from 汇总指标 where 名称 = '" + name + "')\n" +
                          "delete from 汇总指标 where 名称 = '" + name + "'");
            }
        }

        // Pasting into the saved indicator it was copied from replaces its saved detail lines.
        [Fact]
        public void AnIndicatorPastedOntoItselfShowsItsDetailLines()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            b.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + Uri.EscapeDataString("汇总指标维护"));
            // The edit link of 单位情况 serves as both the copy source and the paste target.
            string edit = BillSite.RowLink(b, "单位情况", "修改");
            b.Get(edit);
            b.PostBack("btnCopy");
            b.Get(edit);
            b.PostBack("btnPaster");
            Assert.Matches("001\\s+0\\s+单位数\\s+COUNT\\s+Select\\s+002\\s+0\\s+从业人员\\s+SUM\\s+Select\\s+003\\s", b.Text);
        }

        [Fact]
        public void ANewDataSourceSavesItsSql()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            string name = "数据源" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                b.Get("/modules/teldarel_js/RecordView/RecordView.aspx?E=" + Uri.EscapeDataString("汇总数据源维护"));
                b.Get(Link(b, "新增"));
                // BillMemoBox1 carries the SQL; the other two boxes carry the number and the name.
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", "99" }, { "BillTextBox2", name }, { "BillMemoBox1", "select 代码, 名称 from 行业代码表" } });
                // 取数SQL is stored as bytes and turned back into text to compare.
                Assert.Equal("select 代码, 名称 from 行业代码表", P.OftenFunction.ByteArrayToString(BillSite.Scalar("select 取数SQL from 汇总数据源 where 名称 = '" + name + "'") as byte[]));
            }
            finally
            {
                Db.Commit("delete from 汇总数据源 where 名称 = '" + name + "'");
            }
        }
    }
}
