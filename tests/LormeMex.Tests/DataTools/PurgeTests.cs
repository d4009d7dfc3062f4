/*
 * Sets the data processing place to the sample county, then presses each table's clear button on
 * the purge page and checks the counts in the page and in the database. Before anything changes,
 * each table's rows inside the area are snapshotted and its rows outside the area are counted.
 * Afterwards the area must be empty and the outside counts unchanged. Finally every snapshot is
 * restored.
 */
using System.Collections.Generic;
using System.Linq;
using LormeMex.Tests.Database;
using Xunit;

namespace LormeMex.Tests.DataTools
{
    // 清空业务数据 (043): the business data of the user's area, counted and, confirmed, deleted.
    // The administrator takes the sample county 329901 as data processing place first.
    [Collection("Site")]
    public class PurgeTests
    {
        // Each table with the rows of the county, as the page selects them, and its 清空 button.
        static readonly string[][] County =
        {
            new[] { "单位清查表", "统计局代码 like '329901%'", "btn单位清查表" },
            new[] { "个体户清查表", "统计局代码 like '329901%'", "btn个体户清查表" },
            new[] { "装订封面", "普查区代码 like '329901%'", "btn装订封面" },
            new[] { "装订封面明细", "普查区代码 like '329901%'", null },
            new[] { "审批部门单位", "left(部门代码,6) = '329901'", "btn审批部门单位" },
            new[] { "管理部门单位", "left(部门代码,6) = '329901'", "btn管理部门单位" },
        };

        [Fact]
        public void PurgingClearsTheBusinessDataOfTheUsersAreaOnly()
        {
            // rows[i] and others[i] follow the order of County, which every loop below relies on.
            var rows = County.Select(t => Db.Query("select * from " + t[0] + " where " + t[1])).ToList();
            var others = County.Select(t => Tools.Count(t[0], "not (" + t[1] + ")")).ToList();
            try
            {
                var b = Tools.Open("设置数据处理地");
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt处理地", "329901" } });
                Assert.Contains("成功设置", b.Text);
                Tools.Open(b, "清空业务数据");
                Assert.Matches("当前行政区划代码:\\s*329901000000\\s", b.Text);
                // 装订封面明细 has no button and is skipped here. The checks below still expect its area
                // rows to be gone after the other buttons are pressed.
                for (int i = 0; i < County.Length; i++)
                    if (County[i][2] != null)
                    {
                        // The table name is the failure message, so a failing assertion shows
                        // which table had too few rows.
                        Assert.True(rows[i].Rows.Count >= 2, County[i][0]);
                        Assert.Matches(County[i][0] + ":\\s*" + rows[i].Rows.Count + "\\s+清空", b.Text);
                    }

                foreach (string[] t in County)
                    if (t[2] != null)
                    {
                        b.PostBack(t[2]);
                        // Each click reloads the page with that table's count at zero.
                        Assert.Matches(t[0] + ":\\s*0\\s+清空", b.Text);
                    }
                for (int i = 0; i < County.Length; i++)
                {
                    // The area's rows are gone in every table, including the one without a button.
                    Assert.Equal(0, Tools.Count(County[i][0], County[i][1]));
                    // Rows outside the area must be untouched.
                    Assert.Equal(others[i], Tools.Count(County[i][0], "not (" + County[i][1] + ")"));
                }
            }
            finally
            {
                // Each table is restored under its own filter, so only the area's rows are put
                // back.
                for (int i = 0; i < County.Length; i++)
                    Tools.Restore(rows[i], County[i][0], County[i][1]);
            }
        }
    }
}
