/*
 * Runs a log synchronisation pass and shows its state, keeping the interval, status, start time
 * and end time as name/value rows in 系统选项 through GetValue and SetValue. On the first load and on
 * btnExecute, ToExecute runs and then RefreshData. ToExecute sends local log rows to a web
 * service, marks those rows exported, saves them, and imports the rows the service returns.
 * RefreshData registers a script that reloads the page after the stored interval, so each reload
 * arrives as a non-postback and starts another pass.
 */
using System;
using System.Data;
using System.IO.IsolatedStorage;
using LormeMex.WebBase;
using System.Data.SqlClient;
using LormeMex.Public;
using System.Web;
using P;

public partial class LormeMexWeb_www_modules_日志同步服务 : LormeMex.WebBase.ModuleBase
{
    /// <summary>
    /// Only a non-postback load runs a pass, so the timer's reload drives the repetition while
    /// button postbacks do their own work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ToExecute();
            RefreshData();
        }
    }

    private String GetValue(string AName)
    {
        return OftenFunction.SafeToString(LormeMexPageBase.Client.GetSqlFun("select 值 from 系统选项 where 名称=" + P.StringFunction.SignStr(AName)));
    }

    private void SetValue(string AName, string AValue)
    {
        // Deletes and then inserts in one batch, so the name ends up holding the new value instead
        // of gaining a second row.
        LormeMexPageBase.Client.ExecuteSql("delete from 系统选项 where 名称=" + P.StringFunction.SignStr(AName) + " \n go\n insert into 系统选项(名称,值)Values(" + P.StringFunction.SignStr(AName) + "," + P.StringFunction.SignStr(AValue) + ")");
    }
 

    protected void btnSet_Click(object sender, EventArgs e)
    {
        string interval = edtTime.Text;
        int minutes;
        // An empty box falls back to 5 minutes; entering 10 stores "10" and schedules a reload
        // after 10*60*1000 = 600000 ms.
        if (interval == string.Empty)
            minutes = 5;
        else
            minutes = int.Parse(interval);
        SetValue("日志同步服务.间隔", minutes.ToString());
        ClientScript.RegisterClientScriptBlock(typeof(String), "001", @"
      window.setTimeout('window.location.href=window.location.href;'," + (minutes * 60 * 1000).ToString() + ")", true);
    }

    protected void btnExecute_Click(object sender, EventArgs e)
    {
        ToExecute();
        RefreshData();
    }

    private void RefreshData()
    {
        string interval = GetValue("日志同步服务.间隔");
        int minutes;
        if (interval == string.Empty)
            minutes = 5;
        else
            minutes = int.Parse(interval);
        ClientScript.RegisterClientScriptBlock(typeof(String), "001", @"
      window.setTimeout('window.location.href=window.location.href;'," + (minutes * 60 * 1000).ToString() + ")", true);
        edtTime.Text = minutes.ToString();
        lbl状态.Text = GetValue("日志同步服务.状态");
        lbl开始时间.Text = GetValue("日志同步服务.开始时间");
        lbl结束时间.Text = GetValue("日志同步服务.结束时间");
    }

    /// <summary>
    /// 执行操作
    /// </summary>
    private void ToExecute()
    {
        // A status of 运行中 skips the pass, so overlapping requests do not start a second sync.
        if (GetValue("日志同步服务.状态") != "运行中")
        {
            SetValue("日志同步服务.状态", "运行中");
            SetValue("日志同步服务.开始时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The finally block sets the status back to 正常 even when a step throws, so a failed
            // pass cannot block later ones; the exception still propagates.
            try
            {
                DataTable dataTable = LormeMexPageBase.Client.GetDataTable("select * from 日志同步参数");
                // Only the first parameter row is used.
                if (dataTable.Rows.Count > 0)
                {
                    string databaseName = OftenFunction.SafeToString(LormeMexPageBase.Client.GetSqlFun("select n_module.DatabaseName from n_module left join n_ModuleBill ON n_module.Name = n_ModuleBill.Name where n_module.Name = '日志'"));
                    DataSet LocalDataSet = LormeMexPageBase.Client.GetDataSet(databaseName, P.StringFunction.BytesToString(dataTable.Rows[0]["本地取日志SQL"] as byte[]));
                    ImportLog.WebService WebService = new ImportLog.WebService();
                    WebService.Url = dataTable.Rows[0]["发送URL"].ToString();
                    DataSet ImportDataSet = WebService.ExchangeLog(dataTable.Rows[0]["项目名称"].ToString(), dataTable.Rows[0]["用户名"].ToString(), dataTable.Rows[0]["密码"].ToString(), LocalDataSet, P.StringFunction.BytesToString(dataTable.Rows[0]["远程取日志SQL"] as byte[]));
                    // Naming the table n_log and keying it on 流水号 gives UpdateDataSet a target
                    // table and the column to match rows by.
                    LocalDataSet.Tables[0].TableName = "n_log";
                    LocalDataSet.Tables[0].PrimaryKey = new DataColumn[] { LocalDataSet.Tables[0].Columns["流水号"] };
                    // Each row just sent gets 导出标记 set to "1" before the set is saved.
                    foreach (DataRow row in LocalDataSet.Tables[0].Rows)
                        row["导出标记"] = "1";
                    LormeMexPageBase.Client.UpdateDataSet(databaseName, LocalDataSet);
                    if (ImportDataSet != null)
                        LormeMexPageBase.Client.ImportLog(ImportDataSet);
                }
            }
            finally
            {
                SetValue("日志同步服务.状态", "正常");
                SetValue("日志同步服务.结束时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }
    }
    public LormeMexWeb_www_modules_日志同步服务()
    {
    }
}
