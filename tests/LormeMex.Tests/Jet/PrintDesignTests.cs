/*
 * Checks the print format round trip of 单位清查表打印 for two rows put in under the user's name. The
 * design page first reports no format and downloads an Access file of the listed rows.
 * JetSite.OpenMdb adds a 报表 table to that file, and the result is uploaded as the format. The test
 * checks that Params holds the format, that 打印预览's task file holds both the rows and 报表, and that
 * btnClear removes the format. The element's Params is read before the test and written back in
 * finally, so later tests find it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LormeMex.Tests.Bills;
using LormeMex.Tests.Database;
using LormeMex.Tests.RecordView;
using LormeMex.Tests.Site;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Jet
{
    // 记录列表's 打印格式设计 (printdesign, 071) and 打印预览: the design page hands over an Access file
    // of the listed rows (ClientBase.GetDataSetAsMDBUseOLE), takes back a format file designed from
    // it into the element's Params, which 打印预览's task then fills with the rows, and clears it.
    public class PrintDesignTests
    {
        const string 元素 = "单位清查表打印";

        [Fact]
        public void PrintDesignHandsOverTheRowsTakesBackAFormatForPrintPreviewAndClearsIt()
        {
            // Params is shared by every test on this element, so it is kept here for the restore
            // in finally.
            byte[] seeded = (byte[])BillSite.Scalar("select Params from n_element where Name = '" + 元素 + "'");
            using (RecordViewUser u = JetSite.NewUser())
            {
                string code = u.Name.Substring(2);
                Db.Commit("insert into 单位清查表 (流水号, 单位代码, 单位名称, 行政区划代码) values " +
                          "('" + u.Name + "-1', '" + code + "1', '" + u.Name + "甲', '320102001001'), " +
                          "('" + u.Name + "-2', '" + code + "2', '" + u.Name + "乙', '320102001002')");
                var ownUnits = new Dictionary<string, string> { { "ddlColumnName", "单位名称" }, { "cmbOperator", "前缀" }, { "edtFilter", u.Name } };
                Browser b = u.Browser;
                try
                {
                    u.Open(元素);
                    b.PostBack("btnSearch", ownUnits);
                    u.Click("menMain", "打印格式设计");
                    // The menu item only renders a script that opens the page, so the test follows
                    // it with its own Get.
                    Assert.Contains("window.open('PrintDesign.aspx','_blank')", b.Html);
                    b.Get("PrintDesign.aspx");
                    Assert.Contains("没有定义格式", b.Text);
                    b.PostBack("btnDownMDB");
                    Assert.Equal("application/octet-stream", b.ContentType);

                    // The designer keeps the data table and adds a report of its own.
                    DataTable rows = null;
                    // OpenMdb commits the work before it reads the file back, so format is the
                    // downloaded file with 报表 added.
                    byte[] format = JetSite.OpenMdb(b.Body, h =>
                    {
                        rows = h.GetDataTable("select [单位名称] from [" + 元素 + "] order by [单位代码]");
                        h.ExecuteSql("create table [报表] ([名称] varchar(50))");
                        h.ExecuteSql("insert into [报表] ([名称]) values ('单位名录')");
                    });
                    Assert.Equal(new[] { u.Name + "甲", u.Name + "乙" }, rows.Rows.Cast<DataRow>().Select(r => r[0]));

                    b.Get("PrintDesign.aspx");
                    b.Upload("upFile", 元素 + ".mdb", format, "btnImport");
                    Assert.Contains("window.close()", b.Html);
                    string stored = Params();
                    // The whole uploaded file is stored in the XML as base64, not just its tables.
                    Assert.Contains("<内容>" + Convert.ToBase64String(format) + "</内容>", stored);
                    Assert.Contains("<最后修改时间>", stored);

                    // 打印预览's task fills the stored format with the listed rows.
                    u.Open(元素);
                    b.PostBack("btnSearch", ownUnits);
                    u.Click("menMain", "打印预览");
                    Assert.Contains("你的打印预览要求已经提交", b.Text);
                    DataTable report = null;
                    // The task is found by 元素 plus 的打印预览.
                    JetSite.OpenMdb(JetSite.TaskFile(u, 元素 + "的打印预览"), h =>
                    {
                        rows = h.GetDataTable("select [单位名称] from [" + 元素 + "] order by [单位代码]");
                        report = h.GetDataTable("select [名称] from [报表]");
                    });
                    Assert.Equal(new[] { u.Name + "甲", u.Name + "乙" }, rows.Rows.Cast<DataRow>().Select(r => r[0]));
                    // 报表 exists only in the uploaded format, so finding it shows the preview was
                    // built on the stored format.
                    Assert.Equal("单位名录", report.Rows[0][0]);

                    u.Open(元素);
                    u.Click("menMain", "打印格式设计");
                    b.Get("PrintDesign.aspx");
                    Assert.DoesNotContain("没有定义格式", b.Text);
                    b.PostBack("btnClear");
                    Assert.Contains("window.close()", b.Html);
                    Assert.DoesNotContain("<打印格式>", Params());
                }
                finally
                {
                    Db.Commit("delete from 单位清查表 where 流水号 like '" + u.Name + "-%'");
                    DbHelp help = Db.Open("", "");
                    DataTable element = help.GetDataTable("select * from n_element where Name = '" + 元素 + "'");
                    element.TableName = "n_element";
                    // Writes the saved bytes back into the fetched row, and UpdateTable saves it
                    // to n_element.
                    element.Rows[0]["Params"] = seeded;
                    help.UpdateTable(element);
                    help.DbTransaction.Commit();
                    help.DbConnection.Close();
                }
            }
        }

        /// <summary>
        /// Decodes Params as UTF-8 so that the assertions can search its XML as text.
        /// </summary>
        static string Params()
        {
            return System.Text.Encoding.UTF8.GetString((byte[])BillSite.Scalar("select Params from n_element where Name = '" + 元素 + "'"));
        }
    }
}
