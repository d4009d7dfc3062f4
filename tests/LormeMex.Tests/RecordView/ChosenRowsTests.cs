/*
 * Drives the 单位 record list in Chromium. It filters the list to this user's units, ticks two row
 * check boxes and runs 设为年报单位. Then it applies the 限定选中 filter, checking in both the database and
 * the page that only the ticked rows were acted on.
 */
using System;
using System.Data;
using System.Linq;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace LormeMex.Tests.RecordView
{
    public partial class RecordViewTests
    {
        // In a browser: the rows' check boxes choose the rows (hd选择) that a process and 限定选中 act on.
        [Fact]
        public void TickedRowsAreTheOnesAProcessAndTheChosenFilterActOn()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
            {
                AddUnits(u);
                try
                {
                    c.Login(u.Name, "pw");
                    c.Open(BillSite.MenuLinks(u.Browser)[单位]);
                    // A prefix filter on 单位名称 with the user's name keeps the list to this test's
                    // units.
                    c.Driver.FindElement(By.XPath("//select[@id='ddlColumnName']/option[.='单位名称']")).Click();
                    c.Driver.FindElement(By.XPath("//select[@id='cmbOperator']/option[.='前缀']")).Click();
                    c.Driver.FindElement(By.Id("edtFilter")).SendKeys(u.Name);
                    c.Submit(By.LinkText("刷新"));
                    // Each check box's value is its row's 流水号, so these tick units -1 and -3 and
                    // leave -2 unticked.
                    c.Driver.FindElement(By.CssSelector("input[value='" + u.Name + "-1']")).Click();
                    c.Driver.FindElement(By.CssSelector("input[value='" + u.Name + "-3']")).Click();
                    c.Submit(By.LinkText("设为年报单位"));
                    Func<string[]> flags = () => Db.Query("select 年报单位 from 单位清查表 where 流水号 like '" + u.Name + "-%' order by 流水号").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                    // The process may finish after the page returns, so the query is polled until
                    // a set flag appears.
                    new WebDriverWait(c.Driver, TimeSpan.FromSeconds(10)).Until(d => flags().Contains("1"));
                    // The flags are ordered by 流水号, so the unticked middle unit's flag stays
                    // empty.
                    Assert.Equal(new[] { "1", "", "1" }, flags());

                    c.Driver.FindElement(By.XPath("//select[@id='ddl限定选中']/option[.='选中']")).Click();
                    c.Submit(By.LinkText("刷新"));
                    // With 限定选中 at 选中, the refreshed grid holds check boxes for only the two
                    // ticked rows.
                    Assert.Equal(new object[] { u.Name + "-1", u.Name + "-3" }, c.Run("return Array.prototype.map.call(document.querySelectorAll('#dbgData input[type=checkbox]'), function(x) { return x.value; })"));
                }
                finally
                {
                    // Runs even when an assertion fails, so the units added above are always
                    // dropped.
                    DropUnits(u);
                }
            }
        }
    }
}
