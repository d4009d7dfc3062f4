/*
 * Each test names its rows with eight hex digits of a new GUID, seeds them or drives them through
 * the site with Browser, reads results back with BillSite.Scalar, and deletes what it made in a
 * finally block. The module editor is a dialog over the bill page. The bill's URL and form fields
 * are kept, the dialog's address is taken from the page's showModalDialog call and posted to, and
 * the kept form is then posted back to the bill as a LinkButton1 click.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // 工作元素 (020): an element saved with a role and its module's parameters edited in the module's
    // editor (外部链接_ParamSetting, 004) reaches the menu of a user of that role; a rename takes the
    // role link along. The role is the test's own, so the menus of other tests' users never list
    // the element while it is renamed or dropped.
    public class ElementTests
    {
        /// <summary>
        /// Reads the element's Params column, cast to a byte array, and returns what
        /// P.OftenFunction.ByteArrayToString makes of it; the tests compare the result as text.
        /// </summary>
        static string Params(string AElement)
        {
            return P.OftenFunction.ByteArrayToString((byte[])BillSite.Scalar("select Params from n_element where Name = '" + AElement + "'"));
        }

        // 外部链接 (004) takes the user to the URL its element keeps: the seeded 版本说明 to the site
        // file 关于 writes, an element of the test's own to its own.
        [Fact]
        public void An外部链接ElementOpensItsOwnURL()
        {
            string name = "链接" + Guid.NewGuid().ToString("N").Substring(0, 8), user = BillSite.NewUser();
            try
            {
                // convert_to turns the XML into UTF-8 bytes for Params. The test's role gets this
                // element and the seeded 版本说明, and the new user gets the role, so that user's menu
                // lists both.
                Db.Commit("insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values ('" + name + "', '外部链接', '09.测试', '" + name + "', " +
                          "convert_to('<外部链接><参数><URL>/Main/index.htm?" + name + "</URL></参数></外部链接>', 'UTF8'))\n" +
                          "insert into n_role (Name) values ('" + name + "角色')\n" +
                          "insert into n_roleelement (RoleName, ElementName) values ('" + name + "角色', '" + name + "'), ('" + name + "角色', '版本说明')\n" +
                          "insert into n_userrole (UserName, RoleName) values ('" + user + "', '" + name + "角色')");
                var b = new Browser();
                b.Login(user, "pw");
                var links = BillSite.MenuLinks(b);
                b.Get(links["版本说明"]);
                // AbsolutePath keeps the Chinese file name percent-escaped, so it is unescaped
                // before the compare.
                Assert.Equal("/Doc/版本说明.txt", Uri.UnescapeDataString(b.Url.AbsolutePath));
                b.Get(links[name]);
                Assert.Equal("/Main/index.htm?" + name, Uri.UnescapeDataString(b.Url.PathAndQuery));
                Assert.Contains("<frameset", b.Html);
            }
            finally
            {
                BillSite.DropUser(user);
                Db.Commit("delete from n_roleelement where RoleName = '" + name + "角色'\n" +
                          "delete from n_element where Name = '" + name + "'\n" +
                          "delete from n_role where Name = '" + name + "角色'");
            }
        }

        // 欢迎's editor (欢迎_ParamSetting) refusing an unknown name, then cancelled, leaves the list.
        [Fact]
        public void A欢迎ListKeepsItsNamesWhenItsEditorRefusesOne()
        {
            string name = "欢迎" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                Db.Commit("insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values ('" + name + "', '欢迎', '09.测试', '" + name + "', " +
                          "convert_to('<欢迎><工作元素><名称>行政区划代码</名称></工作元素></欢迎>', 'UTF8'))");
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["工作元素"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", name } });
                b.Get(BillSite.RowLink(b, name, "修改"));
                b.PostBack("btnEditAddition");
                Uri bill = b.Url;
                var form = Browser.Fields(b.Html);
                // Group 1 is the first quoted argument of showModalDialog in the page script,
                // which is the dialog's address; with no match it is empty.
                b.Get(Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value);
                // The dialog gets a name that no element has and is then cancelled, so the kept
                // bill form posted below must still carry the seeded 行政区划代码.
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt工作元素", "不存在的元素" } });
                b.PostBack("btnCancel");
                // __EVENTTARGET and __EVENTARGUMENT are the ASP.NET postback fields: naming
                // LinkButton1 makes the post act as a click of that button.
                form["__EVENTTARGET"] = "LinkButton1";
                form["__EVENTARGUMENT"] = "";
                b.Post(bill, form);
                // Params is read from the database, so this checks what the repost of the bill
                // saved.
                Assert.Contains("<名称>行政区划代码</名称>", Params(name));
            }
            finally
            {
                Db.Commit("delete from n_element where Name = '" + name + "'");
            }
        }

        [Fact]
        public void ANewElementWithItsParametersReachesTheMenuOfItsRoleAndARenameFollows()
        {
            string name = "元素" + Guid.NewGuid().ToString("N").Substring(0, 8), user = BillSite.NewUser();
            try
            {
                Db.Commit("insert into n_role (Name) values ('" + name + "角色')\n" +
                          "insert into n_userrole (UserName, RoleName) values ('" + user + "', '" + name + "角色')");
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新建工作元素"]);
                // Posting the module list with 外部链接 chosen reloads the page for that module, which
                // the next line checks by its editor caption.
                b.PostBack("bdd模块", new Dictionary<string, string> { { "bdd模块", "外部链接" } });
                Assert.Contains("编辑[外部链接]的附加属性", b.Text);
                b.PostBack("btnEditAddition");
                // The bill page stays open under the dialog: its form is posted again after it.
                Uri bill = b.Url;
                var form = Browser.Fields(b.Html);

                b.Get(Regex.Match(b.Html, "showModalDialog\\('([^']*)'").Groups[1].Value);
                b.PostBack("btnOk", new Dictionary<string, string> { { "URL", "http://example.org/" + name } });
                // The dialog answers OK with a script that sets returnValue and closes itself;
                // nothing more of the dialog is needed.
                Assert.Contains("window.returnValue=true;window.close();", b.Html);

                form["__EVENTTARGET"] = "LinkButton1";
                form["__EVENTARGUMENT"] = "";
                // BillTextBox1 is the name, BillTextBox2 the label the user's menu shows (checked
                // below as a menu key), BillTextBox3 the category, and ddl角色 the role the element
                // is given.
                form["BillTextBox1"] = name;
                form["BillTextBox2"] = name + "标签";
                form["BillTextBox3"] = "09.测试";
                form["ddl角色"] = name + "角色";
                b.Post(bill, form);
                Assert.Contains("history.back()", b.Html);
                Assert.Contains("<URL>http://example.org/" + name + "</URL>", Params(name));

                var u = new Browser();
                u.Login(user, "pw");
                Assert.Contains(name + "标签", BillSite.MenuLinks(u).Keys);

                // 工作元素维护 lists the element; its row opens 修改工作元素 for the rename.
                b.Get(BillSite.MenuLinks(b)["工作元素"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", name } });
                b.Get(BillSite.RowLink(b, name, "修改"));
                Assert.Equal(name, Browser.Fields(b.Html)["BillTextBox1"]);
                // btnCopy copies the element's parameters before the rename; the paste under the
                // next heading uses them.
                b.PostBack("btnCopy");
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", name + "改" } });
                // After the rename the role link names only the new element: the old name finds no
                // row, for which Scalar gives null.
                Assert.Equal(name + "角色", BillSite.Scalar("select RoleName from n_roleelement where ElementName = '" + name + "改'"));
                Assert.Null(BillSite.Scalar("select RoleName from n_roleelement where ElementName = '" + name + "'"));

                // The copied parameters are pasted into another new element.
                b.Get(BillSite.MenuLinks(b)["新建工作元素"]);
                b.PostBack("btnPaster");
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", name + "贴" }, { "bdd模块", "外部链接" }, { "ddl角色", name + "角色" } });
                Assert.Equal(Params(name + "改"), Params(name + "贴"));
                // Copied while the editor has them staged (a DataSet), they are pasted as well.
                b.Get(BillSite.MenuLinks(b)["工作元素"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", name + "改" } });
                b.Get(BillSite.RowLink(b, name + "改", "修改"));
                b.PostBack("btnEditAddition");
                b.PostBack("btnCopy");
                b.Get(BillSite.MenuLinks(b)["新建工作元素"]);
                b.PostBack("btnPaster");
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", name + "再贴" }, { "bdd模块", "外部链接" }, { "ddl角色", name + "角色" } });
                Assert.Equal(Params(name + "改"), Params(name + "再贴"));
            }
            finally
            {
                BillSite.DropUser(user);
                // The like patterns also catch the 改, 贴 and 再贴 elements made from this name, and
                // their role links.
                Db.Commit("delete from n_roleelement where ElementName like '" + name + "%'\n" +
                          "delete from n_element where Name like '" + name + "%'\n" +
                          "delete from n_role where Name = '" + name + "角色'");
            }
        }
    }
}
