/*
 * Holds the search settings of a record list as a typed data set of four tables. 条件 lists named
 * conditions. 条件明细 and 取数指标 hang under a condition through two relations from its 名称 to their
 * 条件名称, while 计算列 stands alone, keyed by its own 名称. The relations' default foreign-key
 * constraints carry a rename or delete of a condition to its child rows. They also reject a child
 * whose 条件名称 names no condition. Each table creates its own row class, which the typed finders,
 * indexers and child-row getters cast to.
 */
using System;
using System.Collections;
using System.Data;

namespace LormeMex.Public
{
    /// <summary>记录列表的检索条件配置类型化数据集
    /// 条件(名称) 下挂 条件明细 和 取数指标(经 条件名称 关联，随条件改名、删除)；计算列 独立
    /// </summary>
    public class RecordBrowseTermConfig : DataSet
    {
        public RecordBrowseTermConfig()
        {
            this.DataSetName = "RecordBrowseTermConfig";
            this.Tables.Add(new 条件DataTable());
            this.Tables.Add(new 条件明细DataTable());
            this.Tables.Add(new 取数指标DataTable());
            this.Tables.Add(new 计算列DataTable());
            // Relations.Add with columns creates a foreign-key constraint that cascades updates
            // and deletes by default. The parent column 名称 is already unique as the primary key.
            // The tables must be added before these lines, because the properties find them by
            // name.
            this.Relations.Add("条件_条件明细", this.条件.Columns["名称"], this.条件明细.Columns["条件名称"]);
            this.Relations.Add("条件_取数指标", this.条件.Columns["名称"], this.取数指标.Columns["条件名称"]);
        }

        public 条件DataTable 条件
        {
            get { return (条件DataTable)this.Tables["条件"]; }
        }

        public 条件明细DataTable 条件明细
        {
            get { return (条件明细DataTable)this.Tables["条件明细"]; }
        }

        public 取数指标DataTable 取数指标
        {
            get { return (取数指标DataTable)this.Tables["取数指标"]; }
        }

        public 计算列DataTable 计算列
        {
            get { return (计算列DataTable)this.Tables["计算列"]; }
        }

        /// <summary>
        /// Implementing IEnumerable lets callers write foreach over the table itself; the items are
        /// rows typed as object, which must be cast to 条件Row.
        /// </summary>
        public class 条件DataTable : DataTable, IEnumerable
        {
            public 条件DataTable()
            {
                this.TableName = "条件";
                DataColumn column名称 = this.Columns.Add("名称", typeof(string));
                // As the primary key, 名称 is unique and non-null, which the relations and FindBy名称
                // rely on; adding a duplicate name throws.
                this.PrimaryKey = new DataColumn[] { column名称 };
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public 条件Row this[int index]
            {
                get { return (条件Row)this.Rows[index]; }
            }

            public 条件Row FindBy名称(string 名称)
            {
                // Returns null when no condition has this name.
                return (条件Row)this.Rows.Find(new object[] { 名称 });
            }

            public 条件Row Add条件Row(string 名称)
            {
                条件Row row = (条件Row)this.NewRow();
                // ItemArray fills columns by position, and with one column the array holds just
                // the name; the row joins the table only at Rows.Add.
                row.ItemArray = new object[] { 名称 };
                this.Rows.Add(row);
                return row;
            }

            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 条件Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(条件Row);
            }
        }

        public class 条件Row : DataRow
        {
            internal 条件Row(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string 名称
            {
                get { return P.OftenFunction.SafeToString(this["名称"]); }
                // Because the relations cascade updates, giving an attached condition a new name
                // also rewrites 条件名称 in its detail and field rows.
                set { this["名称"] = value; }
            }

            public 条件明细Row[] Get条件明细Rows()
            {
                // GetChildRows builds its array with the child table's row type, so the cast to
                // 条件明细Row[] holds; a condition without details yields an empty array.
                return (条件明细Row[])this.GetChildRows(this.Table.ChildRelations["条件_条件明细"]);
            }

            public 取数指标Row[] Get取数指标Rows()
            {
                return (取数指标Row[])this.GetChildRows(this.Table.ChildRelations["条件_取数指标"]);
            }
        }

        public class 条件明细DataTable : DataTable
        {
            public 条件明细DataTable()
            {
                this.TableName = "条件明细";
                this.Columns.Add("条件名称", typeof(string));
                this.Columns.Add("左括号", typeof(string));
                this.Columns.Add("指标", typeof(string));
                this.Columns.Add("运算符", typeof(string));
                this.Columns.Add("值", typeof(string));
                this.Columns.Add("右括号", typeof(string));
                // The table has no key, so a condition may hold any number of details, including
                // identical ones.
                this.Columns.Add("逻辑", typeof(string));
            }

            public 条件明细Row New条件明细Row()
            {
                // The new row is detached: fill its fields, then add it with Add条件明细Row. At that
                // point its 条件名称 must be null or name an existing condition, or the add throws.
                return (条件明细Row)this.NewRow();
            }

            public void Add条件明细Row(条件明细Row row)
            {
                this.Rows.Add(row);
            }

