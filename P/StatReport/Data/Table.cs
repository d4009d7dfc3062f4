/*
 * Represents a report table as a grid of cells stored row by row, with a height per row and a
 * width per column. Any cell may hold a nested child table. RootAdjust first reconciles the sizes
 * of nested tables with their host cells, then assigns each visible cell its bounding rectangle,
 * hiding the cells covered by spans. AdjustBorder moves fully drawn outer edges from child tables
 * up to their host cells. FlatTable merges every nested table into one grid. The column-slicing
 * methods (GetLeftTable, GetRightTable, GetSubTable) work on leaf columns, meaning grid columns
 * with each nested table's columns counted out in full.
 */
namespace P.StatReport.Data 
{
	using System;

	/// <summary>
	/// Clone returns a new table with its own arrays and cloned cells, and the clone's cells point
	/// back to the clone.
	/// </summary>
	public class Table : ICloneable
	{
        /// <summary>
        /// Row-major storage: the cell at (row, col) sits at row * ColumnCount + col. Its length
        /// must stay RowCount * ColumnCount.
        /// </summary>
        public TableCell[] Cells;
        /// <summary>
        /// One entry per row; Height is their sum.
        /// </summary>
        public float[] RowHeights;
        /// <summary>
        /// One entry per column; Width is their sum.
        /// </summary>
        public float[] ColumnWidths;

        /// <summary>
        /// Makes each child table's total height match its host cell by stretching one child row,
        /// and widens or narrows the host column to the child table's width. Children are corrected
        /// before they recurse, so each level works on sizes already fixed by its parent.
        /// </summary>
        private void CheckSize()
        {
            TableCell[] cells = this.Cells;
            for (int i = 0; i < cells.Length; i++)
            {
                TableCell tableTableCell = cells[i];
                if (tableTableCell.ChildTable != null)
                {
                    // Example: host cell Height 30, child rows 5 and 15. If row 0's first cell
                    // equals Title.PublicIncludeHeight, row 1 is chosen and grows by 10 to 25, so
                    // the child's Height becomes 30.
                    if (tableTableCell.ChildTable.Height != tableTableCell.Height)
                    {
                        // Picks the first child row whose first cell does not have
                        // Title.PublicIncludeHeight. If every row matches, the loop ends on the
                        // last row and that row absorbs the difference.
                        int j = 0;
                        for (int k = 0; k < tableTableCell.ChildTable.RowCount; k++)
                        {
                            j = k;
                            if (tableTableCell.ChildTable[k, 0].Height != Title.PublicIncludeHeight)
                            {
                                break;
                            }
                        }
                        // The difference may be negative, which shrinks the chosen row.
                        tableTableCell.ChildTable.RowHeights[j] += tableTableCell.Height - tableTableCell.ChildTable.Height;
                    }
                    // Recursion runs after this child's height is fixed, so the grandchildren are
                    // matched against the corrected child sizes.
                    tableTableCell.ChildTable.CheckSize();
                    // Column widths are taken from the child. A cell spanning several columns
                    // still writes the whole child width into its first column only.
                    if (tableTableCell.ChildTable.Width != tableTableCell.Width)
                        this.ColumnWidths[tableTableCell.ColumnIndex] = tableTableCell.ChildTable.Width;
                }
            }
        }

        /// <summary>
        /// Sizes must be settled before positions are computed, because Adjust reads RowHeights and
        /// ColumnWidths directly.
        /// </summary>
        public void RootAdjust()
        {
            this.CheckSize();
            this.Adjust(0, 0);
        }

