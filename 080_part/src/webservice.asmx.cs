/*
 * Exposes a session-enabled SOAP method that logs a shared static client into the named project
 * and exchanges log data with the caller. When AReturnLogSQL is non-empty, it runs that query
 * against the database of the '日志' module, sets 导出标记 to "1" on each returned row and saves the
 * change. It then imports ALogData and returns the queried rows, or null when no query was given.
 */
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class WebService : System.Web.Services.WebService
{
    [WebMethod(EnableSession = true)]
    public System.Data.DataSet ExchangeLog(string AProjectName, string AUserName, string APassword, System.Data.DataSet ALogData, string AReturnLogSQL)
    {
        // Creates the static client that every later step reads through LormeMexPageBase.Client,
        // so it must run first.
        LormeMex.WebBase.GlobalFunction.CreateClient();
        LormeMex.WebBase.LormeMexPageBase.Client.CurrentProjectName = AProjectName;
        LormeMex.WebBase.LormeMexPageBase.Client.Login(AUserName, APassword);
        LormeMex.WebBase.LormeMexPageBase.Client.SetGlobalValue("登录用户名", AUserName);

        // Looks up the database name of the module named '日志'; later reads and writes use it.
        string TempDBName = P.OftenFunction.SafeToString(LormeMex.WebBase.LormeMexPageBase.Client.GetSqlFun(
                                                            @"select 
                                                            n_module.DatabaseName
                                                            from n_module left join n_ModuleBill ON n_module.Name = n_ModuleBill.Name where n_module.Name = '日志'"));
        System.Data.DataSet TempReturnLogDataSet = null;

        // A null or empty query skips reading and marking, so the method returns null.
        if (P.OftenFunction.SafeToString(AReturnLogSQL) != string.Empty)
        {
            TempReturnLogDataSet = LormeMex.WebBase.LormeMexPageBase.Client.GetDataSet(TempDBName, AReturnLogSQL);
            TempReturnLogDataSet.Tables[0].TableName = "n_log";
            // Keys the table on 流水号 before the changes are written back.
            TempReturnLogDataSet.Tables[0].PrimaryKey = new System.Data.DataColumn[] { TempReturnLogDataSet.Tables[0].Columns["流水号"] };
            foreach (System.Data.DataRow tempDataRow in TempReturnLogDataSet.Tables[0].Rows)
            {
                tempDataRow["导出标记"] = "1";
            }

            LormeMex.WebBase.LormeMexPageBase.Client.UpdateDataSet(TempDBName, TempReturnLogDataSet);
        }

        // Runs whether or not a query was given, after any marking has been saved.
        LormeMex.WebBase.LormeMexPageBase.Client.ImportLog(ALogData);
        return TempReturnLogDataSet;
    }
}
