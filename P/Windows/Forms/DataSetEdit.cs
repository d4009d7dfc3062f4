/*
 * A WinForms control that edits the schema of a DataSet. The left tree mirrors the set, its
 * tables, and each table's columns, constraints and relations, with each node's Tag pointing at
 * the live schema object. Selecting a node points the property grid at that object and builds a
 * scratch table from its ExtendedProperties; edits in that table are written back. The buttons add
 * tables, columns and relations, delete objects, toggle primary-key membership, or replace the
 * whole schema from edited XML. Each edit sets Modified, and most rebuild the tree through
 * RefreshTree, which keeps the selection by path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms
{
    public class DataSetEdit : UserControl
    {
        private ImageList imageList1;
        private Panel panel4;
        private TreeView trvCategory;
        private Panel panel5;
        private CheckBox chkKey;
        private Panel panel2;
        private Button btnXmlEdit;
        private Button btnAddConstraint;
        private Button btnAddRelation;
        private Button btnAddColumn;
        private Button button3;
        private Button btnDel;
        private Button btnAddTable;
        private Splitter splitter1;
        private IContainer components;
        private DataGridView dbgExtendedProperties;
        private PropertyGrid prgDataSet;
        /// <summary>
        /// Template holding one table with two columns: a non-null, uniquely keyed name column and
        /// a value column. ConvertTable clones its structure for every selected node, so the
        /// template itself never receives rows.
        /// </summary>
        private DataSet dsExtendedProperties;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private System.Windows.Forms.TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// The schema being edited. Tree nodes hold references into it, so the property grid and
        /// the handlers change it in place rather than a copy.
        /// </summary>
        private System.Data.DataSet FDataSet;
        /// <summary>
        /// Set by each editing path. Only assigning DataSet clears it.
        /// </summary>
        private bool FModified = false;

        public DataSetEdit()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing ) {
                if( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DataSetEdit ) );
            this.imageList1 = new System.Windows.Forms.ImageList( this.components );
            this.panel4 = new System.Windows.Forms.Panel();
            this.trvCategory = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.chkKey = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnXmlEdit = new System.Windows.Forms.Button();
            this.btnAddConstraint = new System.Windows.Forms.Button();
            this.btnAddRelation = new System.Windows.Forms.Button();
            this.btnAddColumn = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAddTable = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.dbgExtendedProperties = new System.Windows.Forms.DataGridView();
            this.prgDataSet = new System.Windows.Forms.PropertyGrid();
            this.dsExtendedProperties = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.dbgExtendedProperties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dsExtendedProperties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataTable1 ) ).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imageList1.ImageStream" ) ) );
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName( 0, "" );
            this.imageList1.Images.SetKeyName( 1, "" );
            this.imageList1.Images.SetKeyName( 2, "" );
            this.imageList1.Images.SetKeyName( 3, "" );
            this.imageList1.Images.SetKeyName( 4, "" );
            this.imageList1.Images.SetKeyName( 5, "" );
            this.imageList1.Images.SetKeyName( 6, "" );
            this.imageList1.Images.SetKeyName( 7, "" );
            // 
            // panel4
            // 
            this.panel4.Controls.Add( this.trvCategory );
            this.panel4.Controls.Add( this.panel5 );
            this.panel4.Controls.Add( this.panel2 );
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point( 0, 0 );
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size( 280, 410 );
            this.panel4.TabIndex = 11;
            // 
            // trvCategory
            // 
            this.trvCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvCategory.HideSelection = false;
            this.trvCategory.ImageIndex = 2;
            this.trvCategory.ImageList = this.imageList1;
            this.trvCategory.Location = new System.Drawing.Point( 0, 26 );
            this.trvCategory.Name = "trvCategory";
            this.trvCategory.SelectedImageIndex = 0;
            this.trvCategory.Size = new System.Drawing.Size( 280, 327 );
            this.trvCategory.TabIndex = 6;
            this.trvCategory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this.trvCategory_AfterSelect );
            // 
            // panel5
            // 
            this.panel5.Controls.Add( this.chkKey );
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point( 0, 0 );
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size( 280, 26 );
            this.panel5.TabIndex = 7;
            // 
            // chkKey
            // 
            this.chkKey.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkKey.ImageIndex = 7;
            this.chkKey.ImageList = this.imageList1;
            this.chkKey.Location = new System.Drawing.Point( 1, 1 );
            this.chkKey.Name = "chkKey";
            this.chkKey.Size = new System.Drawing.Size( 26, 24 );
            this.chkKey.TabIndex = 0;
            this.chkKey.Click += new System.EventHandler( this.chkKey_Click );
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.btnXmlEdit );
            this.panel2.Controls.Add( this.btnAddConstraint );
            this.panel2.Controls.Add( this.btnAddRelation );
            this.panel2.Controls.Add( this.btnAddColumn );
            this.panel2.Controls.Add( this.button3 );
            this.panel2.Controls.Add( this.btnDel );
            this.panel2.Controls.Add( this.btnAddTable );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point( 0, 353 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 280, 57 );
            this.panel2.TabIndex = 5;
            // 
            // btnXmlEdit
            // 
            this.btnXmlEdit.Location = new System.Drawing.Point( 72, 32 );
            this.btnXmlEdit.Name = "btnXmlEdit";
            this.btnXmlEdit.Size = new System.Drawing.Size( 65, 23 );
            this.btnXmlEdit.TabIndex = 13;
            this.btnXmlEdit.Text = "XML编辑";
            this.btnXmlEdit.Click += new System.EventHandler( this.btnXmlEdit_Click );
            // 
            // btnAddConstraint
            // 
            this.btnAddConstraint.Enabled = false;
            this.btnAddConstraint.Location = new System.Drawing.Point( 208, 6 );
            this.btnAddConstraint.Name = "btnAddConstraint";
            this.btnAddConstraint.Size = new System.Drawing.Size( 65, 23 );
            this.btnAddConstraint.TabIndex = 12;
            this.btnAddConstraint.Text = "增加约束";
            // 
            // btnAddRelation
            // 
            this.btnAddRelation.Enabled = false;
            this.btnAddRelation.Location = new System.Drawing.Point( 140, 6 );
            this.btnAddRelation.Name = "btnAddRelation";
            this.btnAddRelation.Size = new System.Drawing.Size( 65, 23 );
            this.btnAddRelation.TabIndex = 11;
            this.btnAddRelation.Text = "增加关系";
            this.btnAddRelation.Click += new System.EventHandler( this.btnAddRelation_Click );
            // 
            // btnAddColumn
            // 
            this.btnAddColumn.Enabled = false;
            this.btnAddColumn.Location = new System.Drawing.Point( 72, 6 );
            this.btnAddColumn.Name = "btnAddColumn";
            this.btnAddColumn.Size = new System.Drawing.Size( 65, 23 );
            this.btnAddColumn.TabIndex = 10;
            this.btnAddColumn.Text = "增加字段";
            this.btnAddColumn.Click += new System.EventHandler( this.btnAddColumn_Click );
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point( 208, 32 );
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size( 65, 23 );
            this.button3.TabIndex = 9;
            this.button3.Text = "刷新(&R)";
            this.button3.Click += new System.EventHandler( this.button3_Click );
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Location = new System.Drawing.Point( 140, 32 );
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size( 65, 23 );
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "删除(&D)";
            this.btnDel.Click += new System.EventHandler( this.btnDel_Click );
            // 
            // btnAddTable
            // 
            this.btnAddTable.Location = new System.Drawing.Point( 4, 6 );
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new System.Drawing.Size( 65, 23 );
            this.btnAddTable.TabIndex = 7;
            this.btnAddTable.Text = "增加表";
            this.btnAddTable.Click += new System.EventHandler( this.btnAddTable_Click );
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point( 280, 0 );
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size( 5, 410 );
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // dbgExtendedProperties
            // 
            this.dbgExtendedProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dbgExtendedProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbgExtendedProperties.Location = new System.Drawing.Point( 0, 0 );
            this.dbgExtendedProperties.Name = "dbgExtendedProperties";
            this.dbgExtendedProperties.RowTemplate.Height = 23;
            this.dbgExtendedProperties.Size = new System.Drawing.Size( 248, 385 );
            this.dbgExtendedProperties.TabIndex = 1;
            // 
            // prgDataSet
            // 
            this.prgDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prgDataSet.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.prgDataSet.Location = new System.Drawing.Point( 0, 0 );
            this.prgDataSet.Name = "prgDataSet";
            this.prgDataSet.Size = new System.Drawing.Size( 248, 385 );
            this.prgDataSet.TabIndex = 9;
            this.prgDataSet.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler( this.prgDataSet_PropertyValueChanged );
            // 
            // dsExtendedProperties
            // 
            this.dsExtendedProperties.DataSetName = "NewDataSet";
            this.dsExtendedProperties.Tables.AddRange( new System.Data.DataTable[] {
            this.dataTable1} );
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange( new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2} );
            this.dataTable1.Constraints.AddRange( new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "名称"}, true)} );
            this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "名称";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "值";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add( this.tabPage1 );
            this.tabControl1.Controls.Add( this.tabPage2 );
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point( 285, 0 );
            this.tabControl1.Margin = new System.Windows.Forms.Padding( 0 );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size( 256, 410 );
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add( this.prgDataSet );
            this.tabPage1.Location = new System.Drawing.Point( 4, 21 );
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size( 248, 385 );
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "常规";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add( this.dbgExtendedProperties );
            this.tabPage2.Location = new System.Drawing.Point( 4, 21 );
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size( 248, 385 );
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "扩展";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // DataSetEdit
            // 
            this.Controls.Add( this.tabControl1 );
            this.Controls.Add( this.splitter1 );
            this.Controls.Add( this.panel4 );
            this.Name = "DataSetEdit";
            this.Size = new System.Drawing.Size( 541, 410 );
            this.Load += new System.EventHandler( this.DataSetEdit_Load );
            this.panel4.ResumeLayout( false );
            this.panel5.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dbgExtendedProperties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dsExtendedProperties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.dataTable1 ) ).EndInit();
            this.tabControl1.ResumeLayout( false );
            this.tabPage1.ResumeLayout( false );
            this.tabPage2.ResumeLayout( false );
            this.ResumeLayout( false );

        } 
        #endregion

        public bool Modified
        {
            get { return FModified; }
            set { FModified = value; }
        }

        /// <summary>
        /// Assigning a set clears Modified and rebuilds the tree. On null the tree is not rebuilt.
        /// </summary>
        public System.Data.DataSet DataSet
        {
            get { return FDataSet; }
            set
            {
                FDataSet = value;
                Modified = false;
                if( FDataSet != null )
                    RefreshTree();
            }
        }


        /// <summary>
        /// Rebuilds every node from FDataSet, so FDataSet must be non-null. Image indices are 2 for
        /// the root, 3 for tables, 5 for columns, 4 for primary-key columns, and 6 for constraints
        /// and relations. BeginUpdate/EndUpdate keep the tree from repainting on each insertion.
        /// </summary>
        private void RefreshTree()
        {
            trvCategory.BeginUpdate();

            string path = string.Empty;
            // The selection is remembered as a text path such as "NewDataSet\Table1\Column1"
            // because Clear discards the nodes themselves. If a node's text changes in between,
            // the path no longer matches and nothing is reselected.
            if( trvCategory.SelectedNode != null )
                path = trvCategory.SelectedNode.FullPath;

            trvCategory.Nodes.Clear();
            TreeNode TableNode, NewNode;
            TreeNode RootNode = new TreeNode();
            RootNode.Tag = FDataSet;
            RootNode.Text = FDataSet.DataSetName;
            RootNode.ImageIndex = 2;
            RootNode.SelectedImageIndex = 2;
            trvCategory.Nodes.Add( RootNode );

            foreach( System.Data.DataTable table in FDataSet.Tables )
            {
                TableNode = new TreeNode();
                TableNode.Tag = table;
                TableNode.Text = table.TableName;
                TableNode.ImageIndex = 3;
                TableNode.SelectedImageIndex = 3;
                RootNode.Nodes.Add( TableNode );

                foreach( System.Data.DataColumn column in table.Columns )
                {
                    NewNode = new TreeNode();
                    NewNode.Text = column.ColumnName;
                    NewNode.Tag = column;
                    NewNode.ImageIndex = 5;
                    NewNode.SelectedImageIndex = NewNode.ImageIndex;
                    // A column gets the key image only when the same DataColumn instance is in its
                    // table's PrimaryKey array.
                    foreach( System.Data.DataColumn pk in table.PrimaryKey )
                    {
                        if( pk == column )
                        {
                            NewNode.ImageIndex = 4;
                            NewNode.SelectedImageIndex = NewNode.ImageIndex;
                            break;
                        }
                    }

                    TableNode.Nodes.Add( NewNode );
                }

                foreach( System.Data.Constraint con in table.Constraints )
                {
                    NewNode = new TreeNode();
                    NewNode.Tag = con;
                    NewNode.Text = con.ConstraintName;
                    NewNode.ImageIndex = 6;
                    NewNode.SelectedImageIndex = 6;
                    TableNode.Nodes.Add( NewNode );
                }

                // Relations are listed under their parent table only, so each relation appears
                // once even though it also touches a child table.
                foreach( System.Data.DataRelation relation in FDataSet.Relations )
                {
                    if( relation.ParentTable == table )
                    {
                        NewNode = new TreeNode();
                        NewNode.Tag = relation;
                        NewNode.Text = relation.RelationName;
                        NewNode.ImageIndex = 6;
                        NewNode.SelectedImageIndex = 6;
                        TableNode.Nodes.Add( NewNode );
                    }
                }
            }
            if( path != string.Empty )
            {
                // Setting SelectedNode raises AfterSelect, which rebinds both right-hand grids to
                // the restored node's object.
                trvCategory.SelectedNode = FindNode( trvCategory.Nodes, path );
                if( trvCategory.SelectedNode != null )
                    trvCategory.SelectedNode.Expand();
            }
            trvCategory.EndUpdate();
        }

        /// <summary>
        /// Depth-first search in tree order that returns the first node whose FullPath equals
        /// APath, or null. When two siblings share a name, the earlier one wins.
        /// </summary>
        private TreeNode FindNode( TreeNodeCollection ANodes, string APath )
        {
            TreeNode result = null;

            foreach( TreeNode node in ANodes )
            {
                if( node.FullPath == APath )
                {
                    result = node;
                }
                else
                {
                    result = FindNode( node.Nodes, APath );
                }
                if( result != null )
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Copies a property collection into a fresh clone of the template table, one row per
        /// entry. foreach casts each key to string, so a non-string key throws. Handlers are
        /// attached only after the rows are added, so filling the table does not trigger a
        /// write-back. The owning object is stored under the key "001", which is how TableChange
        /// finds where to write. The unique name column rejects a second row with an existing name.
        /// </summary>
        private System.Data.DataTable ConvertTable( object Sender, PropertyCollection AColl )
        {
            System.Data.DataTable t = dsExtendedProperties.Tables[0].Clone();
            System.Data.DataRow r;
            foreach( string s in AColl.Keys )
            {
                r = t.NewRow();
                r["名称"] = s;
                r["值"] = AColl[s];
                t.Rows.Add( r );
            }
            t.RowChanged += new DataRowChangeEventHandler( ATable_RowChanged );
            t.RowDeleted += new DataRowChangeEventHandler( ATable_RowChanged );
            t.ColumnChanged += new DataColumnChangeEventHandler( ATable_ColumnChanged );

            t.ExtendedProperties.Add( "001", Sender );
            return t;
        }

        /// <summary>
        /// Write-back for the scratch tables. The owner's collection is cleared and refilled from
        /// every row, rather than patched, so additions, renames and deletions all take the same
        /// path. The owner must be a DataSet, DataTable or DataColumn, which are the only types
        /// ConvertTable is given; any other type leaves c null.
        /// </summary>
        private void TableChange( object sender )
        {
            Modified = true;
            PropertyCollection c = null;
            object o = ( sender as System.Data.DataTable ).ExtendedProperties["001"];
            if( o is System.Data.DataSet )
                c = ( o as System.Data.DataSet ).ExtendedProperties;
            if( o is System.Data.DataTable )
                c = ( o as System.Data.DataTable ).ExtendedProperties;
            if( o is System.Data.DataColumn )
                c = ( o as System.Data.DataColumn ).ExtendedProperties;
            c.Clear();
            foreach( System.Data.DataRow r in ( sender as System.Data.DataTable ).Rows )
            {
                c.Add( r["名称"], r["值"] );
            }
        }

        /// <summary>
        /// Cell edits arrive here. Row additions, changes and deletions arrive through
        /// ATable_RowChanged; both take the same full rewrite.
        /// </summary>
        void ATable_ColumnChanged( object sender, System.Data.DataColumnChangeEventArgs e )
        {
            TableChange( sender );
        }

        void ATable_RowChanged( object sender, System.Data.DataRowChangeEventArgs e )
        {
            TableChange( sender );
        }

        /// <summary>
        /// Tags are compared by exact type, so constraint nodes, whose Tags are derived types,
        /// enable only btnDel. The root node is the one node that cannot be deleted. For a column,
        /// table or set node, the extended-properties grid is rebound to a new scratch table each
        /// time the node is selected.
        /// </summary>
        private void trvCategory_AfterSelect( object sender, TreeViewEventArgs e )
        {
            btnAddTable.Enabled = e.Node.Tag.GetType() == typeof( System.Data.DataSet );
            btnAddColumn.Enabled = e.Node.Tag.GetType() == typeof( System.Data.DataTable );
            btnAddConstraint.Enabled = e.Node.Tag.GetType() == typeof( System.Data.DataTable );
            btnAddRelation.Enabled = e.Node.Tag.GetType() == typeof( System.Data.DataTable );
            btnDel.Enabled = !( e.Node.Tag.GetType() == typeof( System.Data.DataSet ) );
            prgDataSet.SelectedObject = e.Node.Tag;
            if( e.Node.Tag is System.Data.DataColumn )
                dbgExtendedProperties.DataSource = ConvertTable( e.Node.Tag, ( e.Node.Tag as System.Data.DataColumn ).ExtendedProperties );
            if( e.Node.Tag is System.Data.DataTable )
                dbgExtendedProperties.DataSource = ConvertTable( e.Node.Tag, ( e.Node.Tag as System.Data.DataTable ).ExtendedProperties );
            if( e.Node.Tag is System.Data.DataSet )
                dbgExtendedProperties.DataSource = ConvertTable( e.Node.Tag, ( e.Node.Tag as System.Data.DataSet ).ExtendedProperties );

            // The key box is enabled only for column nodes. Its tick shows whether the column is
            // currently in its table's PrimaryKey.
            if( e.Node.Tag.GetType() == typeof( System.Data.DataColumn ) )
            {
                chkKey.Enabled = true;
                ArrayList a = new ArrayList();
                a.AddRange( ( e.Node.Tag as System.Data.DataColumn ).Table.PrimaryKey );
                chkKey.Checked = a.Contains( e.Node.Tag );
            }
            else
            {
                chkKey.Enabled = false;
            }

        }

        private void button3_Click( object sender, EventArgs e )
        {
            RefreshTree();
        }

        /// <summary>
        /// Reached only with a column node selected, since the box is disabled otherwise. CheckBox
        /// toggles Checked before raising Click, so Checked already holds the new state. Example:
        /// with key {Id}, ticking Code gives {Id, Code}. Unticking the only key column assigns an
        /// empty array and leaves the table without a key.
        /// </summary>
        private void chkKey_Click( object sender, EventArgs e )
        {
            Modified = true;
            ArrayList a = new ArrayList();
            a.AddRange( ( trvCategory.SelectedNode.Tag as System.Data.DataColumn ).Table.PrimaryKey );
            if( chkKey.Checked )
                a.Add( trvCategory.SelectedNode.Tag );
            else
                a.Remove( trvCategory.SelectedNode.Tag );

            ( trvCategory.SelectedNode.Tag as System.Data.DataColumn ).Table.PrimaryKey = a.ToArray( typeof( System.Data.DataColumn ) ) as System.Data.DataColumn[];

            RefreshTree();
        }

        /// <summary>
        /// Deletes the selected object according to its exact type. Each case first removes
        /// whatever DataSet would refuse to leave dangling.
        /// </summary>
        private void btnDel_Click( object sender, EventArgs e )
        {
            // The next sibling is captured before removal so selection can move to it; the parent
            // is used instead when the deleted node was last.
            TreeNode n = trvCategory.SelectedNode.NextNode ?? trvCategory.SelectedNode.Parent;

            if( trvCategory.SelectedNode.Tag.GetType() == typeof( System.Data.DataTable ) )
            {
                // Relations touching the table, as parent or child, are gathered first and removed
                // in a second loop. Removing from Relations while enumerating it would invalidate
                // the enumerator.
                ArrayList a = new ArrayList();
                System.Data.DataRelation r;
                foreach( object o in FDataSet.Relations )
                {
                    r = (System.Data.DataRelation)o;
                    if( r.ParentTable == trvCategory.SelectedNode.Tag || trvCategory.SelectedNode.Tag == r.ChildTable )
                    {
                        a.Add( r );
                    }
                }
                foreach( object o in a )
                {
                    r = (System.Data.DataRelation)o;
                    FDataSet.Relations.Remove( r );
                }
                a.Clear();
                System.Data.Constraint c;
                // Foreign keys in any table that point at the doomed table, and the doomed table's
                // own foreign keys, are removed too, or Tables.Remove would refuse the table.
                foreach( System.Data.DataTable t in FDataSet.Tables )
                {
                    foreach( object o in t.Constraints )
                    {
                        c = (System.Data.Constraint)o;
                        if( c.GetType() == typeof( System.Data.ForeignKeyConstraint )
                            && ( ( c as System.Data.ForeignKeyConstraint ).RelatedTable == trvCategory.SelectedNode.Tag || t == trvCategory.SelectedNode.Tag ) )
                        {
                            a.Add( c );
                        }
                    }
                    foreach( object o in a )
                    {
                        c = (System.Data.Constraint)o;
                        t.Constraints.Remove( c );
                    }
                    a.Clear();
                }
                ( trvCategory.SelectedNode.Tag as System.Data.DataTable ).DataSet.Tables.Remove( trvCategory.SelectedNode.Tag as System.Data.DataTable );
            }
            if( trvCategory.SelectedNode.Tag.GetType() == typeof( System.Data.DataColumn ) )
            {
                // CanRemove refuses columns the table still depends on. The handler then shows a
                // message and returns with nothing changed and Modified untouched.
                if( !( trvCategory.SelectedNode.Tag as System.Data.DataColumn ).Table.Columns.CanRemove( trvCategory.SelectedNode.Tag as System.Data.DataColumn ) )
                {
                    MessageBox.Show( "主关键字列不能删除" );
                    return;
                }

                ( trvCategory.SelectedNode.Tag as System.Data.DataColumn ).Table.Columns.Remove( trvCategory.SelectedNode.Tag as System.Data.DataColumn );
            }

            if( trvCategory.SelectedNode.Tag.GetType() == typeof( System.Data.Constraint )
                || trvCategory.SelectedNode.Tag.GetType().IsSubclassOf( typeof( System.Data.Constraint ) ) )
            {
                // CanRemove refuses constraints still needed, for example one backing a primary
                // key. As with columns, the handler returns without any change.
                if( !( trvCategory.SelectedNode.Tag as System.Data.Constraint ).Table.Constraints.CanRemove( trvCategory.SelectedNode.Tag as System.Data.Constraint ) )
                {
                    MessageBox.Show( "主关键字索引不能删除" );
                    return;
                }

                ( trvCategory.SelectedNode.Tag as System.Data.Constraint ).Table.Constraints.Remove( trvCategory.SelectedNode.Tag as System.Data.Constraint );
            }
            if( trvCategory.SelectedNode.Tag.GetType() == typeof( System.Data.DataRelation ) )
                ( trvCategory.SelectedNode.Tag as System.Data.DataRelation ).DataSet.Relations.Remove( trvCategory.SelectedNode.Tag as System.Data.DataRelation );

            // Selecting the saved neighbour before the rebuild makes RefreshTree restore the
            // selection to that node's path.
            trvCategory.SelectedNode = n;
            RefreshTree();
            Modified = true;
        }

        private void btnAddTable_Click( object sender, EventArgs e )
        {
            // Tables.Add() creates a table with a generated default name.
            FDataSet.Tables.Add();
            RefreshTree();
            Modified = true;
        }

        private void btnAddColumn_Click( object sender, EventArgs e )
        {
            // The table is looked up by the node's text, not its Tag. This depends on that text
            // matching TableName, which RefreshTree and prgDataSet_PropertyValueChanged maintain.
            FDataSet.Tables[trvCategory.SelectedNode.Text].Columns.Add();
            RefreshTree();
            Modified = true;
        }

        /// <summary>
        /// The relation is created with constraints, so adding it also adds the matching unique and
        /// foreign-key constraints. The tree is rebuilt and Modified is set whether or not the
        /// dialog was confirmed.
        /// </summary>
        private void btnAddRelation_Click( object sender, EventArgs e )
        {
            frmRelation frm = new frmRelation();
            frm.DataSet = FDataSet;
            frm.ParentTable = trvCategory.SelectedNode.Tag as System.Data.DataTable;
            if( frm.ShowDialog() == DialogResult.OK )
            {
                FDataSet.Relations.Add( new System.Data.DataRelation(
                    frm.RelationName, frm.ParentColumns, frm.ChildColumns, true ) );
            }
            RefreshTree();
            Modified = true;
        }

        /// <summary>
        /// Edits the whole schema as XML text. The text is reloaded only after a confirmed edit
        /// that parses, and the editor reopens until the text loads or is cancelled.
        /// </summary>
        private void btnXmlEdit_Click( object sender, EventArgs e )
        {
            System.IO.StringWriter w = new System.IO.StringWriter();
            FDataSet.WriteXmlSchema( w );
            string s = w.ToString();
            // A line break follows every '>', putting each tag on its own line. For example,
            // "<a><b/></a>" becomes "<a>\n<b/>\n</a>\n".
            s = s.Replace( ">", ">\n" );
            frmTextEdit frm;
            while( true )
            {
                frm = new frmTextEdit();
                frm.EditText = s;
                if( frm.ShowDialog() == DialogResult.OK )
                {
                    // The text is first parsed into a scratch data set, so a schema that fails to
                    // parse leaves the data set untouched; the loop then reopens the editor with
                    // the rejected text rather than the original.
                    try
                    {
                        new System.Data.DataSet().ReadXmlSchema( new System.IO.StringReader( frm.EditText ) );
                    }
                    catch( Exception ex )
                    {
                        s = frm.EditText;
                        MessageBox.Show( ex.Message );
                        continue;
                    }
                    System.IO.StringReader r = new System.IO.StringReader( frm.EditText );
                    // The set is emptied in dependency order: relations first, then foreign keys,
                    // then the remaining constraints, then the tables. A table or unique
                    // constraint that something still refers to cannot be removed.
                    FDataSet.Relations.Clear();
                    ArrayList fks;
                    foreach( object o in FDataSet.Tables )
                    {
                        System.Data.DataTable t = (System.Data.DataTable)o;
                        fks = new ArrayList();
                        foreach( System.Data.Constraint con in t.Constraints )
                        {
                            if( con is System.Data.ForeignKeyConstraint )
                                fks.Add( con );
                        }
                        foreach( System.Data.Constraint con in fks )
                            con.Table.Constraints.Remove( con );
                    }
                    foreach( object o in FDataSet.Tables )
                    {
                        System.Data.DataTable t = (System.Data.DataTable)o;
                        t.Constraints.Clear();
                    }
                    FDataSet.Tables.Clear();
                    try
                    {
                        FDataSet.ReadXmlSchema( r );
                    }
                    catch( Exception ex )
                    {
                        // The editor reopens with the rejected text, as for the first parse.
                        s = frm.EditText;
                        MessageBox.Show( ex.Message );
                        continue;
                    }
                    break;
                }
                else
                {
                    // Cancelling leaves Modified as it was.
                    RefreshTree();
                    return;
                }
            }

            Modified = true;
            RefreshTree();
        }

        private void DataSetEdit_Load( object sender, EventArgs e )
        {
            // Before any node is selected, the property grid shows the whole set.
            prgDataSet.SelectedObject = FDataSet;
        }

        /// <summary>
        /// When the edited property is the one shown as the node's text, only that node is
        /// relabelled, which keeps the tree's expansion. For example, renaming a table from
        /// "Table1" to "Orders" changes just that node. Constraints are matched with IsSubclassOf
        /// because their objects are derived types. When no node is selected, as right after Load,
        /// the tree is rebuilt instead.
        /// </summary>
        private void prgDataSet_PropertyValueChanged( object s, PropertyValueChangedEventArgs e )
        {
            if( ( prgDataSet.SelectedObject.GetType() == typeof( System.Data.DataSet ) && e.ChangedItem.Label == "DataSetName" )
             || ( prgDataSet.SelectedObject.GetType() == typeof( System.Data.DataTable ) && e.ChangedItem.Label == "TableName" )
             || ( prgDataSet.SelectedObject.GetType() == typeof( System.Data.DataColumn ) && e.ChangedItem.Label == "ColumnName" )
             || ( prgDataSet.SelectedObject.GetType().IsSubclassOf( typeof( System.Data.Constraint ) ) && e.ChangedItem.Label == "ConstraintName" )
             || ( prgDataSet.SelectedObject.GetType() == typeof( System.Data.DataRelation ) && e.ChangedItem.Label == "RelationName" ) )
            {
                if( trvCategory.SelectedNode != null )
                    trvCategory.SelectedNode.Text = e.ChangedItem.Value.ToString();
                else
                    RefreshTree();
            }
            // Any property change in the grid counts as a modification, including those that need
            // no tree update.
            Modified = true;
        }

    }
}
