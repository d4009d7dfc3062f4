using System;
using System.Linq;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Site;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace LormeMex.Tests.RecordView
{
    // 设置, the condition dialog of 记录列表 (QueryParam.aspx), in Chromium: its script asks a
    // condition's name and moves the columns. The dialog is opened in a window of its own
    // at the URL btnQueryParam's showModalDialog opens; on its true return the list posts 设置 back.
    [Collection("Site")]
    public class ConditionDialogTests
    {
        const string 单位 = "单位清查数据查询";

        // Opens the element's list and the dialog; returns the list's window.
        static string OpenDialog(Chromium c, RecordViewUser u)
        {
            c.Login(u.Name, "pw");
            c.Open(BillSite.MenuLinks(u.Browser)[单位]);
            string list = c.Driver.CurrentWindowHandle;
            Match url = Regex.Match(c.Driver.FindElement(By.Id("btnQueryParam")).GetAttribute("onclick"), "showModalDialog\\('([^']*)'\\+Math.random\\(\\) \\+ '([^']*)'");
            c.Run("window.open(arguments[0])", url.Groups[1].Value + "1" + url.Groups[2].Value);
            c.Driver.SwitchTo().Window(c.Driver.WindowHandles.First(h => h != list));
            return list;
        }

        // Clicks a link that asks a name, answers the prompt and waits for the condition of that name.
        static void ClickAndAnswer(Chromium c, string ALink, string AName)
        {
            c.Driver.FindElement(By.Id(ALink)).Click();
            IAlert prompt = c.Driver.SwitchTo().Alert();
            prompt.SendKeys(AName);
            prompt.Accept();
            Wait(c, d => Terms(c).Contains("*" + AName));
        }

        static void Wait(Chromium c, Func<IWebDriver, bool> ADone)
        {
            var wait = new WebDriverWait(c.Driver, TimeSpan.FromSeconds(10));
            wait.IgnoreExceptionTypes(typeof(WebDriverException));
            wait.Until(ADone);
        }

        // The conditions the dialog lists, the current one marked *.
        static string Terms(Chromium c)
        {
            return (string)c.Run("return Array.prototype.map.call(document.getElementById('ddlTermList').options, function (o) { return (o.selected ? '*' : '') + o.value; }).join(',')");
        }

        // Double-clicks the column of a list box (lsbAllColumn or lsbSelectedColumn).
        static void Move(Chromium c, string AListBox, string AColumn)
        {
            IWebElement option = c.Driver.FindElements(By.CssSelector("#" + AListBox + " option")).First(o => o.Text.Split('\u3000').Last() == AColumn);
            new Actions(c.Driver).DoubleClick(option).Perform();
        }

        // 增加新条件 asks the name; of the element's columns only 流水号 (its key, which the list reads)
        // and 单位名称 are chosen, in that order; 确定 saves and the list, posting 设置 back, shows them.
        [Fact]
        public void ANewConditionWithTwoColumnsIsSavedAndListed()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
            {
                string list = OpenDialog(c, u);
                ClickAndAnswer(c, "btnAddNewTerm", "两列");
                Assert.Equal("*两列,新条件", Terms(c));
                foreach (string column in new[] { "单位代码", "单位名称", "行政区划代码", "行业代码", "期末从业人员数", "营业收入", "年报单位", "流水号" })
                    Move(c, "lsbSelectedColumn", column);
                Move(c, "lsbAllColumn", "流水号");
                Move(c, "lsbAllColumn", "单位名称");
                Assert.Equal("√\u3000\u3000\u3000流水号,√\u3000\u3000\u3000单位名称", c.Run("return edtSelectedValues.value"));
                c.Driver.FindElement(By.Id("btnOk")).Click();
                Wait(c, d => d.WindowHandles.Count == 1);

                c.Driver.SwitchTo().Window(list);
                c.Run("__doPostBack('btnQueryParam', '')");
                Wait(c, d => Terms(c).Contains("*两列"));
                Assert.Equal(new[] { "流水号", "单位名称" },
                             c.Driver.FindElements(By.CssSelector("#dbgData a[href*='Sort$']")).Select(a => a.Text));
            }
        }

        // 当前条件改名 asks the current condition's new name; 删除当前条件 deletes it.
        [Fact]
        public void TheCurrentConditionIsRenamedAndDeleted()
        {
            using (var u = new RecordViewUser())
            using (var c = new Chromium())
            {
                OpenDialog(c, u);
                ClickAndAnswer(c, "btnAddNewTerm", "甲");
                ClickAndAnswer(c, "btnRename", "丙");
                Assert.Equal("*丙,新条件", Terms(c));
                c.Driver.FindElement(By.Id("btnDeleteCurrentTerm")).Click();
                Wait(c, d => Terms(c) == "*新条件");
            }
        }
    }
}
