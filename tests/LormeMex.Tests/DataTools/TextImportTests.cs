/*
 * Imports establishments through the text import page. Prepare unticks all columns, ticks three by
 * their grid rows and fills the asked region field, then returns the form values that each upload
 * posts with the file. The tests read the imported rows back and clear the element's range. They
 * check that one overlong value rejects the whole file. With an element of their own, they check
 * overwrite matching on a two-column key. Each test deletes any rows it may have made in finally.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 文本数据导入 (027), element 导入产业活动单位: a GB2312 text file of establishments loaded into
    // 产业活动单位表 through a staging table, the file's fields chosen and ordered in the column grid,
    // the region asked (参数指标), 机构类型 given (自动赋值); 清空数据 clears the element's 数据范围.
    [Collection("Site")]
    public class TextImportTests
    {
        const string County = "c041行政区划代码 like '329901%'";

        // The import page with only the given columns ticked and the region filled in.
        static Browser Prepare(out Dictionary<string, string> AFields)
        {
            var b = Tools.Open("导入产业活动单位");
            // Unticks every column, so only the three set below are imported. Unticked boxes are
            // simply absent from the posted form.
            b.PostBack("btn全不选");
            AFields = new Dictionary<string, string>();
            foreach (string column in new[] { "c01产业活动单位代码", "c02产业活动单位名称", "c042详细地址" })
                AFields[Tools.RowControl(b, "dbgColumns", "chk启用", column)] = "on";
            // The region input's generated name is scraped from the HTML because its ctl number
            // depends on the grid row. Its value becomes each imported row's region code.
            AFields[Regex.Match(b.Html, "name=\"(dbg用户录入指标\\$ctl\\d+\\$edt值)\"").Groups[1].Value] = "329901001001";
            return b;
        }

        [Fact]
        public void TheTextImportLoadsTheChosenFieldsWithTheAskedRegionAndClearsItsRange()
        {
            try
            {
                Dictionary<string, string> fields;
                var b = Prepare(out fields);
                System.Uri page = b.Url;
                string file = "329901101,样例软件有限公司研发中心,样例县城关镇工业路1号\r\n329901102,样例百货有限公司东门店,样例县城关镇东门街2号\r\n";
                b.Upload("up文件", "产业活动单位.csv", Tools.Gb2312.GetBytes(file), "btnImport", fields);
                // Two rows in the file give two records.
                Assert.Contains("成功完成导入操作,共有2条记录被导入", b.Text);
                DataTable rows = Db.Query("select c01产业活动单位代码, c02产业活动单位名称, c041行政区划代码, c042详细地址, c14机构类型 from 产业活动单位表 where " + County + " order by c01产业活动单位代码");
                Assert.Equal(2, rows.Rows.Count);
                // The region comes from the asked value rather than the file. 机构类型 is 1 even
                // though no field of the file holds it.
                Assert.Equal(new object[] { "329901101", "样例软件有限公司研发中心", "329901001001", "样例县城关镇工业路1号", "1" }, rows.Rows[0].ItemArray);
                Assert.Equal(new object[] { "329901102", "样例百货有限公司东门店", "329901001001", "样例县城关镇东门街2号", "1" }, rows.Rows[1].ItemArray);

                b.Get(page.ToString());
                // The manageable range counts the two imported rows, which btnClear then deletes.
                Assert.Matches("可管理的记录:\\s*2\\s", b.Text);
                b.PostBack("btnClear");
                Assert.Matches("可管理的记录:\\s*0\\s", b.Text);
                Assert.Equal(0, Tools.Count("产业活动单位表", County));
            }
            finally
            {
                Db.Commit("delete from 产业活动单位表 where " + County);
            }
        }

        [Fact]
        public void TheTextImportRefusesAValueLongerThanItsColumnAndNamesTheRow()
        {
            try
            {
                Dictionary<string, string> fields;
                var b = Prepare(out fields);
                // The second code has ten digits, one more than the first. The error names data
                // row 2, and nothing is kept, not even the valid first row.
                string file = "329901103,样例宾馆餐饮部,样例县青山镇湖滨路3号\r\n3299011040,样例宾馆客房部,样例县青山镇湖滨路3号\r\n";
                b.Upload("up文件", "产业活动单位.csv", Tools.Gb2312.GetBytes(file), "btnImport", fields);
                Assert.Contains("第2行数据错误", b.Text);
                Assert.Contains("字段:[c01产业活动单位代码]的内容:3299011040 超长", b.Text);
                Assert.Equal(0, Tools.Count("产业活动单位表", County));
            }
            finally
            {
                Db.Commit("delete from 产业活动单位表 where " + County);
            }
        }

        // An overwrite import into a table keyed by two columns replaces only the row with both keys.
        [Fact]
        public void AnOverwriteImportMatchesEveryKeyColumnApart()
        {
            // The random suffix keeps the element name unique per run.
            string name = "导入路名" + System.Guid.NewGuid().ToString("N").Substring(0, 8), user = BillSite.NewUser();
            try
            {
                // The seeded row is keyed 32990100 and 1路, and the file's row is keyed 3299010 and
                // 01路. Joined as one string, both give 329901001路, so only matching each key
                // column apart tells them apart.
                Db.Commit("insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values ('" + name + "', '文本数据导入', '03.系统管理\\数据工具', '" + name + "', " +
                          "convert_to('<文本数据导入><参数><表名>路名标准对照</表名></参数><指标设置><名称>作用区域</名称></指标设置><指标设置><名称>路名</名称></指标设置><指标设置><名称>标准路名</名称></指标设置></文本数据导入>', 'UTF8'))\n" +
                          "insert into 路名标准对照 (作用区域, 路名, 标准路名) values ('32990100', '1路', '一路')");
                var b = Tools.OpenAs(user, name);
                // chk覆盖导入 turns overwrite on for this upload.
                b.Upload("up文件", "路名.csv", Tools.Gb2312.GetBytes("3299010,01路,零一路\r\n"), "btnImport", new Dictionary<string, string> { { "chk覆盖导入", "on" } });
                Assert.Contains("成功完成导入操作,共有1条记录被导入", b.Text);
                // Two rows remain: the seeded row was not replaced, because its keys differ from
                // those of the file's row.
                Assert.Equal(2, Tools.Count("路名标准对照", "作用区域 in ('32990100', '3299010')"));
            }
            finally
            {
                Db.Commit("delete from 路名标准对照 where 作用区域 in ('32990100', '3299010')");
                Tools.DropOwnElement(user, name);
            }
        }
    }
}
