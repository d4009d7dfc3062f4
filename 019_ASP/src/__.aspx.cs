/*
 * Runs the audit-result module's commands, chosen by ElementName on the first (non-postback) load.
 * Depending on the command it opens browsers over audit results, or starts an audit or extraction,
 * either synchronously or as an asynchronous task. Commands that open a browser store a
 * RecordBrowserParam in Session under a new GUID and pass only that key to
 * GlobalFunction.ExecuteElement. Audit and extraction commands first put the condition query into
 * the 条件SQL field, which 成批提取 and 审核CallBack read later, so it must be set before either runs.
 * Every path that writes commits its DbHelp transaction at the end, rolls back and rethrows on
 * failure, and closes the connection.
 */
using System;
using System.IO;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using LormeMex.Public;
using LormeMex.Public.AsyncTask;
using P.Data;
using P;
using ASP;
    
public partial class LormeMexWeb_www_modules_审核结果_功能 : ModuleBase,System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// 当前用户的配置信息
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            // Casts the context profile to DefaultProfile; a profile of any other type makes the
            // cast throw InvalidCastException.
            return (DefaultProfile)Context.Profile;
        }
    }
    /// <summary>
    /// 当前应用程序的实例，全局变量
    /// </summary>
    protected new global_asax ApplicationInstance
    {
        get
        {
            // Same pattern for the application instance, which must be a global_asax.
            return (global_asax)Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// 页面默认查询条件
    /// </summary>
    private string 条件SQL;
    /// <summary>
    /// 部门代码
    /// </summary>
    private string 部门代码;
    /// <summary>
    /// 用户名
    /// </summary>
    private string 用户名;
    /// <summary>
    /// 处理汇集的页面加载时间
    /// </summary>
    protected void Page_Load(Object sender, EventArgs e)
    {
        // Work happens on the first request only, and a postback does nothing. 部门代码 and 用户名 are
        // filled here because the delegates later passed to AsyncCallTask are bound to this
        // instance, so the callbacks read these fields.
        if (!IsPostBack)
        {
            部门代码 = Client.GetGlobalValue("部门代码").ToString();
            用户名 = Client.GetGlobalValue("UserName").ToString();

            // TagParam[0] is the audit task code. The condition query keeps that task's rows from
            // the 审核结果浏览 element SQL, and the extraction runs synchronously before the browser is
            // opened.
            if (ElementName == "打开审核任务结果")
            {
                条件SQL = "select * from (" + Client.GetElementSQL("审核结果浏览") + ") 审核结果 where 审核任务代码=" + StringFunction.SignStr(TagParam[0].ToString());
                DbHelp AHelp = Client.ReadyDbHelp();
                // Commit happens only after 成批提取 has processed every row. Any exception rolls back
                // all rows written so far and is rethrown, and finally closes the connection in
                // both cases.
                try
                {
                    try
                    {
                        成批提取(AHelp);
                        AHelp.DbTransaction.Commit();
                    }
                    catch
                    {
                        AHelp.DbTransaction.Rollback();
                        throw;
                    }
                }
                finally
                {
                    AHelp.DbConnection.Close();
                }
                // Rows[0] expects the task code to exist. The task's DisplayLabel becomes the
                // browser title, and the same task filter becomes the browser condition.
                System.Data.DataTable 审核任务表 = Client.GetDataTable("select * from n_BatchCheckTask where Code=" + StringFunction.SignStr(TagParam[0].ToString()));
                RecordBrowserParam 浏览器参数 = new RecordBrowserParam();
                浏览器参数.参数.Add参数Row(审核任务表.Rows[0]["DisplayLabel"].ToString() + " 的审核结果", "审核任务代码=" + StringFunction.SignStr(TagParam[0].ToString()));
                // A fresh GUID keys the parameters in Session, and the opened element receives
                // only that key.
                string Id = Guid.NewGuid().ToString();
                Session[Id] = 浏览器参数;
                GlobalFunction.ExecuteElement("审核结果浏览", Id);
            }
            else if (ElementName == "查看审核结果明细")
            {
                // Here TagParam carries the task code at index 0 and the condition ID at index 1.
                string 审核任务代码 = TagParam[0].ToString();
                string 条件ID = TagParam[1].ToString();

                string Id = Guid.NewGuid().ToString();
                RecordBrowserParam 浏览器参数 = new RecordBrowserParam();
                
                // Joins the condition to its table setting, its element and the task detail for
                // the same table. A detail with null or empty CheckCategory matches any category;
                // otherwise the categories must be equal. Only the first row is used.
                System.Data.DataTable 查询表 = Client.GetDataTable(@"
        select 
          a.*,
          b.ElementName,
          c.Term as AddTerm,
          d.Params
        from 
          n_check a,
          n_TableCheckSetting b,
          n_BatchCheckTaskDetail c,
          n_element d
        where 
          a.TableName = b.Name and
          b.ElementName = d.Name and
          c.CheckTableName = a.TableName and 
          (c.CheckCategory is null or c.CheckCategory = '' or a.Category = c.CheckCategory) and
          a.ID=" + StringFunction.SignStr(条件ID) + @" and
          c.ParentCode = " + StringFunction.SignStr(审核任务代码));

                //取出是几个主键做成的表达式
                string Pk = string.Empty;
                // The element's Params column holds XML. The KeyFields list in its SelectParam
                // table becomes a concatenation expression: for example "Code,Year" becomes
                // "Code+Year+", and the last character is cut to give "Code+Year".
                DataSet ParamSet = new System.Data.DataSet();
                MemoryStream MStream = new MemoryStream(查询表.Rows[0]["Params"] as byte[]);
                ParamSet.ReadXml(MStream);
                foreach (string S in ParamSet.Tables["SelectParam"].Rows[0]["KeyFields"].ToString().Split(','))
                {
                    Pk = Pk + S + "+";
                }
                Pk = StringFunction.Left(Pk, Pk.Length - 1);

                // When the task detail has an extra term (AddTerm), it is ANDed in front of the
                // key filter. Either way, the browser shows only records whose key expression
                // appears in 审核结果_主键列表 for this condition.
                if (OftenFunction.ByteArrayToString(查询表.Rows[0]["AddTerm"] as byte[]) != string.Empty)
                    浏览器参数.参数.Add参数Row(查询表.Rows[0]["DisplayLabel"].ToString(), "(" + OftenFunction.ByteArrayToString(查询表.Rows[0]["AddTerm"] as byte[]) + ") and " + Pk + " in (select 主键值 from 审核结果_主键列表 where 条件ID = " + StringFunction.SignStr(条件ID) + ")");
                else
                    浏览器参数.参数.Add参数Row(查询表.Rows[0]["DisplayLabel"].ToString(), Pk + " in (select 主键值 from 审核结果_主键列表 where 条件ID = " + StringFunction.SignStr(条件ID) + ")");

                Session[Id] = 浏览器参数;
                GlobalFunction.ExecuteElement(查询表.Rows[0]["ElementName"].ToString(), Id);
            }
            else if (ElementName == "集中查看审核结果明细")
            {
                // The selected key values come comma separated from the calling browser's
                // parameters in Session. Each value is a task code followed directly by a
                // condition ID, since the query below compares them with ParentCode + n_check.ID.
                RecordBrowserCallParam 浏览器参数 = Session[TagParam[0].ToString()] as RecordBrowserCallParam;

                string 选中主键 = string.Empty;
                foreach (string S in 浏览器参数.参数[0].选中主键值.Split(','))
                {
                    // Each value is wrapped by SignStr and followed by ",\n". The Left call below
                    // removes the final two characters, so no separator trails the list.
                    选中主键 = 选中主键 + StringFunction.SignStr(S) + ",\n";
                }
                选中主键 = StringFunction.Left(选中主键, 选中主键.Length - 2);

                //查询所选条件中包含了不同表名 + 类别的记录
                System.Data.DataTable 查询表 = Client.GetDataTable(@"
          select 
            n_BatchCheckTaskDetail.ParentCode,
            n_BatchCheckTaskDetail.Code
          from
            n_check  inner join n_TableCheckSetting on n_check.TableName = n_TableCheckSetting.Name 
                     inner join n_BatchCheckTaskDetail on n_BatchCheckTaskDetail.CheckTableName = n_check.TableName and (n_BatchCheckTaskDetail.CheckCategory is null or n_BatchCheckTaskDetail.CheckCategory = '' or n_check.Category = n_BatchCheckTaskDetail.CheckCategory)
          where
            n_BatchCheckTaskDetail.ParentCode + n_check.ID in (" + 选中主键 + @")
          group by
            n_BatchCheckTaskDetail.ParentCode,
            n_BatchCheckTaskDetail.Code
          ");

                // Grouping by task code and detail code yields exactly one row only when all
                // selected conditions belong to the same task detail. Zero or several rows end the
                // command with a message.
                if (查询表.Rows.Count != 1)
                {
                    GotoMessage("选中条件的表名+类别并不相同，不能集中显示", true);
                    return;
                }

                // The task-code prefix is now stripped from each value to leave the condition ID.
                // For example, ParentCode "T01" and value "T0107" give Right("T0107", 5 - 3) =
                // "07". 计数 counts the values for the title.
                int 计数 = 0;
                选中主键 = string.Empty;
                foreach (string S in 浏览器参数.参数[0].选中主键值.Split(','))
                {
                    选中主键 = 选中主键 + StringFunction.SignStr(StringFunction.Right(S, S.Length - 查询表.Rows[0]["ParentCode"].ToString().Length)) + ",\n";
                    计数++;
                }
                选中主键 = StringFunction.Left(选中主键, 选中主键.Length - 2);

                // Loads the table name, element, extra term and Params for the single task detail
                // found above. Rows[0] relies on that detail having a table setting and an
                // element.
                System.Data.DataTable 查询明细 = Client.GetDataTable(@"
            select 
              b.Name as 表名,
              b.ElementName,
              c.Term as AddTerm,
              d.Params
            from 
              n_TableCheckSetting b,
              n_BatchCheckTaskDetail c,
              n_element d
            where 
              b.Name = c.CheckTableName and
              b.ElementName = d.Name and
              c.ParentCode=" + StringFunction.SignStr(查询表.Rows[0]["ParentCode"].ToString()) + @" and
              c.Code = " + StringFunction.SignStr(查询表.Rows[0]["Code"].ToString()));

                RecordBrowserParam 打开参数 = new RecordBrowserParam();

                //取出是几个主键做成的表达式
                string Pk = string.Empty;
                DataSet ParamSet = new System.Data.DataSet();
                MemoryStream MStream = new MemoryStream(查询明细.Rows[0]["Params"] as byte[]);
                ParamSet.ReadXml(MStream);
                foreach (string S in ParamSet.Tables["SelectParam"].Rows[0]["KeyFields"].ToString().Split(','))
                {
                    Pk = Pk + S + "+";
                }
                Pk = StringFunction.Left(Pk, Pk.Length - 1);

                // Same filter as the single-condition view, but with an IN list of every selected
                // condition ID.
                if (OftenFunction.ByteArrayToString(查询明细.Rows[0]["AddTerm"] as byte[]) != string.Empty)
                    打开参数.参数.Add参数Row("集中查看[" + 查询明细.Rows[0]["表名"].ToString() + "]" + 计数 + "条审核条件的记录", "(" + OftenFunction.ByteArrayToString(查询明细.Rows[0]["AddTerm"] as byte[]) + ") and " + Pk + " in (select 主键值 from 审核结果_主键列表 where 条件ID in( " + 选中主键 + "))");
                else
                    打开参数.参数.Add参数Row("集中查看[" + 查询明细.Rows[0]["表名"].ToString() + "]" + 计数 + "条审核条件的记录", Pk + " in (select 主键值 from 审核结果_主键列表 where 条件ID in (" + 选中主键 + "))");

                string Id = Guid.NewGuid().ToString();
                Session[Id] = 打开参数;
                GlobalFunction.ExecuteElement(查询明细.Rows[0]["ElementName"].ToString(), Id);
            }
            else if (ElementName == "审核全部条件")
            {
                // The browser's unordered data SQL becomes the condition query unchanged, so every
                // row it returns is audited.
                RecordBrowserCallParam 浏览器参数 = Session[TagParam[0].ToString()] as RecordBrowserCallParam;
                条件SQL = 浏览器参数.参数[0].无排序数据SQL;

                // The audit itself runs later in 审核CallBack through the 成批审核 task. The page only
                // reports that the request was submitted.
                Client.AsyncCallTask("审核数据(" + 浏览器参数.参数[0].标题 + ")", "成批审核", new AsyncTaskCallBackDelegate(审核CallBack), true);
                GotoMessage("已经提交审核要求，完成后系统将以短消息的方式提示",true);
            }
            else if (ElementName == "审核选中条件")
            {
                RecordBrowserCallParam 浏览器参数 = Session[TagParam[0].ToString()] as RecordBrowserCallParam;
                // Builds the IN list without a trailing separator by adding ",\n" only before the
                // second and later values.
                string 选中主键 = string.Empty;
                foreach (string S in 浏览器参数.参数[0].选中主键值.Split(','))
                {
                    if (选中主键 == string.Empty)
                    {
                        选中主键 = StringFunction.SignStr(S);
                    }
                    else
                    {
                        选中主键 = 选中主键 + ",\n" + StringFunction.SignStr(S);
                    }
                }

                // Wraps the browser SQL and keeps only rows whose 审核任务代码 + 条件ID is among the
                // selected values.
                条件SQL = "select * from (" + 浏览器参数.参数[0].无排序数据SQL + ") checksel where 审核任务代码+条件ID in ( " + 选中主键 + ")";

                Client.AsyncCallTask("审核数据(" + 浏览器参数.参数[0].标题 + ")", "成批审核", new AsyncTaskCallBackDelegate(审核CallBack), true);
                GotoMessage("已经提交审核要求，完成后系统将以短消息的方式提示",true);
            }
            else if (ElementName == "提取全部条件")
            {
                RecordBrowserCallParam 浏览器参数 = Session[TagParam[0].ToString()] as RecordBrowserCallParam;
                // Extraction mirrors the audit branches but goes through 提取CallBack, which only
                // recounts and does not rebuild key lists.
                条件SQL = 浏览器参数.参数[0].无排序数据SQL;

                Client.AsyncCallTask("提取数据(" + 浏览器参数.参数[0].标题 + ")", "成批提取", new AsyncTaskCallBackDelegate(提取CallBack), true);
                GotoMessage("已经提交审核要求，完成后系统将以短消息的方式提示",true);
            }
            else if (ElementName == "提取选中条件")
            {
                RecordBrowserCallParam 浏览器参数 = Session[TagParam[0].ToString()] as RecordBrowserCallParam;
                string 选中主键 = string.Empty;
                foreach (string S in 浏览器参数.参数[0].选中主键值.Split(','))
                {
                    if (选中主键 == string.Empty)
                    {
                        选中主键 = StringFunction.SignStr(S);
                    }
                    else
                    {
                        选中主键 = 选中主键 + ",\n" + StringFunction.SignStr(S);
                    }
                }

                // Same selection filter as in the audit branch above.
                条件SQL = "select * from (" + 浏览器参数.参数[0].无排序数据SQL + ") checksel where 审核任务代码+条件ID in ( " + 选中主键 + ")";

                Client.AsyncCallTask("提取数据(" + 浏览器参数.参数[0].标题 + ")", "成批提取", new AsyncTaskCallBackDelegate(提取CallBack), true);
                GotoMessage("已经提交审核要求，完成后系统将以短消息的方式提示",true);
            }
        }
    }
    /// <summary>
    /// 成批提取审核数据，用的全局变量中的变量
    /// </summary>
    /// <param name="AHelp">运行环境，如果是异步处理就需要提供相关的环境说明</param>
    private void 成批提取(DbHelp AHelp)
    {
        /* 需要处理的条件有审核任务和审核任务附加条件
         * 1.生成要处理的可处理条件，这些可处理条件有可能根据部门代码，审核时间等因素来决定是否可作为审核执行者的处理条件
         * 2.根据条件取出提取的数据
         */
        System.Data.DataTable 提取完成表 = AHelp.GetDataTable(@"
      select
        审核条件.审核任务代码,
        审核条件.条件ID,
        审核结果_提取日志.部门代码,
        审核结果_提取日志.审核部门代码,
        审核结果_提取日志.审核时间,
        审核结果_审核日志.部门代码 as 审核_部门代码,
        审核结果_审核日志.审核人 as 审核_审核人,
        审核结果_审核日志.审核时间 as 审核_审核时间,
        审核结果_审核日志.耗时 as 审核_耗时,
        审核结果_审核日志.取数SQL as 审核_取数SQL,
        审核结果_审核日志.主关键字 as 审核_主关键字,
        附加条件.附加条件 as 附加条件
      from
        (" + 条件SQL + @") 审核条件 left join (select * from 审核结果_提取日志 where 审核结果_提取日志.部门代码 = {$$部门代码} ) 审核结果_提取日志 on 审核条件.审核任务代码 = 审核结果_提取日志.审核任务代码 and 审核条件.条件ID = 审核结果_提取日志.条件ID
                       left join 
                       (
                         select
                           b.ParentCode as 审核任务代码,
                           a.ID as 条件ID,
                           b.Term as 附加条件
                         from
                           n_check a left join n_BatchCheckTaskDetail b on b.CheckTableName = a.TableName and 
                                                                           (b.CheckCategory is null or b.CheckCategory = '' or a.Category = b.CheckCategory) 
                       ) 附加条件 on 审核条件.审核任务代码 = 附加条件.审核任务代码 and 审核条件.条件ID = 附加条件.条件ID
                       left join
                       (
                         select
                           审核结果_审核日志.*
                         from
                           审核结果_审核日志 inner join (
                               select
                                 条件ID,
                                 部门代码,
                                 ROW_NUMBER ( ) OVER (partition by 条件ID order by 审核时间 desc) as 序号 
                               from
                                 审核结果_审核日志 left join n_dept on 审核结果_审核日志.部门代码 = n_dept.Code 
                               where
                                 {$$部门代码} like (case n_dept.Category
                                   when '国家' then ''
                                   when '省' then left(审核结果_审核日志.部门代码,2) 
                                   when '市' then left(审核结果_审核日志.部门代码,4) 
                                   when '县' then left(审核结果_审核日志.部门代码,6) 
                                   when '乡镇' then left(审核结果_审核日志.部门代码,9)  
                                   else 审核结果_审核日志.部门代码
                                 end) + '%' or
                                 审核结果_审核日志.部门代码 like (case {$$部门类别}  
                                   when '国家' then ''
                                   when '省' then left({$$部门代码},2) 
                                   when '市' then left({$$部门代码},4) 
                                   when '县' then left({$$部门代码},6) 
                                   when '乡镇' then left({$$部门代码},9)  
                                   else {$$部门代码}
                                 end) + '%'
                           ) aa on aa.序号 = 1 and 审核结果_审核日志.条件ID = aa.条件ID and 审核结果_审核日志.部门代码 = aa.部门代码
                       ) 审核结果_审核日志 on 审核结果_审核日志.条件ID = 审核条件.条件ID
        ");
        //根据查询条件生成结果
        foreach (System.Data.DataRow R in 提取完成表.Rows)
        {
            // Each row pairs a condition from 条件SQL with three things: this department's
            // extraction log entry, the task detail's extra term, and the newest visible audit
            // log, chosen by ROW_NUMBER over 审核时间 descending per 条件ID. A log is visible when
            // either department code starts with the other's category prefix (国家 none, 省 2, 市 4, 县
            // 6, 乡镇 9 characters). For example, a 市 log from 320100 gives prefix 3201, which
            // department 320105 matches. s is the start tick.
            int s = Environment.TickCount;
            string 任务代码 = R["审核任务代码"].ToString();
            // A row is recounted only when the newest visible audit's department or time differs
            // from what this department's log recorded. A condition never extracted here has empty
            // recorded values, so it is counted once a visible audit exists.
            string 条件ID = R["条件ID"].ToString();

            //审核时间，部门不同才去重新审核,第二次点击的影响力小
            if (R["审核_部门代码"].ToString() != R["审核部门代码"].ToString() || OftenFunction.SafeToDateTime(R["审核时间"]) != OftenFunction.SafeToDateTime(R["审核_审核时间"]))
            {
                //移除旧的待建记录
                System.Data.DataTable 提取日志表 = AHelp.GetDataTable("select * from 审核结果_提取日志 where 审核任务代码 =" + StringFunction.SignStr(任务代码) + " and 条件ID=" + StringFunction.SignStr(条件ID) + " and 部门代码=" + StringFunction.SignStr(部门代码));
                // The existing log row for this task, condition and department, if any, is marked
                // deleted, and the new row built below takes its place under the same three-column
                // key.
                提取日志表.TableName = "审核结果_提取日志";
                提取日志表.PrimaryKey = new System.Data.DataColumn[] { 提取日志表.Columns["审核任务代码"], 提取日志表.Columns["条件ID"], 提取日志表.Columns["部门代码"] };
                if (提取日志表.Rows.Count > 0) 提取日志表.Rows[0].Delete();

                System.Data.DataRow 新行 = 提取日志表.NewRow();
                新行["审核任务代码"] = 任务代码;
                新行["条件ID"] = 条件ID;
                新行["部门代码"] = 部门代码;
                新行["提取时间"] = DateTime.Now;

                // The count reruns the audit's saved fetch SQL and keeps rows whose key expression
                // (审核_主关键字) is in this condition's key list. When an extra term is present it is
                // ANDed in first. The result becomes 错误记录数.
                string SQL = string.Empty;
                if (OftenFunction.ByteArrayToString(R["附加条件"] as byte[]) != string.Empty)
                    SQL = string.Format("select count(*) from ({0}) 提取统计 where ({1}) and {2} in (select 主键值 from 审核结果_主键列表 where 条件ID={3})",
                        OftenFunction.ByteArrayToString(R["审核_取数SQL"] as byte[]), OftenFunction.ByteArrayToString(R["附加条件"] as byte[]),
                        R["审核_主关键字"], StringFunction.SignStr(条件ID));
                else
                    SQL = string.Format("select count(*) from ({0}) 提取统计 where {1} in (select 主键值 from 审核结果_主键列表 where 条件ID={2})",
                        OftenFunction.ByteArrayToString(R["审核_取数SQL"] as byte[]), R["审核_主关键字"], StringFunction.SignStr(条件ID));
                新行["错误记录数"] = (int)AHelp.GetSqlFun(SQL);
                新行["提取人"] = 用户名;
                // Tick differences are milliseconds, so 2500 ms is stored as 2.5 seconds. The
                // audit fields copied next are what a later run compares against.
                新行["耗时"] = (Environment.TickCount - s) / 1000.00;
                新行["审核时间"] = R["审核_审核时间"];
                新行["审核部门代码"] = R["审核_部门代码"];
                新行["审核人"] = R["审核_审核人"];
                新行["审核耗时"] = R["审核_耗时"];
                提取日志表.Rows.Add(新行);
                AHelp.UpdateTable(提取日志表);
            }
        }
    }
    /// <summary>
    /// 异步处理的审核回调方法
    /// </summary>
    /// <param name="ATask">异步回调传入的任务</param>
    /// <returns>返回异步处理的结果</returns>
    private byte[] 审核CallBack(AsyncCallTask ATask)
    {
        // The DbHelp comes from the task's CallParam, and this method ends its transaction and
        // closes its connection. 条件SQL, 部门代码 and 用户名 were set on the page before the task was
        // queued.
        DbHelp AHelp = ATask.CallParam["DbHelp"] as DbHelp;
        try
        {
            try
            {
                // Each row is one condition named by 条件SQL, with its table's element Params,
                // ordered by table name and label.
                System.Data.DataTable 条件表 = AHelp.GetDataTable(@"
              select 
                a.*,
                b.ElementName,
                d.Params
              from 
                n_check a,
                n_TableCheckSetting b,
                n_element d, 
                (" + 条件SQL + @") 审核条件
              where 
                a.TableName = b.Name and
                b.ElementName = d.Name and
                a.ID = 审核条件.条件ID 
              order by 
                a.TableName,a.DisplayLabel");

                // Per condition, the loop builds the key expression and fetch SQL from the element
                // Params, rebuilds that condition's key list, rewrites its audit log, and then
                // recounts through 成批提取.
                foreach (System.Data.DataRow 查询行 in 条件表.Rows)
                {
                    int s = Environment.TickCount;

                    //用来取出主键列表
                    System.Data.DataSet ParamSet = new System.Data.DataSet();
                    MemoryStream MStream = new MemoryStream(查询行["Params"] as byte[]);
                    ParamSet.ReadXml(MStream);

                    string 主键 = string.Empty;
                    string 条件ID= 查询行["ID"].ToString();

                    //取出是几个主键做成的表达式
                    foreach (string S in ParamSet.Tables["SelectParam"].Rows[0]["KeyFields"].ToString().Split(','))
                    {
                        主键 = 主键 + S + "+";
                    }
                    主键 = StringFunction.Left(主键, 主键.Length - 1);

                    string 取数SQL = ParamSet.Tables["SelectParam"].Rows[0]["SQL"].ToString();

                    // The SQL batch below first copies this condition's key rows and notes into a
                    // table variable. It deletes only keys the fetch SQL still returns, inserts
                    // keys of records matching the term, and restores 有备注 and 审核备注 where 有备注 was
                    // '1'. Keys the fetch SQL no longer returns are left untouched. For example, a
                    // noted key still failing the term is deleted, reinserted and gets its note
                    // back.
                    string 取主键SQL = "select " + 主键 + " from (" + 取数SQL + ") fordel";

                    string 表达式;
                    // The condition's own Term is used when non-empty; otherwise BatchTerm
                    // applies.
                    if (OftenFunction.ByteArrayToString(查询行["Term"] as byte[]) != string.Empty)
                    {
                        表达式 = OftenFunction.ByteArrayToString(查询行["Term"] as byte[]);
                    }
                    else
                    {
                        表达式 = OftenFunction.ByteArrayToString(查询行["BatchTerm"] as byte[]);
                    }

                    //保存到本地(把原审核结果表中此次审核取出的记录删除后重新插入)

                    //保存结果时将原有备注保存
                    AHelp.ExecuteSql(@"
          declare @TmpTable table
            (条件ID varchar(50),
             主键值 varchar(255),
             有备注 varchar(1),
             审核备注 varchar(8000),
             primary key(条件ID,主键值)
            )
          insert into @TmpTable
          select
            条件ID,
            主键值,
            有备注,
            审核备注
          from 
            审核结果_主键列表 
          where 
            条件ID={$条件ID}

          delete 
            审核结果_主键列表
          where 
            条件ID={$条件ID} and
            主键值 in ({$TmpSql})

          insert into 审核结果_主键列表 
          (
            条件ID,
            主键值
          )
          select
            {$条件ID},
            {$主关键字}
          from
            ({$ASQL}) checksave 
          where 
            {$ATerm}
          update 审核结果_主键列表 set
            审核结果_主键列表.有备注 = aa.有备注,
            审核结果_主键列表.审核备注 = aa.审核备注
          from
            @TmpTable aa
          where
            审核结果_主键列表.条件ID = aa.条件ID and
            审核结果_主键列表.主键值 = aa.主键值 and 
            isnull(aa.有备注,'') = '1'".Replace("{$条件ID}", StringFunction.SignStr(条件ID)).Replace("{$TmpSql}", 取主键SQL).Replace("{$主关键字}", 主键).Replace("{$ASQL}", 取数SQL).Replace("{$ATerm}", 表达式));

                    //插入一考核日志
                    System.Data.DataTable 审核日志表 = AHelp.GetDataTable("select * from 审核结果_审核日志 where 条件ID=" + StringFunction.SignStr(条件ID) + " and 部门代码={$$部门代码}");
                    // Same replace pattern as the extraction log: this condition's log row for the
                    // department is marked deleted. A new row records user, time, elapsed seconds,
                    // the fetch SQL as bytes and the key expression, which 成批提取 reads as 审核_取数SQL
                    // and 审核_主关键字.
                    审核日志表.TableName = "审核结果_审核日志";
                    审核日志表.PrimaryKey = new System.Data.DataColumn[] { 审核日志表.Columns["条件ID"], 审核日志表.Columns["部门代码"] };
                    if (审核日志表.Rows.Count > 0) 审核日志表.Rows[0].Delete();

                    System.Data.DataRow 新行 = 审核日志表.NewRow();
                    新行["条件ID"] = 条件ID;
                    新行["部门代码"] = 部门代码;
                    新行["审核人"] = 用户名;
                    新行["审核时间"] = DateTime.Now;
                    新行["耗时"] = (Environment.TickCount - s) / 1000.00;
                    新行["取数SQL"] = OftenFunction.StringToByteArray(取数SQL);
                    新行["主关键字"] = 主键;
                    审核日志表.Rows.Add(新行);
                    // 成批提取 then runs over all of 条件SQL after every condition, inside the same
                    // transaction, so each pass sees the audit logs written so far.
                    AHelp.UpdateTable(审核日志表);

                    //刷新统计日志
                    成批提取(AHelp);
                }

                // One commit covers every condition. A failure anywhere rolls all of them back and
                // is rethrown, and finally closes the connection.
                AHelp.DbTransaction.Commit();
            }
            catch
            {
                AHelp.DbTransaction.Rollback();
                throw;
            }
        }
        finally
        {
            AHelp.DbConnection.Close();
        }
        // The task result is always null.
        return null;
    }
    /// <summary>
    /// 异步处理的提取回调方法
    /// </summary>
    /// <param name="ATask">异步回调传入的任务</param>
    /// <returns>返回异步处理的结果</returns>
    private byte[] 提取CallBack(AsyncCallTask ATask)
    {
        // Same commit, rollback and close handling as the synchronous branch in Page_Load, but on
        // the DbHelp handed in by the task.
        DbHelp AHelp = ATask.CallParam["DbHelp"] as DbHelp;
        try
        {
            try
            {
                成批提取(AHelp);
                AHelp.DbTransaction.Commit();
            }
            catch
            {
                AHelp.DbTransaction.Rollback();
                throw;
            }
        }
        finally
        {
            AHelp.DbConnection.Close();
        }
        return null;
    }
}
