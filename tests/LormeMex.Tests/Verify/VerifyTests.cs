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

namespace LormeMex.Tests.Verify
{
    // The verification jobs over HTTP, as a new user of the county office 六合区 (320116, role
    // 统计-县级) works them from the menu, on the county's seeded department registers (16_verify).
    // Each test starts from a county without verification data and leaves it so; the units it
    // starts from are those 生成核查数据 makes of the registers.
    public class VerifyTests
    {
        const string County = "320116000000";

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
            return string.Join("|", Regex.Matches(b.Html, "class='PageMessage'[^>]*><b>([^<]*)</b>").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        static object[] Rows(string ASQL)
        {
            DataTable table = Db.Client("", "").GetDataTable(ASQL);
            return table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray();
        }

        static void Clean()
        {
            Db.Commit("delete from 核查单位 where 行政区划代码 like '320116%'\n" +
                      "delete from 核查个体户 where 行政区划代码 like '320116%'\n" +
                      "delete from 路名标准对照 where 作用区域 = '" + County + "'\n" +
                      "delete from 门牌地址代码 where 作用区域 = '" + County + "'");
        }

        // The county's units and shops as 生成核查数据 leaves them, with AMore rows after them.
        static void Units(string AMore = "")
        {
            Clean();
            Db.Commit(@"
                insert into 核查单位 (流水号, 行政区划代码, 顺序码, 组织机构代码, 单位名称, 法定代表人, 详细地址, 联系电话, 单位标识,
                  登记注册号_工商, 登记注册号_民政, 机关级别_统计, 机关级别_工商, 机关级别_民政, 数据来源_统计, 数据来源_工商, 数据来源_民政) values
                  ('V16-U1', '320116000000', 1, '130000011', '六合机械厂', '王一', '六合区龙津路8号', '025-57100001,025-57100002', '1',
                   '320116000012345', 'MZ0001', '3', '3', '2', 'V16-T1', 'V16-G1', 'V16-M1'),
                  ('V16-U2', '320116001002', 2, '130000029', '雄州书店', '李二', '六合区雄州街道园林路12号', '025-57100003', '1',
                   '320116000067890', null, null, '3', null, null, 'V16-G2', null)
                insert into 核查个体户 (流水号, 登记注册号, 单位名称, 详细地址, 行政区划代码, 数据来源机关代码, 部门个体户流水号, 顺序码) values
                  ('V16-S1', '320116600000001', '张记面馆', '六合区龙津路3号', '320116000000', 'G', 'V16-GT1', 1),
                  ('V16-S2', '320116600000002', '李记杂货', '六合区园林路5号', '320116001002', 'G', 'V16-GT2', 2)
                " + AMore);
        }

        static RecordViewUser User()
        {
            return new RecordViewUser(County, "统计-县级");
        }

        // 生成核查数据 runs as a task under its lock row: 工商 and 民政 list the machine works by its
        // code, 统计 by its name, so it becomes one unit with three sources (the phone numbers
        // joined); the bookshop is a second unit; the two shops come over; the roads are collected.
        [Fact]
        public void 生成核查数据MergesTheRegistersIntoUnitsWithTheirSources()
        {
            Clean();
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["生成核查数据"]);
                    Assert.Matches("部门单位数据：\\s*4\\s+部门个体户数据：\\s*2\\s", b.Text);
                    b.PostBack("btnOk");
                    Assert.Contains("生成核查数据的请求已经提交后台运行", b.Text);
                    Assert.Equal("完成", BillSite.WaitForStatus("发起人 = '" + u.Name + "'", "完成"));

                    Assert.Equal(new object[] {
                        1, "六合机械厂", "130000011", "025-57100001,025-57100002", "V16-T1", "V16-G1", "V16-M1", "320116000012345", "MZ0001", "2",
                        2, "雄州书店", "130000029", "025-57100003", DBNull.Value, "V16-G2", DBNull.Value, "320116000067890", DBNull.Value, DBNull.Value },
                        Rows("select 顺序码, 单位名称, 组织机构代码, 联系电话, 数据来源_统计, 数据来源_工商, 数据来源_民政, 登记注册号_工商, 登记注册号_民政, 机关级别_民政 from 核查单位 where 行政区划代码 like '320116%' order by 顺序码"));
                    Assert.Equal(new object[] { 1, "张记面馆", "V16-GT1", 2, "李记杂货", "V16-GT2" },
                        Rows("select 顺序码, 单位名称, 部门个体户流水号 from 核查个体户 where 行政区划代码 like '320116%' order by 顺序码"));
                    Assert.Equal(new object[] { "龙津路", "园林路" }, Rows("select 路名 from 路名标准对照 where 作用区域 = '" + County + "' order by 路名"));
                    Assert.Equal(0, BillSite.Scalar("select count(*) from 系统选项 where 名称 = 'tmp_生成核查数据_异步信号量'"));
                }
                finally
                {
                    Clean();
                }
        }

