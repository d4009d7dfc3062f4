/*
 * Renders a DataTable as an HTML report inside an ASP.NET web control, with a multi-level header
 * built by TitleView from a Title definition. OnLoad registers one page-wide set of sr_ CSS
 * classes. Each render then clears the child controls and adds one table from CreateContent, using
 * TestData when DataSource is null. CreateContent builds either a single scrolling grid or a split
 * layout with fixed left columns, and wires client onscroll handlers that keep the header and
 * fixed columns lined up with the scrolled data. Cell text goes through ConvertStringToWeb, and
 * clickable columns get anchors whose href comes from GetCellHRef. The layout, meaning the fixed
 * column count and the Title, can be copied from another IReport, passed through
 * ReportSerializerInterface, or saved and loaded as an XML string.
 */
namespace P.StatReport.Web {
    /// <summary>
    /// These attributes name the design-time designer type, give the tag markup written when the
    /// control is dropped from the toolbox, and name Text as the default property for the property
    /// grid.
    /// </summary>
    [System.ComponentModel.Designer(typeof(P.StatReport.Design.Web.Designer))]
    [System.Web.UI.ToolboxData("<{0}:Report runat=server></{0}:Report>")]
    [System.ComponentModel.DefaultProperty("Text")]
    public class Report : System.Web.UI.WebControls.WebControl, IReport {
        /// <summary>
        /// Written as the class attribute of every cell link anchor. It starts as null, unlike the
        /// href and target fields, which start as empty strings.
        /// </summary>
        private string FCellLinkCssClass;

        /// <summary>
        /// The header background. It feeds the sr_tt style rule in OnLoad and is passed to each
        /// TitleView that CreateContent builds.
        /// </summary>
        private System.Drawing.Color FTitleBackColor = System.Drawing.Color.FromArgb(255, 204, 153);

        private System.Drawing.Color FTitleBorderColor = System.Drawing.Color.Black;

        private System.Drawing.Color FTitleForeColor = System.Drawing.Color.Black;

        /// <summary>
        /// The link template that GetCellHRef fills in for each clickable cell. Left empty, every
        /// anchor gets an empty href.
        /// </summary>
        private string FCellLinkHref = string.Empty;

        private string FCellLinkTarget = string.Empty;

        /// <summary>
        /// Created once and never replaced. Title and TitleParam both return this instance, and
        /// CopyFrom and SetSerializerInterface change it in place, so references taken from these
        /// properties stay valid.
        /// </summary>
        private P.StatReport.Data.Title FTitle = new Title();

        /// <summary>
        /// Row height for data rows. OnLoad copies it into both item styles before the sr_item and
        /// sr_AlItem rules are made.
        /// </summary>
        private System.Web.UI.WebControls.Unit FRowHeight = System.Web.UI.WebControls.Unit.Parse("12px");

        /// <summary>
        /// The default of 2 selects the fixed-column layout in CreateContent. A value of 0 is
        /// needed to get the single scrolling grid.
        /// </summary>
        private int FFixColumn = 2;

        /// <summary>
        /// Null by default. RenderContents then draws TestData, so the layout shows even before
        /// data is bound.
        /// </summary>
        private System.Data.DataTable FDataSource = null;

        /// <summary>
        /// Filled from markup as an inner property. OnLoad sets its Height and turns it into the
        /// sr_item rule for even data rows.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle FItemStyle = new System.Web.UI.WebControls.TableItemStyle();

        /// <summary>
        /// Style for odd data rows. OnLoad turns it into the sr_AlItem rule after setting its
        /// Height to RowHeight.
        /// </summary>
        private System.Web.UI.WebControls.TableItemStyle FAlternatingItemStyle = new System.Web.UI.WebControls.TableItemStyle();

        /// <summary>
        /// Sets the control's Font to the given face name and size 9. OnLoad copies this font into
        /// the sr_g rule, and CreateContent hands it to every TitleView.
        /// </summary>
        public Report() {
            Font.Name = "宋体";
            Font.Size = (System.Web.UI.WebControls.FontUnit) 9;
        }

        /// <summary>
        /// The template may contain {$$name} placeholders, which GetCellHRef replaces per row and
        /// column.
        /// </summary>
        public string CellLinkHref {
            get {
                return FCellLinkHref;
            }
            set {
                FCellLinkHref = value;
            }
        }

        /// <summary>
        /// Copied to the target attribute of every cell anchor, so all clickable cells open in the
        /// same window or frame.
        /// </summary>
        public string CellLinkTarget {
            get {
                return FCellLinkTarget;
            }
            set {
                FCellLinkTarget = value;
            }
        }

        /// <summary>
        /// Applies only to anchors. Non-clickable cells are plain text and get no class from this
        /// setting.
        /// </summary>
        public string CellLinkCssClass {
            get {
                return FCellLinkCssClass;
            }
            set {
                FCellLinkCssClass = value;
            }
        }

        /// <summary>
        /// Renders the table built from DataSource, or from TestData when no data is set; child
        /// controls are rebuilt on every render.
        /// </summary>
        protected override void RenderContents(System.Web.UI.HtmlTextWriter output) {
            System.Data.DataTable a = DataSource;
            if (a == null)
                a = TestData;
            // Clearing first drops the table added on an earlier render, so the control never
            // holds more than one report table when base.RenderContents writes its children.
            this.Controls.Clear();
            // CreateContent catches its own exceptions, so this line always adds a table, even one
            // that only holds an error message.
            this.Controls.Add(CreateContent(a));
            base.RenderContents(output);
        }

        /// <summary>
        /// Left empty so no outer span tag is written; the built table is the only markup.
        /// </summary>
        public override void RenderBeginTag(System.Web.UI.HtmlTextWriter writer) {
        }

