/*
 * A Windows Forms control draws a title header as a grid of cells, built from its Title for a
 * range of columns. OnPaint builds the Table on demand when none exists, then paints it cell by
 * cell, recursing into child tables. BuildTitle also sizes the control to the table, converting
 * millimetres to pixels. OnResize rebuilds the table, and the FIniti flag stops the resize that
 * BuildTitle itself causes from starting another rebuild.
 */
using P.StatReport.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using P.StatReport.Design.Win;
namespace P.StatReport.Win
{
	[Designer(typeof(TitleDesigner))]
	public class TitleView : Control
	{
		private Title FDataTitle = new Title();

		/// <summary>
		/// Stays null until BuildTitle produces a table, and is reset to null when there are no
		/// title nodes or no end column.
		/// </summary>
		private Table FTable = null;

		/// <summary>
		/// Set while BuildTitle changes Width and Height, so the OnResize calls those changes raise
		/// return without rebuilding.
		/// </summary>
		private bool FIniti = false;

		public int StartColumnIndex = 0;

		/// <summary>
		/// With the default of -1, BuildTitle renders nothing and collapses the control's width to
		/// 0.
		/// </summary>
		public int EndColumnIndex = -1;

		private Container components = null;

		public TitleView()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			// Building here means the first paint shows the title without an explicit BuildTitle
			// call.
			if (FTable == null)
			{
				BuildTitle();
			}
			if (FTable != null)
			{
				PaintTable(FTable, pe.Graphics);
			}
		}

		public Table DataTable
		{
			get
			{
				return FTable;
			}
		}

		public Title DataTitle
		{
			get
			{
				return FDataTitle;
			}
		}

        private void PaintTable(Table ATable, Graphics graphics)
        {
            foreach (TableCell cell in ATable.Cells)
            {
                if (cell.Visible)
                    PaintCell(cell, graphics);
            }
        }

        private void PaintCell(TableCell ACell, Graphics graphics)
        {
            // Cell bounds are in millimetres and are converted to pixels one coordinate at a time.
            RectangleF r = new RectangleF();
            r.X = OftenFunction.MMToPixel(ACell.BoundRect.X);
            r.Y = OftenFunction.MMToPixel(ACell.BoundRect.Y);
            r.Width = OftenFunction.MMToPixel(ACell.BoundRect.Width);
            r.Height = OftenFunction.MMToPixel(ACell.BoundRect.Height);
            graphics.FillRectangle(new SolidBrush(BackColor), r);
            if (ACell.ChildTable == null)
            {
                Font drawFont = new Font("宋体", 9);
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.LineAlignment = StringAlignment.Center;
                graphics.DrawString(ACell.Text, drawFont, Brushes.Black, r, drawFormat);
            }
            else
            {
                // A cell with a child table shows only the nested cells, not its own text.
                PaintTable(ACell.ChildTable, graphics);
            }
            Pen pen = new Pen(Color.Black);
            if (ACell.BorderLeft)
                graphics.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
            if (ACell.BorderRight)
                graphics.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
            // The horizontal borders run one pixel past the right edge so they meet the right
            // border line at the corner.
            if (ACell.BorderTop)
                graphics.DrawLine(pen, r.Left, r.Top, r.Right + 1, r.Top);
            if (ACell.BorderBottom)
                graphics.DrawLine(pen, r.Left, r.Bottom, r.Right + 1, r.Bottom);
        }

        internal void BuildTitle()
        {
            if (DataTitle.TitleNodes.Count == 0)
            {
                FTable = null;
            }
            else
            {
                if (EndColumnIndex != -1)
                    FTable = DataTitle.RenderContents(StartColumnIndex, EndColumnIndex);
                else
                    FTable = null;
            }
            if (FTable != null)
            {
                FIniti = true;
                // The extra pixel leaves room for the right and bottom border lines drawn at the
                // table's outer edge.
                this.Width = (int)System.Math.Round(OftenFunction.MMToPixel(FTable.Width)) + 1;
                this.Height = (int)System.Math.Round(OftenFunction.MMToPixel(FTable.Height)) + 1;
                this.Invalidate();
                FIniti = false;
            }
            else
            {
                this.Width = 0;
            }
        }

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			if (!FIniti)
			{
				FIniti = true;
				BuildTitle();
				FIniti = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
