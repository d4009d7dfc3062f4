using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.Site;
using Xunit;

namespace LormeMex.Tests.Admin
{
    // 附加字段设置 (056) and 地县附加字段设置 (016): the labels of the census forms' extra fields,
    // kept in 系统选项; a blank label (or the field's own name) goes back to the default. The census
    // form reads them, so these tests run in the site's collection. (单位清查表's page has no element
    // yet: the label is read through the form's own code.)
    [Collection("Site")]
    public class FieldLabelTests
    {
        static object Label(string AName)
        {
            return BillSite.Scalar("select 值 from 系统选项 where 名称 = '" + AName + "'");
        }

        // The label 单位清查表 (063, page dwqcb) gives an extra field: its Get附加_字段 over the
        // 系统选项 rows its Page_Load loads.
        static string CensusFormLabel(string AField)
        {
            string web = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(web, "web", "web.config")))
                web = Path.GetDirectoryName(web.TrimEnd('/'));
            Type form = Assembly.LoadFrom(Path.Combine(web, "web", "bin", "LormeMexWeb.dll")).GetType("单位清查表", true);
            object page = Activator.CreateInstance(form);
            DataTable labels = Db.Client("", "").GetDataTable("select 名称,值 from 系统选项 where 名称 like '附加字段设置.单位清查表.%'");
            labels.PrimaryKey = new DataColumn[] { labels.Columns["名称"] };
            form.GetField("附加字段设置", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, labels);
            return (string)form.GetMethod("Get附加_字段", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { AField });
        }

        [Fact]
        public void AnExtraFieldsLabelIsKeptAndABlankOneResetsIt()
        {
            const string option = "附加字段设置.单位清查表.附加选项1";
            try
            {
                var b = new Browser();
                b.Login("admin", "admin");
                string page = BillSite.MenuLinks(b)["附加字段设置"];
                b.Get(page);
                Assert.Equal("附加选项1", Browser.Fields(b.Html)["edt_x1"]);
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt_x1", "营业执照" }, { "edt_gtf_b2", "附加标记2" } });
                Assert.Contains("成功完成设置", b.Text);
                Assert.Equal("营业执照", Label(option));
                Assert.Null(Label("附加字段设置.个体户清查表.附加标记2"));

                b.Get(page);
                Assert.Equal("营业执照", Browser.Fields(b.Html)["edt_x1"]);
                Assert.Equal("营业执照", CensusFormLabel("附加选项1"));
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt_x1", "" } });
                Assert.Null(Label(option));
            }
            finally
            {
                Db.Commit("delete from 系统选项 where 名称 = '" + option + "'");
            }
        }

        // 地县附加字段设置 keeps the labels of the user's own office.
        [Fact]
        public void AnOfficesOwnLabelIsKeptUnderItsCode()
        {
            string admin = BillSite.NewUser();
            const string option = "地县附加字段设置.320102000000.单位清查表.地县附加1";
            try
            {
                Db.Commit("insert into n_userrole (UserName, RoleName) values ('" + admin + "', '系统管理')");
                var b = new Browser();
                b.Login(admin, "pw");
                string page = BillSite.MenuLinks(b)["地县附加字段设置"];
                b.Get(page);
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt_x1", "社区编号" } });
                Assert.Contains("成功完成设置", b.Text);
                Assert.Equal("社区编号", Label(option));

                b.Get(page);
                Assert.Equal("社区编号", Browser.Fields(b.Html)["edt_x1"]);
                b.PostBack("btnOk", new Dictionary<string, string> { { "edt_x1", "" } });
                Assert.Null(Label(option));
            }
            finally
            {
                Db.Commit("delete from 系统选项 where 名称 = '" + option + "'");
                BillSite.DropUser(admin);
            }
        }
    }
}