        /// <summary>
        /// Left empty to match RenderBeginTag, so no closing tag is written for the outer element.
        /// </summary>
        public override void RenderEndTag(System.Web.UI.HtmlTextWriter writer) {
        }

        /// <summary>
        /// Read only in OnLoad, and only on the pass that first registers the style block. A value
        /// set later in the request does not reach the sr_item or sr_AlItem rules.
        /// </summary>
        public System.Web.UI.WebControls.Unit RowHeight {
            get {
                return FRowHeight;
            }
            set {
                FRowHeight = value;
            }
        }

        /// <summary>
        /// Used only for the sr_tt style rule. It is not passed to the TitleView objects that draw
        /// the headers.
        /// </summary>
        public System.Drawing.Color TitleForeColor {
            get {
                return FTitleForeColor;
            }
            set {
                FTitleForeColor = value;
            }
        }

        /// <summary>
        /// Used both for the sr_tt rule and as BackColor on every TitleView in either layout.
        /// </summary>
        public System.Drawing.Color TitleBackColor {
            get {
                return FTitleBackColor;
            }
            set {
                FTitleBackColor = value;
            }
        }

        /// <summary>
        /// Written as the bordercolor attribute of the outer table and passed to each TitleView as
        /// BorderColor.
        /// </summary>
        public System.Drawing.Color TitleBorderColor {
            get {
                return FTitleBorderColor;
            }
            set {
                FTitleBorderColor = value;
            }
        }

        /// <summary>
        /// Get-only. The attributes let the designer persist this style's contents as an inner
        /// element of the control tag, not as a whole new object.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content), System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), System.ComponentModel.NotifyParentProperty(true)]
        public System.Web.UI.WebControls.TableItemStyle ItemStyle {
            get {
                return FItemStyle;
            }
        }

        /// <summary>
        /// Persisted the same way as ItemStyle. It styles odd-indexed data rows through the
        /// sr_AlItem class.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content), System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty), System.ComponentModel.NotifyParentProperty(true)]
        public System.Web.UI.WebControls.TableItemStyle AlternatingItemStyle {
            get {
                return FAlternatingItemStyle;
            }
        }

        protected override void OnLoad(System.EventArgs e) {
            base.OnLoad(e);
            // The style rules are created only once per page, guarded by a client script key, so
            // several report controls on one page share one set of sr_ classes built from the
            // first control's settings.
            string key = "StatReport_CssClassCreate";
            if (!Page.ClientScript.IsClientScriptBlockRegistered(typeof(string), key)) {
                // The script body is empty. Registering it only marks the key, so the
                // IsClientScriptBlockRegistered check above returns true for every later control
                // on the page.
                string cssClassScript = "";
                Page.ClientScript.RegisterClientScriptBlock(typeof(string), key, cssClassScript, true);
                // gStyle carries only the control's font. It becomes the sr_g rule and is merged
                // into the title and data table styles.
                System.Web.UI.WebControls.Style gStyle = new System.Web.UI.WebControls.Style();
                gStyle.Font.CopyFrom(Font);
                System.Web.UI.WebControls.TableItemStyle AItemStyle = new System.Web.UI.WebControls.TableItemStyle();
                System.Web.UI.WebControls.TableStyle tStyle = new System.Web.UI.WebControls.TableStyle();
                System.Web.UI.WebControls.TableStyle dStyle = new System.Web.UI.WebControls.TableStyle();
                // MergeWith copies from gStyle only the properties not already set on tStyle. The
                // padding and spacing set here therefore stay, and only the font comes across.
                tStyle.CellPadding = 0;
                tStyle.CellSpacing = 0;
                tStyle.MergeWith(gStyle);
                tStyle.BackColor = TitleBackColor;
                tStyle.ForeColor = TitleForeColor;
                // The title table style fills its container's height, so header tables placed in
                // fixed-height cells stretch to fit.
                tStyle.Height = new System.Web.UI.WebControls.Unit("100%");
                dStyle.CellPadding = 0;
                dStyle.CellSpacing = 0;
                dStyle.MergeWith(gStyle);
                // Data tables take the control's own BackColor and ForeColor, not the title
                // colors.
                dStyle.BackColor = BackColor;
                dStyle.ForeColor = ForeColor;
                // Row height is pushed into both item styles before the rules are created, since
                // the sr_item and sr_AlItem rules are built from those styles.
                ItemStyle.Height = RowHeight;
                AlternatingItemStyle.Height = RowHeight;
                // Page.Header is the page's server-side head element, so the page needs a head tag
                // with runat=server for these rules to be created.
                Page.Header.StyleSheet.CreateStyleRule(gStyle, null,
                    ".sr_g");


                Page.Header.StyleSheet.CreateStyleRule(tStyle, null,
                    ".sr_tt");

                Page.Header.StyleSheet.CreateStyleRule(dStyle, null,
                    ".sr_dt");

                // The rule is built from the ItemStyle object itself, so the Height assigned above
                // is part of it.
                Page.Header.StyleSheet.CreateStyleRule(ItemStyle, null,
                        ".sr_item");

                Page.Header.StyleSheet.CreateStyleRule(AlternatingItemStyle, null,
                    ".sr_AlItem");
            }
        }

        /// <summary>
        /// Formats the value with AFormat through OftenFunction.ToString, then makes it safe to
        /// place as cell or anchor HTML.
        /// </summary>
        private string ConvertStringToWeb(object AStr, string AFormat) {
            string tmp = OftenFunction.ToString(AStr, AFormat);
            // An empty formatted value becomes a single space, which ends up as &nbsp;, so empty
            // cells still render with height and borders.
            if (tmp == string.Empty)
                tmp = " ";
            // HTML-encodes first, then turns every space into &nbsp; and every literal backslash-n
            // pair into a line break; doing the replacements after encoding keeps the inserted
            // <br> from being escaped.
            return System.Web.HttpUtility.HtmlEncode(tmp).Replace(" ", "&nbsp;").Replace("\\n", "<br>");
        }

