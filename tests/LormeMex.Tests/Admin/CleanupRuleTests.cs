/*
 * Saves a cleanup rule through the site whose SQL deletes a marker row of 系统选项, then checks that
 * the marker is gone and the category was stored. It then inserts the marker again, runs the
 * stored rule from its row in the list and checks that the marker is gone once more.
 */
using System;
using System.Collections.Generic;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // 清理规则 (042): 执行 saves the rule and runs its SQL; the list's 执行 (element 执行清理规则)
    // runs a stored rule as it opens.
    public class CleanupRuleTests
    {
        [Fact]
        public void ARuleIsSavedAndItsSqlRun()
        {
            // Eight hex digits of a new GUID make the rule name, and so the marker key, distinct
            // from any other run's.
            string rule = "清理" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string marker = "insert into 系统选项 (名称, 值) values ('" + rule + "', '1')";
            string count = "select count(*) from 系统选项 where 名称 = '" + rule + "'";
            try
            {
                Db.Commit(marker);
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增清理规则"]);
                b.PostBack("btnExecute", new Dictionary<string, string> { { "dbeName", rule }, { "BillTextBox1", "测试" }, { "memSql", "delete from 系统选项 where 名称 = '" + rule + "'" } });
                Assert.Contains("history.back()", b.Html);
                Assert.Equal(0, BillSite.Scalar(count));
                Assert.Equal("测试", BillSite.Scalar("select Category from 清理规则 where Name = '" + rule + "'"));

                // The marker goes back in so that the count at the end can reach zero only through
                // the stored rule run from the list.
                Db.Commit(marker);
                b.Get(BillSite.MenuLinks(b)["清理规则"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", rule } });
                b.Get(BillSite.RowLink(b, rule, "执行"));
                Assert.Contains("清理成功完成", b.Text);
                Assert.Equal(0, BillSite.Scalar(count));
            }
            finally
            {
                Db.Commit("delete from 系统选项 where 名称 = '" + rule + "'\n" +
                          "delete from 清理规则 where Name = '" + rule + "'");
            }
        }
    }
}
