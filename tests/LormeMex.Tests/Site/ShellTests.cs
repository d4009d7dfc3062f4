/*
 * Runs the program's shell as a user would, through Browser's Get, PostBack and Login calls
 * against the site, while Db and LogSyncSite write and delete rows directly in the databases.
 * Tests that need their own account make one with a random name, act in the pages, and drop it in
 * a finally block, so the rows go even when an assertion fails. MenuLinks and LinkButton read link
 * targets out of the rendered HTML, so each test follows the links the pages actually render
 * instead of fixed URLs. Several tests open a second Browser, either with no cookies to show a
 * change was stored, or sharing cookies to act as another tab of one session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using LormeMex.Tests.Database;
using LormeMex.Tests.LogSync;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Site
{
    // The program's start as a user runs it: the login, the frameset with its menu,
    // category view and footer, the welcome page and the account pages.
    public class ShellTests
    {
        // The left menu's text links (a tree node renders an image link and a text link), by text.
        static Dictionary<string, string> MenuLinks(Browser b)
        {
            // Loading left.aspx makes it the Browser's current page, so a caller that reads b.Html
            // afterwards sees the menu's HTML, as the frameset check of window.parent.content
            // does.
            b.Get("/Main/left.aspx");
            var links = new Dictionary<string, string>();
            // Only anchors whose inner text holds no nested tag match, so each node's image link
            // is skipped and its text link kept; for example <a
            // href="Category.aspx?C=01.个人设置">个人设置</a> gives the key 个人设置. A later link with the
            // same text overwrites an earlier one instead of throwing.
            foreach (Match m in Regex.Matches(b.Html, "<a\\b[^>]*href=\"([^\"]*)\"[^>]*>([^<]+)</a>"))
                links[WebUtility.HtmlDecode(m.Groups[2].Value)] = WebUtility.HtmlDecode(m.Groups[1].Value);
            return links;
        }

        // The postback target of the link button showing the given text.
        static string LinkButton(Browser b, string AText)
        {
            // Link buttons render __doPostBack with HTML-encoded quotes (&#39;) and an empty
            // argument, and group 1 is the control name that PostBack needs. AText is used as a
            // regex, so a caller escapes text with metacharacters; if nothing matches, the result
            // is an empty string.
            return Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\"[^>]*>" + AText + "</a>").Groups[1].Value;
        }

        // A user of the county office with role 公共, made for one test and dropped after it.
        static string NewUser(string APassword)
        {
            // Eight hex digits of a new GUID keep concurrent tests from sharing a user name.
            string name = "shell" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The user row and its role row go in one Commit, separated by a newline. The password
            // is stored as given, which is why a later test can compare n_user.Password with the
            // plain new value.
            Db.Commit("insert into n_user (Name, Password, DeptCode, Category, Enable) values ('" + name + "', '" + APassword + "', '320102000000', 'T', '1')\n" +
                      "insert into n_userrole (UserName, RoleName) values ('" + name + "', '公共')");
            return name;
        }

        /// <summary>
        /// Rows that refer to the user go first, its settings in n_userconfig and its role, then
        /// the n_user row itself.
        /// </summary>
        static void DropUser(string AName)
        {
            Db.Commit("delete from n_userconfig where UserName = '" + AName + "'\n" +
                      "delete from n_userrole where UserName = '" + AName + "'\n" +
                      "delete from n_user where Name = '" + AName + "'");
        }

        // The root lists both web-active projects; a click opens the 登录 of the one clicked, and
        // a user made only in the second project's database logs in there.
        [Fact]
        public void TheRootListsTheWebProjectsAndAClickEntersTheOneClicked()
        {
            // The user is written with LogSyncSite.Commit(true, …) instead of Db.Commit, into the
            // second project's database, so a login that succeeds proves the click switched
            // projects.
            string name = "shell" + Guid.NewGuid().ToString("N").Substring(0, 8);
            LogSyncSite.Commit(true, "insert into n_user (Name, Password, DeptCode, Category, Enable) values ('" + name + "', 'pw', '320102000000', 'T', '1')\n" +
                                     "insert into n_userrole (UserName, RoleName) values ('" + name + "', '公共')");
            try
            {
                var b = new Browser();
                // The bare base URL is the root page that lists the projects.
                b.Get(Browser.BaseUrl);
                Assert.Contains(">基本单位清查</a>", b.Html);
                // Regex.Escape is needed because LinkButton would read the parentheses in the
                // project name as a regex group.
                b.PostBack(LinkButton(b, Regex.Escape("基本单位清查(第二数据库)")));
                // The path comes back percent-encoded, so it is decoded before it is compared with
                // the Chinese page name.
                Assert.EndsWith("/登录/登录.aspx", WebUtility.UrlDecode(b.Url.AbsolutePath));
                Assert.Contains("基本单位清查(第二数据库)", b.Text);
                b.PostBack("btnOk", new Dictionary<string, string> { { "edtUserName", name }, { "edtPassword", "pw" } });
                // Reaching the frameset means the second project accepted the credentials.
                Assert.Equal("/Main/index.htm", b.Url.AbsolutePath);
            }
            finally
            {
                // Cleanup goes to the same database through LogSyncSite, removing what was made
                // above.
                LogSyncSite.Commit(true, "delete from n_userconfig where UserName = '" + name + "'\n" +
                                         "delete from n_userrole where UserName = '" + name + "'\n" +
                                         "delete from n_user where Name = '" + name + "'");
            }
        }

        [Fact]
        public void AWrongPasswordShowsAnErrorAndStaysOnTheLoginPage()
        {
            var b = new Browser();
            // Browser.Login fills in and posts the default project's login form.
            b.Login("admin", "not-the-password");
            Assert.Contains("您输入的用户名或密码有误", b.Text);
            Assert.EndsWith("/登录/登录.aspx", WebUtility.UrlDecode(b.Url.AbsolutePath));
        }

        [Fact]
        public void TheAdministratorLogsInToTheFrameset()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            Assert.Equal("/Main/index.htm", b.Url.AbsolutePath);
            // The frameset's source names its three frames: the left menu, the content frame and
            // the tag.aspx footer.
            Assert.Contains("src=\"left.aspx\"", b.Html);
            Assert.Contains("name=\"content\"", b.Html);
            Assert.Contains("src=\"tag.aspx\"", b.Html);
        }

        // Categories become nodes (their "NN." prefix dropped) linking to Category.aspx; elements
        // link to their module pages, and the first root node opens in the content frame.
        [Fact]
        public void TheMenuListsTheElementsByCategoryWithLinksThatOpenThem()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            var links = MenuLinks(b);
            // The link keeps the category's 01. prefix although the node text drops it; a
            // subcategory is joined to its parent by a single backslash, as in 02.基础数据\01.代码表.
            Assert.Equal("Category.aspx?C=01.个人设置", links["个人设置"]);
            Assert.Equal("Category.aspx?C=02.基础数据\\01.代码表", links["代码表"]);
            // The first root node's page is put into the content frame by script in left.aspx,
            // which is still the current page after MenuLinks.
            Assert.Contains("window.parent.content.location='" + links["欢迎"] + "'", b.Html);

            b.Get(links["更改密码"]);
            Assert.Contains("用户名:admin", b.Text);
            b.Get(links["设置数据处理地"]);
            // Browser.Fields reads the form's input values, here the processing-place box as the
            // page first shows it.
            Assert.Equal("000000000000", Browser.Fields(b.Html)["edt处理地"]);
        }

        [Fact]
        public void CategoryShowsACategorysElementsAndSubcategories()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            // The menu's links are read first because posting a category's link button must point
            // the content frame at the same URL the menu uses.
            var links = MenuLinks(b);

            b.Get("/Main/Category.aspx?C=01.个人设置");
            Assert.Contains("设置数据处理地", b.Text);
            b.PostBack(LinkButton(b, "更改密码"));
            Assert.Contains("window.parent.content.src='" + links["更改密码"] + "'", b.Html);

            b.Get("/Main/Category.aspx?C=02.基础数据");
            // A subcategory's elements are not listed until its link button is posted.
            Assert.DoesNotContain("行政区划代码", b.Text);
            b.PostBack(LinkButton(b, "代码表"));
            Assert.Contains("行政区划代码", b.Text);
        }

        // A click in a category page shown again after another one was loaded in the session (the
        // browser's Back, another tab) opens nothing and fails not.
        [Fact]
        public void AClickInAnOlderCategoryPageOpensNothing()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            b.Get("/Main/Category.aspx?C=01.个人设置");
            // A second Browser holding the first one's cookies acts as another tab of the same
            // session; loading another category there leaves b's page out of date.
            var other = new Browser();
            other.Cookies.Add(b.Cookies.GetCookies(new Uri(Browser.BaseUrl)));
            other.Get("/Main/Category.aspx?C=02.基础数据");
            // The outdated page still answers the postback, but without the script that switches
            // the content frame.
            b.PostBack(LinkButton(b, "更改密码"));
            Assert.DoesNotContain("window.parent.content.src", b.Html);
        }

        [Fact]
        public void WelcomeShowsTheRecordCountOfEachListedElement()
        {
            int count;
            // The handle from Db.Open is closed in finally, so a failed query does not leave it
            // open.
            DbHelp help = Db.Open("", "");
            try
            {
                // The count is read just before the page loads, so it matches the number 欢迎 shows.
                count = (int)help.GetSqlFun("select count(*) from 行政区划代码表");
            }
            finally
            {
                Db.Close(help);
            }

            var b = new Browser();
            b.Login("admin", "admin");
            b.Get(MenuLinks(b)["欢迎"]);
            Assert.Contains("欢迎使用基本单位清查", b.Text);
            // The spacing between cells varies, so \s+ joins the category path, the element name,
            // the count and the 打开 link text.
            Assert.Matches("基础数据->代码表\\s+行政区划代码\\s+" + count + "\\s+打开", b.Text);
        }

        [Fact]
        public void ChangingThePasswordChecksTheOldOneAndTheConfirmation()
        {
            // A fresh user is used, so changing its password touches no shared account.
            string user = NewUser("old");
            try
            {
                var b = new Browser();
                b.Login(user, "old");
                b.Get(MenuLinks(b)["更改密码"]);
                // All three boxes are posted each time: first a wrong old password, then a
                // confirmation that differs, and only the third post is valid.
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "edtOldPassword", "wrong" }, { "edtNewPassword", "new" }, { "edtRePassword", "new" } });
                Assert.Contains("旧密码不正确", b.Text);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "edtOldPassword", "old" }, { "edtNewPassword", "new" }, { "edtRePassword", "other" } });
                Assert.Contains("新密码与确认密码必须一致", b.Text);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "edtOldPassword", "old" }, { "edtNewPassword", "new" }, { "edtRePassword", "new" } });
                // On success the page sends the browser to the common message box instead of
                // showing the form again.
                Assert.Equal("/Common/messagebox.aspx", b.Url.AbsolutePath);
                Assert.Contains("成功更改了密码", b.Text);

                // A new Browser has no session, so the two logins check the stored password
                // itself: the old one fails and the new one reaches the frameset.
                var again = new Browser();
                again.Login(user, "old");
                Assert.Contains("您输入的用户名或密码有误", again.Text);
                again.Login(user, "new");
                Assert.Equal("/Main/index.htm", again.Url.AbsolutePath);
            }
            finally
            {
                DropUser(user);
            }
        }

        // The old password is checked against the user's current one after a remember-me login (a
        // fresh browser holding only its cookie) and again for a second change in that session.
        [Fact]
        public void ThePasswordChangesTwiceAfterARememberedLogin()
        {
            string user = NewUser("old");
            try
            {
                var b = new Browser();
                b.Get("/Default.aspx?ProjectName=teldarel");
                // Posting chk记住密码 as on checks the remember box, which leaves a cookie named after
                // the project, LormeMex.teldarel.AutoLogin.
                b.PostBack("btnOk", new Dictionary<string, string> { { "edtUserName", user }, { "edtPassword", "old" }, { "chk记住密码", "on" } });
                var c = new Browser();
                // Only that cookie is copied, so c's session must come from the remembered login
                // when it opens Default.aspx, not from b's session cookie.
                c.Cookies.Add(b.Cookies.GetCookies(new Uri(Browser.BaseUrl))["LormeMex.teldarel.AutoLogin"]);
                c.Get("/Default.aspx?ProjectName=teldarel");
                string page = MenuLinks(c)["更改密码"];
                // There are two rounds, old→new and then new→newer; the second passes only if the
                // session's check uses the password as changed by the first.
                foreach (string[] p in new[] { new[] { "old", "new" }, new[] { "new", "newer" } })
                {
                    c.Get(page);
                    c.PostBack("LinkButton1", new Dictionary<string, string> { { "edtOldPassword", p[0] }, { "edtNewPassword", p[1] }, { "edtRePassword", p[1] } });
                    Assert.Contains("成功更改了密码", c.Text);
                }
                // The stored password is compared as plain text, the way NewUser wrote it.
                Assert.Equal("newer", Db.Query("select Password from n_user where Name = '" + user + "'").Rows[0][0]);
            }
            finally
            {
                DropUser(user);
            }
        }

        // A login link without ElementName opens the frameset, as the login button does.
        [Fact]
        public void ALoginLinkWithoutAnElementOpensTheFrameset()
        {
            var b = new Browser();
            // UserName and Password in the query string log in without a form post.
            b.Get("/Default.aspx?ProjectName=teldarel&UserName=county&Password=county");
            Assert.Equal("/Main/index.htm", b.Url.AbsolutePath);
        }

        // The county office may switch to a town below it, not to the city above it.
        [Fact]
        public void TheDataProcessingPlaceMustBeTheUsersOwnLevelOrBelow()
        {
            var b = new Browser();
            b.Login("county", "county");
            string page = MenuLinks(b)["设置数据处理地"];
            b.Get(page);
            // A county user starts at its own full twelve-digit code.
            Assert.Equal("320102000000", Browser.Fields(b.Html)["edt处理地"]);

            // 3201 is a prefix of the user's code 320102000000, a level above it, so it is
            // refused.
            b.PostBack("btnOk", new Dictionary<string, string> { { "edt处理地", "3201" } });
            Assert.Contains("处理地代码必须是本级或者下级", b.Text);

            // A nine-digit code under the user's is accepted and padded with zeros to twelve
            // digits, so 320102001 reads back as 320102001000.
            b.PostBack("btnOk", new Dictionary<string, string> { { "edt处理地", "320102001" } });
            Assert.Contains("成功设置", b.Text);
            b.Get(page);
            Assert.Equal("320102001000", Browser.Fields(b.Html)["edt处理地"]);
        }

        [Fact]
        public void TheThemeMenuSavesTheUsersTheme()
        {
            string user = NewUser("pw");
            try
            {
                var b = new Browser();
                b.Login(user, "pw");
                b.Get("/Main/left.aspx");
                // The menu frame's background before any theme is chosen.
                Assert.Contains("bgColor='#EEF3FA'", b.Html);
                // The second item under the root: 银灰, the seed's second theme.
                b.PostBack("men界面风格", eventArgument: "0_1");
                // The script reloads the whole frameset, so every frame takes the new colours.
                Assert.Contains("window.parent.location=window.parent.location;", b.Html);

                // A fresh login shows the choice was saved for the user and not only held in the
                // session: left.aspx and tag.aspx both use the chosen theme's colours.
                var again = new Browser();
                again.Login(user, "pw");
                again.Get("/Main/left.aspx");
                Assert.Contains("bgColor='#F0F0F0'", again.Html);
                again.Get("/Main/tag.aspx");
                Assert.Contains("bgcolor=\"#C0C0C0\"", again.Html);
            }
            finally
            {
                DropUser(user);
            }
        }

        // A theme deleted after the user chose it leaves the frames in their default colours.
        [Fact]
        public void TheFramesOpenAfterTheUsersThemeIsDeleted()
        {
            // The theme name contains the user name, so it is unique to this run.
            string user = NewUser("pw"), theme = "主题" + user;
            // With display order 99 the theme is expected last in the theme menu, and its own
            // colours (#000001 for the menu background) show that it was applied.
            Db.Commit("insert into 界面风格 (名称, 显示顺序, 左边背景色, 左边前景色, 右边背景色, 右边前景色, 下边背景色, 下边前景色) values ('" + theme + "', 99, '#000001', '#000000', '#000002', '#000000', '#000003', '#000000')");
            try
            {
                var b = new Browser();
                b.Login(user, "pw");
                b.Get("/Main/left.aspx");
                // Items are numbered from zero under root 0, so with five themes in the table the
                // argument is 0_4, the last one.
                b.PostBack("men界面风格", eventArgument: "0_" + (Db.Query("select 名称 from 界面风格").Rows.Count - 1));
                Assert.Contains("bgColor='#000001'", b.Get("/Main/left.aspx"));
                // The theme is deleted while the user's setting still names it, and each frame
                // must still render its usual content.
                Db.Commit("delete from 界面风格 where 名称 = '" + theme + "'");
                Assert.Contains("更改密码", b.Get("/Main/left.aspx"));
                Assert.Contains("hl关于", b.Get("/Main/tag.aspx"));
                Assert.Contains("更改密码", b.Get("/Main/Category.aspx?C=01.个人设置"));
            }
            finally
            {
                // Deleting again in finally removes the theme if the test stopped before the
                // delete above; a second delete matches no rows.
                Db.Commit("delete from 界面风格 where 名称 = '" + theme + "'");
                DropUser(user);
            }
        }

        // 关于 writes the seeded site file (n_sysfile, Web='1') over a copy older than its row.
        [Fact]
        public void AboutWritesTheNewerSiteFilesIntoTheSite()
        {
            // Climbs up from the test output folder until a folder holding web/web.config is
            // found, the site's root on disk.
            string web = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(web, "web", "web.config")))
                web = Path.GetDirectoryName(web.TrimEnd('/'));
            string file = Path.Combine(web, "web", "Doc", "版本说明.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "旧的");
            // Backdating the copy makes it older than its n_sysfile row, so 关于 must write over it.
            File.SetLastWriteTime(file, new DateTime(2020, 1, 1));
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get("/Main/tag.aspx");
                b.PostBack("hl关于");
                b.Get("/Doc/" + Uri.EscapeDataString("版本说明.txt"));
                // The served file is the seeded content, not the 旧的 text written above.
                Assert.Equal("基本单位清查 版本说明\n", b.Html);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // 新建工作元素 opens 欢迎's parameter editor for module 欢迎: unknown names are refused,
        // known ones replace the list the editor hands back.
        [Fact]
        public void TheWelcomeParameterEditorEditsTheListOfElements()
        {
            var b = new Browser();
            b.Login("admin", "admin");
            b.Get(MenuLinks(b)["新建工作元素"]);
            // Choosing 欢迎 in the module list posts back, so that btnEditAddition then offers that
            // module's parameter editor.
            b.PostBack("bdd模块", new Dictionary<string, string> { { "bdd模块", "欢迎" } });
            b.PostBack("btnEditAddition");
            // The editor's URL is taken from the showModalDialog call the page emits, as a browser
            // would open it.
            string editor = Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value;

            b.Get(editor);
            Assert.Equal("", Browser.Fields(b.Html)["edt工作元素"]);
            // Lines are separated by CRLF, as a textarea posts them, and a single unknown name
            // makes the editor refuse the whole list.
            b.PostBack("btnOk", new Dictionary<string, string> { { "edt工作元素", "行政区划代码\r\n无此元素" } });
            Assert.Matches("有错误的工作元素:\\s*无此元素", b.Text);
            b.PostBack("btnOk", new Dictionary<string, string> { { "edt工作元素", "行政区划代码\r\n更改密码" } });
            Assert.Contains("window.returnValue=true;window.close();", b.Html);

            b.Get(editor);
            // The saved list comes back joined by LF only, though it was posted with CRLF.
            Assert.Equal("行政区划代码\n更改密码", Browser.Fields(b.Html)["edt工作元素"]);
        }
    }
}
