/*
 * Describes the layout of the project configuration as a typed data set of two tables, Project and
 * Database, each keyed on Name. When the file is read with the data set's XML methods, each child
 * element maps to the column of the same name, so renaming a column changes the file format. The
 * row classes wrap column access in typed properties. The table overrides make each row these
 * tables create a ProjectRow or DatabaseRow, which the casts in the finders and indexer depend on.
 */
using System;
using System.Data;

namespace LormeMex.Public
{
    /// <summary>工程配置类型化数据集，即 App_Data/Project.config 的结构
    /// 文件形如 &lt;ProjectConfigStruct&gt;&lt;Project&gt;&lt;Name&gt;..&lt;/Name&gt;..&lt;/Project&gt;&lt;Database&gt;..&lt;/Database&gt;&lt;/ProjectConfigStruct&gt;，
    /// 每个字段是一个子元素，没有命名空间
    /// </summary>
    public class ProjectConfigStruct : DataSet
    {
        public ProjectConfigStruct()
        {
            this.DataSetName = "ProjectConfigStruct";
            this.Tables.Add(new ProjectDataTable());
            this.Tables.Add(new DatabaseDataTable());
        }

        /// <summary>工程
        /// </summary>
        public ProjectDataTable Project
        {
            get
            {
                // The cast works only because the constructor added a ProjectDataTable under this
                // name.
                return (ProjectDataTable)this.Tables["Project"];
            }
        }

        /// <summary>数据库定义
        /// </summary>
        public DatabaseDataTable Database
        {
            get
            {
                return (DatabaseDataTable)this.Tables["Database"];
            }
        }

        /// <summary>工程表
        /// </summary>
        public class ProjectDataTable : DataTable
        {
            public ProjectDataTable()
            {
                this.TableName = "Project";
                DataColumn columnName = this.Columns.Add("Name", typeof(string));
                this.Columns.Add("DisplayLabel", typeof(string));
                this.Columns.Add("FolderName", typeof(string));
                this.Columns.Add("DefaultDatabase", typeof(string));
                // WebActive has a column but no typed property, so it is read through the row
                // indexer.
                this.Columns.Add("WebActive", typeof(bool));
                // With Name as the key, adding a second row with the same name throws a
                // ConstraintException, and FindByName can use Rows.Find.
                this.PrimaryKey = new DataColumn[] { columnName };
            }

            public ProjectRow FindByName(string Name)
            {
                // Rows.Find returns null when no row has this name, so callers must check the
                // result before using it.
                return (ProjectRow)this.Rows.Find(new object[] { Name });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Called for each new row, both from NewRow and while XML is loaded; without it
                // rows would be plain DataRow objects and the casts to ProjectRow would fail.
                return new ProjectRow(builder);
            }

            protected override Type GetRowType()
            {
                // Lets the table create arrays of ProjectRow when it returns sets of rows.
                return typeof(ProjectRow);
            }
        }

        /// <summary>工程行
        /// </summary>
        public class ProjectRow : DataRow
        {
            internal ProjectRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string DisplayLabel
            {
                get
                {
                    return P.OftenFunction.SafeToString(this["DisplayLabel"]);
                }
            }

            public string FolderName
            {
                get
                {
                    return P.OftenFunction.SafeToString(this["FolderName"]);
                }
            }

            public string DefaultDatabase
            {
                get
                {
                    return P.OftenFunction.SafeToString(this["DefaultDatabase"]);
                }
            }

            public bool IsFolderNameNull()
            {
                // Tests the raw column, so a FolderName that is absent can be told apart from one
                // that is set, whatever the FolderName getter returns for it.
                return this.IsNull("FolderName");
            }
        }

        /// <summary>数据库定义表
        /// </summary>
        public class DatabaseDataTable : DataTable
        {
            public DatabaseDataTable()
            {
                this.TableName = "Database";
                DataColumn columnName = this.Columns.Add("Name", typeof(string));
                this.Columns.Add("DbProvider", typeof(string));
                this.Columns.Add("ConnectionString", typeof(string));
                // Holds raw bytes; in XML a byte[] column is written as base64 text.
                this.Columns.Add("EncryptConnectionString", typeof(byte[]));
                this.Columns.Add("BeforeConnectionString", typeof(string));
                this.Columns.Add("BeforeConnectionSql", typeof(string));
                this.PrimaryKey = new DataColumn[] { columnName };
            }

            public DatabaseRow this[int index]
            {
                get
                {
                    // Indexes by position in Rows, so 0 is the first database in the table; an
                    // index past the last row throws IndexOutOfRangeException.
                    return (DatabaseRow)this.Rows[index];
                }
            }

            public DatabaseRow FindByName(string Name)
            {
                return (DatabaseRow)this.Rows.Find(new object[] { Name });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DatabaseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DatabaseRow);
            }
        }

        /// <summary>数据库定义行
        /// </summary>
        public class DatabaseRow : DataRow
        {
            internal DatabaseRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string DbProvider
            {
                get { return P.OftenFunction.SafeToString(this["DbProvider"]); }
            }

            public string ConnectionString
            {
                get { return P.OftenFunction.SafeToString(this["ConnectionString"]); }
            }

            public byte[] EncryptConnectionString
            {
                // The as-cast gives null when the column holds DBNull, instead of throwing.
                get { return this["EncryptConnectionString"] as byte[]; }
            }

            public string BeforeConnectionString
            {
                get { return P.OftenFunction.SafeToString(this["BeforeConnectionString"]); }
            }

            public string BeforeConnectionSql
            {
                get { return P.OftenFunction.SafeToString(this["BeforeConnectionSql"]); }
            }
        }
    }
}
