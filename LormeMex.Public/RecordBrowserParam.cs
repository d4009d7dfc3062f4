/*
 * Builds a typed DataSet with one 参数 table of two string columns, 标题 and 条件. Unlike a fully typed
 * table, its rows stay plain DataRow objects and are read by column name.
 */
using System.Data;

namespace LormeMex.Public
{
    /// <summary>打开记录列表工作元素时的参数类型化数据集
    /// 表 参数：标题 是列表的标题，条件 是附加在列表数据上的过滤条件
    /// </summary>
    public class RecordBrowserParam : DataSet
    {
        public RecordBrowserParam()
        {
            this.DataSetName = "RecordBrowserParam";
            this.Tables.Add(new 参数DataTable());
        }

        public 参数DataTable 参数
        {
            get { return (参数DataTable)this.Tables["参数"]; }
        }

        public class 参数DataTable : DataTable
        {
            public 参数DataTable()
            {
                this.TableName = "参数";
                this.Columns.Add("标题", typeof(string));
                this.Columns.Add("条件", typeof(string));
            }

            public DataRow this[int index]
            {
                get { return this.Rows[index]; }
            }

            public DataRow Add参数Row(string 标题, string 条件)
            {
                // Values go to columns by position, 标题 first and then 条件, in the order the
                // constructor adds them.
                return this.Rows.Add(new object[] { 标题, 条件 });
            }
        }
    }
}
