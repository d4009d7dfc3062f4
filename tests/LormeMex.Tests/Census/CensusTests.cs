/*
 * Census entry pages are driven over HTTP by Browser postbacks, and through Chromium where the
 * page's own script has to run. Each test makes a RecordViewUser inside a using block. Its name
 * tags every row the test saves, so the queries and the finally cleanup match on that name, and
 * the cleanup runs before the user is disposed. F builds the posted fields, Messages reads back
 * what the page reported, and Callback reaches the page's client callback. Results are checked
 * both in the returned page and in the database through BillSite.Scalar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Census
{
    // Census entry over HTTP, as a new user of the county office (role 统计) works it from the menu.
    // The rows each test saves carry the user's name and are deleted afterwards; the class is in the
    // collection Site, as the record list's tests count the 单位清查表 rows.
    [Collection("Site")]
    public class CensusTests
    {
        /// <summary>
        /// Reads the arguments as name, value pairs: F("a", "1", "b", "2") gives a→1 and b→2. A
        /// repeated name keeps its last value, and an odd count throws at APairs[i + 1].
        /// </summary>
        static Dictionary<string, string> F(params string[] APairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < APairs.Length; i += 2)
                fields[APairs[i]] = APairs[i + 1];
            return fields;
        }

        // The texts of the page's messages (LormeMexPageBase.ShowMessage).
        static string Messages(Browser b)
        {
            // Joins the messages with "|", so two messages x and y give "x|y". A page with no
            // message gives "", which the tests take as a save without complaint.
            return string.Join("|", Regex.Matches(b.Html, "class='PageMessage'[^>]*><b>([^<]*)</b>").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        /// <summary>
        /// Posts an ASP.NET client callback with no event target and returns the reply text; the
        /// tests check only the text after its last "|".
        /// </summary>
        static string Callback(Browser b, string AArgument)
        {
            return b.PostBack("", F("__CALLBACKID", "__Page", "__CALLBACKPARAM", AArgument));
        }

        [Fact]
        public void AUnitWithAValidCodeSavesAndTheNextFormKeepsItsFiller()
        {
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    string form = BillSite.MenuLinks(b)["单位清查表录入"];
                    b.Get(form);
                    // Region 320102001001 and 单位类型 1 make up the minimal valid record;
                    // BillTextBox54 holds the value the next form is expected to carry over.
                    b.PostBack("btnOk", F("edt单位代码", "720300028", "edt单位名称", u.Name, "edt行政区划代码", "320102001001", "edt单位类型", "1", "BillTextBox54", "张三", "BillTextBox55", "025-1"));
                    Assert.Equal("", Messages(b));
                    // Matching on both code and this user's name keeps rows of other tests out.
                    // The stored 统计局代码 is 320102000000, not the typed region 320102001001.
                    Assert.Equal("320102000000", BillSite.Scalar("select 统计局代码 from 单位清查表 where 单位代码 = '720300028' and 单位名称 = '" + u.Name + "'"));
                    b.Get(form);
                    // A new form arrives with BillTextBox54 already filled from the record just
                    // saved.
                    Assert.Equal("张三", Browser.Fields(b.Html)["BillTextBox54"]);
                }
                finally
                {
                    Db.Commit("delete from 单位清查表 where 单位名称 = '" + u.Name + "'");
                }
        }

        [Fact]
        public void AUnitCodeWithAWrongCheckDigitIsRefused()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                b.Get(BillSite.MenuLinks(b)["单位清查表录入"]);
                // 720300029 differs from the accepted 720300028 only in its last digit, so only
                // the check digit is wrong.
                b.PostBack("btnOk", F("edt单位代码", "720300029", "edt单位名称", u.Name, "edt行政区划代码", "320102001001", "edt单位类型", "1"));
                // The single message carries its own trailing newline.
                Assert.Equal("单位代码:720300029 不符合法人代码的校验规则\n", Messages(b));
                Assert.Equal(0, BillSite.Scalar("select count(*) from 单位清查表 where 单位名称 = '" + u.Name + "'"));
            }
        }

        [Fact]
        public void AUnitCodeWithASpaceIsRefused()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                b.Get(BillSite.MenuLinks(b)["单位清查表录入"]);
                // The same message appears for a code with a space as for a wrong check digit.
                b.PostBack("btnOk", F("edt单位代码", "7203 0028", "edt单位名称", u.Name, "edt行政区划代码", "320102001001", "edt单位类型", "1"));
                Assert.Equal("单位代码:7203 0028 不符合法人代码的校验规则\n", Messages(b));
            }
        }

        // 检查代码 finds the code in the previous census's 法人单位表; the page's hidden 特殊处理 button
        // then copies the register's address and activities into the form. The region callback names
        // each level; a 7th digit 1 or 2 makes a town (like '______[12]_____'), not a street.
        [Fact]
        public void CheckCodeFillsTheFormFromTheLegalUnitRegister()
        {
            using (var u = new RecordViewUser())
            {
                var b = u.Browser;
                string form = BillSite.MenuLinks(b)["单位清查表录入"];
                b.Get(form);
                // In 320102100201 the 7th digit is 1, so the fourth name is the town 孝陵卫镇; the
                // slot after it stays empty and the village comes last.
                Assert.EndsWith("|江苏省,南京市,玄武区,孝陵卫镇,,钟灵村", Callback(b, "获取行政区划名称:320102100201"));
                // The form is fetched again so the next post starts from the form page rather than
                // from the callback's reply.
                b.Get(form);
                // The reply ends with the same argument that is posted to 特殊处理 below, standing in
                // for the page script that would pass it on.
                Assert.EndsWith("|从法人中调取:720100018", Callback(b, "CheckCode:720100018"));
                b.Get(form);
                b.PostBack("特殊处理", F("edt单位代码", "720100018"), eventArgument: "从法人中调取:720100018");
                var fields = Browser.Fields(b.Html);
                // These values come from the register entry for 720100018, not from anything
                // typed.
                Assert.Equal("长江路88号", fields["BillTextBox11"]);
                Assert.Equal("文化传播", fields["edt主要业务活动1"]);
                Assert.Equal("广告设计", fields["BillTextBox15"]);
            }
        }

        // 产业附表 edits the establishment rows of the bill in the session; 保存 writes them with it.
        [Fact]
        public void AnEstablishmentAddedIn产业附表IsSavedWithTheRecord()
        {
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["单位清查表录入"]);
                    // 单位类型 2 with 产业单位数 1 asks for one establishment row.
                    var unit = F("edt单位代码", "720300036", "edt单位名称", u.Name, "edt行政区划代码", "320102001001", "edt单位类型", "2", "edt产业单位数", "1");
                    b.PostBack("btn产业附表", unit);
                    // The page URL and its fields are kept because the dialog replaces the
                    // browser's page; they are posted back at the end to save.
                    Uri page = b.Url;
                    var form = Browser.Fields(b.Html);
                    // The page script builds the dialog URL around Math.random(); the two groups
                    // capture the text before and after that part, and 1 stands in for the random
                    // value.
                    Match dialog = Regex.Match(b.Html, "showModalDialog\\('([^']*)\\.aspx\\?temp='\\+Math\\.random\\(\\) \\+'([^']*)'");
                    b.Get(dialog.Groups[1].Value + ".aspx?temp=1" + dialog.Groups[2].Value);
                    Assert.Contains(u.Name + "产业活动单位一览表", b.Text);
                    // dbgDetail$ctl02 is the grid's first data row; the row's name includes the
                    // unit's name so the query can find it.
                    b.PostBack("btnOk", F("dbgDetail$ctl02$TextBox10", "720200035", "dbgDetail$ctl02$TextBox11", u.Name + "门店", "dbgDetail$ctl02$edt行政区划", "320102001002"));
                    Assert.Contains("window.returnValue=true", b.Html);

                    // Posting the kept fields with btnOk as target saves the main form as if its
                    // button were clicked, and the establishment row held in the session is
                    // written with it.
                    form["__EVENTTARGET"] = "btnOk";
                    b.Post(page, form);
                    Assert.Equal("", Messages(b));
                    // The row is found through its master row's 流水号 and gets 序号 1.
                    Assert.Equal(u.Name + "门店", BillSite.Scalar("select b.单位名称 from 单位清查表 a, 单位清查表产业附表 b where b.主表流水号 = a.流水号 and a.单位名称 = '" + u.Name + "' and b.序号 = 1 and b.单位代码 = '720200035'"));
                }
                finally
                {
                    Db.Commit("delete from 单位清查表产业附表 where 主表流水号 in (select 流水号 from 单位清查表 where 单位名称 = '" + u.Name + "')\n" +
                              "delete from 单位清查表 where 单位名称 = '" + u.Name + "'");
                }
        }

        // The seeded legal unit 720100034 (单位类型 2) gets two establishments.
        [Fact]
        public void 产业附表录入SavesTheRowsOfALegalUnit()
        {
            // The 流水号 under which the seeded unit's establishment rows are stored.
            const string Unit = "0B4E2C71-9A35-4F1E-8C62-7D15A3E9B420";
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["产业附表录入"]);
                    // The postback on the unit code loads the unit and, with 数量 2, a grid of two
                    // rows (ctl02 and ctl03).
                    b.PostBack("edt法人单位代码", F("edt数量", "2", "edt法人单位代码", "720100034"));
                    Assert.Contains("南京太平北路餐饮管理有限公司", b.Text);
                    b.PostBack("LinkButton1", F("dbgDetail$ctl02$edt序号", "1", "dbgDetail$ctl02$TextBox10", u.Name + "甲", "dbgDetail$ctl02$TextBox12", "320102002001",
                                                "dbgDetail$ctl03$edt序号", "2", "dbgDetail$ctl03$TextBox10", u.Name + "乙", "dbgDetail$ctl03$TextBox15", "S"));
                    // The message counts the rows saved.
                    Assert.Equal("成功保存了2条产业信息", Messages(b));
                    Assert.Equal(2, BillSite.Scalar("select count(*) from 单位清查表产业附表 where 主表流水号 = '" + Unit + "' and 单位名称 like '" + u.Name + "%'"));
                    // A save that fails (two rows numbered 1) leaves the saved rows.
                    b.PostBack("edt法人单位代码", F("edt数量", "2", "edt法人单位代码", "720100034"));
                    // What the post answers is not checked, only that the rows saved before
                    // remain.
                    Record.Exception(() => b.PostBack("LinkButton1", F("dbgDetail$ctl03$edt序号", "1")));
                    Assert.Equal(2, BillSite.Scalar("select count(*) from 单位清查表产业附表 where 主表流水号 = '" + Unit + "' and 单位名称 like '" + u.Name + "%'"));
                }
                finally
                {
                    // Every row under the seeded unit is deleted, not only this test's rows.
                    Db.Commit("delete from 单位清查表产业附表 where 主表流水号 = '" + Unit + "'");
                }
        }

        // A saved business prefills the next new form with the following 顺序号; typing a taken one
        // in a new form (验证顺序号, then the hidden 特殊处理's 转到修改) opens that record.
        [Fact]
        public void AnIndividualBusinessSavesAndADuplicate顺序号LeadsToItsRecord()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
                try
                {
                    var b = u.Browser;
                    string form = BillSite.MenuLinks(b)["个体户清查表录入"];
                    b.Get(form);
                    // The two region boxes join into 320102001001, the code the next query looks
                    // for.
                    b.PostBack("btnOk", F("edt行政区划代码1", "320102001", "edt行政区划代码2", "001", "edt清查顺序号", "9001", "edt个体户名称", u.Name));
                    Assert.Equal("", Messages(b));
                    // The record's 流水号 identifies it later in the title of the page it opens.
                    string key = (string)BillSite.Scalar("select 流水号 from 个体户清查表 where 个体户名称 = '" + u.Name + "' and 行政区划代码 = '320102001001'");
                    b.Get(form);
                    // The next form offers 9002, one past the 9001 just saved.
                    Assert.Equal("9002", Browser.Fields(b.Html)["edt清查顺序号"]);

                    // Chromium logs in on its own, so its session is separate from that of
                    // u.Browser.
                    c.Login(u.Name, "pw");
                    c.Open(form);
                    c.Driver.FindElement(OpenQA.Selenium.By.Id("edt行政区划代码1")).SendKeys("320102001");
                    c.Driver.FindElement(OpenQA.Selenium.By.Id("edt行政区划代码2")).SendKeys("001");
                    // Tab leaves the field, so the page script runs 验证顺序号 on the taken 9001.
                    c.Driver.FindElement(OpenQA.Selenium.By.Id("edt清查顺序号")).SendKeys("9001" + OpenQA.Selenium.Keys.Tab);
                    // Waits up to 10 s for the edit page of the saved record, whose text includes
                    // its 流水号.
                    new OpenQA.Selenium.Support.UI.WebDriverWait(c.Driver, TimeSpan.FromSeconds(10)).Until(d => d.PageSource.Contains("修改个体户清查表 - " + key));
                    // The path segment is percent-encoded in the URL, so it is unescaped before
                    // comparing.
                    Assert.Contains("/个体户清查表/", Uri.UnescapeDataString(c.Driver.Url));
                    Assert.Equal(u.Name, c.Run("return document.getElementById('edt个体户名称').value"));
                }
                finally
                {
                    Db.Commit("delete from 个体户清查表 where 个体户名称 = '" + u.Name + "'");
                }
        }

        // The name labels follow what is typed in a new form: the region's names and the 行业大类's.
        [Fact]
        public void AnIndividualBusinessFormNamesItsRegionAnd行业大类()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
            {
                c.Login(u.Name, "pw");
                // The menu link is read over HTTP with the same user's Browser and then opened in
                // Chromium.
                c.Open(BillSite.MenuLinks(u.Browser)["个体户清查表录入"]);
                c.Driver.FindElement(OpenQA.Selenium.By.Id("edt行政区划代码1")).SendKeys("320102001");
                c.Driver.FindElement(OpenQA.Selenium.By.Id("edt行政区划代码2")).SendKeys("001" + OpenQA.Selenium.Keys.Tab);
                // Tab after 52 lets the page script look up the 行业大类 name.
                c.Driver.FindElement(OpenQA.Selenium.By.Id("edt行业大类")).SendKeys("52" + OpenQA.Selenium.Keys.Tab);
                var wait = new OpenQA.Selenium.Support.UI.WebDriverWait(c.Driver, TimeSpan.FromSeconds(10));
                wait.Until(d => d.FindElement(OpenQA.Selenium.By.Id("lbl行业大类名称")).Text == "零售业");
                // The region label joins the names of all levels with no separator.
                wait.Until(d => d.FindElement(OpenQA.Selenium.By.Id("lbl行政区划名称")).Text == "江苏省南京市玄武区新街口街道中山路社区");
            }
        }

        // The census area 320102001 (新街口街道) has the sub-areas 001 and 002.
        [Fact]
        public void 装订封面SavesThePeopleOfTwoSubAreas()
        {
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["装订封面录入"]);
                    // The postback on 普查区代码 fills in the area's name and one grid row per
                    // sub-area, here ctl02 and ctl03.
                    b.PostBack("edt普查区代码", F("edt普查区代码", "320102001"));
                    Assert.Contains("江苏省南京市玄武区新街口街道", b.Text);
                    b.PostBack("LinkButton1", F("BillTextBox6", u.Name, "dbgDetail$ctl02$edt普查责任人", "赵一", "dbgDetail$ctl02$edt普查员", "孙三",
                                                "dbgDetail$ctl03$edt普查责任人", "周四", "dbgDetail$ctl03$edt普查员", "吴五"));
                    Assert.Equal("", Messages(b));
                    // Ordered by 代码, sub-area 001 yields 001赵一孙三 and 002 yields 002周四吴五.
                    Assert.Equal("001赵一孙三,002周四吴五", BillSite.Scalar("select string_agg(代码 + 普查责任人 + 普查员, ',' order by 代码) from 装订封面明细 where 普查区代码 = '320102001'"));
                }
                finally
                {
                    // Details are deleted before their master rows.
                    Db.Commit("delete from 装订封面明细 where 普查区代码 = '320102001'\ndelete from 装订封面 where 普查区代码 = '320102001'");
                }
        }

        // Three register rows (GB2312 CSV, registrar T keys on 单位名称); the second organisation code
        // fails its check digit: it is listed in dbgError and saved empty.
        [Fact]
        public void ARegisterCsvUploadsToTheDepartmentRegisterAndItsBadCodeIsListedAndCleared()
        {
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["部门单位表录入"]);
                    // Row T2 carries 720100043, the bad code, and no region; row T3 has no
                    // organisation code at all.
                    byte[] csv = Encoding.GetEncoding("gb2312").GetBytes(
                        "T1," + "720100042," + u.Name + "甲,张一,中山路10号,320102001001,210000,025-1,5211,10,\r\n" +
                        "T2," + "720100043," + u.Name + "乙,张二,中山路11号,,210000,025-2,5211,10,\r\n" +
                        "T3,," + u.Name + "丙,张三,中山路12号,320102001002,210000,025-3,6510,10,\r\n");
                    // Posts the file with the upload button, registrar T and BillTextBox1 4.
                    b.Upload("upFile", "register.csv", csv, "btnUpFile", F("登记机关代码", "T", "BillTextBox1", "4"));
                    // Only T2 counts as not legal; T3's empty code is not reported.
                    Assert.Equal("成功导入,有1条记录的组织机构代码不合法", Messages(b));
                    // dbgError lists the bad row with its registration number, code and name.
                    Assert.Matches("<td>T2</td><td>720100043</td><td>" + u.Name + "乙</td>", b.Html);
                    b.PostBack("LinkButton4");
                    // In registration-number order T1, T2, T3, this gives "720100042,,": T2's bad
                    // code is cleared and T3's stays empty, with isnull turning null into "".
                    Assert.Equal("720100042,,", BillSite.Scalar("select string_agg(isnull(组织机构代码, ''), ',' order by 部门登记证号) from 部门单位表明细 where 单位名称 like '" + u.Name + "%'"));
                    // T2 was uploaded without a region and is saved with 320102000000.
                    Assert.Equal("320102000000", BillSite.Scalar("select 行政区划代码 from 部门单位表明细 where 单位名称 = '" + u.Name + "乙'"));
                }
                finally
                {
                    // Master rows are found through their detail rows, so they are deleted first;
                    // the other order would leave nothing to find them by.
                    Db.Commit("delete from 部门单位表 where 流水号 in (select 主表流水号 from 部门单位表明细 where 单位名称 like '" + u.Name + "%')\n" +
                              "delete from 部门单位表明细 where 单位名称 like '" + u.Name + "%'");
                }
        }

        // 明细 hands the register's detail rows to Detail.aspx beside the page through the session and
        // opens it in a new window (in a browser: the page's script does).
        [Fact]
        public void 明细OpensTheUploadedDetailRows()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
            {
                // The upload goes through a real file, since the Chromium file input takes a path.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), u.Name + ".txt");
                System.IO.File.WriteAllBytes(file, Encoding.GetEncoding("gb2312").GetBytes("G1," + u.Name + "甲,中山路20号,320102001001,王一,025-1,\r\n"));
                c.Login(u.Name, "pw");
                c.Open(BillSite.MenuLinks(u.Browser)["部门个体户录入"]);
                c.Driver.FindElement(OpenQA.Selenium.By.Id("登记机关代码")).SendKeys("g");
                c.Driver.FindElement(OpenQA.Selenium.By.Id("upFile")).SendKeys(file);
                c.Submit(OpenQA.Selenium.By.Id("btnUpFile"));
                c.Driver.FindElement(OpenQA.Selenium.By.Id("btnDetail")).Click();
                // 明细 opens Detail.aspx in a second window; the wait lasts up to 10 s.
                new OpenQA.Selenium.Support.UI.WebDriverWait(c.Driver, TimeSpan.FromSeconds(10)).Until(d => d.WindowHandles.Count == 2);
                c.Driver.SwitchTo().Window(c.Driver.WindowHandles[1]);
                Assert.EndsWith("/Detail.aspx", c.Driver.Url);
                Assert.Contains(u.Name + "甲", c.Driver.PageSource);
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void AnIndividualBusinessRegisterUploadsFromText()
        {
            using (var u = new RecordViewUser())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["部门个体户录入"]);
                    byte[] txt = Encoding.GetEncoding("gb2312").GetBytes(
                        "G1," + u.Name + "甲,中山路20号,320102001001,王一,025-1,\r\nG2," + u.Name + "乙,中山路21号,,王二,025-2,备注\r\n");
                    // The registrar is typed in lower case.
                    b.Upload("upFile", "register.txt", txt, "btnUpFile", F("登记机关代码", "g"));
                    Assert.Equal("成功导入", Messages(b));
                    b.PostBack("LinkButton4");
                    // The saved registrar is upper case, so the typed "g" was turned into "G".
                    Assert.Equal("G", BillSite.Scalar("select distinct a.登记机关代码 from 部门个体户 a, 部门个体户明细 b where b.主表流水号 = a.流水号 and b.单位名称 like '" + u.Name + "%'"));
                    Assert.Equal(2, BillSite.Scalar("select count(*) from 部门个体户明细 where 单位名称 like '" + u.Name + "%'"));
                }
                finally
                {
                    Db.Commit("delete from 部门个体户 where 流水号 in (select 主表流水号 from 部门个体户明细 where 单位名称 like '" + u.Name + "%')\n" +
                              "delete from 部门个体户明细 where 单位名称 like '" + u.Name + "%'");
                }
        }
    }
}
