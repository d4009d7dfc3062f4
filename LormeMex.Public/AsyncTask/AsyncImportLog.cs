/*
 * Imports a batch of log entries into the database and returns the entries that failed. For each
 * row of LogData, it skips 流水号 values already in n_log or already taken earlier in this batch, and
 * skips 单据 names with no n_module row. It decodes each remaining entry, shapes it with that
 * module's stored schema and writes it through DbHelp. Each failure is queued for 日志导入错误清单 and the
 * returned 出错日志 table, and each attempted entry is queued for n_log. DbHelp, LogHelp, LogData and
 * CallParam["UserName"] must be set before the task runs.
 */
using System;
using System.Data;
using P.Data;
using P;
using System.IO;

namespace LormeMex.Public.AsyncTask
{
    /// <summary>
    /// 把指定的日志记录轨迹导入数据库中
    /// 参数：UserName
    /// Data:日志记录
    /// 返回制定日志记录轨迹的导入后的结果,结果集合见LormeMex.Public.LogOperate.ExportLogToString
    /// </summary>
    public class AsyncImportLog : AsyncTaskBase
    {
        /// <summary>
        /// 日志记录数据集,结构参考与LormeMex.Public.LogOperate.ExportLogToString中的定义
        /// </summary>
        public DataSet LogData;
        /// <summary>
        /// 数据库连接连接,这里是进行数据库更新操作，异步任务执行期间不要再使用该连接
        /// </summary>
        public DbHelp DbHelp;
        /// <summary>
        /// 日志数据库连接连接,这里是进行日志数据库更新操作，异步任务执行期间不要再使用该连接
        /// </summary>
        public DbHelp LogHelp;
        public AsyncImportLog()
            : base()
        {
        }
        protected override byte[] AsyncExecute()
        {
            //这里需要完成单据将日志直接转化为单据，生成一个结果集合并返回
            string sql = "select name,StructDataSet from n_module";
            // Keying on the first column (name) lets each log row find its module by 单据 with
            // Rows.Find.
            DataTable dtb = DbHelp.GetDataTable(sql);
            dtb.PrimaryKey = new DataColumn[] { dtb.Columns[0] };
            // With "where 1=2" no rows come back, only the columns, so dtLog and dte start empty
            // and collect rows for one insert after the loop.
            DataTable dtLog = LogHelp.GetDataTable("select * from n_log where 1=2");
            DataTable dte = DbHelp.GetDataTable("select * from 日志导入错误清单 where 1=2");
            dte.TableName = "日志导入错误清单"; dte.PrimaryKey = new DataColumn[] { dte.Columns["流水号"] };
            dtLog.TableName = "n_log"; dtLog.PrimaryKey = new DataColumn[] { dtLog.Columns["流水号"] };
            DataSet ds = new DataSet();
            DataTable temp = ds.Tables.Add("出错日志");
            temp.Columns.Add("单据", typeof(string));
            temp.Columns.Add("主键值", typeof(string));
            temp.Columns.Add("内容", typeof(byte[]));
            temp.Columns.Add("描述", typeof(string));
            // The duplicate check queries n_log and dtLog, so two entries with the same 流水号 in
            // one LogData are applied only once.
            foreach (DataRow dr in LogData.Tables[0].Rows)
            {
                if (dtLog.Rows.Find(dr["流水号"]) == null && (int)LogHelp.GetSqlFun("select count(*) from n_log where 流水号=" + StringFunction.SignStr(dr["流水号"].ToString())) == 0)
                {
                    // An entry whose 单据 has no module row is dropped and never reaches n_log.
                    if (dtb.Rows.Find(dr["单据"].ToString()) != null)
                    {
                        DataSet dst = LogOperate.DecodeLogPack(dr["内容"] as byte[], OftenFunction.SafeToString(dr["格式版本"]));
                        DataSet dstb = new DataSet();
                        // The empty DataSet built from the module's XML schema plus
                        // MissingSchemaAction.Ignore means the merge keeps only tables and columns
                        // that schema defines.
                        dstb.ReadXmlSchema(new MemoryStream(dtb.Rows.Find(dr["单据"].ToString())["StructDataSet"] as byte[]));
                        try
                        {
                            dstb.Merge(dst, false, MissingSchemaAction.Ignore);
                            DbHelp.UpdateDataSetToDb(dstb, true);
                        }
                        catch (Exception er)
                        {
                            DataRow drl = dte.NewRow();
                            // Each error row gets a fresh key: a GUID in "N" form, 32 hex digits
                            // without hyphens.
                            drl["流水号"] = Guid.NewGuid().ToString("N");
                            drl["时间"] = DateTime.Now;
                            drl["用户"] = CallParam["UserName"];
                            drl["单据"] = dr["单据"];
                            drl["主键值"] = dr["主键值"];
                            drl["内容"] = dr["内容"];
                            drl["错误信息"] = er.Message;
                            dte.Rows.Add(drl);
                            temp.Rows.Add(new object[] { dr["单据"], dr["主键值"], dr["内容"], er.Message});
                            //记录下错误
                        }
                        // Runs after success and after failure alike, so a failed entry is still
                        // stored in n_log and is skipped on the next import.
                        dtLog.ImportRow(dr);
                        // Marks the copied row as Added so UpdateTable inserts it.
                        dtLog.Rows[dtLog.Rows.Count - 1].SetAdded();
                    }
                }
            }
            // n_log and the error list are written only after all entries are processed, and only
            // when there are rows.
            if (dtLog.Rows.Count > 0)
                LogHelp.UpdateTable(dtLog);
            if (dte.Rows.Count > 0)
                DbHelp.UpdateTable(dte);
            MemoryStream ms = new MemoryStream();
            // When every entry succeeds, the returned DataSet holds an empty 出错日志 table.
            OftenFunction.CompressDataSet(ds, ms);
            return ms.ToArray();
        }
    }
}
