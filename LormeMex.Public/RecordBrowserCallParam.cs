/*
 * Builds a typed DataSet with one 参数 table of four string columns. Callers fill it with Add参数Row
 * and read it through 参数Row's properties, and the table's overrides make every row it builds a
 * 参数Row so the casts in the indexer and in Add参数Row hold.
 */
using System;
using System.Data;

namespace LormeMex.Public
{
    /// <summary>记录列表调用其他工作元素时传递的参数类型化数据集
    /// 表 参数：标题、数据SQL(带排序的全部数据)、无排序数据SQL、选中主键值(逗号分隔)
    /// </summary>
    public class RecordBrowserCallParam : DataSet
    {
        public RecordBrowserCallParam()
        {
            this.DataSetName = "RecordBrowserCallParam";
            this.Tables.Add(new 参数DataTable());
        }

        public 参数DataTable 参数
        {
            // Looks the table up by the name set in 参数DataTable's constructor, so if the two names
            // differ this returns null.
            get { return (参数DataTable)this.Tables["参数"]; }
        }

        public class 参数DataTable : DataTable
        {
            public 参数DataTable()
            {
                this.TableName = "参数";
                this.Columns.Add("标题", typeof(string));
                this.Columns.Add("数据SQL", typeof(string));
                this.Columns.Add("无排序数据SQL", typeof(string));
                this.Columns.Add("选中主键值", typeof(string));
            }

            public 参数Row this[int index]
            {
                get { return (参数Row)this.Rows[index]; }
            }

            public 参数Row Add参数Row(string 标题, string 数据SQL, string 无排序数据SQL, string 选中主键值)
            {
                // The array is matched to columns by position, so its order must follow the
                // Columns.Add order in the constructor.
                return (参数Row)this.Rows.Add(new object[] { 标题, 数据SQL, 无排序数据SQL, 选中主键值 });
            }

            /// <summary>
            /// DataTable calls this for every row it builds, so NewRow and Rows.Add give 参数Row
            /// instances; without it the casts above throw InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 参数Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(参数Row);
            }
        }

        public class 参数Row : DataRow
        {
            internal 参数Row(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string 标题
            {
                get { return P.OftenFunction.SafeToString(this["标题"]); }
            }

            public string 无排序数据SQL
            {
                get { return P.OftenFunction.SafeToString(this["无排序数据SQL"]); }
            }

            public string 选中主键值
            {
                get { return P.OftenFunction.SafeToString(this["选中主键值"]); }
            }
        }
    }
}
