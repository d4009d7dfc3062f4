/*
 * Holds one report column's settings: index, bound field name, alignment, display format, width
 * and whether it may be clicked. The defaults are NotSet, an empty format, width 10 and not
 * clickable. Clone copies all six values into a new Column.
 */
using System;
using System.Web.UI;

namespace P.StatReport.Data {
    /// <summary>
    /// ParseChildren(true) makes ASP.NET read markup nested inside the tag as property values
    /// rather than as child controls.
    /// </summary>
    [ParseChildren(true)]
    public class Column : ICloneable {
        private HorizontalAlign FAlign = HorizontalAlign.NotSet;
        private int FColumnIndex;
        private string FDisplayFormat = string.Empty;
        private string FFieldName;
        private float FWidth = 10;
        private bool FAllowClick = false;

        public int ColumnIndex { get { return FColumnIndex; } set { FColumnIndex = value; } }
        public string FieldName { get { return FFieldName; } set { FFieldName = value; } }
        public HorizontalAlign Align { get { return FAlign; } set { FAlign = value; } }
        public string DisplayFormat { get { return FDisplayFormat; } set { FDisplayFormat = value; } }
        public float Width { get { return FWidth; } set { FWidth = value; } }
        public bool AllowClick { get { return FAllowClick; } set { FAllowClick = value; } }

        public object Clone() {
            Column r = new Column();
            r.Align = this.Align;
            r.ColumnIndex = ColumnIndex;
            r.DisplayFormat = DisplayFormat;
            r.FieldName = FieldName;
            r.Width = Width;
            r.AllowClick = AllowClick;
            return r;
        }
    }
}