        // A unit added by hand with the machine works' name and address ranks with it: 1, 1, 3.
        [Fact]
        public void 生成清查底册NumbersTheCountysUnitsAsRankDoes()
        {
            Units("insert into 核查单位 (流水号, 行政区划代码, 顺序码, 单位名称, 详细地址, 核查情况) values ('V16-U3', '320116000000', 3, '六合机械厂', '六合区龙津路8号', '9')");
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["生成清查底册"]);
                    Assert.Matches("\\s3\\s+核查个体户数：\\s*2\\s", b.Text);
                    b.PostBack("btnOk");
                    Assert.Contains("成功完成清查底册生成", b.Text);
                    Assert.Equal(new object[] { "V16-U1", 1, "V16-U2", 3, "V16-U3", 1 }, Rows("select 流水号, 顺序码 from 核查单位 where 行政区划代码 like '320116%' order by 流水号"));
                }
                finally
                {
                    Clean();
                }
        }

        // Both reset dialogs delete their keys of the user's office only, and close.
        [Fact]
        public void ResetDialogsClearTheirOptionsAndClose()
        {
            const string Keys = "名称 in ('生成清查底册_320116000000_时间', '生成部门核查情况_320116000000_1', '生成部门核查情况_320102000000_1')";
            Db.Commit("insert into 系统选项 (名称, 值) values ('生成清查底册_320116000000_时间', '1'), ('生成部门核查情况_320116000000_1', '1'), ('生成部门核查情况_320102000000_1', '1')");
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    var links = BillSite.MenuLinks(b);
                    b.Get(links["重置清查底册缓冲"]);
                    Assert.Contains("window.returnValue=false;window.close();", b.Html);
                    b.Get(links["重置部门核查情况缓冲"]);
                    Assert.Contains("window.returnValue=false;window.close();", b.Html);
                    Assert.Equal(new object[] { "生成部门核查情况_320102000000_1" }, Rows("select 名称 from 系统选项 where " + Keys));
                }
                finally
                {
                    Db.Commit("delete from 系统选项 where " + Keys);
                }
        }

        // 取消 goes back on the module pages as on a bill page (门牌地址代码录入); 生成核查数据's 取消
        // keeps its own handler.
        [Fact]
        public void 取消GoesBackUnlessThePageHandlesIt()
        {
            using (var u = User())
            {
                var b = u.Browser;
                var links = BillSite.MenuLinks(b);
                foreach (string element in new[] { "生成清查底册", "整理地址信息", "核查数据区划自动划定", "单位核查信息补登", "门牌地址代码录入" })
                {
                    b.Get(links[element]);
                    b.PostBack("Linkbutton4");
                    Assert.Contains("if (window.opener != null) window.close(); else history.back();", b.Html);
                }
                b.Get(links["生成核查数据"]);
                b.PostBack("Linkbutton4");
                Assert.Equal("c", Messages(b));
                Assert.DoesNotContain("history.back()", b.Html);
            }
        }

        // A mapped road stays, an unmapped road no unit has goes, the roads of the units come in.
        [Fact]
        public void 整理地址信息CollectsTheRoadsKeepingMappedOnes()
        {
            Units("insert into 路名标准对照 (作用区域, 路名, 标准路名) values ('320116000000', '龙津路', '龙津路'), ('320116000000', '旧路', null)");
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["整理地址信息"]);
                    b.PostBack("btnOk");
                    Assert.Contains("成功完成地址整理", b.Text);
                    Assert.Equal(new object[] { "龙津路", "龙津路", "园林路", DBNull.Value }, Rows("select 路名, 标准路名 from 路名标准对照 where 作用区域 = '" + County + "' order by 路名"));
                }
                finally
                {
                    Clean();
                }
        }

        // A rule entered in 门牌地址代码 for the even numbers 2-20 of the standard road 龙津路 places
        // the machine works (8号) in 龙津社区; the noodle shop at 3号 (odd) stays where it was.
        [Fact]
        public void A门牌地址代码RuleAssignsARegionCode()
        {
            Units("insert into 路名标准对照 (作用区域, 路名, 标准路名) values ('320116000000', '龙津路', '龙津路')");
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    var links = BillSite.MenuLinks(b);
                    b.Get(links["门牌地址代码录入"]);
                    Assert.Equal(County, Browser.Fields(b.Html)["BillTextBox1"]);
                    b.PostBack("LinkButton1", F("BillTextBox2", "龙津路", "BillTextBox3", "2", "BillTextBox4", "20", "BillRadioButtonList1", "0", "BillTextBox5", "320116001001"));
                    Assert.Equal("", Messages(b));
                    b.Get(links["核查数据区划自动划定"]);
                    b.PostBack("btnOk");
                    Assert.Contains("成功完成划定", b.Text);
                    Assert.Equal("320116001001", BillSite.Scalar("select 行政区划代码 from 核查单位 where 流水号 = 'V16-U1'"));
                    Assert.Equal(County, BillSite.Scalar("select 行政区划代码 from 核查个体户 where 流水号 = 'V16-S1'"));
                }
                finally
                {
                    Clean();
                }
        }

        // A new unit (核查情况 9) with the bookshop's organisation code is merged into it.
        [Fact]
        public void 核查数据整理MarksANewUnitRepeatingACode()
        {
            Units("insert into 核查单位 (流水号, 行政区划代码, 顺序码, 组织机构代码, 单位名称, 核查情况) values ('V16-U3', '320116001002', 3, '130000029', '雄州新华书店', '9')");
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["核查数据整理"]);
                    Assert.Matches("\\s1\\s+其中代码相重的单位：\\s*1\\s+其中名称相重的单位：\\s*0\\s", b.Text);
                    b.PostBack("btnOk");
                    Assert.Contains("成功完成整理", b.Text);
                    Assert.Equal(new object[] { "V16-U1", DBNull.Value, "V16-U2", DBNull.Value, "V16-U3", "2" }, Rows("select 流水号, 合并顺序码 from 核查单位 where 行政区划代码 like '320116%' order by 流水号"));
                }
                finally
                {
                    Clean();
                }
        }

        static void OpenUnit(Browser b, string AName)
        {
            b.Get(BillSite.MenuLinks(b)["核查单位"]);
            b.Get(BillSite.RowLink(b, AName, "修改"));
        }

        // The unit opened from the list shows its three register rows and their numbers.
        [Fact]
        public void 核查单位ShowsAUnitWithItsRegisterRows()
        {
            Units();
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    OpenUnit(b, "六合机械厂");
                    var fields = Browser.Fields(b.Html);
                    Assert.Equal("320116000012345", fields["edt登记证号_工商"]);
                    Assert.Equal("MZ0001", fields["edt登记证号_民政"]);
                    Assert.Equal("2", fields["edt机关级别_民政"]);
                    Assert.Matches("(?s)1\\s+G\\s+3\\s+320116000012345\\s+130000011\\s+六合机械厂\\s.*1\\s+M\\s+2\\s+MZ0001\\s+130000011\\s+六合区机械厂\\s.*1\\s+T\\s+3\\s+六合机械厂\\s", b.Text);
                }
                finally
                {
                    Clean();
                }
        }

        [Fact]
        public void 核查单位RefusesAMergeIntoItself()
        {
            Units();
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    OpenUnit(b, "六合机械厂");
                    b.PostBack("LinkButton1", F("BillTextBox27", "1"));
                    Assert.Contains("<b>不能并入本身<br></b>", b.Html);
                    Assert.Equal(new object[] { DBNull.Value }, Rows("select 合并顺序码 from 核查单位 where 流水号 = 'V16-U1'"));
                }
                finally
                {
                    Clean();
                }
        }

        // A footer value goes to every row of the range; 合并核查单位 leaves only the merge column open.
        [Fact]
        public void 单位核查情况录入SavesAChangeForARange()
        {
            Units();
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    var links = BillSite.MenuLinks(b);
                    b.Get(links["单位核查情况录入"]);
                    b.PostBack("btnBuildFace", F("edtStruct", "1-2"));
                    Assert.Matches("\\s1\\s+六合机械厂\\s+六合区龙津路8号\\s+2\\s+雄州书店\\s", b.Text);
                    b.PostBack("btnOk", F("dbgDetail$ctl04$edt备注", "已核查"));
                    Assert.Equal("成功保存了2条记录", Messages(b));
                    // 确定 again on the cleared grid, and codes that match no unit, leave the page as it is.
                    b.PostBack("btnOk");
                    Assert.Equal(new object[] { "已核查", "025-57100001,025-57100002", "已核查", "025-57100003" }, Rows("select 备注, 联系电话 from 核查单位 where 行政区划代码 like '320116%' order by 顺序码"));

                    b.Get(links["合并核查单位"]);
                    b.PostBack("btnBuildFace", F("edtStruct", "9999"));
                    b.PostBack("btnBuildFace", F("edtStruct", "2"));
                    string merge = Regex.Match(b.Html, "<input[^>]*name=\"dbgDetail\\$ctl02\\$edt合并顺序码\"[^>]*>").Value;
                    Assert.Contains("class=\"input_2d\"", merge);
                    Assert.DoesNotContain("readonly", merge);
                    Assert.Contains("readonly", Regex.Match(b.Html, "<input[^>]*name=\"dbgDetail\\$ctl02\\$edt行政区划代码\"[^>]*>").Value);
                }
                finally
                {
                    Clean();
                }
        }

        // Two blank rows in 龙津社区, filled and saved, are new units numbered after the county's last.
        [Fact]
        public void 单位核查信息补登AddsTwoUnits()
        {
            Units();
            using (var u = User())
                try
                {
                    var b = u.Browser;
                    b.Get(BillSite.MenuLinks(b)["单位核查信息补登"]);
                    b.PostBack("btn生成", F("edt行政区划代码", "320116001001", "edt记录数", "2"));
                    Assert.Equal("320116001001", Browser.Fields(b.Html)["dbgDetail$ctl03$TextBox15"]);
                    b.PostBack("btnOk", F("dbgDetail$ctl02$TextBox20", "龙津茶社", "dbgDetail$ctl02$TextBox18", "G", "dbgDetail$ctl02$TextBox19", "GS999",
                                          "dbgDetail$ctl03$TextBox20", "园林花店", "dbgDetail$ctl03$TextBox21", "六合区园林路7号"));
                    Assert.Equal("成功保存了2个核查单位", Messages(b));
                    Assert.Equal(new object[] { 3, "龙津茶社", "320116001001", "9", "GS999", DBNull.Value, 4, "园林花店", "320116001001", "9", DBNull.Value, "六合区园林路7号" },
                        Rows("select 顺序码, 单位名称, 行政区划代码, 核查情况, 登记注册号_工商, 详细地址 from 核查单位 where 流水号 not like 'V16-%' and 行政区划代码 like '320116%' order by 顺序码"));
                }
                finally
                {
                    Clean();
                }
        }
    }
}
