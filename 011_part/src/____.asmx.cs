/*
 * Runs due background services on a schedule. Each call to Do reads the active rows of 代理服务 and
 * starts every row that is not already running and whose interval has elapsed. Each run is an
 * asynchronous web service call to a URL built from the current request. A DataTable kept in
 * session under 代理服务.状态 holds the running serial numbers and their start times: Do adds to it and
 * AService_DoCompleted removes from it, logs the outcome and stamps 最后运行时间.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using LormeMex.WebBase;

/// <summary>
///代理服务 代理服务
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class 代理服务 : NovaWebService
{
    [WebMethod(EnableSession = true)]
    public override void Do()
    {
        base.Do();
        this.Client.CurrentProjectName = "_common";
        this.Client.Login(System.Web.Configuration.WebConfigurationManager.AppSettings["代理服务.UserName"], System.Web.Configuration.WebConfigurationManager.AppSettings["代理服务.Password"]);
        DataTable 状态;
        状态 = new DataTable();
        状态.TableName = "状态";
        状态.Columns.Add("服务流水号", typeof(string));
        状态.Columns.Add("开始时间", typeof(DateTime));
        // Keyed on 服务流水号 so Rows.Find can tell whether a service is running; this empty table is
        // used only when the session holds none yet.
        状态.PrimaryKey = new DataColumn[] { 状态.Columns["服务流水号"] };
        if (Session["代理服务.状态"] != null)
        {
            状态 = Session["代理服务.状态"] as DataTable;
        }
        DataTable 代理服务;
        代理服务 = this.Client.GetDataTable("select * from 代理服务 where 激活='1'");
        代理服务.TableName = "代理服务";
        代理服务.PrimaryKey = new DataColumn[] { 代理服务.Columns["流水号"] };
        foreach (DataRow 行 in 代理服务.Rows)
        {
            // A service still listed in the state table is skipped, so each service has at most
            // one run in flight until its completion removes it.
            if (状态.Rows.Find(行["流水号"]) == null)
            {
                // Example: with 间隔分钟 10, a last run 8 minutes ago is skipped and one 12 minutes
                // ago starts now.
                if ((DateTime.Now - P.OftenFunction.SafeToDateTime(行["最后运行时间"])).TotalMinutes >= P.OftenFunction.SafeToDouble(行["间隔分钟"]))
                {
                    DataRow 状态行;
                    状态行 = 状态.NewRow();
                    状态行["服务流水号"] = 行["流水号"];
                    状态行["开始时间"] = DateTime.Now;
                    状态.Rows.Add(状态行);
                    string url;
                    // The target uses this request's scheme, host and port, followed by the module
                    // path and name, ending in .asmx.
                    url = this.Context.Request.Url.Scheme;
                    url += "://";
                    url += this.Context.Request.Url.Host;
                    url += ":";
                    url += this.Context.Request.Url.Port;
                    url += this.Client.GetWebModulePath(行["模块名称"].ToString());
                    url += "/";
                    url += 行["模块名称"].ToString();
                    url += ".asmx";
                    Nova服务.测试的服务 aService;
                    aService = new Nova服务.测试的服务();
                    aService.DoCompleted += new Nova服务.DoCompletedEventHandler(AService_DoCompleted);
                    aService.Url = url;
                    // The serial number passed here returns as e.UserState in
                    // AService_DoCompleted, linking the run to its state and log rows.
                    aService.DoAsync(行["流水号"]);
                    Session["代理服务.状态"] = 状态;
                }
            }
        }
    }

    void AService_DoCompleted(object sender, AsyncCompletedEventArgs e)
    {
        DataTable 日志;
        // The condition matches no rows, so this yields an empty table with the log schema to add
        // the new row to.
        日志 = this.Client.GetDataTable("select * from 代理服务_日志 where 1=2");
        日志.TableName = "代理服务_日志";
        日志.PrimaryKey = new DataColumn[] { 日志.Columns["服务流水号"], 日志.Columns["流水号"] };
        DataRow 行;
        行 = 日志.NewRow();
        行["服务流水号"] = e.UserState.ToString();
        行["流水号"] = Guid.NewGuid().ToString();
        行["结束时间"] = DateTime.Now;
        DataTable 状态;
        状态 = Session["代理服务.状态"] as DataTable;
        DataRow 状态行;
        状态行 = 状态.Rows.Find(e.UserState);
        if (状态行 != null)
        {
            // The start time is copied only while the state row exists; deleting it lets Do start
            // this service again.
            行["开始时间"] = 状态行["开始时间"];
            状态行.Delete();
            状态.AcceptChanges();
            Session["代理服务.状态"] = 状态;
        }
        if (e.Error != null)
        {
            行["状态"] = "出错";
            行["错误信息"] = e.Error.Message;
        }
        else
        {
            行["状态"] = "完成";
        }
        日志.Rows.Add(行);
        this.Client.UpdateDataTable(日志);
        日志 = this.Client.GetDataTable("select * from 代理服务 where 流水号=" + P.StringFunction.SignStr(e.UserState.ToString()));
        日志.TableName = "代理服务";
        日志.PrimaryKey = new DataColumn[] { 日志.Columns["流水号"] };
        // Stamping 最后运行时间 at completion makes the next interval count from when this run ended.
        日志.Rows[0]["最后运行时间"] = DateTime.Now;
        this.Client.UpdateDataTable(日志);
    }
}
