/*
 * Shows a DataTable in a grid under a two-part multi-level header built from a Title. ReBuild
 * copies the title into two TitleView controls. The first covers the frozen columns 0 to
 * FixColumn-1 and the second covers the rest. ReBuild then sets borders and docking by which part
 * has width, and recreates the grid columns, whose pixel widths come from the title's column
 * widths in millimetres. The scroll and resize handlers slide the second header so it stays lined
 * up with the scrolled grid. Setting FixColumn triggers ReBuild, so the copy and load methods fill
 * the title before assigning it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using P.StatReport.Data;
using P.StatReport.Design;

namespace P.StatReport.Win
{
    [System.ComponentModel.Designer(typeof(P.StatReport.Design.Win.Designer))]
    public partial class Report : UserControl,IReport
    {
        /// <summary>
        /// Set once ReBuild has laid out the header, so OnLoad does not build a second time.
        /// </summary>
        private bool FBuild = false;
        /// <summary>
        /// True only while ReBuild is laying out, so dbgData_Resize does not move title2 in the
        /// middle of it.
        /// </summary>
        private bool FIniti = false;
        public Report()
        {
            InitializeComponent();
            // These starting ranges match the default FixColumn of 2. ReBuild sets them again from
            // FixColumn.
            title1.StartColumnIndex = 0;
            title1.EndColumnIndex = 1;
            title2.StartColumnIndex = 2;
            title2.EndColumnIndex = Title.Columns.Count-1;
        }

        /// <summary>
        /// The getter gives null when the grid's source is not a DataTable. The setter rebuilds the
        /// grid columns so they bind to the new table.
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return dbgData.DataSource as DataTable;
            }
            set
            {
                dbgData.DataSource = value;
                CreateDataColumn();
            }
        }

        /// <summary>
        /// Widths are cumulative: the running total in millimetres is turned into pixels and
        /// rounded, then the pixels already used (VLeft) are taken away. This keeps rounding errors
        /// from adding up, so totals of 38.9 and 77.8 pixels give widths 39 and 39.
        /// </summary>
        private void CreateDataColumn()
        {
            dbgData.Columns.Clear();
            dbgData.AutoGenerateColumns = false;
            int VLeft = 0;
            float VTotalWidth = 0;
            int VColumnIndex = 0;
            foreach (Column VCol in Title.Columns)
            {
                // At the first unfrozen column the totals start again, so the scrollable part is
                // measured from its own left edge, like title2.
                if (VColumnIndex == FixColumn)
                {
                    VTotalWidth = 0;
                    VLeft = 0;
                }
                VTotalWidth += VCol.Width;
                DataGridViewTextBoxColumn colData = new DataGridViewTextBoxColumn();
                colData.Width = (int)Math.Round((OftenFunction.MMToPixel(VTotalWidth))) - VLeft;
                colData.DataPropertyName = VCol.FieldName;
                // NotSet leaves the default cell alignment.
                switch (VCol.Align)
                {
                    case HorizontalAlign.Left: colData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                    case HorizontalAlign.Right: colData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                    case HorizontalAlign.Center: colData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                }
                if (DataSource != null && DataSource.Columns.Count > 0)
                {
                    // A title column without a field name binds by position, capped at the last
                    // data column. ColumnIndex 5 against 3 data columns binds column 2.
                    if (OftenFunction.SafeToString(colData.DataPropertyName) == string.Empty && DataSource != null)
                    {
                        colData.DataPropertyName = DataSource.Columns[Math.Min(DataSource.Columns.Count - 1, VCol.ColumnIndex)].ColumnName;
                    }
                    // int and decimal data are always right-aligned, whatever the title's Align
                    // says.
                    if (DataSource != null && DataSource.Columns.Contains(colData.DataPropertyName) && (DataSource.Columns[colData.DataPropertyName].DataType == typeof(int) || DataSource.Columns[colData.DataPropertyName].DataType == typeof(decimal)))
                        colData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if (VColumnIndex < FixColumn)
                    colData.Frozen = true;
                dbgData.Columns.Add(colData);
                // Adds the rounded width actually given, which the next column's subtraction
                // relies on.
                VLeft += colData.Width;
                VColumnIndex++;
            }
        }

        /// <summary>
        /// The number of leading columns that are frozen and drawn in title1. Setting it rebuilds
        /// the header and the grid.
        /// </summary>
        private int FFixColumn = 2;
        [System.ComponentModel.DefaultValue(2)]
        public int FixColumn
        {
            get { return FFixColumn; }
            set
            {
                FFixColumn = value;
                ReBuild();
                dbgData.Invalidate();
            }
        }

        private P.StatReport.Data.Title FTitle = new Title();

        [System.ComponentModel.NotifyParentProperty(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P.StatReport.Data.Title Title
        {
            get { return FTitle; }
            set { FTitle = value; }
        }



        /// <summary>
        /// With no title nodes the content panel is only hidden and nothing is rebuilt.
        /// </summary>
        public void ReBuild()
        {
            if (Title.TitleNodes.Count > 0)
            {
                FIniti = true;
                panContent.Show();
                // Columns are rebuilt first because the ranges below use Columns.Count.
                Title.ReBuildColumn();
                title1.StartColumnIndex = 0;
                title1.EndColumnIndex = FixColumn-1;
                title2.StartColumnIndex = FixColumn;
                title2.EndColumnIndex = Title.Columns.Count - 1;
                FBuild = true;
                // Each TitleView gets its own copy of the title before BuildTitle, and their
                // widths then decide the layout below.
                title1.DataTitle.CopyFrom(Title);
                title2.DataTitle.CopyFrom(Title);
                panTitle1.Visible = true;
                panTitle2.Visible = true;
                title1.BuildTitle();
                title2.BuildTitle();
                // Only the scrollable part has width: title1's panel is hidden and title2 loses
                // its side borders and sits at 0.
                if (title1.Width == 0 && title2.Width != 0)
                {
                    title2.DataTable.SetBorderLeft(false);
                    title2.DataTable.SetBorderRight(false);
                    title2.Left = 0;
                    panTitle1.Visible = false;
                }
                else if (title1.Width != 0 && title2.Width == 0)
                {
                    // Only the frozen part has width: title1 fills the space and title2 is hidden.
                    title1.DataTable.SetBorderLeft(false);
                    title1.DataTable.SetBorderRight(false);
                    panTitle1.Dock = DockStyle.Fill;
                    panTitle2.Visible = false;
                }
                else
                {
                    // Both parts are shown. title2 is offset by -1, the same offset the scroll and
                    // resize handlers use while panTitle1 is visible.
                    panTitle1.Dock = DockStyle.Left;
                    title2.Left = -1;
                    title1.DataTable.SetBorderLeft(false);
                    title2.DataTable.SetBorderRight(false);
                }
                title1.Invalidate();
                title2.Invalidate();
                // The grid columns are made after the header is built, so their widths follow the
                // rebuilt Title.Columns.
                CreateDataColumn();
                FIniti = false;
            }
            else
            {
                panContent.Hide();
            }
        }

        /// <summary>
        /// Placeholder data: one string column per title column, named "name" plus its ColumnIndex,
        /// and 100 empty rows.
        /// </summary>
        public DataTable TestData
        {
            get
            {
                DataTable VTable = new DataTable();
                foreach (Column VCol in Title.Columns)
                {
                    VTable.Columns.Add("name" + VCol.ColumnIndex.ToString(), typeof(string));
                }
                for (int i = 0; i < 100; i++)
                    VTable.Rows.Add(VTable.NewRow());
                return VTable;
            }
        }
        public void CopyFrom(IReport AReport)
        {
            // The title is copied before FixColumn is set, so the rebuild it triggers uses the
            // new title.
            Title.CopyFrom(AReport.Title);
            FixColumn = AReport.FixColumn;
        }


        /// <summary>
        /// Draws a black vertical line at the right edge of each frozen column, only once the grid
        /// columns match the title. Widths 40 and 60 with FixColumn 2 give lines at x=40 and x=100.
        /// </summary>
        private void dbgData_Paint(object sender, PaintEventArgs e)
        {
            int VLeft = 0;
            if (dbgData.Columns.Count == Title.Columns.Count)
            {
                for (int i = 0; i < FixColumn && i < dbgData.Columns.Count; i++)
                {
                    VLeft += dbgData.Columns[i].Width;
                    e.Graphics.DrawLine(new Pen(Color.Black),VLeft, 0,VLeft, dbgData.Height);
                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                return dbgData.ReadOnly;
            }
            set
            {
                dbgData.ReadOnly = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// Builds once on load when the title has nodes and ReBuild has not run yet, and shows
        /// TestData if nothing is bound.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Title.TitleNodes.Count > 0 && !FBuild)
            {
                ReBuild();
                if (DataSource == null)
                    DataSource = TestData;
            }
        }

        /// <summary>
        /// Draws a black line along the top edge of the panel that raised the event.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawLine(new Pen(Color.Black), 0, 0, (sender as Control).Width,0);
        }

        /// <summary>
        /// Moves title2 left by the horizontal scroll offset so the header columns stay over their
        /// grid columns.
        /// </summary>
        private void dbgData_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                if (panTitle1.Visible)
                    title2.Left = -e.NewValue-1;
                else
                    title2.Left = -e.NewValue;
            }
        }

        /// <summary>
        /// A resize can change the scroll offset, so title2 is lined up again from
        /// HorizontalScrollingOffset.
        /// </summary>
        private void dbgData_Resize(object sender, EventArgs e)
        {
            if (FIniti)
                return;
            if (panTitle2.Visible)
            {
                if (panTitle1.Visible)
                    title2.Left = -dbgData.HorizontalScrollingOffset-1;
                else
                    title2.Left = -dbgData.HorizontalScrollingOffset;
            }
        }
        /// <summary>
        /// Opens the report editor for this control as a modal dialog.
        /// </summary>
        public void DesignTable()
        {
            ReportEditorDialog VDialog =new ReportEditorDialog(this);
            VDialog.ShowDialog();
        }

        /// <summary>
        /// Gathers FixColumn and the title's heights, nodes and columns into one object, which
        /// GetXMLDefine turns into XML.
        /// </summary>
        public ReportSerializerInterface GetSerializerInterface()
        {
            ReportSerializerInterface VReportSerializerInterface = new ReportSerializerInterface();
            VReportSerializerInterface.FixColumn = FixColumn;
            VReportSerializerInterface.TitleRowHeightDetail = Title.RowHeightDetail;
            VReportSerializerInterface.TitleHeight = Title.Height;
            VReportSerializerInterface.TitleIncludeHeight = Title.IncludeHeight;
            VReportSerializerInterface.TitleRowHeight = Title.RowHeight;
            VReportSerializerInterface.TitleTitleNodes = Title.TitleNodes;
            VReportSerializerInterface.TitleIncludeNodes = Title.IncludeNodes;
            VReportSerializerInterface.TitleColumns = Title.Columns;
            return VReportSerializerInterface;
        }

        public string GetXMLDefine()
        {
            return GetSerializerInterface().ToXML();
        }

        public void SetSerializerInterface(ReportSerializerInterface AObject)
        {
            // FixColumn is applied last, so its rebuild runs on the title after it has been
            // replaced.
            Title.RowHeightDetail = AObject.TitleRowHeightDetail;
            Title.Height = AObject.TitleHeight;
            Title.IncludeHeight = AObject.TitleIncludeHeight;
            Title.RowHeight = AObject.TitleRowHeight;
            // Each collection is cleared and then filled from the loaded object.
            Title.TitleNodes.Clear();
            Title.TitleNodes.CopyFrom(AObject.TitleTitleNodes);
            Title.IncludeNodes.Clear();
            Title.IncludeNodes.CopyFrom(AObject.TitleIncludeNodes);
            Title.Columns.Clear();
            Title.Columns.CopyFrom(AObject.TitleColumns);
            FixColumn = AObject.FixColumn;
        }
        /// <summary>
        /// Parses the XML into a serializer object and applies it, which ends in a rebuild through
        /// FixColumn.
        /// </summary>
        public void SetXMLDefine(string value)
        {
            ReportSerializerInterface VReportSerializerInterface = ReportSerializerInterface.FromXML(value);
            SetSerializerInterface(VReportSerializerInterface);
        }

        /// <summary>
        /// 将值设为空，不重新生成表格
        /// </summary>
        public void Clear()
        {
            // Only the node collections and the data rows are emptied. Columns, FixColumn, the
            // grid columns and the header controls stay until the next ReBuild.
            if(Title!=null)
            {
                Title.IncludeNodes.Clear();
                Title.TitleNodes.Clear();
            }
            if (DataSource != null)
                DataSource.Clear();
        }
    }
}