        /// <summary>
        /// Sets BoundRect for every visible cell, starting from the given origin and adding up the
        /// row heights and column widths. A cell's rectangle is widened and heightened by the
        /// columns and rows it spans. A nested table is laid out from its host cell's top-left
        /// corner.
        /// </summary>
        private void Adjust(float ABeginX, float ABeginY)
        {
            float x = ABeginX;
            float y = ABeginY;
            #region For
            for (int i = 0; i < this.RowCount; i++)
            {
                // Each row restarts at the table's left edge. y carries across rows.
                x = ABeginX;
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    // Scanning is row-major and an anchor always comes before the cells it covers.
                    // Covered cells are therefore marked invisible before the scan reaches them,
                    // and they are skipped.
                    if (this[i, j].Visible)
                    {
                        this[i, j].BoundRect.X = x;
                        this[i, j].BoundRect.Y = y;
                        this[i, j].BoundRect.Width = this.ColumnWidths[j];
                        this[i, j].BoundRect.Height = this.RowHeights[i];
                        // This hides the interior of a rectangular span. The two loops below hide
                        // only its first row and its first column, so all three together cover
                        // every cell except the anchor. Example: RowSpan 2 and ColumnSpan 2 hide
                        // (i, j+1), (i+1, j) and (i+1, j+1).
                        if (this[i, j].ColumnSpan > 1 && this[i, j].RowSpan > 1)
                        {
                            for (int k = 1; k < this[i, j].RowSpan; k++)
                                for (int m = 1; m < this[i, j].ColumnSpan; m++)
                                    this[i + k, j + m].Visible = false;
                        }
                        // Example: ColumnWidths [10, 20, 30] and a cell at column 0 with
                        // ColumnSpan 3 give a rectangle width of 60.
                        if (this[i, j].ColumnSpan > 1)
                        {
                            for (int k = 1; k < this[i, j].ColumnSpan; k++)
                            {
                                this[i, j].BoundRect.Width += this.ColumnWidths[j + k];
                                this[i, j + k].Visible = false;
                            }
                        }
                        // Same as the column case, but adds the heights of the rows below and
                        // hides the cells in them.
                        if (this[i, j].RowSpan > 1)
                        {
                            for (int k = 1; k < this[i, j].RowSpan; k++)
                            {
                                this[i, j].BoundRect.Height += this.RowHeights[i + k];
                                this[i + k, j].Visible = false;
                            }
                        }
                        // The child's cells are positioned inside the host's rectangle, using the
                        // child's own row heights and column widths.
                        if (this[i, j].ChildTable != null)
                        {
                            this[i, j].ChildTable.Adjust(this[i, j].BoundRect.X, this[i, j].BoundRect.Y);
                        }
                    }
                    // x advances by the grid column width even for hidden cells, so every column
                    // keeps its grid position.
                    x += this.ColumnWidths[j];
                }
                y += this.RowHeights[i];
            }
            #endregion
        }

