/*
 * Dialog for defining a relation between two tables of a DataSet. Assigning DataSet fills both
 * table combo boxes, so it must come before the ParentTable or ChildTable setters. Choosing a
 * parent loads one grid row per primary key column. Choosing a child proposes a name and refills
 * the list offered by the child-column combo that Load adds to the grid. After OK, ParentColumns
 * and ChildColumns turn each grid row back into DataColumn objects.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace P.Windows.Forms
{
	public class frmRelation : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGrid dbgColumns;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox edtName;
		private System.Windows.Forms.ComboBox cmbParent;
		private System.Windows.Forms.ComboBox cmbChild;
		/// <summary>
		/// ParentChildColumn holds one parent/child column-name pair per row and backs the grid,
		/// while ChildColumnList holds the child table's column names.
		/// </summary>
		private System.Data.DataSet datGrid;
		private System.Data.DataTable tabParentChildColumn;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
	
        private System.Data.DataTable tabChildColumnList;
		private System.Data.DataColumn dataColumn3;
        private DataGridComboBoxColumn AGridChildColumn;        
        private System.Data.DataSet FDataSet;

		private System.ComponentModel.Container components = null;

		public frmRelation()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.edtName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbParent = new System.Windows.Forms.ComboBox();
			this.cmbChild = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dbgColumns = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnOk = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.datGrid = new System.Data.DataSet();
			this.tabParentChildColumn = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.tabChildColumnList = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.dbgColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabParentChildColumn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabChildColumnList)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "名称:";
			// 
			// edtName
			// 
			this.edtName.Location = new System.Drawing.Point(46, 5);
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(402, 21);
			this.edtName.TabIndex = 1;
			this.edtName.Text = "textBox1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 17);
			this.label2.TabIndex = 2;
			this.label2.Text = "主表:";
			// 
			// cmbParent
			// 
			this.cmbParent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbParent.Location = new System.Drawing.Point(46, 44);
			this.cmbParent.Name = "cmbParent";
			this.cmbParent.Size = new System.Drawing.Size(175, 20);
			this.cmbParent.TabIndex = 3;
			this.cmbParent.SelectedIndexChanged += new System.EventHandler(this.cmbParent_SelectedIndexChanged);
			// 
			// cmbChild
			// 
			this.cmbChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChild.Location = new System.Drawing.Point(271, 44);
			this.cmbChild.Name = "cmbChild";
			this.cmbChild.Size = new System.Drawing.Size(175, 20);
			this.cmbChild.TabIndex = 5;
			this.cmbChild.SelectedIndexChanged += new System.EventHandler(this.cmbChild_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(223, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 17);
			this.label3.TabIndex = 4;
			this.label3.Text = "明细表:";
			// 
			// dbgColumns
			// 
			this.dbgColumns.CaptionText = "字段";
			this.dbgColumns.DataMember = "";
			this.dbgColumns.DataSource = this.tabParentChildColumn;
			this.dbgColumns.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dbgColumns.Location = new System.Drawing.Point(9, 75);
			this.dbgColumns.Name = "dbgColumns";
			this.dbgColumns.Size = new System.Drawing.Size(441, 275);
			this.dbgColumns.TabIndex = 7;
			this.dbgColumns.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.dataGridTableStyle1});
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dbgColumns;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumn1});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "ParentChildColumn";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "父字段";
			this.dataGridTextBoxColumn1.MappingName = "ParentColumn";
			this.dataGridTextBoxColumn1.Width = 120;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(281, 361);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 8;
			this.btnOk.Text = "确定(&O)";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(371, 361);
			this.button1.Name = "button1";
			this.button1.TabIndex = 9;
			this.button1.Text = "取消(&C)";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// datGrid
			// 
			this.datGrid.DataSetName = "NewDataSet";
			this.datGrid.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.datGrid.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tabParentChildColumn,
																		 this.tabChildColumnList});
			// 
			// tabParentChildColumn
			// 
			this.tabParentChildColumn.Columns.AddRange(new System.Data.DataColumn[] {
																						this.dataColumn1,
																						this.dataColumn2});
			this.tabParentChildColumn.TableName = "ParentChildColumn";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "ParentColumn";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "ChildColumn";
			// 
			// tabChildColumnList
			// 
			this.tabChildColumnList.Columns.AddRange(new System.Data.DataColumn[] {
																					  this.dataColumn3});
			this.tabChildColumnList.TableName = "ChildColumnList";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "ColumnName";
			// 
			// frmRelation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(464, 393);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dbgColumns);
			this.Controls.Add(this.cmbChild);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbParent);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRelation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "增加关系";
			this.Load += new System.EventHandler(this.frmAddRelation_Load);
			((System.ComponentModel.ISupportInitialize)(this.dbgColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabParentChildColumn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabChildColumnList)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmAddRelation_Load(object sender, System.EventArgs e)
		{
		    // Added at Load as the grid's second column, mapped to ChildColumn, beside the
		    // designer's ParentColumn text column.
		    AGridChildColumn =  new DataGridComboBoxColumn(ref tabChildColumnList, "ColumnName", "ColumnName") ;
            AGridChildColumn.MappingName = "ChildColumn";
            AGridChildColumn.HeaderText = "子字段";
            AGridChildColumn.Width = 120;
            AGridChildColumn.Alignment = HorizontalAlignment.Center ;
            dbgColumns.TableStyles[0].GridColumnStyles.Add(AGridChildColumn);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public System.Data.DataTable ParentTable
		{
		    get {
		        // The table is looked up by the selected name; with no selection, SelectedItem is
		        // null and the ToString call throws.
		        return DataSet.Tables[cmbParent.SelectedItem.ToString()];
		    }
		    set {
		        // A change of selection fires cmbParent_SelectedIndexChanged, which reloads the
		        // key rows.
		        cmbParent.SelectedItem = value.TableName;
		    }
		}

		public System.Data.DataTable ChildTable
		{
		    get {
		        return DataSet.Tables[cmbChild.SelectedItem.ToString()];
		    }
		    set {
		        cmbChild.SelectedItem = value.TableName;
		    }
		}

		public System.Data.DataTable ParentChildColumn
		{
		    get {
		        return tabParentChildColumn;
		    }
		}

        public System.Data.DataSet DataSet 
        {
            get{
                return FDataSet;
            }
            set{
                FDataSet = value;
                RefreshData();
            }
        }

        private void RefreshData() 
        {
            foreach (System.Data.DataTable t in DataSet.Tables)
            {
                cmbParent.Items.Add(t.TableName);
                cmbChild.Items.Add(t.TableName);
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and Cancel's Close
            // leaves DialogResult as Cancel.
            DialogResult = DialogResult.OK;
        }  
  
        private void cmbChild_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Example: parent "Orders" and child "Items" give "Orders_Items"; this overwrites any
            // RelationName set earlier.
            edtName.Text = cmbParent.Text + "_" + cmbChild.Text;
            // Only the rows are emptied, so the choice list then holds just the new child table's
            // columns.
            tabChildColumnList.Clear();
            foreach (DataColumn col in ChildTable.Columns)
            {
                tabChildColumnList.Rows.Add(new object[] {col.ColumnName});
            }
        }

        private void cmbParent_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tabParentChildColumn.Clear();
            // A parent without a primary key leaves the grid empty. Each child column starts blank
            // for the user to pick.
            foreach (DataColumn col in ParentTable.PrimaryKey)
            {
                tabParentChildColumn.Rows.Add(new object[] {col.ColumnName, ""});
            }
        }

        public string RelationName
        {
            get
            {
                return edtName.Text;
            }
            set
            {
                edtName.Text = value;
            }
        }

        public DataColumn[] ParentColumns
        {
            get
            {
                ArrayList col = new ArrayList();
                foreach (DataRow row in ParentChildColumn.Rows)
                {
                    // Columns are looked up by name in the currently selected tables, in grid row
                    // order, so both arrays line up pair by pair.
                    col.Add(ParentTable.Columns[row["ParentColumn"].ToString()]);
                }
                return col.ToArray(typeof(DataColumn)) as DataColumn[];
            }
        }

        public DataColumn[] ChildColumns
        {
            get
            {
                ArrayList col = new ArrayList();
                foreach (DataRow row in ParentChildColumn.Rows)
                {
                    // A row whose child column was left blank matches no column, and the name
                    // indexer returns null for it.
                    col.Add(ChildTable.Columns[row["ChildColumn"].ToString()]);
                }
                return col.ToArray(typeof(DataColumn)) as DataColumn[];
            }
        }
	}
}