        /// <summary>
        /// Builds the whole report table: a header row and a content row. When FixColumn is 0, a
        /// single scrolling area is built; otherwise the first FixColumn columns go in separate
        /// left tables that scroll only vertically. Any exception is shown as its message in a row
        /// instead of being thrown.
        /// </summary>
        private System.Web.UI.WebControls.Table CreateContent(System.Data.DataTable AData) {
            // These three names are used only inside the client script strings. tUI names the
            // scrolling header table, lUI is the prefix for the fixed-column tables, and cUI names
            // the scrolling content panel.
            string tUI = this.ClientID + "_tabTop";
            string lUI = this.ClientID + "_tabLeft";
            string cUI = this.ClientID + "_divContent";
            System.Web.UI.WebControls.Table rtab = new System.Web.UI.WebControls.Table();
            // sr_g applies the shared font. The outer table has no padding or spacing, so the
            // inner header and content tables sit flush.
            rtab.CssClass = "sr_g";
            rtab.CellPadding = 0;
            rtab.CellSpacing = 0;
            // View state is off because the whole table is rebuilt on every render from DataSource
            // or TestData.
            rtab.EnableViewState = false;
            rtab.BackColor = this.BackColor;
            // ColorTranslator.ToHtml gives a color name or a #RRGGBB string that the bordercolor
            // attribute accepts.
            rtab.Attributes["bordercolor"] = System.Drawing.ColorTranslator.ToHtml(this.TitleBorderColor);
            rtab.Width = this.Width;
            rtab.Height = this.Height;
            // frame hsides draws only the top and bottom outer borders, and vertical grid lines
            // separate the outer cells.
            rtab.Attributes["frame"] = "hsides";
            rtab.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
            // Declared outside the try block. In the fixed-column branch, titB is the right-hand
            // header.
            TitleView titB = null;
            System.Web.UI.WebControls.TableRow row;
            System.Web.UI.WebControls.TableCell cell;
            try {
                // With no columns defined, a single row asks for a header to be defined.
                if (this.Title.Columns.Count > 0) {
                    //无固定列
                    System.Web.UI.WebControls.Table ttab;
                    System.Web.UI.WebControls.Panel tdiv;
                    System.Web.UI.WebControls.Table ctab;
                    int i;
                    P.StatReport.Data.Column col;
                    System.Web.UI.HtmlControls.HtmlAnchor href;
                    // A FixColumn of 0 builds one header and one scrolling content area. Any other
                    // value builds left fixed tables plus a right scrolling area.
                    if (FixColumn == 0) {
                        // This header spans every defined column, from index 0 to Count-1.
                        titB = new TitleView();
                        titB.Font = this.Font;
                        titB.DataTitle.CopyFrom(this.Title);
                        titB.StartColumnIndex = 0;
                        titB.EndColumnIndex = this.Title.Columns.Count - 1;
                        titB.BackColor = this.TitleBackColor;
                        titB.BorderColor = this.TitleBorderColor;

                        row = new System.Web.UI.WebControls.TableRow();
                        cell = new System.Web.UI.WebControls.TableCell();
                        cell.Width = new System.Web.UI.WebControls.Unit("100%");
                        // BuildTitle returns the header table. Its Height is read just below to
                        // size the outer header row before being replaced with 100%.
                        ttab = titB.BuildTitle();
                        ttab.ID = this.ID + "_tabTop";
                        // Absolute positioning lets the scroll script shift the header left. The
                        // enclosing panel hides the part pushed out of view.
                        ttab.Style["position"] = "absolute";
                        ttab.Attributes["frame"] = "below";

                        tdiv = new System.Web.UI.WebControls.Panel();
                        tdiv.Controls.Add(ttab);
                        tdiv.Width = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Height = new System.Web.UI.WebControls.Unit("100%");
                        // Hiding horizontal overflow keeps the header from showing its own
                        // scrollbar. Only the content panel scrolls.
                        tdiv.Style["overflow-x"] = "hidden";

                        cell.Controls.Add(tdiv);
                        row.Cells.Add(cell);
                        // The outer header row takes the pixel height of the built title table,
                        // and the title table then fills that row at 100%.
                        row.Height = new System.Web.UI.WebControls.Unit(ttab.Height.Value, System.Web.UI.WebControls.UnitType.Pixel);
                        ttab.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
                        rtab.Rows.Add(row);
                        // The second outer row holds the scrolling content. The header row stays
                        // fixed above it.
                        row = new System.Web.UI.WebControls.TableRow();
                        cell = new System.Web.UI.WebControls.TableCell();
                        cell.BackColor = System.Drawing.Color.White;
                        row.Cells.Add(cell);
                        cell.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Top;
                        rtab.Rows.Add(row);
                        // The content table has a padding of 2 with grid lines on both axes. Its
                        // width is copied from the header table once the first row is built.
                        ctab = new System.Web.UI.WebControls.Table();
                        ctab.CellPadding = 2;
                        ctab.CellSpacing = 0;
                        ctab.Attributes["frame"] = "void";
                        ctab.GridLines = System.Web.UI.WebControls.GridLines.Both;
                        ctab.CssClass = "sr_t";
                        // Absolute positioning inside the panel lets the panel's overflow auto
                        // scroll the table in both directions.
                        ctab.Style["position"] = "absolute";
                        tdiv = new System.Web.UI.WebControls.Panel();
                        tdiv.ID = this.ID + "_divContent";
                        tdiv.Controls.Add(ctab);
                        tdiv.Width = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Height = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Style["overflow"] = "auto";
                        // Moves the header table left by the content's horizontal scroll offset,
                        // so the column titles line up with the scrolled data; the names here must
                        // match ttab.ID and tdiv.ID.
                        tdiv.Attributes["onresize"] = string.Format("{0}.style.left = -{1}.scrollLeft;",
                            tUI, cUI);
                        tdiv.Attributes["onscroll"] = string.Format("{0}.style.left = -{1}.scrollLeft;",
                            tUI, cUI);

                        cell.Controls.Add(tdiv);

                        row = new System.Web.UI.WebControls.TableRow();

                        i = 0;
                        // totalWidth adds up the column widths in pixels; for example, columns
                        // whose widths convert to 80 and 120 give 200.
                        System.Web.UI.WebControls.Unit totalWidth = new System.Web.UI.WebControls.Unit();
                        row = new System.Web.UI.WebControls.TableRow();
                        // The first data row gets sr_item, so row 0 counts as even in the
                        // striping.
                        row.CssClass = "sr_item";
                        // i walks DataTable columns by position in step with Title.Columns. The
                        // data columns must therefore be in the same order as the defined columns,
                        // and there must be at least as many of them. Otherwise the index throws
                        // and the catch below shows its message.
                        foreach (P.StatReport.Data.Column column in this.Title.Columns) {
                            col = column as P.StatReport.Data.Column;
                            cell = new System.Web.UI.WebControls.TableCell();
                            // The column's Align is set first, so the numeric-type check below can
                            // override it.
                            cell.HorizontalAlign = P.StatReport.Data.Convert.ConvertHorizontalAlign(col.Align);
                            // The first data row shares the row that also fixes the cell widths,
                            // so with no data rows it still sets the widths but holds no text.
                            if (AData.Rows.Count > 0) {
                                if (col.AllowClick) {
                                    href = new System.Web.UI.HtmlControls.HtmlAnchor();
                                    href.Attributes["class"] = CellLinkCssClass;
                                    href.InnerHtml = ConvertStringToWeb(AData.Rows[0][i], col.DisplayFormat);
                                    href.Target = CellLinkTarget;
                                    href.HRef = GetCellHRef(CellLinkHref, AData.Rows[0], AData.Columns[i]);
                                    cell.Controls.Add(href);
                                } else {
                                    cell.Text = ConvertStringToWeb(AData.Rows[0][i], col.DisplayFormat);
                                }
                            }
                            // Columns of type int, decimal or double are always right-aligned,
                            // overriding the column's own Align setting.
                            if (AData.Columns[i].DataType == typeof(int) ||
                        AData.Columns[i].DataType == typeof(decimal) ||
                        AData.Columns[i].DataType == typeof(double)) {
                                cell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            }
                            // Each cell is 4 pixels narrower than the column's pixel width, which
                            // leaves room for the cell padding of 2 on each side.
                            cell.Width = new System.Web.UI.WebControls.Unit(
                            OftenFunction.MMToPixel(col.Width) - 4, System.Web.UI.WebControls.UnitType.Pixel);
                            if (totalWidth.IsEmpty)
                                totalWidth = new System.Web.UI.WebControls.Unit(OftenFunction.MMToPixel(col.Width),
                                    System.Web.UI.WebControls.UnitType.Pixel);
                            else
                                totalWidth = new System.Web.UI.WebControls.Unit(totalWidth.Value + OftenFunction.MMToPixel(col.Width), totalWidth.Type);

                            row.Cells.Add(cell);
                            i++;
                        }
                        // Giving the content table the header table's width keeps the data columns
                        // under their titles.
                        ctab.Width = ttab.Width;
                        ctab.Rows.Add(row);

                        // Starts at 1 because row 0 was already written above; even indexes get
                        // sr_item and odd ones sr_AlItem, matching row 0's sr_item.
                        for (i = 1; i < AData.Rows.Count; i++) {
                            // j is the data column index, kept in step with the Title column being
                            // drawn.
                            int j = 0;
                            row = new System.Web.UI.WebControls.TableRow();
                            // For example, i = 1 gives sr_AlItem and i = 2 gives sr_item, which
                            // continues the stripe started by row 0.
                            if (i % 2 == 0)
                                row.CssClass = "sr_item";
                            else
                                row.CssClass = "sr_AlItem";
                            // No widths are set on these rows. Column widths come from the first
                            // row's cells, built above.
                            foreach (P.StatReport.Data.Column column in this.Title.Columns) {
                                col = column as P.StatReport.Data.Column;
                                cell = new System.Web.UI.WebControls.TableCell();
                                if (col.AllowClick) {
                                    href = new System.Web.UI.HtmlControls.HtmlAnchor();
                                    href.Attributes["class"] = CellLinkCssClass;
                                    href.InnerHtml = ConvertStringToWeb(AData.Rows[i][j], col.DisplayFormat);
                                    href.Target = CellLinkTarget;
                                    href.HRef = GetCellHRef(CellLinkHref, AData.Rows[i], AData.Columns[j]);
                                    cell.Controls.Add(href);
                                } else {
                                    cell.Text = ConvertStringToWeb(AData.Rows[i][j], col.DisplayFormat);
                                }
                                // Here the alignment is set after the content, but the same
                                // override order holds: numeric types still end up right-aligned.
                                cell.HorizontalAlign = P.StatReport.Data.Convert.ConvertHorizontalAlign(col.Align);
                                if (AData.Columns[j].DataType == typeof(int) ||
                                AData.Columns[j].DataType == typeof(decimal) ||
                                AData.Columns[j].DataType == typeof(double)) {
                                    cell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                }
                                row.Cells.Add(cell);
                                j++;
                            }
                            ctab.Rows.Add(row);
                        }
                    }//全区域
                    else {
                        //有固定列
                        System.Web.UI.WebControls.Unit totalWidth = new System.Web.UI.WebControls.Unit();
                        // Fixed-column layout: titL draws the headers of the left fixed columns,
                        // and titB draws the rest above the scrolling area.
                        TitleView titL = new TitleView();
                        tdiv = new System.Web.UI.WebControls.Panel();
                        titL.Font = this.Font;
                        titB = new TitleView();
                        titB.Font = this.Font;
                        titL.BorderColor = this.TitleBorderColor;
                        titL.BackColor = this.TitleBackColor;
                        titB.BackColor = this.TitleBackColor;
                        titB.BorderColor = this.TitleBorderColor;
                        // Both views copy the full Title and differ only in their column ranges.
                        titL.DataTitle.CopyFrom(this.Title);
                        titL.StartColumnIndex = 0;
                        // The left header covers columns 0 to FixColumn-1 and the right header
                        // covers the rest, so FixColumn must not exceed the number of columns.
                        titL.EndColumnIndex = FixColumn - 1;
                        titB.DataTitle.CopyFrom(this.Title);
                        // For example, with 5 columns and FixColumn 2, titL covers columns 0 to 1
                        // and titB covers columns 2 to 4.
                        titB.StartColumnIndex = FixColumn;
                        titB.EndColumnIndex = this.Title.Columns.Count - 1;
                        row = new System.Web.UI.WebControls.TableRow();
                        cell = new System.Web.UI.WebControls.TableCell();
                        // The left header is sized to 100% so it fills the outer header row, whose
                        // height comes from the right header.
                        cell.Controls.Add(titL.BuildTitle());
                        (cell.Controls[0] as System.Web.UI.WebControls.Table).Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
                        (cell.Controls[0] as System.Web.UI.WebControls.Table).Attributes["frame"] = "below";
                        row.Cells.Add(cell);
                        cell = new System.Web.UI.WebControls.TableCell();
                        cell.Width = new System.Web.UI.WebControls.Unit("100%");
                        ttab = titB.BuildTitle();
                        ttab.ID = this.ID + "_tabTop";
                        ttab.Style["position"] = "absolute";
                        ttab.Attributes["frame"] = "below";
                        tdiv.Controls.Add(ttab);
                        tdiv.Width = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Height = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Style["overflow-x"] = "hidden";
                        cell.Controls.Add(tdiv);
                        row.Cells.Add(cell);
                        // This branch copies the right header's Height unit as it stands. The
                        // FixColumn 0 branch rebuilds it as a pixel unit.
                        row.Height = ttab.Height;
                        ttab.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
                        rtab.Rows.Add(row);
                        // The second outer row holds the content. Its first cell gets the left
                        // tables and the other cell gets the scrolling panel.
                        row = new System.Web.UI.WebControls.TableRow();
                        row.BackColor = System.Drawing.Color.White;
                        // This first table fills its cell and has no padding. It becomes ltab, the
                        // holder for the per-column fixed tables.
                        ctab = new System.Web.UI.WebControls.Table();
                        ctab.CellPadding = 0;
                        ctab.CellSpacing = 0;
                        ctab.Attributes["frame"] = "void";
                        ctab.GridLines = System.Web.UI.WebControls.GridLines.Both;
                        // sr_dt is the rule that OnLoad built from the control's own back and fore
                        // colors.
                        ctab.CssClass = "sr_dt";
                        ctab.Height = new System.Web.UI.WebControls.Unit("100%");
                        ctab.Width = new System.Web.UI.WebControls.Unit("100%");
                        ctab.Attributes["BorderColor"] = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black);
                        // ltab keeps the left content table, which holds one cell per fixed
                        // column; the next ctab is the right scrolling table.
                        System.Web.UI.WebControls.Table ltab = ctab;

                        cell = new System.Web.UI.WebControls.TableCell();
                        cell.Controls.Add(ctab);
                        row.Cells.Add(cell);

                        // The right-hand content table has a padding of 2, matching the per-column
                        // tables, so row heights agree across the split.
                        ctab = new System.Web.UI.WebControls.Table();
                        ctab.CellPadding = 2;
                        ctab.CellSpacing = 0;
                        ctab.Attributes["frame"] = "void";
                        ctab.GridLines = System.Web.UI.WebControls.GridLines.Both;
                        ctab.CssClass = "sr_dt";
                        ctab.Style["position"] = "absolute";

                        tdiv = new System.Web.UI.WebControls.Panel();
                        tdiv.ID = this.ID + "_divContent";
                        tdiv.Controls.Add(ctab);
                        tdiv.Width = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Height = new System.Web.UI.WebControls.Unit("100%");
                        tdiv.Style["overflow"] = "auto";
                        string scriptFixed = string.Empty;
                        // One statement pair per fixed column: the scrolling header follows the
                        // content's horizontal scroll and each left column table follows its
                        // vertical scroll, so fixed columns stay aligned with the scrolled rows.
                        for (i = 0; i < FixColumn; i++) {
                            // The element names built here must match the IDs given to ttab, tdiv
                            // and tabs[i] below, which use the same ID prefixes.
                            scriptFixed += string.Format("{0}.style.left = -{2}.scrollLeft;{1}.style.top = -{2}.scrollTop;\n",
                                tUI, lUI + i.ToString(), cUI);
                        }
                        // The same script runs on resize and on scroll, so the fixed parts are
                        // realigned when the panel changes size as well as when it scrolls.
                        tdiv.Attributes["onresize"] = scriptFixed;

                        tdiv.Attributes["onscroll"] = scriptFixed;
                        cell.Controls.Add(tdiv);
                        // The same panel is added to a second cell; a control can have only one
                        // parent, so it ends up in the new cell only.
                        cell = new System.Web.UI.WebControls.TableCell();
                        cell.Controls.Add(tdiv);
                        row.Cells.Add(cell);
                        rtab.Rows.Add(row);
                        // Columns are looked up by index from here on. Title index j is paired
                        // with data column j.
                        P.StatReport.Data.ColumnCollection collection = this.Title.Columns;
                        i = 0;
                        row = new System.Web.UI.WebControls.TableRow();
                        row.CssClass = "sr_item";
                        // This single row in ltab holds one cell per fixed column, each set to
                        // that column's pixel width, to host that column's own scrolling table.
                        for (i = 0; i < FixColumn; i++) {
                            cell = new System.Web.UI.WebControls.TableCell();
                            cell.Width = new System.Web.UI.WebControls.Unit(OftenFunction.MMToPixel((collection[i] as P.StatReport.Data.Column).Width), System.Web.UI.WebControls.UnitType.Pixel);
                            row.Cells.Add(cell);
                        }
                        ltab.Rows.Add(row);
                        // One table and one panel per fixed column. Each panel holds one column's
                        // table and sits in that column's cell of ltab's single row.
                        System.Web.UI.WebControls.Table[] tabs = new System.Web.UI.WebControls.Table[FixColumn];
                        System.Web.UI.WebControls.Panel[] divs = new System.Web.UI.WebControls.Panel[FixColumn];
                        for (i = 0; i < FixColumn; i++) {
                            tabs[i] = new System.Web.UI.WebControls.Table();
                            tabs[i].CellPadding = 2;
                            tabs[i].CellSpacing = 0;
                            tabs[i].Attributes["frame"] = "void";
                            tabs[i].GridLines = System.Web.UI.WebControls.GridLines.Both;
                            tabs[i].CssClass = "sr_dt";
                            // Absolute positioning lets the script move each table up by the
                            // content's scrollTop. The panel's hidden overflow clips the rows
                            // above and below, with no scrollbar of its own.
                            tabs[i].Style["position"] = "absolute";
                            tabs[i].Width = new System.Web.UI.WebControls.Unit("100%");
                            // The per-column IDs end in the column index, matching the numbered
                            // names in the scroll script.
                            tabs[i].ID = this.ID + "_tabLeft" + i.ToString();
                            divs[i] = new System.Web.UI.WebControls.Panel();
                            divs[i].Controls.Add(tabs[i]);
                            divs[i].Width = new System.Web.UI.WebControls.Unit("100%");
                            divs[i].Height = new System.Web.UI.WebControls.Unit("100%");
                            divs[i].Style["overflow"] = "hidden";
                            // Cell i of ltab's only row was created in the loop above, with that
                            // fixed column's pixel width.
                            ltab.Rows[0].Cells[i].Controls.Add(divs[i]);
                        }
                        // Each fixed column gets its own table, so every data row adds one
                        // single-cell row to each of the tabs tables, starting from row 0.
                        for (i = 0; i < AData.Rows.Count; i++) {
                            for (int j = 0; j < FixColumn; j++) {
                                row = new System.Web.UI.WebControls.TableRow();
                                // The same parity rule as the right-hand rows, so the stripes on
                                // both sides line up row for row.
                                if (i % 2 == 0)
                                    row.CssClass = "sr_item";
                                else
                                    row.CssClass = "sr_AlItem";
                                cell = new System.Web.UI.WebControls.TableCell();
                                // Fixed column j reads data column j, so the first FixColumn data
                                // columns must be the fixed ones.
                                P.StatReport.Data.Column selcol = collection[j] as P.StatReport.Data.Column;
                                if (selcol.AllowClick) {
                                    href = new System.Web.UI.HtmlControls.HtmlAnchor();
                                    href.Attributes["class"] = CellLinkCssClass;
                                    href.InnerHtml = ConvertStringToWeb(AData.Rows[i][j], selcol.DisplayFormat);
                                    href.Target = CellLinkTarget;

                                    href.HRef = GetCellHRef(CellLinkHref, AData.Rows[i], AData.Columns[j]);
                                    cell.Controls.Add(href);

                                } else {
                                    cell.Text = ConvertStringToWeb(AData.Rows[i][j], selcol.DisplayFormat);
                                }

                                cell.HorizontalAlign = P.StatReport.Data.Convert.ConvertHorizontalAlign(selcol.Align);
                                if (AData.Columns[j].DataType == typeof(int) ||
                            AData.Columns[j].DataType == typeof(decimal) ||
                            AData.Columns[j].DataType == typeof(double)) {
                                    cell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                }
                                row.Cells.Add(cell);
                                tabs[j].Rows.Add(row);
                            }
                        }
                        // Each column after the first adds one extra pixel. For example, widths of
                        // 80 and 120 give 80, then 80 + 120 + 1 = 201.
                        totalWidth = new System.Web.UI.WebControls.Unit();
                        row = new System.Web.UI.WebControls.TableRow();
                        row.CssClass = "sr_item";
                        // The right side starts at index FixColumn for both the Title column and
                        // the data column, so positions keep matching the left side.
                        for (i = FixColumn; i < collection.Count; i++) {
                            col = collection[i] as P.StatReport.Data.Column;
                            cell = new System.Web.UI.WebControls.TableCell();
                            // With no data rows, this first row still carries the cell widths but
                            // no text.
                            if (AData.Rows.Count > 0) {
                                if (col.AllowClick) {
                                    href = new System.Web.UI.HtmlControls.HtmlAnchor();
                                    href.Attributes["class"] = CellLinkCssClass;
                                    href.InnerHtml = ConvertStringToWeb(AData.Rows[0][i], col.DisplayFormat);
                                    href.Target = CellLinkTarget;
                                    href.HRef = GetCellHRef(CellLinkHref, AData.Rows[0], AData.Columns[i]);
                                    cell.Controls.Add(href);
                                } else {
                                    cell.Text = ConvertStringToWeb(AData.Rows[0][i], col.DisplayFormat);
                                }
                            }
                            cell.HorizontalAlign = P.StatReport.Data.Convert.ConvertHorizontalAlign(col.Align);
                            if (AData.Columns[i].DataType == typeof(int) ||
                        AData.Columns[i].DataType == typeof(decimal) ||
                        AData.Columns[i].DataType == typeof(double)) {
                                cell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            }
                            // As in the other layout, each cell is 4 pixels narrower than the
                            // column width, leaving room for the padding of 2 on each side.
                            cell.Width = new System.Web.UI.WebControls.Unit(
                            OftenFunction.MMToPixel(col.Width) - 4, System.Web.UI.WebControls.UnitType.Pixel);
                            if (totalWidth.IsEmpty)
                                totalWidth = new System.Web.UI.WebControls.Unit(OftenFunction.MMToPixel(col.Width),
                                    System.Web.UI.WebControls.UnitType.Pixel);
                            else
                                totalWidth = new System.Web.UI.WebControls.Unit(totalWidth.Value + OftenFunction.MMToPixel(col.Width) + 1, totalWidth.Type);

                            row.Cells.Add(cell);
                        }
                        ctab.Rows.Add(row);
                        // The content width follows the right header table, so the scrolling
                        // columns stay under their titles.
                        ctab.Width = ttab.Width;
                        // Row 0 is already in the width-setting row, so later rows start at 1 and
                        // take parity-based classes.
                        for (i = 1; i < AData.Rows.Count; i++) {
                            row = new System.Web.UI.WebControls.TableRow();
                            if (i % 2 == 0)
                                row.CssClass = "sr_item";
                            else
                                row.CssClass = "sr_AlItem";
                            // Only the non-fixed columns go here. The fixed ones were written to
                            // the tabs tables above.
                            for (int j = FixColumn; j < collection.Count; j++) {
                                col = collection[j] as P.StatReport.Data.Column;
                                cell = new System.Web.UI.WebControls.TableCell();

                                if (col.AllowClick) {
                                    href = new System.Web.UI.HtmlControls.HtmlAnchor();
                                    href.Attributes["class"] = CellLinkCssClass;
                                    href.InnerHtml = ConvertStringToWeb(AData.Rows[i][j], col.DisplayFormat);
                                    href.Target = CellLinkTarget;
                                    href.HRef = GetCellHRef(CellLinkHref, AData.Rows[i], AData.Columns[j]);
                                    cell.Controls.Add(href);
                                } else {
                                    cell.Text = ConvertStringToWeb(AData.Rows[i][j], col.DisplayFormat);
                                }

                                cell.HorizontalAlign = P.StatReport.Data.Convert.ConvertHorizontalAlign(col.Align);
                                if (AData.Columns[j].DataType == typeof(int) ||
                            AData.Columns[j].DataType == typeof(decimal) ||
                            AData.Columns[j].DataType == typeof(double)) {
                                    cell.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                                }
                                row.Cells.Add(cell);
                            }
                            ctab.Rows.Add(row);
                        }
                    }
                } else {
                    // Shown when no columns are defined, so the control still renders a visible
                    // table.
                    row = new System.Web.UI.WebControls.TableRow();
                    cell = new System.Web.UI.WebControls.TableCell();
                    cell.Text = "请定义表头";
                    row.Cells.Add(cell);
                    rtab.Rows.Add(row);
                }
            } catch (System.Exception ex) {
                // Rows added before the failure stay in rtab, and the message row is appended
                // after them.
                row = new System.Web.UI.WebControls.TableRow();
                cell = new System.Web.UI.WebControls.TableCell();
                rtab.Rows.Add(row);
                row.Cells.Add(cell);
                cell.Text = ex.Message;
            }
            return rtab;
        }

