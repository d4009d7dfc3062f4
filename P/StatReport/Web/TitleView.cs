using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;

namespace P.StatReport.Web
{
    /// <summary>
    /// Web 端的表头视图，与 Win.TitleView 相对应：把 DataTitle 中 StartColumnIndex 到 EndColumnIndex
    /// 的表头生成一个 HTML 表格，尺寸按毫米换算为像素。
    /// </summary>
    public class TitleView
    {
        private Title FDataTitle = new Title();

        private FontInfo FFont = null;

        public int StartColumnIndex = 0;

        public int EndColumnIndex = -1;

        public Color BackColor = Color.Empty;

        public Color BorderColor = Color.Black;

        public TitleView()
        {
        }

        public Title DataTitle
        {
            get
            {
                return FDataTitle;
            }
        }

        public FontInfo Font
        {
            get
            {
                return FFont;
            }
            set
            {
                FFont = value;
            }
        }

        /// <summary>
        /// The nested header is flattened into one grid, so each visible cell becomes one HTML
        /// cell with its row and column span; the lines are the table's grid lines. With no nodes,
        /// or an EndColumnIndex of -1, the table is empty.
        /// </summary>
        public System.Web.UI.WebControls.Table BuildTitle()
        {
            System.Web.UI.WebControls.Table result = new System.Web.UI.WebControls.Table();
            result.CssClass = "sr_tt";
            result.CellPadding = 0;
            result.CellSpacing = 0;
            result.BackColor = BackColor;
            result.GridLines = GridLines.Both;
            result.Attributes["bordercolor"] = ColorTranslator.ToHtml(BorderColor);
            if (Font != null)
                result.Font.CopyFrom(Font);

            P.StatReport.Data.Table table = null;
            if (DataTitle.TitleNodes.Count > 0 && EndColumnIndex != -1)
                table = DataTitle.RenderContents(StartColumnIndex, EndColumnIndex);
            if (table == null)
                return result;
            table.FlatTable();
            // Hides the cells that the joined spans now cover.
            table.RootAdjust();

            for (int i = 0; i < table.RowCount; i++)
            {
                TableRow row = new TableRow();
                row.Height = Unit.Pixel((int)System.Math.Round(OftenFunction.MMToPixel(table.RowHeights[i])));
                for (int j = 0; j < table.ColumnCount; j++)
                {
                    P.StatReport.Data.TableCell dataCell = table[i, j];
                    if (!dataCell.Visible)
                        continue;
                    TableCell cell = new TableCell();
                    cell.Text = HttpUtility.HtmlEncode(dataCell.Text);
                    cell.ColumnSpan = dataCell.ColumnSpan;
                    cell.RowSpan = dataCell.RowSpan;
                    cell.HorizontalAlign = HorizontalAlign.Center;
                    cell.Width = Unit.Pixel((int)System.Math.Round(OftenFunction.MMToPixel(dataCell.BoundRect.Width)));
                    row.Cells.Add(cell);
                }
                result.Rows.Add(row);
            }
            result.Width = Unit.Pixel((int)System.Math.Round(OftenFunction.MMToPixel(table.Width)));
            result.Height = Unit.Pixel((int)System.Math.Round(OftenFunction.MMToPixel(table.Height)));
            return result;
        }
    }
}
