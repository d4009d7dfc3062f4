/*
 * Rebuilds the 系统文件清单 table from the files under the application's physical folder, at most once
 * per ten seconds per session. Existing rows are marked deleted, one row is added per file found,
 * and the whole table is handed back to Client.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using LormeMex.WebBase;
using P;
using System.IO;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class 获取系统文件清单 : LormeMex.WebBase.NovaWebService {
    public 获取系统文件清单()
    {
    }

    [WebMethod(EnableSession = true)]
    public override void Do()
    {
        base.Do();
        GlobalFunction.CheckClient();

        Client.CurrentProjectName = FileFunction.GetRelativePath(Server.MapPath(@"..\.."), Server.MapPath(@".."));

        // The session entry holds the last rebuild time, so a call within ten seconds of it
        // changes nothing.
        if ((DateTime.Now - OftenFunction.SafeToDateTime(Session["获取系统文件清单.时间"])).TotalSeconds > 10)
        {
            Session["获取系统文件清单.时间"] = DateTime.Now;

            DataTable DT_获取系统文件清单文件结构 = Client.GetDataTable("select * from 系统文件清单");
            DT_获取系统文件清单文件结构.TableName = "系统文件清单";
            // Keying on 文件名称 makes each file's relative path its row identity.
            DT_获取系统文件清单文件结构.PrimaryKey = new DataColumn[]{DT_获取系统文件清单文件结构.Columns["文件名称"]};
            //logic{{{

            foreach(DataRow Row in DT_获取系统文件清单文件结构.Rows) { Row.Delete(); }
            DirectoryInfo DI = new DirectoryInfo(Context.Request.PhysicalApplicationPath);
            // SearchOption.AllDirectories includes files in every nested subfolder, not just the
            // root.
            foreach(FileInfo FI in DI.GetFiles("*", SearchOption.AllDirectories)) 
            {
                DataRow Row = DT_获取系统文件清单文件结构.NewRow();
                Row["文件名称"] = FileFunction.GetRelativePath(Context.Request.PhysicalApplicationPath,FI.FullName);
                Row["最后修改时间"] = FI.LastWriteTime;
                Row["大小"] = FI.Length;
                DT_获取系统文件清单文件结构.Rows.Add(Row);
            }
            // The old rows marked deleted and the new rows are passed together in one update call.
            Client.UpdateDataTable(DT_获取系统文件清单文件结构);

            //}}}logic
        }
    }
}