        /// <summary>
        /// Called once per clickable cell, so the template is filled in separately for every row
        /// and column.
        /// </summary>
        private string GetCellHRef(string AHRef, System.Data.DataRow dataRow, System.Data.DataColumn dataColumn) {
            // {$$当前列} is replaced with the name of the clicked column; every other {$$name}
            // placeholder takes that row's value in the column of that name, escaped with
            // Uri.EscapeDataString. For example, a template "detail.aspx?c={$$当前列}&id={$$id}" with
            // column "total" and id 7 gives "detail.aspx?c=total&id=7".
            AHRef = AHRef.Replace("{$$当前列}", System.Uri.EscapeDataString(dataColumn.ColumnName));
            // Placeholders naming no column in the table are left in the link unchanged; a DBNull
            // value becomes an empty string through ToString.
            foreach (System.Data.DataColumn col in dataRow.Table.Columns) {
                // Replacement goes in table column order and string.Replace is case-sensitive, so
                // a placeholder must match ColumnName exactly.
                AHRef = AHRef.Replace("{$$" + col.ColumnName + "}", System.Uri.EscapeDataString(dataRow[col].ToString()));
            }

            return AHRef;
        }

        #region 控件自定义属性

        /// <summary>
        /// 标题属性
        /// </summary>
        [System.ComponentModel.Browsable(true),System.ComponentModel.NotifyParentProperty(true), 
            System.ComponentModel.MergableProperty(false)
            ,System.ComponentModel.DefaultValue(null)
            ,System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)
        ]
        public P.StatReport.Data.Title TitleParam {
            // Returns the same object as Title. This property is visible to the designer and
            // persisted as an inner element, while Title is hidden from the property grid.
            get {
                return FTitle;
            }
        }

        /// <summary>
        /// 标题节点
        /// </summary>
        [System.ComponentModel.DefaultValue(null)
        , System.ComponentModel.MergableProperty(false)
        , System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)
        ]
        public P.StatReport.Data.NodeCollection TitleNodes {
            // Points into the shared Title, so nodes added through markup here are the ones
            // TitleView copies at render.
            get {
                return this.Title.TitleNodes;
            }
        }

        /// <summary>
        /// 统计部分节点
        /// </summary>
        [System.ComponentModel.DefaultValue(null)
        , System.ComponentModel.MergableProperty(false)
        , System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)
        ]
        public P.StatReport.Data.NodeCollection IncludeNodes {
            // Also points into Title. The collection changes when SetSerializerInterface clears
            // and refills it.
            get {
                return this.Title.IncludeNodes;
            }
        }

        /// <summary>
        /// 列定义
        /// </summary>
        [System.ComponentModel.DefaultValue(null)
        , System.ComponentModel.MergableProperty(false)
        , System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)
        ]
        public P.StatReport.Data.ColumnCollection Columns {
            // These are the columns CreateContent walks. Their count decides whether the report is
            // drawn or replaced by the header-missing message.
            get {
                return this.Title.Columns;
            }
        }

        /// <summary>
        /// 标题对象
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public P.StatReport.Data.Title Title {
            get {
                return FTitle;
            }
        }

        /// <summary>
        /// 固定列数
        /// </summary>
        public int FixColumn {
            // A value of 0 selects the single scrolling grid. A positive value is the number of
            // leading columns kept in the left fixed tables.
            get {
                return FFixColumn;
            }
            set {
                FFixColumn = value;
            }
        }

        #endregion

        #region IReport 成员

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="AReport"></param>
        public void CopyFrom(IReport AReport) {
            // Copies only the fixed column count and the title; the styles, colors and link
            // settings are kept.
            FixColumn = AReport.FixColumn;
            // Copies into the existing Title object rather than taking AReport's, so the two
            // reports do not share it afterwards.
            this.Title.CopyFrom(AReport.Title);
        }

        /// <summary>
        /// 重置参数
        /// </summary>
        public void ReBuild() {
        }

        /// <summary>
        /// 报表数据源
        /// </summary>
        public System.Data.DataTable DataSource {
            // Holds whatever table is assigned and is read only at render time. Changing it after
            // render affects only the next render.
            get {
                return FDataSource;
            }
            set {
                FDataSource = value;
            }
        }

        /// <summary>
        /// 模拟测试数据
        /// </summary>
        public System.Data.DataTable TestData {
            get {
                // Builds one row of empty strings, with one string column per defined column named
                // "name" plus its ColumnIndex, so the layout can be shown without data.
                System.Data.DataTable rdt = new System.Data.DataTable();
                foreach (P.StatReport.Data.Column col in this.Title.Columns) {
                    rdt.Columns.Add("name" + col.ColumnIndex.ToString(), typeof(string));
                }
                // Runs exactly once. With one row, only the width-setting first row is filled and
                // no later rows are drawn.
                for (int i = 0; i < 1; i++) {
                    System.Data.DataRow row = rdt.NewRow();
                    foreach (System.Data.DataColumn col in rdt.Columns) {
                        row[col] = "";
                    }
                    rdt.Rows.Add(row);
                }
                return rdt;
            }
        }

        /// <summary>
        /// 获取报表序列化接口类
        /// </summary>
        /// <returns></returns>
        public P.StatReport.Data.ReportSerializerInterface GetSerializerInterface() {
            // Fills a new serializer object with the fixed column count and the Title's heights,
            // node collections and columns. Styles, colors, links and data are not included.
            P.StatReport.Data.ReportSerializerInterface reportSerializer = new P.StatReport.Data.ReportSerializerInterface();

            reportSerializer.FixColumn = FixColumn;
            reportSerializer.TitleRowHeightDetail = Title.RowHeightDetail;
            reportSerializer.TitleHeight = Title.Height;
            reportSerializer.TitleIncludeHeight = Title.IncludeHeight;
            reportSerializer.TitleRowHeight = Title.RowHeight;
            reportSerializer.TitleTitleNodes = Title.TitleNodes;
            reportSerializer.TitleIncludeNodes = Title.IncludeNodes;
            reportSerializer.TitleColumns = Title.Columns;

            return reportSerializer;
        }

        /// <summary>
        /// 设置报表序列化接口类
        /// </summary>
        /// <param name="AObject"></param>
        public void SetSerializerInterface(P.StatReport.Data.ReportSerializerInterface AObject) {
            // Updates the existing Title in place, so TitleNodes, IncludeNodes and Columns still
            // return the same collection objects afterwards.
            FixColumn = AObject.FixColumn;
            Title.Height = AObject.TitleHeight;
            Title.IncludeHeight = AObject.TitleIncludeHeight;
            Title.RowHeight = AObject.TitleRowHeight;
            Title.RowHeightDetail = AObject.TitleRowHeightDetail;
            Title.TitleNodes.Clear();
            Title.TitleNodes.CopyFrom(AObject.TitleTitleNodes);
            Title.IncludeNodes.Clear();
            Title.IncludeNodes.CopyFrom(AObject.TitleIncludeNodes);
            Title.Columns.Clear();
            Title.Columns.CopyFrom(AObject.TitleColumns);
        }

        /// <summary>
        /// 获取XML字符串
        /// </summary>
        /// <returns></returns>
        public string GetXMLDefine() {
            // The XML holds only what GetSerializerInterface gathers: the fixed column count and
            // the title layout. Calling SetXMLDefine with it restores those parts.
            return GetSerializerInterface().ToXML();
        }

        /// <summary>
        /// 设置XML字符串
        /// </summary>
        /// <returns></returns>
        public void SetXMLDefine(string value) {
            // Loads a layout saved by GetXMLDefine, replacing the fixed column count and title
            // settings.
            SetSerializerInterface(P.StatReport.Data.ReportSerializerInterface.FromXML(value));
        }
        #endregion
    }
}