            public 条件明细Row Add条件明细Row(条件Row parent条件Row, string 左括号, string 指标, string 运算符, string 值, string 右括号, string 逻辑)
            {
                条件明细Row row = (条件明细Row)this.NewRow();
                // parent条件Row[0] is the parent's 名称, the only column of 条件; under a condition
                // named A, the detail row starts with 条件名称 A and so joins that condition.
                row.ItemArray = new object[] { parent条件Row[0], 左括号, 指标, 运算符, 值, 右括号, 逻辑 };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 条件明细Row(builder);
            }

            protected override Type GetRowType()
            {
                // Lets GetChildRows in 条件Row create a 条件明细Row[]; without this override the cast in
                // Get条件明细Rows would fail.
                return typeof(条件明细Row);
            }
        }

        public class 条件明细Row : DataRow
        {
            internal 条件明细Row(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string 条件名称
            {
                get { return P.OftenFunction.SafeToString(this["条件名称"]); }
                set { this["条件名称"] = value; }
            }

            public string 左括号
            {
                get { return P.OftenFunction.SafeToString(this["左括号"]); }
                set { this["左括号"] = value; }
            }

            public string 指标
            {
                get { return P.OftenFunction.SafeToString(this["指标"]); }
                set { this["指标"] = value; }
            }

            public string 运算符
            {
                get { return P.OftenFunction.SafeToString(this["运算符"]); }
                set { this["运算符"] = value; }
            }

            public string 值
            {
                get { return P.OftenFunction.SafeToString(this["值"]); }
                set { this["值"] = value; }
            }

            public string 右括号
            {
                get { return P.OftenFunction.SafeToString(this["右括号"]); }
                set { this["右括号"] = value; }
            }

            public string 逻辑
            {
                get { return P.OftenFunction.SafeToString(this["逻辑"]); }
                set { this["逻辑"] = value; }
            }
        }

        public class 取数指标DataTable : DataTable
        {
            public 取数指标DataTable()
            {
                this.TableName = "取数指标";
                this.Columns.Add("条件名称", typeof(string));
                this.Columns.Add("名称", typeof(string));
                // 显示 is typed bool, and its getter reads the value through SafeToBool.
                this.Columns.Add("显示", typeof(bool));
                this.Columns.Add("排序方式", typeof(string));
            }

            public 取数指标Row New取数指标Row()
            {
                // Like New条件明细Row, the row is detached until Add取数指标Row, and its 条件名称 must then
                // match a condition or be null.
                return (取数指标Row)this.NewRow();
            }

            public void Add取数指标Row(取数指标Row row)
            {
                this.Rows.Add(row);
            }

            public 取数指标Row Add取数指标Row(条件Row parent条件Row, string 名称, bool 显示, string 排序方式)
            {
                取数指标Row row = (取数指标Row)this.NewRow();
                // Same positional order as the constructor: the condition name from the parent's
                // first column, then 名称, 显示 and 排序方式.
                row.ItemArray = new object[] { parent条件Row[0], 名称, 显示, 排序方式 };
                this.Rows.Add(row);
                return row;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 取数指标Row(builder);
            }

            protected override Type GetRowType()
            {
                // Lets Get取数指标Rows cast the child-row array to 取数指标Row[].
                return typeof(取数指标Row);
            }
        }

        public class 取数指标Row : DataRow
        {
            internal 取数指标Row(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string 条件名称
            {
                get { return P.OftenFunction.SafeToString(this["条件名称"]); }
                set { this["条件名称"] = value; }
            }

            public string 名称
            {
                get { return P.OftenFunction.SafeToString(this["名称"]); }
                set { this["名称"] = value; }
            }

            public bool 显示
            {
                get { return P.OftenFunction.SafeToBool(this["显示"]); }
                set { this["显示"] = value; }
            }

            public string 排序方式
            {
                get { return P.OftenFunction.SafeToString(this["排序方式"]); }
                set { this["排序方式"] = value; }
            }
        }

        public class 计算列DataTable : DataTable, IEnumerable
        {
            public 计算列DataTable()
            {
                this.TableName = "计算列";
                DataColumn column名称 = this.Columns.Add("名称", typeof(string));
                this.Columns.Add("表达式", typeof(string));
                // 计算列 has no relation to 条件, so renaming or deleting a condition leaves computed
                // columns untouched; its 名称 is unique on its own.
                this.PrimaryKey = new DataColumn[] { column名称 };
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public 计算列Row this[int index]
            {
                get { return (计算列Row)this.Rows[index]; }
            }

            public 计算列Row FindBy名称(string 名称)
            {
                // Returns null when no computed column has this name.
                return (计算列Row)this.Rows.Find(new object[] { 名称 });
            }

            public 计算列Row Add计算列Row(string 名称, string 表达式)
            {
                计算列Row row = (计算列Row)this.NewRow();
                // Name first, then expression, in the constructor's column order; a duplicate name
                // throws when the row is added.
                row.ItemArray = new object[] { 名称, 表达式 };
                this.Rows.Add(row);
                return row;
            }

            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new 计算列Row(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(计算列Row);
            }
        }

        public class 计算列Row : DataRow
        {
            internal 计算列Row(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string 名称
            {
                get { return P.OftenFunction.SafeToString(this["名称"]); }
                set { this["名称"] = value; }
            }

            public string 表达式
            {
                get { return P.OftenFunction.SafeToString(this["表达式"]); }
                set { this["表达式"] = value; }
            }
        }
    }
}
