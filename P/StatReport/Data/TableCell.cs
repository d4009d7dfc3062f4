/*
 * Holds one cell of a report table: border flags, visibility, text, spans, a layout rectangle and
 * an optional nested table. Row and column position are not stored; they are derived from where
 * the cell sits in its owning Table's flat Cells list and that table's ColumnCount. Width and
 * height live in the table's shared per-column and per-row arrays, so every cell in a column or
 * row reads and grows the same entry.
 */
using System;
using System.Data.OracleClient;
using System.Xml.Serialization;

namespace P.StatReport.Data
{
    public class TableCell : ICloneable
    {
		/// <summary>
		/// These internal placement values are not used by the members here, but Clone copies them
		/// so a cloned cell keeps its placement.
		/// </summary>
		internal int TrueColumnIndex;
		internal int TrueRowIndex;
		internal int TrueRowSpan;
		internal int TrueColumnSpan;
		public System.Drawing.RectangleF BoundRect;
		public Table Table;

        public bool BorderLeft = true;
        public bool BorderRight = true;
        public bool BorderTop = true;
        public bool BorderBottom = true;
        public bool Visible = true;
        /// <summary>
        /// The same field ChildTable reads and writes, so setting either one changes both.
        /// </summary>
        public Table FChildTable = null;
        public  string Text = String.Empty;
        public int ColumnSpan = 1;
        public int RowSpan = 1;
        public TableCell(){}

        public Table ChildTable
        {
            get
            {
                return FChildTable;
            }
            set
            {
                FChildTable = value;
            }
        }

        public int RowIndex
        {
            get
            {
                if ( Table != null)
                {
                    // Linear scan for this cell's position in the flat, row-major Cells list. With
                    // ColumnCount 3, a cell at position 7 lies in row 7 / 3 = 2.
                    int i = 0;
                    foreach ( TableCell tc in Table.Cells)
                    {
                        if ( tc == this)
                            break;
                        i ++;
                    }
                    return (i)/Table.ColumnCount;
                }
                else
                {
                    throw new Exception("Table is null");
                }
            }
        }

        public int ColumnIndex
        {
            get
            {
                if ( Table != null)
                {
                    int i = 0;
                    foreach ( TableCell tc in Table.Cells)
                    {
                        if ( tc == this)
                            break;
                        i ++;
                    }
                    // The same scan as RowIndex; position 7 with 3 columns gives column 7 % 3 = 1.
                    return (i)%Table.ColumnCount;
                }
                else
                {
                    throw new Exception("Table is null");
                }
            }
        }

        public float Width
        {
            get
            {
                if ( Table != null)
                    return Table.ColumnWidths[ColumnIndex];
                else
                    throw new Exception("Table is null");
            }
            set
            {
                // A width can only grow the shared column width: with a stored 50, setting 40
                // leaves 50 and setting 70 stores 70, so the widest cell sets the column's width.
                if ( Table != null)
                    Table.ColumnWidths[ColumnIndex] = Math.Max(Table.ColumnWidths[ColumnIndex],value);
                else
                    throw new Exception("Table is null");
            }
        }

        public float Height
        {
            get
            {
                if ( Table != null)
                    return Table.RowHeights[RowIndex];
                else
                    throw new Exception("Table is null");
            }
            set
            {
                // Like Width, this only ever raises the shared row height to the larger value.
                if ( Table != null)
                    Table.RowHeights[RowIndex] = Math.Max(Table.RowHeights[RowIndex],value);
                else
                    throw new Exception("Table is null");
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            // The clone's Table is left null, so RowIndex, ColumnIndex, Width and Height throw
            // until a table is assigned.
            TableCell tc = new TableCell();
            tc.BorderLeft = this.BorderLeft;
            tc.BorderRight = this.BorderRight;
            tc.BorderTop = this.BorderTop;
            tc.BorderBottom = this.BorderBottom;
            tc.Visible = this.Visible;
            tc.BoundRect = this.BoundRect;
            if ( this.ChildTable != null)
                tc.ChildTable = this.ChildTable.Clone() as Table;
            tc.Text = this.Text;
            tc.ColumnSpan = this.ColumnSpan;
            tc.RowSpan = this.RowSpan;
            tc.TrueColumnIndex = this.TrueColumnIndex;
            tc.TrueColumnSpan = this.TrueColumnSpan;
            tc.TrueRowIndex = this.TrueRowIndex;
            tc.TrueRowSpan = this.TrueRowSpan;
            return tc;
        }

        #endregion
    }
}
