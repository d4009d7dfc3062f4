/*
 * Runs a batch check task and returns the results as XML bytes. It loads the checks flagged for
 * batch use that belong to BatchCheckTaskCode, then counts the rows each check's condition
 * matches. Each check's source SQL comes from its stored element parameters, and its condition
 * comes from its own text plus any task-level addition. BatchCheckTaskCode and DbHelp must both be
 * set before AsyncExecute runs.
 */
using System;
using System.Data;
using LormeMex.Public;
using System.IO;

namespace LormeMex.Public.AsyncTask
{
    public class AsyncBatchCheck: AsyncTaskBase
    {
        public string BatchCheckTaskCode = null;

        public P.Data.DbHelp DbHelp = null;

        public AsyncBatchCheck()
            : base()
        {
        }

        protected override byte[] AsyncExecute()
        {
            BatchCheckResult result = new BatchCheckResult();
            result.Param.AddParamRow(this.BatchCheckTaskCode);

            // The category filter passes when the task detail has no category or the categories
            // match. The DeptCode filter passes when DeptCode is null or is a prefix of the
            // placeholder value. Rows come back ordered by table name and then by label.
            DataSet ds = this.DbHelp.GetDataSet(@"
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
          c.ParentCode = " + this.BatchCheckTaskCode.SignStr() + @" and
          (c.CheckCategory is null or c.CheckCategory = '' or a.Category = c.CheckCategory) and
          (a.DeptCode is null or {$$部门代码} like a.DeptCode + '%') and 
          a.BatchCheck='1' 
        order by 
          a.TableName,a.DisplayLabel");
            
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int startTime = Environment.TickCount;

                DataSet dsCheck = new DataSet();
                MemoryStream msParams = new System.IO.MemoryStream(dr["Params"] as byte[]);
                dsCheck.ReadXml(msParams);

                string fromSQL = dsCheck.Tables["SelectParam"].Rows[0]["SQL"].ToString();

                //获取自定义检查
                string term = string.Empty;

                // The check's own Term wins, and BatchTerm is used only when Term is null.
                if (dr["Term"] != DBNull.Value)
                    term = P.OftenFunction.ByteArrayToString(dr["Term"] as byte[]);
                else
                    term = P.OftenFunction.ByteArrayToString(dr["BatchTerm"] as byte[]);

                //在检查定义基础上增加批量检查条件
                if (dr["AddTerm"] != DBNull.Value)
                {
                    // A blank addition leaves term as it is. Otherwise both parts are wrapped in
                    // brackets, so 'a or b' plus 'c' becomes '(a or b) and (c)' and the or stays
                    // inside its group.
                    string addTerm = P.OftenFunction.ByteArrayToString(dr["AddTerm"] as byte[]);
                    if (addTerm.Trim() != string.Empty)
                        term = "(" + term + ") and (" + addTerm + ")";
                }

                int checkCount = (int)DbHelp.GetSqlFun("Select count(*) from ( " + fromSQL + ") checkcount where " + term);

                // The elapsed time is stored in seconds: TickCount milliseconds divided by 1000,
                // so 2500 ms is recorded as 2.5.
                result.CheckResult.AddCheckResultRow(dr["ID"].ToString(), dr["TableName"].ToString(), dr["Category"].ToString(), dr["DisplayLabel"].ToString(),
                    term, checkCount, dr["ElementName"].ToString(), (Environment.TickCount - startTime) / 1000d);
            }


            MemoryStream ms = new MemoryStream();
            result.AcceptChanges();
            result.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
            
            return ms.ToArray();
        }

    }
}
