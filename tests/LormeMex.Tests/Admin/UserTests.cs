using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // 统计人员 (078): a user with its office picked from 统计机构维护; the name must be new, the
    // office inside the area of the user's own office, and the roles follow from the category and
    // the office's level. The users are made by an administrator of the county office.
    public class UserTests
    {
        static string CountyAdministrator()
        {
            string admin = BillSite.NewUser();
            Db.Commit("insert into n_userrole (UserName, RoleName) values ('" + admin + "', '系统管理')");
            return admin;
        }

        static string Roles(string AUser)
        {
            return string.Join(",", Db.Client("", "").GetDataTable("select RoleName from n_userrole where UserName = '" + AUser + "'")
                                      .Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).OrderBy(r => r, StringComparer.Ordinal));
        }

        [Fact]
        public void ANewUserGetsTheRolesOfItsCategoryAndLevelAndLogsIn()
        {
            string admin = CountyAdministrator(), name = admin + "x";
            try
            {
                var b = new Browser();
                b.Login(admin, "pw");
                string page = BillSite.MenuLinks(b)["新增统计人员"];

                // The office picker: 统计机构维护 in select mode hands back the Code of the
                // double-clicked row (the callback's argument is the row number); the page's own
                // callback names the office of a code.
                b.Get(page);
                string picker = Regex.Match(System.Net.WebUtility.HtmlDecode(b.Html), "showModalDialog\\('([^']*)&temp=").Groups[1].Value;
                Assert.Contains("&S=1", picker);
                b.Get(picker);
                b.PostBack("", new Dictionary<string, string> { { "__CALLBACKID", "__Page" }, { "__CALLBACKPARAM", "1" } });
                Assert.EndsWith((string)BillSite.Scalar("select min(Code) from n_dept"), b.Html);

                b.Get(page);
                b.PostBack("", new Dictionary<string, string> { { "__CALLBACKID", "__Page" }, { "__CALLBACKPARAM", "320102000000" } });
                Assert.EndsWith("玄武区统计局", b.Html);

                b.Get(page);
                var user = new Dictionary<string, string> { { "BillTextBox1", "admin" }, { "BillTextBox2", "pw" }, { "edt统计机构代码", "320102000000" }, { "ddlCategory", "T" }, { "BillCheckBox1", "on" } };
                b.PostBack("LinkButton1", user);
                Assert.Contains("用户名:admin已经存在", b.Text);
                user["BillTextBox1"] = name;
                b.PostBack("LinkButton1", user);
                Assert.Contains("history.back()", b.Html);

                Assert.Equal("专业公共,公共,统计,统计-县级", Roles(name));

                var again = new Browser();
                again.Login(name, "pw");
                Assert.Equal("/Main/index.htm", again.Url.AbsolutePath);
                Assert.Contains("行政区划代码维护", BillSite.MenuLinks(again).Keys);

                // Moved to a town's office through the list, the user gets the town level instead.
                b.Get(BillSite.MenuLinks(b)["统计人员"]);
                b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "Name" }, { "cmbOperator", "等于" }, { "edtFilter", name } });
                b.Get(BillSite.RowLink(b, name, "修改"));
                Assert.Equal("320102000000", Browser.Fields(b.Html)["edt统计机构代码"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "edt统计机构代码", "320102001000" } });
                Assert.Equal("专业公共,公共,统计,统计-镇级", Roles(name));
            }
            finally
            {
                BillSite.DropUser(name);
                BillSite.DropUser(admin);
            }
        }

        // The county office may not give a user the city's office.
        [Fact]
        public void AnOfficeOutsideTheUsersAreaIsRefused()
        {
            string admin = CountyAdministrator();
            try
            {
                var b = new Browser();
                b.Login(admin, "pw");
                b.Get(BillSite.MenuLinks(b)["新增统计人员"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", admin + "x" }, { "edt统计机构代码", "320100000000" }, { "ddlCategory", "T" } });
                Assert.Contains("所属统计机构填写不正确，只能填写本级或下级机构代码", b.Text);
                Assert.Null(BillSite.Scalar("select Name from n_user where Name = '" + admin + "x'"));
            }
            finally
            {
                BillSite.DropUser(admin);
            }
        }

        // A code shorter than the county's six-digit prefix is refused the same way.
        [Fact]
        public void AnOfficeCodeShorterThanTheLevelsPrefixIsRefused()
        {
            string admin = CountyAdministrator();
            try
            {
                var b = new Browser();
                b.Login(admin, "pw");
                b.Get(BillSite.MenuLinks(b)["新增统计人员"]);
                b.PostBack("LinkButton1", new Dictionary<string, string> { { "BillTextBox1", admin + "x" }, { "edt统计机构代码", "3201" }, { "ddlCategory", "T" } });
                Assert.Contains("所属统计机构填写不正确，只能填写本级或下级机构代码", b.Text);
            }
            finally
            {
                BillSite.DropUser(admin);
            }
        }
    }
}
