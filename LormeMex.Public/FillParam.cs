using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LormeMex.Public
{
    /// <summary>参数填充类型化数据集
    /// </summary>
    [Serializable]
    [ToolboxItem(true)]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [DesignTimeVisible(false)]
    [DesignerCategory("code")]
    [System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
    [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [XmlRoot("FillParam")]
    public class FillParam : DataSet
    {
        private ParamFillDataTable tableParamFill;

        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [System.Diagnostics.DebuggerNonUserCode]
        public FillParam()
        {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected FillParam(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                CollectionChangeEventHandler binaryHandler = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += binaryHandler;
                this.Relations.CollectionChanged += binaryHandler;
                return;
            }

            string schemaText = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet source = new DataSet();
                source.ReadXmlSchema(new XmlTextReader(new StringReader(schemaText)));
                if (source.Tables["ParamFill"] != null)
                {
                    base.Tables.Add(new ParamFillDataTable(source.Tables["ParamFill"]));
                }
                this.DataSetName = source.DataSetName;
                this.Prefix = source.Prefix;
                this.Namespace = source.Namespace;
                this.Locale = source.Locale;
                this.CaseSensitive = source.CaseSensitive;
                this.EnforceConstraints = source.EnforceConstraints;
                this.Merge(source, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(schemaText)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ParamFillDataTable ParamFill
        {
            get
            {
                return this.tableParamFill;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get
            {
                return this._schemaSerializationMode;
            }
            set
            {
                this._schemaSerializationMode = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables
        {
            get
            {
                return base.Tables;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations
        {
            get
            {
                return base.Relations;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void InitializeDerivedDataSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override DataSet Clone()
        {
            FillParam cloned = (FillParam)base.Clone();
            cloned.InitVars();
            cloned.SchemaSerializationMode = this.SchemaSerializationMode;
            return cloned;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            if (this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)
            {
                this.Reset();
                DataSet source = new DataSet();
                source.ReadXml(reader);
                if (source.Tables["ParamFill"] != null)
                {
                    base.Tables.Add(new ParamFillDataTable(source.Tables["ParamFill"]));
                }
                this.DataSetName = source.DataSetName;
                this.Prefix = source.Prefix;
                this.Namespace = source.Namespace;
                this.Locale = source.Locale;
                this.CaseSensitive = source.CaseSensitive;
                this.EnforceConstraints = source.EnforceConstraints;
                this.Merge(source, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override XmlSchema GetSchemaSerializable()
        {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars()
        {
            this.InitVars(true);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        internal void InitVars(bool initTable)
        {
            this.tableParamFill = (ParamFillDataTable)base.Tables["ParamFill"];
            if (initTable && this.tableParamFill != null)
            {
                this.tableParamFill.InitVars();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitClass()
        {
            this.DataSetName = "FillParam";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/FillParam.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableParamFill = new ParamFillDataTable();
            base.Tables.Add(this.tableParamFill);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private bool ShouldSerializeParamFill()
        {
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        /// <summary>判断架构集中是否已有一个与给定架构完全相同的架构
        /// </summary>
        private static bool SchemaSetContains(XmlSchemaSet xs, XmlSchema schema)
        {
            if (!xs.Contains(schema.TargetNamespace))
                return false;

            MemoryStream schemaStream = new MemoryStream();
            MemoryStream otherStream = new MemoryStream();
            try
            {
                schemaStream = new MemoryStream();
                schema.Write(schemaStream);
                foreach (XmlSchema other in xs.Schemas(schema.TargetNamespace))
                {
                    otherStream.SetLength(0);
                    other.Write(otherStream);
                    if (schemaStream.Length != otherStream.Length)
                        continue;

                    schemaStream.Position = 0;
                    otherStream.Position = 0;
                    while (schemaStream.Position != schemaStream.Length &&
                           schemaStream.ReadByte() == otherStream.ReadByte())
                    {
                    }
                    if (schemaStream.Position == schemaStream.Length)
                        return true;
                }
            }
            finally
            {
                schemaStream.Close();
                otherStream.Close();
            }
            return false;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs)
        {
            FillParam dataSet = new FillParam();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = dataSet.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
            if (SchemaSetContains(xs, dataSetSchema))
                return type;
            xs.Add(dataSetSchema);
            return type;
        }

        public delegate void ParamFillRowChangeEventHandler(object sender, ParamFillRowChangeEvent e);

        /// <summary>参数填充表
        /// </summary>
        [Serializable]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class ParamFillDataTable : DataTable, IEnumerable
        {
            private DataColumn columnColumnName;

            private DataColumn columnValue;

            private DataColumn columnOperateType;

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillDataTable()
            {
                this.TableName = "ParamFill";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal ParamFillDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected ParamFillDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn ColumnNameColumn
            {
                get
                {
                    return this.columnColumnName;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn ValueColumn
            {
                get
                {
                    return this.columnValue;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn OperateTypeColumn
            {
                get
                {
                    return this.columnOperateType;
                }
            }

            [Browsable(false)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillRow this[int index]
            {
                get
                {
                    return (ParamFillRow)this.Rows[index];
                }
            }

            public event ParamFillRowChangeEventHandler ParamFillRowChanging;

            public event ParamFillRowChangeEventHandler ParamFillRowChanged;

            public event ParamFillRowChangeEventHandler ParamFillRowDeleting;

            public event ParamFillRowChangeEventHandler ParamFillRowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            public void AddParamFillRow(ParamFillRow row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillRow AddParamFillRow(string ColumnName, string Value, string OperateType)
            {
                ParamFillRow row = (ParamFillRow)this.NewRow();
                row.ItemArray = new object[] { ColumnName, Value, OperateType };
                this.Rows.Add(row);
                return row;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public override DataTable Clone()
            {
                ParamFillDataTable cloned = (ParamFillDataTable)base.Clone();
                cloned.InitVars();
                return cloned;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new ParamFillDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnColumnName = this.Columns["ColumnName"];
                this.columnValue = this.Columns["Value"];
                this.columnOperateType = this.Columns["OperateType"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnColumnName = new DataColumn("ColumnName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnColumnName);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
                this.columnOperateType = new DataColumn("OperateType", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnOperateType);
                this.columnColumnName.Caption = "字段名";
                this.columnValue.Caption = "值";
                this.columnOperateType.Caption = "操作类型";
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillRow NewParamFillRow()
            {
                return (ParamFillRow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ParamFillRow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(ParamFillRow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ParamFillRowChanged != null)
                {
                    this.ParamFillRowChanged(this, new ParamFillRowChangeEvent((ParamFillRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.ParamFillRowChanging != null)
                {
                    this.ParamFillRowChanging(this, new ParamFillRowChangeEvent((ParamFillRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.ParamFillRowDeleted != null)
                {
                    this.ParamFillRowDeleted(this, new ParamFillRowChangeEvent((ParamFillRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.ParamFillRowDeleting != null)
                {
                    this.ParamFillRowDeleting(this, new ParamFillRowChangeEvent((ParamFillRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void RemoveParamFillRow(ParamFillRow row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                FillParam dataSet = new FillParam();

                XmlSchemaAny schemaAny = new XmlSchemaAny();
                schemaAny.Namespace = "http://www.w3.org/2001/XMLSchema";
                schemaAny.MinOccurs = new decimal(0);
                schemaAny.MaxOccurs = decimal.MaxValue;
                schemaAny.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(schemaAny);

                XmlSchemaAny diffgramAny = new XmlSchemaAny();
                diffgramAny.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                diffgramAny.MinOccurs = new decimal(1);
                diffgramAny.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(diffgramAny);

                XmlSchemaAttribute namespaceAttribute = new XmlSchemaAttribute();
                namespaceAttribute.Name = "namespace";
                namespaceAttribute.FixedValue = dataSet.Namespace;
                type.Attributes.Add(namespaceAttribute);

                XmlSchemaAttribute tableTypeAttribute = new XmlSchemaAttribute();
                tableTypeAttribute.Name = "tableTypeName";
                tableTypeAttribute.FixedValue = "ParamFillDataTable";
                type.Attributes.Add(tableTypeAttribute);

                type.Particle = sequence;
                XmlSchema dataSetSchema = dataSet.GetSchemaSerializable();
                if (SchemaSetContains(xs, dataSetSchema))
                    return type;
                xs.Add(dataSetSchema);
                return type;
            }
        }

        /// <summary>参数填充行
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParamFillRow : DataRow
        {
            private ParamFillDataTable tableParamFill;

            [System.Diagnostics.DebuggerNonUserCode]
            internal ParamFillRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableParamFill = (ParamFillDataTable)this.Table;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public string ColumnName
            {
                get
                {
                    if (this.IsColumnNameNull())
                        return string.Empty;
                    return (string)this[this.tableParamFill.ColumnNameColumn];
                }
                set
                {
                    this[this.tableParamFill.ColumnNameColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public string Value
            {
                get
                {
                    if (this.IsValueNull())
                        return string.Empty;
                    return (string)this[this.tableParamFill.ValueColumn];
                }
                set
                {
                    this[this.tableParamFill.ValueColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public string OperateType
            {
                get
                {
                    if (this.IsOperateTypeNull())
                        return string.Empty;
                    return (string)this[this.tableParamFill.OperateTypeColumn];
                }
                set
                {
                    this[this.tableParamFill.OperateTypeColumn] = value;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsColumnNameNull()
            {
                return this.IsNull(this.tableParamFill.ColumnNameColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetColumnNameNull()
            {
                this[this.tableParamFill.ColumnNameColumn] = Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsValueNull()
            {
                return this.IsNull(this.tableParamFill.ValueColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetValueNull()
            {
                this[this.tableParamFill.ValueColumn] = Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public bool IsOperateTypeNull()
            {
                return this.IsNull(this.tableParamFill.OperateTypeColumn);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void SetOperateTypeNull()
            {
                this[this.tableParamFill.OperateTypeColumn] = Convert.DBNull;
            }
        }

        /// <summary>参数填充行变更事件参数
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParamFillRowChangeEvent : EventArgs
        {
            private ParamFillRow eventRow;

            private DataRowAction eventAction;

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillRowChangeEvent(ParamFillRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public ParamFillRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
    }
}
