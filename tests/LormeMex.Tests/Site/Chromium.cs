using System;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;

namespace LormeMex.Tests.Site
{
    // Drives headless Chromium (Debian's chromium and chromium-driver) through Selenium, for the
    // steps of a job that run the page's own script: what the user clicks and types, as a user does.
    public sealed class Chromium : IDisposable
    {
        readonly string FProfile = Path.Combine(Path.GetTempPath(), "lormemex-chromium-" + Guid.NewGuid().ToString("N"));
        public readonly ChromeDriver Driver;

        public Chromium()
        {
            ChromeDriverService service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            service.HideCommandPromptWindow = true;
            service.SuppressInitialDiagnosticInformation = true;
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                "--disable-background-networking", "--disable-component-update", "--disable-sync", "--user-data-dir=" + FProfile);
            Driver = new ChromeDriver(service, options);
            // A postback's page may still be on its way when the next step looks for an element.
            Driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(10);
        }

        // Logs in through 登录 of the default project.
        public void Login(string AUser, string APassword)
        {
            Open("/Default.aspx?ProjectName=teldarel");
            Driver.FindElement(By.Name("edtUserName")).SendKeys(AUser);
            Driver.FindElement(By.Name("edtPassword")).SendKeys(APassword);
            Submit(By.Id("btnOk"));
        }

        // Clicks what posts the page back and waits until the page that answers has replaced this one,
        // so that the next step does not act on the page being left.
        public void Submit(By ABy)
        {
            IWebElement page = Driver.FindElement(By.TagName("html"));
            Driver.FindElement(ABy).Click();
            new WebDriverWait(Driver, TimeSpan.FromSeconds(30)).Until(d =>
            {
                try { return page.TagName == null; }
                catch (StaleElementReferenceException) { return true; }
                // Chromium may answer this instead while the new document takes the old one's place.
                catch (WebDriverException e) when (e.Message.Contains("does not belong to the document")) { return true; }
            });
        }

        public void Open(string AUrl)
        {
            Driver.Navigate().GoToUrl(new Uri(new Uri(Browser.BaseUrl), AUrl));
        }

        public object Run(string AScript, params object[] AArgs)
        {
            return Driver.ExecuteScript(AScript, AArgs);
        }

        public void Dispose()
        {
            Driver.Quit();
            try { Directory.Delete(FProfile, true); } catch (IOException) { }
        }
    }
}
