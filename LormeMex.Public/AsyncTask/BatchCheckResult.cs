/*
 * Holds the outcome of a batch check as a data set of two tables built in code. Param carries the
 * batch task's code, and CheckResult holds one row per check condition. The typed properties find
 * each table by name and cast it, so they work only while the names set in the constructors stay
 * unchanged.
 */
using System.Data;

namespace LormeMex.Public.AsyncTask
{
    /// <summary>成批审核结果类型化数据集
    /// Param：成批审核任务代码；CheckResult：每个审核条件的出错记录数和耗时(秒)
    /// </summary>
    public class BatchCheckResult : DataSet
    {
        public BatchCheckResult()
        {
            this.DataSetName = "BatchCheckResult";
            this.Tables.Add(new ParamDataTable());
            this.Tables.Add(new CheckResultDataTable());
        }

        public ParamDataTable Param
        {
            get { return (ParamDataTable)this.Tables["Param"]; }
        }

        public CheckResultDataTable CheckResult
        {
            get { return (CheckResultDataTable)this.Tables["CheckResult"]; }
        }

        public class ParamDataTable : DataTable
        {
            public ParamDataTable()
            {
                this.TableName = "Param";
                this.Columns.Add("BatchCheckTaskCode", typeof(string));
            }

            public DataRow AddParamRow(string BatchCheckTaskCode)
            {
                // Rows.Add fills columns by position; the single value lands in BatchCheckResult,
                // and the new row is returned.
                return this.Rows.Add(new object[] { BatchCheckTaskCode });
            }
        }

        public class CheckResultDataTable : DataTable
        {
            public CheckResultDataTable()
            {
                this.TableName = "CheckResult";
                this.Columns.Add("ID", typeof(string));
                this.Columns.Add("TableName", typeof(string));
                this.Columns.Add("Category", typeof(string));
                this.Columns.Add("Message", typeof(string));
                this.Columns.Add("Term", typeof(string));
                // ErrorCount is int and UseTime is double, the time in seconds; Rows.Add throws
                // when a value cannot be converted to these types.
                this.Columns.Add("ErrorCount", typeof(int));
                this.Columns.Add("ElementName", typeof(string));
                this.Columns.Add("UseTime", typeof(double));
            }

            public DataRow AddCheckResultRow(string ID, string TableName, string Category, string Message, string Term, int ErrorCount, string ElementName, double UseTime)
            {
                // Values are placed by position and must follow the constructor's column order:
                // for example, ErrorCount 3 and UseTime 0.5 go to the sixth and eighth columns.
                return this.Rows.Add(new object[] { ID, TableName, Category, Message, Term, ErrorCount, ElementName, UseTime });
            }
        }
    }
}
