/*
 * The tests post the 新增统计机构 form with a code and a fixed name. The admin saves a county code and
 * finds its stored category and its entry in the list. A new user given 系统管理 has an 11-digit code
 * and another county's code refused, and neither code reaches n_dept. Cleanup deletes the saved
 * code or drops the user.
 */
using System.Collections.Generic;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // 统计机构 (048): an office's code has 12 digits inside the user's area, and its level comes from
    // the code's trailing zeros.
    public class OfficeTests
    {
        /// <summary>
        /// Builds the form's two fields, code and name; only the code varies between calls.
        /// </summary>
        static Dictionary<string, string> Office(string ACode)
        {
            return new Dictionary<string, string> { { "BillTextBox1", ACode }, { "BillTextBox2", "测试统计局" } };
        }

        [Fact]
        public void ACountyCodeIsSavedWithCategory县()
        {
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                b.Get(BillSite.MenuLinks(b)["新增统计机构"]);
                b.PostBack("LinkButton1", Office("329802000000"));
                Assert.Contains("history.back()", b.Html);
                // The category is read straight from n_dept, so this checks what the save stored
                // and not what the page shows.
                Assert.Equal("县", BillSite.Scalar("select Category from n_dept where Code = '329802000000'"));

                b.Get(BillSite.MenuLinks(b)["统计机构"]);
                Assert.Contains("329802000000", b.Text);
            }
            finally
            {
                Db.Commit("delete from n_dept where Code = '329802000000'");
            }
        }

        // An 11-digit code, and for the county office a code of another county.
        [Fact]
        public void ACodeThatIsShortOrOutsideTheUsersAreaIsRefused()
        {
            // The refusal message below expects this new user's office prefix to be 320102.
            string user = BillSite.NewUser();
            try
            {
                Db.Commit("insert into n_userrole (UserName, RoleName) values ('" + user + "', '系统管理')");
                var b = new Browser();
                b.Login(user, "pw");
                b.Get(BillSite.MenuLinks(b)["新增统计机构"]);
                // The code has 11 digits, one short of the 12 the message asks for.
                b.PostBack("LinkButton1", Office("32010200100"));
                Assert.Contains("代码必须 = 12位", b.Text);
                // 320103000000 has the right length but a different six-digit prefix, so only the
                // area check can refuse it.
                b.PostBack("LinkButton1", Office("320103000000"));
                Assert.Contains("统计局代码必须以320102开头", b.Text);
                // A single query covers both codes, and null means neither refused post left a
                // row.
                Assert.Null(BillSite.Scalar("select Code from n_dept where Code in ('32010200100', '320103000000')"));
            }
            finally
            {
                BillSite.DropUser(user);
            }
        }
    }
}
