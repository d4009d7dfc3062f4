using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Jet
{
    // The register form 部门单位表 (054) takes its detail rows from an uploaded file: its Access
    // template filled in and uploaded, the rows exported into its Excel template (Empty.xls), and
    // that .xls uploaded to a new register, which saves them.
    public class DeptRegisterUploadTests
    {
        [Fact]
        public void AnXlsUploadedToTheRegisterFillsItsDetailRows()
        {
            using (RecordViewUser u = JetSite.NewUser())
            {
                Browser b = u.Browser;
                string form = "/modules/teldarel_js/部门单位表/部门单位表.aspx?E=" + WebUtility.UrlEncode("部门单位表录入");
                var registrar = new Dictionary<string, string> { { "登记机关代码", "T" } };
                try
                {
                    b.Get(form);
                    b.PostBack("btnAccessEmpty");
                    byte[] mdb = JetSite.OpenMdb(b.Body, h =>
                    {
                        h.ExecuteSql("insert into [部门单位表] ([部门登记证号], [组织机构代码], [单位名称], [详细地址], [行政区划代码]) values ('G001', '111111117', '" + u.Name + "甲', '中山路1号', '320102001001')");
                        h.ExecuteSql("insert into [部门单位表] ([部门登记证号], [组织机构代码], [单位名称], [详细地址], [行政区划代码]) values ('G002', '', '" + u.Name + "乙', '北京东路2号', '')");
                    });
                    b.Get(form);
                    b.Upload("upFile", "部门单位.mdb", mdb, "btnUpFile", registrar);
                    Assert.Contains("成功导入,有0条记录的组织机构代码不合法", b.Text);
                    Assert.Matches("id=\"lbl记录数\"[^>]*>2<", b.Html);

                    b.PostBack("btnExportExcel");
                    byte[] xls = b.Body;

                    b.Get(form);
                    b.Upload("upFile", "Export.xls", xls, "btnUpFile", registrar);
                    Assert.Contains("成功导入,有0条记录的组织机构代码不合法", b.Text);
                    // Mono reads a multipart field's name byte by byte as Latin-1, so the upload's post
                    // loses 登记机关代码 (its box comes back empty): the user types it again to save.
                    b.PostBack("LinkButton4", registrar);

                    DbHelp help = Db.Open("", "");
                    DataTable rows = help.GetDataTable("select 部门登记证号, 组织机构代码, 单位名称, 详细地址, 行政区划代码 from 部门单位表明细 where 单位名称 like '" + u.Name + "%' order by 单位名称");
                    Db.Close(help);
                    // A row without its area takes the registrar's, the user's own.
                    Assert.Equal(new[] { "G001|111111117|" + u.Name + "甲|中山路1号|320102001001", "G002||" + u.Name + "乙|北京东路2号|320102000000" },
                                 rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
                }
                finally
                {
                    Db.Commit("delete from 部门单位表 where 流水号 in (select 主表流水号 from 部门单位表明细 where 单位名称 like '" + u.Name + "%')\n" +
                              "delete from 部门单位表明细 where 单位名称 like '" + u.Name + "%'");
                }
            }
        }

        // A saved register opened from its list (修改) takes a corrected file in place of its rows,
        // and exports them before it is saved.
        [Fact]
        public void ACorrectedFileReplacesTheRowsOfASavedRegister()
        {
            using (RecordViewUser u = JetSite.NewUser())
            {
                Browser b = u.Browser;
                var registrar = new Dictionary<string, string> { { "登记机关代码", "T" }, { "BillTextBox5", u.Name } };
                try
                {
                    System.Func<string, byte[]> csv = unit => Encoding.GetEncoding("gb2312").GetBytes("T1,," + u.Name + unit + ",张一,中山路10号,320102001001,210000,025-1,5211,10,\r\n");
                    b.Get(BillSite.MenuLinks(b)["部门单位表录入"]);
                    b.Upload("upFile", "register.csv", csv("甲"), "btnUpFile", registrar);
                    b.PostBack("LinkButton4", registrar);
                    u.Open("部门单位数据维护");
                    b.PostBack("btnSearch", new Dictionary<string, string> { { "ddlColumnName", "填表人" }, { "cmbOperator", "等于" }, { "edtFilter", u.Name } });
                    string edit = BillSite.RowLink(b, u.Name, "修改");
                    b.Get(edit);
                    b.Upload("upFile", "register.csv", csv("乙"), "btnUpFile", registrar);
                    // Exported before the save, the rows the file replaced are left out.
                    b.PostBack("btnExportExcel");
                    Assert.Equal("application/octet-stream", b.ContentType);
                    b.Get(edit);
                    b.Upload("upFile", "register.csv", csv("乙"), "btnUpFile", registrar);
                    b.PostBack("LinkButton4", registrar);
                    Assert.Equal(u.Name + "乙", BillSite.Scalar("select string_agg(单位名称, ',') from 部门单位表明细 where 单位名称 like '" + u.Name + "%'"));
                }
                finally
                {
                    Db.Commit("delete from 部门单位表 where 填表人 = '" + u.Name + "'\n" +
                              "delete from 部门单位表明细 where 单位名称 like '" + u.Name + "%'");
                }
            }
        }
    }
}
