/*
 * The tests drive the audit pages as a fresh user with 公共 and 系统管理. They save tables, conditions
 * and tasks and delete them in finally, run tasks and conditions in the background, wait on n_task
 * for 完成, and then check result grids, record lists and an exported zip. Most expected units are
 * recomputed from 单位清查表 with the same where-terms, so the asserts follow the sample data instead
 * of fixed counts. Tests that store results clear the shared 单位清查 keys and the 320102000000 logs
 * both before and after they run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Audit
{
    // The audits as a new user works them, over the seeded conditions of 单位清查表
    // (web/App_Data/seed/13_audit.sql) and the sample units of 07_recordview.sql.
    [Collection("Audit")]
    public class AuditTests
    {
        /// <summary>
        /// These are where-terms on 单位清查表 that give the units expected to fail the two seeded 核实
        /// conditions; Units and Query run them directly to build each expected list.
        /// </summary>
        const string 人均 = "营业收入 > 期末从业人员数 * 100", 过少 = "期末从业人员数 < 10";

        /// <summary>
        /// Deletes every stored key row of conditions whose ID starts with 单位清查, together with the
        /// audit and extraction logs of office 320102000000. The three statements go in one Commit,
        /// separated by newlines.
        /// </summary>
        static void DropResults()
        {
            Db.Commit("delete from 审核结果_主键列表 where 条件ID like '单位清查%'\n" +
                      "delete from 审核结果_审核日志 where 部门代码 = '320102000000'\n" +
                      "delete from 审核结果_提取日志 where 部门代码 = '320102000000'");
        }

        /// <summary>
        /// Returns the text of cell ACell from each data row of the grid, in row order, so a row's
        /// position can be found by its text.
        /// </summary>
        static string[] Column(Browser b, string AGrid, int ACell)
        {
            return AuditSite.Grid(b, AGrid).Select(r => r[ACell]).ToArray();
        }

        [Fact]
        public void ANewAuditableTableIsSavedAndOfferedToItsConditions()
        {
            // Disposing the user at the end of using cleans up the account that AuditSite.NewUser
            // made.
            using (var u = AuditSite.NewUser())
            {
                string name = "测试表" + u.Name;
                try
                {
                    var b = u.Browser;
                    AuditSite.Menu(b, "新增表审核设置");
                    b.PostBack("btnOk", new Dictionary<string, string> { { "BillTextBox1", name }, { "BillTextBox2", "行政区划代码表" }, { "BillTextBox3", "行政区划代码维护" }, { "mem显示文本", "{$代码} {$名称}" } });
                    // The three columns are joined with | so that one scalar checks the table, the
                    // element and the display label together.
                    Assert.Equal("行政区划代码表|行政区划代码维护|{$代码} {$名称}", BillSite.Scalar("select TableName + '|' + ElementName + '|' + DisplayLabel from n_TableCheckSetting where Name = '" + name + "'"));
                    AuditSite.Menu(b, "表审核设置");
                    Assert.Contains(name, u.Rows().Select(r => r[1]));
                    AuditSite.Menu(b, "新增审核条件");
                    // The new table must be offered as an option of the condition form's table
                    // list.
                    Assert.Contains("<option value=\"" + name + "\">", b.Html);
                }
                finally
                {
                    Db.Commit("delete from n_TableCheckSetting where Name = '" + name + "'");
                }
            }
        }

        // A new condition is saved; 审核 (element 单条审核) opens its table's list filtered by it, and
        // 执行 opens the list filtered by the condition as edited, without saving it.
        [Fact]
        public void AConditionOpensTheRowsThatBreakIt()
        {
            using (var u = AuditSite.NewUser())
            {
                string id = "测试" + u.Name;
                try
                {
                    var b = u.Browser;
                    AuditSite.Menu(b, "新增审核条件");
                    b.PostBack("LinkButton2", new Dictionary<string, string> {
                        { "BillTextBox1", id }, { "ddlTableName", "单位清查表" }, { "bdd类别", "核实" }, { "BillTextBox2", "营业收入过低" + u.Name },
                        { "BillTextBox3", "营业收入" }, { "BillCheckBox2", "on" }, { "BillMemoBox2", "营业收入 < 200" } });
                    // Only BillCheckBox2 was posted, and the row shows SaveCheck 0 and BatchCheck
                    // 1. BatchTerm is stored as bytes and is read back with convert_from as UTF8.
                    Assert.Equal("单位清查表|核实|0|1|营业收入|营业收入 < 200",
                        BillSite.Scalar("select TableName + '|' + Category + '|' + SaveCheck + '|' + BatchCheck + '|' + Columns + '|' + convert_from(BatchTerm, 'UTF8') from n_check where ID = '" + id + "'"));

                    AuditSite.Menu(b, "审核条件");
                    // The > and < around the ID match the whole cell text, so an ID that merely
                    // contains this one is not picked.
                    b.Get(AuditSite.Link(b, "审核", ">" + id + "<"));
                    Assert.Contains("营业收入过低" + u.Name, b.Text);
                    Assert.Equal(AuditSite.Units("营业收入 < 200"), AuditSite.ListedUnits(u));

                    AuditSite.Menu(b, "审核条件");
                    b.Get(AuditSite.Link(b, "修改", ">" + id + "<"));
                    // The term is changed to < 100 only in the posted form, and btnExecute answers
                    // with a script that opens the filtered list.
                    b.PostBack("btnExecute", new Dictionary<string, string> { { "BillMemoBox2", "营业收入 < 100" } });
                    b.Get(AuditSite.Opened(b));
                    Assert.Equal(AuditSite.Units("营业收入 < 100"), AuditSite.ListedUnits(u));
                    // The stored term is still < 200, which shows that 执行 ran the edited term
                    // without saving it.
                    Assert.Equal("营业收入 < 200", BillSite.Scalar("select convert_from(BatchTerm, 'UTF8') from n_check where ID = '" + id + "'"));
                }
                finally
                {
                    Db.Commit("delete from n_check where ID = '" + id + "'");
                }
            }
        }

        [Fact]
        public void ANewTaskIsSavedWithItsDetailRows()
        {
            using (var u = AuditSite.NewUser())
            {
                string code = "T" + u.Name;
                try
                {
                    var b = u.Browser;
                    AuditSite.Menu(b, "新增审核任务");
                    // btnAdd sits in the grid's first row (ctl01), and the detail row it adds is
                    // ctl02, whose code starts as 001.
                    b.PostBack("dbgDetail$ctl01$btnAdd", new Dictionary<string, string> { { "BillTextBox1", code }, { "BillTextBox2", "测试任务" } });
                    Assert.Equal("001", Browser.Fields(b.Html)["dbgDetail$ctl02$TextBox1"]);
                    // The row's first control posts the new row's table and category before
                    // LinkButton1 saves the whole bill.
                    b.PostBack("dbgDetail$ctl02$ctl00", new Dictionary<string, string> { { "dbgDetail$ctl02$dbl审核的表", "单位清查表" }, { "dbgDetail$ctl02$dbl审核类别", "核实" } });
                    b.PostBack("LinkButton1");
                    Assert.Equal("测试任务", BillSite.Scalar("select DisplayLabel from n_BatchCheckTask where Code = '" + code + "'"));
                    Assert.Equal("001|单位清查表|核实", BillSite.Scalar("select Code + '|' + CheckTableName + '|' + CheckCategory from n_BatchCheckTaskDetail where ParentCode = '" + code + "'"));

                    AuditSite.Menu(b, "审核任务");
                    b.Get(AuditSite.Link(b, "修改", ">" + code + "<"));
                    // The first cell of the single detail row is skipped, and the next three must
                    // hold its code, table and category.
                    Assert.Equal(new[] { "001", "单位清查表", "核实" }, AuditSite.Grid(b, "dbgDetail").Single().Skip(1).Take(3));
                }
                finally
                {
                    Db.Commit("delete from n_BatchCheckTaskDetail where ParentCode = '" + code + "'\n" +
                              "delete from n_BatchCheckTask where Code = '" + code + "'");
                }
            }
        }

        // 执行's message closes itself; a later message (修改 of a task deleted meanwhile) does not.
        [Fact]
        public void OnlyTheMessageThatAsksForItClosesItself()
        {
            using (var u = AuditSite.NewUser())
            {
                string code = "T" + u.Name;
                try
                {
                    // The task is inserted directly with no detail rows, so 执行 has nothing to
                    // audit and ends quickly.
                    Db.Commit("insert into n_BatchCheckTask (Code, DisplayLabel) values ('" + code + "', '空任务')");
                    var b = u.Browser;
                    AuditSite.Menu(b, "审核任务");
                    // The edit link is read now, before the task is deleted and the link leaves
                    // the list.
                    string edit = AuditSite.Link(b, "修改", ">" + code + "<");
                    b.Get(AuditSite.Link(b, "执行", ">" + code + "<"));
                    Assert.Contains("本窗口将在3秒后自动关闭", b.Text);
                    // The run must reach 完成 before the delete, so the background task does not
                    // meet a missing row.
                    Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + u.Name + "'", "完成"));
                    Db.Commit("delete from n_BatchCheckTask where Code = '" + code + "'");
                    b.Get(edit);
                    // The edit page of the deleted task must report the missing key and carry no
                    // self-closing script.
                    Assert.Contains("没有找到主键为:" + code + "的记录", b.Text);
                    Assert.DoesNotContain("自动关闭", b.Html);
                }
                finally
                {
                    // This second delete matters only when an assertion failed before the one
                    // inside the try.
                    Db.Commit("delete from n_BatchCheckTask where Code = '" + code + "'");
                }
            }
        }

        // 执行 runs the task 单位清查核实 (the two 核实 conditions of 单位清查表) in the background; its
        // message opens 任务, which opens the result: counts per condition, sortable, each with the
        // list of its failing rows, and an export of them as a zip of 审核信息.txt.
        [Fact]
        public void ATaskOfTwoConditionsRunsAndItsResultListsAndExportsTheFailingRows()
        {
            using (var u = AuditSite.NewUser())
            {
                var b = u.Browser;
                // The expected units are read before the task runs, from the same terms the two
                // conditions cover.
                string[] rich = AuditSite.Units(人均), few = AuditSite.Units(过少);
                AuditSite.Menu(b, "审核任务");
                b.Get(AuditSite.Link(b, "执行", ">单位清查核实<"));
                Assert.Contains("审核任务[单位清查表核实性审核]已经发送到服务器后台运行", b.Text);
                AuditSite.ReadTaskMessage(u, "[单位清查核实]数据成批审核");
                b.PostBack("btnOpenBatchCheckResult");
                string result = AuditSite.Opened(b);
                b.Get(result);
                Assert.Contains("单位清查表核实性审核的结果", b.Text);

                // The expected rows are sorted by count in ascending order. With 3 rich units and
                // 5 small ones this gives 人均…|3 first and then 期末…|5.
                var counts = new[] { "人均营业收入超过100万元|" + rich.Length, "期末从业人员不足10人|" + few.Length }.OrderBy(s => int.Parse(s.Split('|')[1])).ToArray();
                // The first Sort$ErrorCount postback must sort the rows by count in ascending
                // order, and the second must reverse that order.
                b.PostBack("dbgList", eventArgument: "Sort$ErrorCount");
                Assert.Equal(counts, AuditSite.Grid(b, "dbgList").Select(r => r[2] + "|" + r[3]));
                b.PostBack("dbgList", eventArgument: "Sort$ErrorCount");
                Assert.Equal(Enumerable.Reverse(counts), AuditSite.Grid(b, "dbgList").Select(r => r[2] + "|" + r[3]));

                // The condition's position in cell 2 is the row index that the 查看明细$ command
                // expects as its argument.
                b.PostBack("dbgList", eventArgument: "查看明细$" + Array.IndexOf(Column(b, "dbgList", 2), "期末从业人员不足10人"));
                b.Get(AuditSite.Opened(b));
                Assert.Contains("期末从业人员不足10人", b.Text);
                Assert.Equal(few, AuditSite.ListedUnits(u));

                b.Get(result);
                b.PostBack("btnExport");
                Assert.Contains("导出请求已经递交", b.Text);
                AuditSite.ReadTaskMessage(u, "导出(单位清查表核实性审核的结果)");
                // Export runs as its own background task, and its download link is the href of
                // btnDownZip on the message page.
                b.Get(Browser.Attr(Regex.Match(b.Html, "<a[^>]*id=\"btnDownZip\"[^>]*>").Value, "href"));
                var zip = new ZipInputStream(new MemoryStream(b.Body));
                Assert.Equal("审核信息.txt", zip.GetNextEntry().Name);
                // The text is decoded as gb2312, and blank lines are dropped.
                string[] lines = new StreamReader(zip, Encoding.GetEncoding("gb2312")).ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                // Each line yields the name between the first space and the first comma, plus the
                // bracketed text at the end. The pairs, sorted ordinally, must equal every rich
                // unit with 人均营业收入超过100万元 and every small unit with 期末从业人员不足10人.
                Assert.Equal(rich.Select(n => n + "|人均营业收入超过100万元").Concat(few.Select(n => n + "|期末从业人员不足10人")).OrderBy(s => s, StringComparer.Ordinal),
                             lines.Select(l => Regex.Match(l, "^\\S+ ([^,]+),.*\\[(.*)\\]$")).Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        // 数据成批审核 lists the auditable tables with their number of conditions; 开始审核 runs all
        // conditions of the table (the task named after it), the one no row breaks with 0.
        [Fact]
        public void 数据成批审核RunsTheConditionsOfATable()
        {
            using (var u = AuditSite.NewUser())
            {
                var b = u.Browser;
                AuditSite.Menu(b, "数据成批审核");
                var tables = AuditSite.Grid(b, "dbgList");
                int row = tables.FindIndex(r => r[0] == "单位清查表");
                // Cell 1 is the number of conditions, and 单位清查表 must show 3.
                Assert.Equal("3", tables[row][1]);
                // The argument is $ followed by the row index, which starts 开始审核 for that table.
                b.PostBack("dbgList", eventArgument: "$" + row);
                Assert.Contains("[单位清查表]的审核要求已经提交", b.Text);
                AuditSite.ReadTaskMessage(u, "[单位清查表]数据成批审核");
                b.PostBack("btnOpenBatchCheckResult");
                b.Get(AuditSite.Opened(b));
                // The grid rows are sorted ordinally, so their order does not depend on how the
                // page sorts them.
                Assert.Equal(new[] { "人均营业收入超过100万元|" + AuditSite.Units(人均).Length, "期末从业人员不足10人|" + AuditSite.Units(过少).Length, "期末从业人员数不能为负|0" },
                             AuditSite.Grid(b, "dbgList").Select(r => r[2] + "|" + r[3]).OrderBy(s => s, StringComparer.Ordinal));
            }
        }

        // 审核全部条件 over the conditions of 单位清查核实 stores the keys of the failing units; a remark
        // written on one (填写审核备注, 成批替换) outlives the next run.
        [Fact]
        public void 审核全部条件StoresTheFailingKeysAndARerunKeepsARemark()
        {
            using (var u = AuditSite.NewUser())
            {
                // Clearing first means the stored keys come only from this test's runs.
                DropResults();
                try
                {
                    var b = u.Browser;
                    // The same filter serves both the wait and the delete, because both runs start
                    // a task with this name.
                    string task = "发起人 = '" + u.Name + "' and 任务名称 = '审核数据(审核全部条件)'";
                    string[] failing = Query("select 流水号 from 单位清查表 where " + 过少);
                    // The second run checks that the remark written after the first run is still
                    // there.
                    for (int run = 0; run < 2; run++)
                    {
                        AuditSite.Menu(b, "审核结果");
                        b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "审核任务代码" }, { "cmbOperator", "等于" }, { "edtFilter", "单位清查核实" } });
                        u.Click("meuProcess", "审核全部条件");
                        b.Get(AuditSite.Opened(b));
                        Assert.Contains("已经提交审核要求", b.Text);
                        Assert.Equal("完成", BillSite.WaitForStatus(task, "完成"));
                        // Deleting the finished task makes the next run's WaitForStatus wait for
                        // the new task instead of finding this 完成 row at once.
                        Db.Commit("delete from n_task where " + task);
                        Assert.Equal(failing, KeysOf("单位清查人数过少"));
                        Assert.Equal(Query("select 流水号 from 单位清查表 where " + 人均), KeysOf("单位清查人均收入"));
                        if (run == 1)
                            break;

                        AuditSite.Menu(b, "审核结果");
                        b.Get(AuditSite.Link(b, "备注", ">单位清查核实<", ">单位清查人数过少<"));
                        // hd选择 holds the condition ID followed directly by the first failing key,
                        // which selects that one result row for replacement.
                        u.Click("menMain", "成批替换", new Dictionary<string, string> { { "ddl限定选中", "选中" }, { "hd选择", "单位清查人数过少" + failing[0] } });
                        b.Get("/modules/teldarel_js/RecordView/Replace.aspx?temp=1");
                        Assert.Contains("共有1条记录将替换", b.Text);
                        // ReplaceBox finds the generated input names of the 有备注 and 审核备注 boxes on
                        // the replace page.
                        b.PostBack("btnOk", new Dictionary<string, string> { { ReplaceBox(b, "有备注"), "1" }, { ReplaceBox(b, "审核备注"), "已核实" + u.Name } });
                    }
                    // The remark survives the rerun, and the rerun still stores the same failing
                    // keys.
                    Assert.Equal("1|已核实" + u.Name, BillSite.Scalar("select 有备注 + '|' + 审核备注 from 审核结果_主键列表 where 条件ID = '单位清查人数过少' and 主键值 = '" + failing[0] + "'"));

                    // The list shows the counts found; 明细 opens the failing units.
                    AuditSite.Menu(b, "审核结果");
                    // Cell 7 of the 单位清查核实 / 单位清查人数过少 row holds the number of failing keys found.
                    Assert.Equal(failing.Length.ToString(), u.Rows().Single(r => r[1] == "单位清查核实" && r[4] == "单位清查人数过少")[7]);
                    b.Get(AuditSite.Link(b, "明细", ">单位清查核实<", ">单位清查人数过少<"));
                    Assert.Equal(AuditSite.Units(过少), AuditSite.ListedUnits(u));
                }
                finally
                {
                    DropResults();
                }
            }
        }

        // 审核选中条件 on the condition no unit breaks stores no key and counts 0; its 明细 lists nothing.
        [Fact]
        public void AConditionNoRowBreaksCountsZeroAndListsNothing()
        {
            using (var u = AuditSite.NewUser())
            {
                DropResults();
                try
                {
                    var b = u.Browser;
                    AuditSite.Menu(b, "审核结果");
                    // hd选择 joins the table name and the condition ID with no separator.
                    u.Click("meuProcess", "审核选中条件", new Dictionary<string, string> { { "hd选择", "单位清查表单位清查人数为负" } });
                    b.Get(AuditSite.Opened(b));
                    Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + u.Name + "' and 任务名称 = '审核数据(审核选中条件)'", "完成"));
                    Assert.Empty(KeysOf("单位清查人数为负"));
                    // The extraction log still records the run, with 0 error rows for the office.
                    Assert.Equal(0, BillSite.Scalar("select 错误记录数 from 审核结果_提取日志 where 审核任务代码 = '单位清查表' and 条件ID = '单位清查人数为负' and 部门代码 = '320102000000'"));

                    AuditSite.Menu(b, "审核结果");
                    b.Get(AuditSite.Link(b, "明细", ">单位清查表<", ">单位清查人数为负<"));
                    Assert.Contains("记录总数:0", b.Text);
                    Assert.Empty(u.Rows());
                }
                finally
                {
                    DropResults();
                }
            }
        }

        // A record with stored audit hits shows them in its floating list (BillBase), with their
        // remarks; clicking it opens 填写审核备注.
        [Fact]
        public void ARecordWithStoredAuditHitsShowsThem()
        {
            // Both rows are inserted directly, so the record shows a stored hit and its remark
            // without any audit being run.
            Db.Commit("insert into 行业代码表 (代码, 名称) values ('999', '审核测试行业')\n" +
                      "insert into 审核结果_主键列表 (条件ID, 主键值, 有备注, 审核备注) values ('行业代码位数', '999', '1', '待查')");
            try
            {
                using (var u = AuditSite.NewUser())
                {
                    var b = u.Browser;
                    AuditSite.Menu(b, "行业代码");
                    b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "代码" }, { "cmbOperator", "等于" }, { "edtFilter", "999" } });
                    b.Get(AuditSite.Link(b, "修改", ">999<"));
                    // The pattern skips over quoted attribute values, so a > inside the title does
                    // not end the match early.
                    string title = Browser.Attr(Regex.Match(b.Html, "<a id=\"AdLayer\"(?:[^>\"]|\"[^\"]*\")*>").Value, "title");
                    // Line breaks are reduced to \n so the comparison does not depend on how the
                    // title stores them.
                    Assert.Equal("不符合条件:\n1.行业代码应为2位或4位[ <span style='color:red'>待查</span> ]", title.Replace("\r\n", "\n"));
                    b.PostBack("AdLayer");
                    // Posting AdLayer answers with a modal dialog, and its URL must carry the
                    // percent-encoded E parameter.
                    Assert.Contains("E=%e5%a1%ab%e5%86%99%e5%ae%a1%e6%a0%b8%e5%a4%87%e6%b3%a8", Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value);
                }
            }
            finally
            {
                // Both deletes run even after a failed assertion, so the shared industry table
                // keeps no 999 row.
                Db.Commit("delete from 审核结果_主键列表 where 主键值 = '999'\n" +
                          "delete from 行业代码表 where 代码 = '999'");
            }
        }

        // The name of the 成批替换 box of a column.
        static string ReplaceBox(Browser b, string AColumn)
        {
            // Finds the label text followed by a fullwidth colon, then takes the first input after
            // it whose name ends in edtValue. Singleline lets the lazy .*? cross line breaks.
            return Regex.Match(b.Html, ">" + AColumn + "：</span>.*?<input[^>]*name=\"([^\"]*edtValue)\"", RegexOptions.Singleline).Groups[1].Value;
        }

        static string[] KeysOf(string A条件ID)
        {
            // Returns the stored key values of one condition, across all tasks and offices,
            // sorted.
            return Query("select 主键值 from 审核结果_主键列表 where 条件ID = '" + A条件ID + "'");
        }

        static string[] Query(string ASQL)
        {
            // Returns the first column as strings sorted ordinally, so arrays from different
            // queries compare equal regardless of database order.
            return Db.Query(ASQL).Rows.Cast<DataRow>().Select(r => r[0].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }
    }
}
