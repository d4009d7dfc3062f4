/*
 * Checks the batch update element against the database. Each test snapshots the county's
 * legal-unit rows and uploads a GB2312 CSV through the element's page. It then checks the page
 * text and the rows read back with Unit. A finally block restores the snapshot, so later tests in
 * the Site collection see the original data. The second test also posts the confirmation that
 * updates only the valid rows.
 */
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using LormeMex.Tests.Database;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 成批更新 (021), element 成批更新法人单位: names and telephone numbers of the county's legal
    // units from a GB2312 file, matched by unit code (链接字段).
    [Collection("Site")]
    public class BatchUpdateTests
    {
        /// <summary>
        /// This filter is shared by the snapshot query and Restore, so the rows put back are
        /// exactly the rows read before the test. It matches region codes by prefix.
        /// </summary>
        const string County = "f041行政区划代码 like '329901%'";

        static object[] Unit(string ACode)
        {
            // Returns name and telephone as an object array so xUnit can compare it element by
            // element with an expected pair. Rows[0] throws when no unit has the code, so it is
            // only called for codes that exist.
            return Db.Query("select f02法人单位名称, f052电话号码 from 法人单位表 where f01法人单位代码 = '" + ACode + "'").Rows[0].ItemArray;
        }

        [Fact]
        public void TheBatchUpdateUpdatesTheMatchedRowsAtOnce()
        {
            // The snapshot is taken before the try, so the finally block always has rows to
            // restore. If this query throws, nothing has changed yet.
            DataTable county = Db.Query("select * from 法人单位表 where " + County);
            try
            {
                // Read before the upload. The file names only units 001 and 002, so unit 003 must
                // come out unchanged, which shows the update touches only matched codes.
                object[] third = Unit("329901003");
                var b = Tools.Open("成批更新法人单位");
                string file = "329901001,样例软件股份有限公司,0510-7654301\r\n329901002,样例百货股份有限公司,0510-7654302\r\n";
                // The upload and the btnUpdataData click go in one postback.
                b.Upload("upFile", "法人单位.csv", Tools.Gb2312.GetBytes(file), "btnUpdataData");
                Assert.Contains("成功完成更新操作", b.Text);
                Assert.Equal(new object[] { "样例软件股份有限公司", "0510-7654301" }, Unit("329901001"));
                Assert.Equal(new object[] { "样例百货股份有限公司", "0510-7654302" }, Unit("329901002"));
                Assert.Equal(third, Unit("329901003"));
            }
            finally
            {
                Tools.Restore(county, "法人单位表", County);
            }
        }

        // A row whose code matches no unit is listed and nothing is updated; the user then
        // updates the rows that match.
        [Fact]
        public void TheBatchUpdateListsARowThatMatchesNothingAndUpdatesTheOthersOnlyWhenConfirmed()
        {
            DataTable county = Db.Query("select * from 法人单位表 where " + County);
            try
            {
                // Read before the upload to show that the valid row 001 stays untouched while an
                // invalid row is present.
                object[] first = Unit("329901001");
                var b = Tools.Open("成批更新法人单位");
                string file = "329901001,样例软件股份有限公司,0510-7654301\r\n329901999,样例无此单位,0510-7654399\r\n329901002,样例百货股份有限公司,0510-7654302\r\n";
                b.Upload("upFile", "法人单位.csv", Tools.Gb2312.GetBytes(file), "btnUpdataData");
                Assert.Contains("发现了无效的记录，全部数据没有被更新。", b.Text);
                // The file has three rows, and one code (329901999) matches no unit, so two are
                // valid. The \s* pieces allow any whitespace between a label and its count.
                Assert.Matches("总记录数:\\s*3\\s*无效的记录数:\\s*1\\s*有效的记录数:\\s*2\\s", b.Text);
                // Only the dbgError grid is cut from the HTML, so the checks below cannot match
                // the same codes elsewhere on the page. Singleline lets .*? cross line breaks.
                string invalid = Regex.Match(b.Html, "<table[^>]*id=\"dbgError\".*?</table>", RegexOptions.Singleline).Value;
                // Newlines are replaced because this pattern runs without Singleline, where . does
                // not match \n. The cells must appear in this order, starting with a cell holding
                // 1.
                Assert.Matches(">1<.*>329901999<.*>样例无此单位<.*>0510-7654399<", invalid.Replace("\n", " "));
                Assert.DoesNotContain("329901001", invalid);
                Assert.Equal(first, Unit("329901001"));

                // The second postback updates the two valid rows. The count check below confirms
                // that the unmatched code was not inserted.
                b.PostBack("btnUpdateValid");
                Assert.Contains("成功完成更新操作", b.Text);
                Assert.Equal(new object[] { "样例软件股份有限公司", "0510-7654301" }, Unit("329901001"));
                Assert.Equal(new object[] { "样例百货股份有限公司", "0510-7654302" }, Unit("329901002"));
                Assert.Equal(0, Tools.Count("法人单位表", "f01法人单位代码 = '329901999'"));
            }
            finally
            {
                Tools.Restore(county, "法人单位表", County);
            }
        }
    }
}