        /// <summary>
        /// Works bottom-up: each child table is resolved first. Then, on each side where every
        /// visible edge cell of the child draws that border, the host cell takes the border and the
        /// child's cells on that side have it cleared, so the line is drawn once, by the host.
        /// </summary>
        public void AdjustBorder()
        {
            #region For
            for (int i = 0; i < this.RowCount; i++)
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    if (this[i, j].Visible)
                    {
                        if (this[i, j].ChildTable != null)
                        {
                            // The child is resolved first so that its edge flags already reflect
                            // its own nested tables.
                            this[i, j].ChildTable.AdjustBorder();
                            // f1 stays true only if no visible cell in the child's first row lacks
                            // a top border.
                            bool f1 = true;
                            for (int k = 0; k < this[i, j].ChildTable.ColumnCount; k++)
                            {
                                if (this[i, j].ChildTable[0, k].Visible && !this[i, j].ChildTable[0, k].BorderTop)
                                {
                                    f1 = false;
                                    break;
                                }
                            }
                            // Clearing goes through SetBorderTop, which also clears the top edges
                            // of nested tables in the child's first row.
                            if (f1)
                            {
                                this[i, j].BorderTop = true;
                                this[i, j].ChildTable.SetBorderTop(false);
                            }
                            // Same test for the bottom edge, using the child's last row.
                            f1 = true;
                            for (int k = 0; k < this[i, j].ChildTable.ColumnCount; k++)
                            {
                                if (this[i, j].ChildTable[this[i, j].ChildTable.RowCount - 1, k].Visible && !this[i, j].ChildTable[this[i, j].ChildTable.RowCount - 1, k].BorderBottom)
                                {
                                    f1 = false;
                                    break;
                                }
                            }
                            if (f1)
                            {
                                this[i, j].BorderBottom = true;
                                this[i, j].ChildTable.SetBorderBottom(false);
                            }
                            // Same test for the left edge, using the child's first column.
                            f1 = true;
                            for (int k = 0; k < this[i, j].ChildTable.RowCount; k++)
                            {
                                if (this[i, j].ChildTable[k, 0].Visible && !this[i, j].ChildTable[k, 0].BorderLeft)
                                {
                                    f1 = false;
                                    break;
                                }
                            }
                            if (f1)
                            {
                                this[i, j].BorderLeft = true;
                                this[i, j].ChildTable.SetBorderLeft(false);
                            }
                            // Same test for the right edge, using the child's last column.
                            f1 = true;
                            for (int k = 0; k < this[i, j].ChildTable.RowCount; k++)
                            {
                                if (this[i, j].ChildTable[k, this[i, j].ChildTable.ColumnCount - 1].Visible && !this[i, j].ChildTable[k, this[i, j].ChildTable.ColumnCount - 1].BorderRight)
                                {
                                    f1 = false;
                                    break;
                                }
                            }
                            if (f1)
                            {
                                this[i, j].BorderRight = true;
                                this[i, j].ChildTable.SetBorderRight(false);
                            }
                        }
                    }
                }
            #endregion
        }
 
        /// <summary>
        /// Sum of ColumnWidths, recomputed on each read.
        /// </summary>
        public float Width
		{
			get
			{
                float w = 0;
                foreach (float i in this.ColumnWidths)
                    w += i;
				return w;
			}
		}

        /// <summary>
        /// Sum of RowHeights, recomputed on each read.
        /// </summary>
        public float Height
        {
            get
            {
                float h = 0;
                foreach (float i in this.RowHeights)
                    h += i;
                return h;
            }
        }
        #region 列数和行数
        /// <summary>
        /// Default grid size is 10 by 10. The setters below rebuild everything when either count
        /// changes.
        /// </summary>
        private int FColumnCount = 10;
        private int FRowCount = 10;
        #endregion

        /// <summary>
        /// Every cell gets a back-reference to this table, and every row height and column width
        /// starts at 1.
        /// </summary>
        public Table()
        {
            this.Cells = new TableCell[this.FColumnCount * this.FRowCount];
            for (int i = 0; i < this.Cells.Length; i++)
            {
                this.Cells[i] = new TableCell();
                this.Cells[i].Table = this;
            }
            this.RowHeights = new float[this.FRowCount];
            this.ColumnWidths = new float[this.FColumnCount];
            for (int i = 0; i < this.FRowCount; i++)
                this.RowHeights[i] = 1;
            for (int i = 0; i < this.FColumnCount; i++)
                this.ColumnWidths[i] = 1;
        }

        /// <summary>
        /// Setting this property discards all cells and sizes and rebuilds a blank grid at the new
        /// size. Nothing is kept, so existing content must be copied elsewhere before resizing.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.FColumnCount;
            }
            // The new cell count uses the current row count, so the order in which the two counts
            // are set does not matter for the final shape.
            set
            {
                this.FColumnCount = value;
                this.Cells = new TableCell[this.FColumnCount * this.FRowCount];
                for (int i = 0; i < this.Cells.Length; i++)
                {
                    this.Cells[i] = new TableCell();
                    this.Cells[i].Table = this;
                }
                this.RowHeights = new float[this.FRowCount];
                this.ColumnWidths = new float[this.FColumnCount];
                for (int i = 0; i < this.FRowCount; i++)
                    this.RowHeights[i] = 1;
                for (int i = 0; i < this.FColumnCount; i++)
                    this.ColumnWidths[i] = 1;
            }
        }

        /// <summary>
        /// Like ColumnCount, setting this rebuilds a blank grid with all sizes reset to 1.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this.FRowCount;
            }
            set
            {
                this.FRowCount = value;
                this.Cells = new TableCell[this.FColumnCount * this.FRowCount];
                for (int i = 0; i < this.Cells.Length; i++)
                {
                    this.Cells[i] = new TableCell();
                    this.Cells[i].Table = this;
                }
                this.RowHeights = new float[this.FRowCount];
                this.ColumnWidths = new float[this.FColumnCount];
                for (int i = 0; i < this.FRowCount; i++)
                    this.RowHeights[i] = 1;
                for (int i = 0; i < this.FColumnCount; i++)
                    this.ColumnWidths[i] = 1;
            }
        }

        /// <summary>
        /// Uses the stored row count, so RowHeights must already have that length.
        /// </summary>
        public void SetAllRowHeight(float AHeight)
        {
            for (int j = 0; j < this.FRowCount; j++)
                this.RowHeights[j] = AHeight;
        }

        public void SetAllColumnWidth(float AWidth)
        {
            for (int j = 0; j < this.FColumnCount; j++)
                this.ColumnWidths[j] = AWidth;
        }

        /// <summary>
        /// Walks column 0 only. Hidden cells are skipped, and visible cells with a nested table
        /// pass the value down to that table's left edge.
        /// </summary>
        public void SetBorderLeft(bool AValue)
        {
            for (int row = 0; row < this.RowCount; row++)
            {
                if (this[row, 0].Visible)
                {
                    this[row, 0].BorderLeft = AValue;
                    if (this[row, 0].ChildTable != null) this[row, 0].ChildTable.SetBorderLeft(AValue);
                }
            }
        }
        /// <summary>
        /// A visible cell lies on the right edge when its span ends at the last column. Example:
        /// with 4 columns, a cell at column 2 with ColumnSpan 2 gives 2 + 2 = 4.
        /// </summary>
        public void SetBorderRight(bool AValue)
        {
            foreach (TableCell i in this.Cells)
            {
                if (i.Visible)
                {
                    if (i.ColumnSpan + i.ColumnIndex == this.ColumnCount)
                    {
                        i.BorderRight = AValue;
                        if (i.ChildTable != null) i.ChildTable.SetBorderRight(AValue);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the flag on every cell of row 0, including hidden ones, and recurses into nested
        /// tables there.
        /// </summary>
        public void SetBorderTop(bool AValue)
        {
            for (int i = 0; i < this.ColumnCount; i++)
            {
                this[0, i].BorderTop = AValue;
                if (this[0, i].ChildTable != null) this[0, i].ChildTable.SetBorderTop(AValue);
            }
        }
        /// <summary>
        /// A visible cell lies on the bottom edge when RowIndex + RowSpan equals RowCount, so a
        /// cell spanning down to the last row counts even if it starts higher.
        /// </summary>
        public void SetBorderBottom(bool AValue)
        {
            foreach (TableCell i in this.Cells)
            {
                if (i.Visible)
                {
                    if (i.RowSpan + i.RowIndex == this.RowCount)
                    {
                        i.BorderBottom = AValue;
                        if (i.ChildTable != null) i.ChildTable.SetBorderBottom(AValue);
                    }
                }
            }
        }

        /// <summary>
        /// Flat, row-major access into Cells.
        /// </summary>
        public TableCell this[int index]
        {
            get
            {
                return this.Cells[index];
            }
        }

        /// <summary>
        /// Example: with 3 columns, [2, 1] maps to 2 * 3 + 1 = 7. Out-of-range indexes are not
        /// checked beyond the array bounds.
        /// </summary>
        public TableCell this[int row, int col]
        {
            get
            {
                return this.Cells[row * this.ColumnCount + col];
            }
        }

        /// <summary>
        /// Enlarges the grid so that ACell's position becomes a block of rowCount by colCount
        /// cells. Cells in the other columns of the new rows, and in the other rows of the new
        /// columns, are either old cells with a larger span or blank filler. The block itself is
        /// left null for the caller to fill, and ACell is dropped.
        /// </summary>
        private void SplitCell(TableCell ACell, int rowCount, int colCount)
        {
            // Columns and rows that ACell already spans count toward the block. Example:
            // ColumnSpan 2 and colCount 3 give 2, so one column is inserted.
            if (ACell.ColumnSpan > 1) colCount -= ACell.ColumnSpan - 1;
            if (ACell.RowSpan > 1) rowCount -= ACell.RowSpan - 1;
            int m_startRow = ACell.RowIndex;
            int m_startCol = ACell.ColumnIndex;

            // rowCount - 1 new rows and colCount - 1 new columns are inserted.
            int newRowCount = this.RowCount + rowCount - 1;
            int newColumnCount = this.ColumnCount + colCount - 1;
            TableCell[] nextCells = new TableCell[newRowCount * newColumnCount];
            #region 索引准备
            for (int i = 0; i < newRowCount; i++)
            {
                for (int j = 0; j < newColumnCount; j++)
                {
                    // xIndex and yIndex map a new position back to the old grid. Positions past
                    // the inserted band shift back by the band size minus one.
                    int xIndex = i;
                    int yIndex = j;
                    if (i >= ACell.RowIndex + rowCount)
                        xIndex = i - rowCount + 1;
                    if (j >= ACell.ColumnIndex + colCount)
                        yIndex = j - colCount + 1;

                    // The position lies in the inserted row band, the inserted column band, or
                    // both.
                    if ((i >= ACell.RowIndex && i < ACell.RowIndex + rowCount) || (j >= ACell.ColumnIndex && j < ACell.ColumnIndex + colCount))
                    {
                        // The intersection stays null here; FlatTable writes the child table's
                        // cells into it.
                        if (i >= ACell.RowIndex && i < ACell.RowIndex + rowCount && j >= ACell.ColumnIndex && j < ACell.ColumnIndex + colCount)
                        {
                        }
                        else
                        {
                            if (i >= ACell.RowIndex && i < ACell.RowIndex + rowCount)
                            {
                                // In the band's first row, the old cell of that column stays and
                                // grows down over the new rows. Example: rowCount 3 adds 2 to its
                                // RowSpan.
                                if (i == ACell.RowIndex)
                                {
                                    nextCells[i * newColumnCount + j] = this[xIndex, yIndex];
                                    nextCells[i * newColumnCount + j].RowSpan += rowCount - 1;
                                }
                                else
                                {
                                    // Filler cells in the inserted rows. The span above covers
                                    // them, and Adjust hides them.
                                    nextCells[i * newColumnCount + j] = new TableCell();
                                    nextCells[i * newColumnCount + j].Table = this;
                                }
                            }
                            else
                            {
                                // In the band's first column, the old cell of that row stays and
                                // grows right over the new columns.
                                if (j == ACell.ColumnIndex)
                                {
                                    nextCells[i * newColumnCount + j] = this[xIndex, yIndex];
                                    nextCells[i * newColumnCount + j].ColumnSpan += colCount - 1;
                                }
                                else
                                {
                                    nextCells[i * newColumnCount + j] = new TableCell();
                                    nextCells[i * newColumnCount + j].Table = this;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside both bands, old cells move to their shifted positions.
                        nextCells[i * newColumnCount + j] = this[xIndex, yIndex];
                    }
                }
            }
            #endregion
            // The stored counts are updated directly, not through the property setters, because
            // the setters would wipe the new cells.
            this.Cells = nextCells;
            this.FRowCount = this.FRowCount + rowCount - 1;
            this.FColumnCount = this.FColumnCount + colCount - 1;

            #region 重新设置高宽
            // newWidths holds the new row heights and newHeights the new column widths. Band
            // entries start at 0, and later entries shift. Example: RowHeights [10, 20, 30], start
            // row 1, rowCount 3 gives [10, 0, 0, 0, 30].
            float[] newWidths = new float[this.FRowCount];
            float[] newHeights = new float[this.FColumnCount];
            for (int i = 0; i < this.FRowCount; i++)
                if (i < m_startRow)
                    newWidths[i] = this.RowHeights[i];
                else if (i < m_startRow + rowCount)
                    newWidths[i] = 0;
                else
                    newWidths[i] = this.RowHeights[i - rowCount + 1];
            for (int i = 0; i < this.FColumnCount; i++)
                if (i < m_startCol)
                    newHeights[i] = this.ColumnWidths[i];
                else if (i < m_startCol + colCount)
                    newHeights[i] = 0;
                else
                    newHeights[i] = this.ColumnWidths[i - colCount + 1];
            // The arrays are swapped in only after both have been built from the old ones.
            this.ColumnWidths = newHeights;
            this.RowHeights = newWidths;
            #endregion
        }

        /// <summary>
        /// Replaces every nested table with its cells, giving one plain grid. Children are
        /// flattened first. Each host cell is split into a block the size of its child, and the
        /// child's cells are moved in. Spans that now overlap are then merged, and missing bottom
        /// and right borders are carried over to the neighbouring cell's top and left.
        /// </summary>
        public void FlatTable()
        {
            for (int i = 0; i < this.Cells.Length; i++)
            {
                TableCell tableTableCell = this.Cells[i];
                if (tableTableCell.ChildTable != null)
                {
                    // Flattening the child first means the cells moved in below carry no further
                    // nesting from deeper levels.
                    tableTableCell.ChildTable.FlatTable();
                    #region 替换子表的位置
                    Table childTable = tableTableCell.ChildTable;
                    int m_startRow = tableTableCell.RowIndex;
                    int m_startCol = tableTableCell.ColumnIndex;

                    // The start position is read before SplitCell, because the split drops the
                    // host cell.
                    SplitCell(tableTableCell, childTable.RowCount, childTable.ColumnCount);
                    for (int j = 0; j < childTable.RowCount; j++)
                    {
                        for (int k = 0; k < childTable.ColumnCount; k++)
                        {
                            // Width and Height are read before the cell is moved and re-parented,
                            // then written back, so the child's sizes stay with the moved cell.
                            float tW = childTable[j, k].Width;
                            float tH = childTable[j, k].Height;
                            this.Cells[(j + m_startRow) * this.ColumnCount + k + m_startCol] = childTable[j, k];
                            this.Cells[(j + m_startRow) * this.ColumnCount + k + m_startCol].Table = this;
                            this.Cells[(j + m_startRow) * this.ColumnCount + k + m_startCol].Width = tW;
                            this.Cells[(j + m_startRow) * this.ColumnCount + k + m_startCol].Height = tH;
                        }
                    }
                    // Cells has been replaced and indexes have shifted, so the scan resets instead
                    // of continuing from a stale position.
                    i = 0;
                    #endregion
                }
            }
            #region 调整所有框
            // After splitting, a spanning cell can cover cells that were themselves enlarged by
            // SplitCell. Their extra span is absorbed by the covering cell.
            foreach (TableCell i in this.Cells)
            {
                // The bound is re-read on each pass, so span absorbed in one step is also scanned.
                if (i.ColumnSpan > 1)
                {
                    for (int j = 1; j < i.ColumnSpan; j++)
                    {
                        if (this[i.RowIndex, i.ColumnIndex + j].ColumnSpan > 1)
                        {
                            // Example: a cell spans 2 and the covered cell spans 3, so the first
                            // becomes 2 + 3 - 1 = 4 and the covered one drops back to 1.
                            i.ColumnSpan += this[i.RowIndex, i.ColumnIndex + j].ColumnSpan - 1;
                            this[i.RowIndex, i.ColumnIndex + j].ColumnSpan = 1;
                        }
                    }
                }
                if (i.RowSpan > 1)
                {
                    for (int j = 1; j < i.RowSpan; j++)
                    {
                        if (this[i.RowIndex + j, i.ColumnIndex].RowSpan > 1)
                        {
                            i.RowSpan += this[i.RowIndex + j, i.ColumnIndex].RowSpan - 1;
                            this[i.RowIndex + j, i.ColumnIndex].RowSpan = 1;
                        }
                    }
                }
            }

            // Keeps shared edges consistent: a missing bottom border also clears the top border of
            // the cell below, and a missing right border also clears the left border of the cell
            // to the right.
            foreach (TableCell i in this.Cells)
            {
                if (!i.BorderBottom)
                    if (i.RowIndex < this.RowCount - 2)
                        this[i.RowIndex + 1, i.ColumnIndex].BorderTop = false;
                if (!i.BorderRight)
                    if (i.ColumnIndex < this.ColumnCount - 2)
                        this[i.RowIndex, i.ColumnIndex + 1].BorderLeft = false;
            }
            #endregion
        }

        /// <summary>
        /// Returns one width per leaf column, with every nested table's columns counted out.
        /// </summary>
        public float[] GetAllChildColumnWidths()
        {
            float[] ws = new float[this.GetAllChildColumnCount()];
            this.GetAllChildColumnWidths(ref ws, 0);
            return ws;
        }

        /// <summary>
        /// Writes widths into AWidths starting at the leaf offset AStartIndex. A column holding no
        /// child table with more than one leaf column supplies its own width. Wider columns are
        /// filled by the nested tables, which recurse at that column's leaf offset.
        /// </summary>
        internal void GetAllChildColumnWidths(ref float[] AWidths, int AStartIndex)
        {
            int[] clen = this.GetColumnsCount();
            for (int i = 0; i < this.ColumnCount; i++)
            {
                // Columns with a leaf count above 1 are left for the recursion below.
                if (clen[i] == 1) AWidths[AStartIndex + this.GetAllChildColumnIndex(i)] = this.ColumnWidths[i];
            }
            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    // A child table with a single leaf column is skipped, so the host column's own
                    // width is used. When several rows have children in the same column, later
                    // rows overwrite earlier ones.
                    if (this[i, j].ChildTable != null && this[i, j].ChildTable.GetAllChildColumnCount() > 1)
                        this[i, j].ChildTable.GetAllChildColumnWidths(ref AWidths, AStartIndex + this.GetAllChildColumnIndex(j));
                }
            }
        }

        /// <summary>
        /// For each grid column, the largest leaf-column count found in any row. That is 1 for
        /// plain cells, or a child table's total leaf count.
        /// </summary>
        private int[] GetColumnsCount()
        {
            int[] Res = new int[this.ColumnCount];
            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount; j++)
                {
                    // Every column counts at least 1, even when no row holds a child table.
                    Res[j] = Math.Max(Res[j], 1);
                    if (this[i, j].ChildTable != null)
                    {
                        Res[j] = Math.Max(Res[j], this[i, j].ChildTable.GetAllChildColumnCount());
                    }
                }
            }
            return Res;
        }

        /// <summary>
        /// Example: column counts [1, 3] give 4 leaf columns.
        /// </summary>
        public int GetAllChildColumnCount()
        {
            int[] resC = this.GetColumnsCount();
            int Res = 0;
            foreach (int i in resC)
                Res += i;
            return Res;
        }

        /// <summary>
        /// The leaf index where a grid column starts, equal to the sum of the counts of the columns
        /// before it. Example: counts [1, 3, 1] give index 4 for column 2.
        /// </summary>
        public int GetAllChildColumnIndex(int AColumnIndex)
        {
            if (AColumnIndex == 0) return 0;
            int[] resC = this.GetColumnsCount();
            int Res = 0;
            for (int i = 0; i < AColumnIndex; i++)
            {
                Res += resC[i];
            }
            return Res;
        }

        /// <summary>
        /// Removes one grid column from every row and from ColumnWidths. A cell whose span starts
        /// at or before the column and reaches it stays in place with a smaller span. Otherwise
        /// cells from the right of the removed column move one place left.
        /// </summary>
        public void RemoveColumn(int AColumnIndex)
        {
            TableCell[] newCells = new TableCell[this.RowCount * (this.ColumnCount - 1)];
            TableCell sa;
            for (int i = 0; i < this.RowCount; i++)
            {
                for (int j = 0; j < this.ColumnCount - 1; j++)
                {
                    sa = this[i, j];
                    // A spanning cell that covers AColumnIndex is kept with one less span, and the
                    // covered cell that would have come next is dropped.
                    if (this[i, j].ColumnSpan > 1 && j <= AColumnIndex && this[i, j].ColumnSpan + j - 1 >= AColumnIndex)
                    {
                        sa.ColumnSpan--;
                    }
                    else if (j >= AColumnIndex)
                    {
                        sa = this[i, j + 1];
                    }
                    // The indexer still uses the old column count here, because the count is
                    // lowered only after the copy.
                    newCells[i * (this.ColumnCount - 1) + j] = sa;
                }
            }
            this.Cells = newCells;
            // The field is used directly because the ColumnCount setter would rebuild a blank
            // grid.
            this.FColumnCount--;
            float[] newWidths = new float[this.FColumnCount];
            for (int i = 0; i < this.FColumnCount; i++)
                if (i < AColumnIndex)
                    newWidths[i] = this.ColumnWidths[i];
                else
                    newWidths[i] = this.ColumnWidths[i + 1];
            this.ColumnWidths = newWidths;
        }

        /// <summary>
        /// Takes the right part starting at the start leaf column, then keeps the first end - start
        /// + 1 leaf columns of it. Example: start 2 and end 4 give GetRightTable(2), then
        /// GetLeftTable(3). A null from the first step is returned as is.
        /// </summary>
        public Table GetSubTable(int AStartColumnIndex, int AEndColumnIndex)
        {
            Table T = GetRightTable(AStartColumnIndex);
            if (T != null)
                T = T.GetLeftTable(AEndColumnIndex - AStartColumnIndex + 1);
            return T;
        }

        /// <summary>
        /// Returns a copy that keeps only the first AColumnIndex leaf columns. Whole grid columns
        /// past the cut are removed. A nested table crossing the cut is cut recursively. A plain
        /// cell crossing it loses its right border and is trimmed in proportion.
        /// </summary>
        public Table GetLeftTable(int AColumnIndex)
        {
            // Keeping zero leaf columns yields null, and a cut at or past the total returns the
            // full copy.
            if (AColumnIndex == 0) return null;
            Table T = this.Clone() as Table;
            int[] resC = this.GetColumnsCount();
            float[] resW = this.GetAllChildColumnWidths();
            int colCount = this.GetAllChildColumnCount();
            if (AColumnIndex >= colCount) return T;
            for (int i = 0; i < T.RowCount; i++)
            {
                int j = 0;
                while (j < T.ColumnCount)
                {
                    if (T[i, j].Visible)
                    {
                        // The leaf range [colLeft, colRight] and total grid width of the cell are
                        // measured on this table, not on the copy being trimmed.
                        int colLeft = this.GetAllChildColumnIndex(j);
                        int colRight = colLeft;
                        float colWidth = 0;
                        for (int k = 0; k < T[i, j].ColumnSpan; k++)
                        {
                            colRight += resC[k + j];
                            colWidth += ColumnWidths[k + j];
                        }
                        colRight--;
                        // The cell lies entirely right of the cut. Its grid columns are removed
                        // from the copy in every row.
                        if (colLeft >= AColumnIndex)
                        {
                            if (T[i, j].ColumnSpan == 1)
                            {
                                T.RemoveColumn(j);
                                // After a removal, the next column has shifted into j, so j is not
                                // advanced.
                                continue;
                            }
                            else
                            {
                                // A span is removed from its right end so that the indexes still
                                // to be removed keep their meaning.
                                for (int k = T[i, j].ColumnSpan + j - 1; k >= j; k--)
                                {
                                    T.RemoveColumn(k);
                                }
                            }

                        }
                        else if (T[i, j].ChildTable != null && colRight >= AColumnIndex)
                        {
                            // The cut passed to the child is relative to where this column's leaf
                            // columns start.
                            T[i, j].ChildTable = T[i, j].ChildTable.GetLeftTable(AColumnIndex - this.GetAllChildColumnIndex(j));
                        }
                        else if (colRight >= AColumnIndex)
                        {
                            // colRightWidth is the width of the leaf columns that fall past the
                            // cut inside this cell.
                            float colRightWidth = 0;
                            for (int k = AColumnIndex; k <= colRight; k++) colRightWidth += resW[k];
                            T[i, j].BorderRight = false;
                            // The text keeps the same share of characters as the width that is
                            // kept. Example: colWidth 100, cut-off width 40 and 10 characters keep
                            // round(60 / 100 * 10) = 6.
                            T[i, j].Text = T[i, j].Text.Substring(0, (int)Math.Round((colWidth - colRightWidth) / colWidth * T[i, j].Text.Length));
                        }
                    }
                    j++;
                }
            }
            return T;
        }

        /// <summary>
        /// Returns a copy without the first AColumnIndex leaf columns. Columns entirely left of the
        /// cut are removed. A nested table crossing it is cut recursively. A plain cell crossing it
        /// loses its left border and the leading part of its text.
        /// </summary>
        public Table GetRightTable(int AColumnIndex)
        {
            int colBegin = AColumnIndex;
            // colBegin keeps the original cut, because AColumnIndex is lowered as columns are
            // removed.
            if (AColumnIndex == 0) return this.Clone() as Table;
            Table T = this.Clone() as Table;
            int[] resC = T.GetColumnsCount();
            float[] resW = T.GetAllChildColumnWidths();
            int colCount = T.GetAllChildColumnCount();

            // Removing every leaf column yields null.
            if (AColumnIndex >= colCount) return null;
            for (int i = 0; i < T.RowCount; i++)
            {
                int j = 0;
                while (j < T.ColumnCount)
                {
                    // AColumnIndex is shared across rows. Removals act on whole columns in every
                    // row, so once it reaches 0 the later rows have nothing left to remove.
                    if (AColumnIndex == 0) break;
                    #region 过程
                    if (T[i, j].Visible)
                    {
                        int colLeft = T.GetAllChildColumnIndex(j);
                        int colRight = colLeft;
                        float colWidth = 0;
                        for (int k = 0; k < T[i, j].ColumnSpan; k++)
                        {
                            colRight += resC[k + j];
                            colWidth += ColumnWidths[k + j];
                        }
                        colRight--;
                        if (colRight < AColumnIndex)
                        {
                            if (T[i, j].ColumnSpan == 1)
                            {
                                T.RemoveColumn(j);
                                // AColumnIndex drops by the number of leaf columns removed, which
                                // keeps it relative to the copy's current leaf indexes. The counts
                                // and widths are recomputed because removal changed them.
                                AColumnIndex -= colRight - colLeft + 1;
                                resC = T.GetColumnsCount();
                                resW = T.GetAllChildColumnWidths();
                                continue;
                            }
                            else
                            {
                                // The span is removed from its right end so that the remaining
                                // indexes stay valid.
                                for (int k = T[i, j].ColumnSpan + j - 1; k >= j; k--)
                                {
                                    T.RemoveColumn(k);
                                    resC = T.GetColumnsCount();
                                    resW = T.GetAllChildColumnWidths();
                                }
                                AColumnIndex -= colRight - colLeft + 1;
                                continue;
                            }

                        }
                        else if (T[i, j].ChildTable != null && colLeft < AColumnIndex)
                        {
                            // The drop in the copy's total leaf count is how many leaf columns the
                            // recursive cut removed, and AColumnIndex is lowered by that amount.
                            int oldColCount = T.GetAllChildColumnCount();
                            T[i, j].ChildTable = T[i, j].ChildTable.GetRightTable(AColumnIndex - this.GetAllChildColumnIndex(j));
                            AColumnIndex -= oldColCount - T.GetAllChildColumnCount();
                            resW = T.GetAllChildColumnWidths();
                            resC = T.GetColumnsCount();
                        }
                        else if (colLeft < AColumnIndex)
                        {
                            float colLeftWidth = 0;
                            for (int k = colLeft; k < AColumnIndex; k++)
                            {

                                // The offset colBegin - AColumnIndex equals the number of leaf
                                // columns already removed, and it is added to each index in the
                                // cut-off range.
                                colLeftWidth += resW[k + (colBegin - AColumnIndex)];
                            }
                            T[i, j].BorderLeft = false;
                            // Drops the leading share of characters matching the cut-off width.
                            // Example: colWidth 100, colLeftWidth 25 and 8 characters give
                            // Substring(2).
                            T[i, j].Text = T[i, j].Text.Substring((int)Math.Round(colLeftWidth / colWidth * T[i, j].Text.Length));
                        }
                    }
                    #endregion
                    j++;
                }
            }
            return T;
        }

        /// <summary>
        /// Both count setters rebuild the grid, so after the two assignments the arrays have this
        /// table's shape. Sizes are then copied over them.
        /// </summary>
        public object Clone()
        {
            Table T = new Table();
            T.ColumnCount = this.FColumnCount;
            T.RowCount = this.RowCount;
            for (int i = 0; i < this.RowCount; i++)
                T.RowHeights[i] = this.RowHeights[i];
            for (int i = 0; i < this.ColumnCount; i++)
                T.ColumnWidths[i] = this.ColumnWidths[i];
            foreach (TableCell i in this.Cells)
            {
                // Each cloned cell is placed by its own RowIndex and ColumnIndex and re-parented
                // to the clone.
                T.Cells[i.RowIndex * this.ColumnCount + i.ColumnIndex] = i.Clone() as TableCell;
                T[i.RowIndex, i.ColumnIndex].Table = T;
            }
            return T;
        }

	}
}
