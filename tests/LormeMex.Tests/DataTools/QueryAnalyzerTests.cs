/*
 * Runs one fixed query through three buttons of the 查询分析器 page: a result shown in the page, a
 * statement with no result, and a result opened in BrowseData. The expected rows come from the
 * same SQL run directly against the database. The option row inserted by the statement is deleted
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LormeMex.Tests.Database;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 查询分析器 (033): SQL typed by the administrator, run with or without a result, the result
    // shown in the page or in Common/BrowseData.aspx.
    [Collection("Site")]
    public class QueryAnalyzerTests
    {
        const string Sql = "select F01法人单位代码, F02法人单位名称 from 法人单位表 where F041行政区划代码 like '329901%' order by F01法人单位代码";

        [Fact]
        public void TheQueryAnalyserShowsAResultRunsAStatementAndOpensAResultInANewWindow()
        {
            DataTable units = Db.Query(Sql);
            // Guards against an empty result, where the row checks would pass trivially.
            Assert.True(units.Rows.Count >= 2);
            var b = Tools.Open("查询分析器");

            b.PostBack("btnExecuteResult", new Dictionary<string, string> { { "edtSQL", Sql } });
            foreach (DataRow unit in units.Rows)
                Assert.Matches(unit[0] + "\\s+" + unit[1], b.Text);

            // A GUID suffix makes the option name unique, so the exact count of 1 can only come
            // from this insert.
            string option = "查询分析器." + Guid.NewGuid().ToString("N");
            try
            {
                b.PostBack("btnExecuteNoResult", new Dictionary<string, string> { { "edtSQL", "insert into 系统选项 (名称, 值) values ('" + option + "', '1')" } });
                Assert.Equal(1, Tools.Count("系统选项", "名称 = '" + option + "'"));
            }
            finally
            {
                Db.Commit("delete from 系统选项 where 名称 = '" + option + "'");
            }

            b.PostBack("btnExecuteNew", new Dictionary<string, string> { { "edtSQL", Sql } });
            // BrowseData is opened only by script, so the test fetches it and finds the query
            // posted last.
            Assert.Contains("window.open('/Common/BrowseData.aspx');", b.Html);
            b.Get("/Common/BrowseData.aspx");
            foreach (DataRow unit in units.Rows)
                Assert.Matches(unit[0] + "\\s+" + unit[1], b.Text);
        }
    }
}
