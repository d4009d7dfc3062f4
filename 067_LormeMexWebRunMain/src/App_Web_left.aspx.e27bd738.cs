/*
 * Builds a navigation pane that sits inside a parent window with a sibling frame named "content".
 * On every request it looks up the user's chosen theme and colours the page body and tree from
 * that theme's row. On the first request it fills a theme menu and a tree of the user's elements,
 * grouped under backslash-separated category paths, then points the content frame at the first
 * tree node. The left class holds this logic. main_left_aspx builds the head, form, table, menu
 * and tree before Page_Load runs, and assigns them to the left fields. Choosing a theme stores it
 * in the user's config and reloads the parent window, which rebuilds every frame.
 */
using System;


namespace LormeMex.Web.Run.Main {
#line hidden

	/// <summary>
	/// Page logic for the pane; it requires session state, and its protected control fields are
	/// filled by the control-building methods of main_left_aspx before any event handler runs.
	/// </summary>
	public class left : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
		/// <summary>
		/// Horizontal theme menu; Page_Load replaces its markup items with one root item whose
		/// children are the theme names from the 界面风格 table.
		/// </summary>
		protected System.Web.UI.WebControls.Menu men界面风格;
		/// <summary>
		/// Element tree; its links open in the "content" frame and view state is turned off for it
		/// when the control is built.
		/// </summary>
		protected System.Web.UI.WebControls.TreeView trvMenu;
		protected System.Web.UI.HtmlControls.HtmlTable tabMain;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Casts the context profile to DefaultProfile; the cast throws if a different profile type
		/// is configured.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile {
			get {
				return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
			}
		}
		/// <summary>
		/// Exposes the running application object typed as ASP.global_asax, by cast from the
		/// context.
		/// </summary>
		protected ASP.global_asax ApplicationInstance {
			get {
				return ((ASP.global_asax)(this.Context.ApplicationInstance));
			}
		}
		/// <summary>
		/// Theme colours are applied on every request, but the menu and tree are filled only when
		/// IsPostBack is false; a theme click posts back and then reloads the whole parent window,
		/// so the next request is again a first load.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e) {
			// Called before any ClientBase.Current access in this method, so it has to stay first.
			LormeMex.WebBase.GlobalFunction.CreateClient();

			// An empty result, meaning no theme saved for the user, falls back to the name "缺省" on
			// the next lines.
			String NowThemeName = P.OftenFunction.SafeToString(LormeMex.Public.ClientBase.Current.GetCurrentUserConfig("当前界面风格"));
			if (NowThemeName == String.Empty) {
				NowThemeName = "缺省";
			}
			System.Data.DataSet ds = LormeMex.Public.ClientBase.Current.GetDataSet("Select * from 界面风格 where 名称=" + P.StringFunction.SignStr(NowThemeName));

			// The colours come from the theme table row for the chosen name. When no row matches,
			// including the "缺省" fallback when the table lacks it, the page keeps its default colours.
			if (ds.Tables[0].Rows.Count > 0) {
				// Startup scripts are emitted at the end of the form, after the body tag exists,
				// so document.body can be coloured here. The key "001" does not clash with the
				// block registered later, because that one uses a different type and is a script
				// block rather than a startup script.
				ClientScript.RegisterStartupScript(typeof(String), "001", "document.body.bgColor=" + P.StringFunction.SignStr(((System.Data.DataRow)ds.Tables[0].Rows[0])["左边背景色"].ToString()) + ";", true);
				// The stored value must be something ColorTranslator.FromHtml can parse, such as
				// "#336699" or a named colour, or this line throws.
				this.trvMenu.ForeColor = System.Drawing.ColorTranslator.FromHtml(((System.Data.DataRow)ds.Tables[0].Rows[0])["左边前景色"].ToString());
			}

			if (!IsPostBack) {
				// Themes are listed in the 显示顺序 column order, which sets the order of the child
				// items under the root menu item.
				System.Data.DataSet elementSkin = LormeMex.Public.ClientBase.Current.GetDataSet("select 名称 from 界面风格 order by 显示顺序");
				// Read again so the menu root can show the raw saved name; unlike NowThemeName it
				// keeps the empty value, which selects the "界面风格" caption below.
				String CurrentElementSkinName = P.OftenFunction.SafeToString(LormeMex.Public.ClientBase.Current.GetCurrentUserConfig("当前界面风格"));

				// Drops the root item and four placeholder children that the control builder put
				// into the menu, so only database themes remain.
				this.men界面风格.Items.Clear();
				System.Web.UI.WebControls.MenuItem MainMenu = new System.Web.UI.WebControls.MenuItem();
				if (CurrentElementSkinName == String.Empty) {
					MainMenu.Text = "界面风格";
				}
				else {
					MainMenu.Text = CurrentElementSkinName;
				}
				// Only this single root item sits at depth 0; every theme is a depth-1 child,
				// which is what the click handler tests for.
				this.men界面风格.Items.Add(MainMenu);

				foreach (System.Data.DataRow row in elementSkin.Tables[0].Rows) {
					System.Web.UI.WebControls.MenuItem menuitem = new System.Web.UI.WebControls.MenuItem();

					// Value and Text both hold the theme name; the click handler saves Value as
					// the user's new theme.
					menuitem.Value = row["名称"].ToString();
					menuitem.Text = menuitem.Value;

					MainMenu.ChildItems.Add(menuitem);
					// Marks the saved theme as selected so it takes the bold DynamicSelectedStyle.
					// When nothing is saved the name is empty and no item matches.
					if (menuitem.Value == CurrentElementSkinName) {
						menuitem.Selected = true;
					}
					else {
						menuitem.Selected = false;
					}
				}

				// Each row is expected to carry Category, DisplayLabel and Name columns; rows are
				// placed in the order the data set returns them.
				System.Data.DataSet UserElements = LormeMex.Public.ClientBase.Current.GetCurrentUserElement();

				this.trvMenu.Nodes.Clear();

				// Rows with an empty Category become top-level nodes. The others go under the node
				// for their category path, which AddMenuNode finds or creates, so rows sharing a
				// path share one parent.
				foreach (System.Data.DataRow row in UserElements.Tables[0].Rows) {
					if (P.OftenFunction.SafeToString(row["Category"]) == String.Empty) {
						System.Web.UI.WebControls.TreeNode treenode = new System.Web.UI.WebControls.TreeNode();
						// ClearText strips a leading "NN." sort prefix, so a label of "05.Orders"
						// shows as "Orders". Value gets the same stripped text.
						treenode.Text = this.ClearText(row["DisplayLabel"].ToString());
						treenode.Value = this.ClearText(row["DisplayLabel"].ToString());
						// GetElementURL turns the element Name into the link; with the tree's
						// Target set to "content", clicking a node opens it in that frame.
						treenode.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL(row["Name"].ToString());
						this.trvMenu.Nodes.Add(treenode);
					}
					else {
						// For Category "01.Sales\02.Orders" this returns the "02.Orders" node,
						// creating "01.Sales" and "02.Orders" as needed.
						System.Web.UI.WebControls.TreeNode ParentMenuNode = this.AddMenuNode(row["Category"].ToString());
						System.Web.UI.WebControls.TreeNode menunode = new System.Web.UI.WebControls.TreeNode();
						menunode.Text = this.ClearText(row["DisplayLabel"].ToString());
						menunode.Value = this.ClearText(row["DisplayLabel"].ToString());
						menunode.NavigateUrl = LormeMex.WebBase.GlobalFunction.GetElementURL(row["Name"].ToString());
						// Copies the leaf image URL from LeafNodeStyle onto the node itself, so
						// these element nodes show the element image rather than a category icon.
						menunode.ImageUrl = this.trvMenu.LeafNodeStyle.ImageUrl;
						ParentMenuNode.ChildNodes.Add(menunode);
					}
				}

				// The first top-level node may be an element or a category node, depending on the
				// first row. A category node's link is a Category.aspx URL. With no nodes, the
				// content frame is left alone.
				if (this.trvMenu.Nodes.Count > 0) {
					System.Web.UI.WebControls.TreeNode node = this.trvMenu.Nodes[0];

					// Sets the location of the sibling frame named "content" through the parent
					// window; SignStr wraps the URL for use as a script literal.
					ClientScript.RegisterClientScriptBlock(this.GetType(), "001", "window.parent.content.location=" + P.StringFunction.SignStr(node.NavigateUrl) + ";", true);
				}
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so anything it wires up exists when the
		/// Init event is raised.
		/// </summary>
		override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent() {
		}
		#endregion

		/// <summary>
		/// Walks the backslash-separated category path one segment per tree level, reusing a node
		/// whose Value equals the segment and creating it otherwise, then returns the deepest node.
		/// Split always yields at least one segment, so Result is never null. Matching only looks
		/// at the current level, so the same segment under two different parents gives two separate
		/// nodes.
		/// </summary>
		private System.Web.UI.WebControls.TreeNode AddMenuNode(String ACategory) {
			System.Web.UI.WebControls.TreeNode Result = null;
			String Brothers = ACategory;
			String[] Words = Brothers.Split('\\');

			// Starts at the tree's top level; after each segment this moves down to the matched or
			// new node's children.
			System.Web.UI.WebControls.TreeNodeCollection collection = this.trvMenu.Nodes;
			String Parent = String.Empty;
			foreach (String Word in Words) {
				// Parent builds the path up to and including this segment, e.g. "A", then "A\B",
				// then "A\B\C" for "A\B\C".
				if (Parent == String.Empty) {
					Parent = Word;
				}
				else {
					Parent = Parent + "\\" + Word;
				}
				System.Web.UI.WebControls.TreeNode node = null;
				foreach (System.Web.UI.WebControls.TreeNode subnode in collection) {
					// Comparison uses the raw segment, prefix included, against node Values.
					// Category nodes store the raw segment, while top-level element nodes store
					// stripped labels, so those two kinds only match when the texts happen to be
					// equal.
					if (subnode.Value == Word) {
						node = subnode;
						break;
					}
				}
				if (node == null) {
					System.Web.UI.WebControls.TreeNode menunode = new System.Web.UI.WebControls.TreeNode();
					// Text drops any "NN." prefix for display, but Value keeps the raw segment so
					// later rows with the same path find this node.
					menunode.Text = this.ClearText(Word);
					menunode.Value = Word;
					// Links to the category page with the path so far; for segment "02.Orders"
					// under "01.Sales" the link ends in "C=01.Sales\02.Orders".
					menunode.NavigateUrl = "Category.aspx?C=" + Parent;
					collection.Add(menunode);

					node = menunode;
				}

				Result = node;
				collection = node.ChildNodes;
			}

			return Result;
		}

		/// <summary>
		/// Removes a sort prefix of exactly two digits followed by a dot from the start of the
		/// text. "03.Reports" becomes "Reports". "3.Reports" and "123.Reports" do not match and are
		/// returned unchanged.
		/// </summary>
		private String ClearText(String AText) {
			if (System.Text.RegularExpressions.Regex.IsMatch(AText, "^[0-9][0-9]\\.")) {
				return AText.Substring(3);
			}
			else {
				return AText;
			}
		}

		/// <summary>
		/// Only depth-1 items, the theme names, act on a click. Clicking the root item at depth 0
		/// does nothing.
		/// </summary>
		protected void men界面风格_MenuItemClick(object sender, System.Web.UI.WebControls.MenuEventArgs e) {
			if (e.Item.Depth == 1) {
				// Saves the chosen theme under the same config key that Page_Load reads, so the
				// next load picks it up.
				LormeMex.Public.ClientBase.Current.SetCurrentUserConfig("当前界面风格", e.Item.Value);
				// Reloads the parent window rather than this page, so all frames are requested
				// again and this pane is rebuilt with the new theme and a fresh tree.
				ClientScript.RegisterClientScriptBlock(typeof(String), "refresh", "window.parent.location=window.parent.location;", true);
			}
		}
	}
}

namespace ASP {

#line hidden
	
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class main_left_aspx : LormeMex.Web.Run.Main.left, 
        System.Web.IHttpHandler {
        
        /// <summary>
        /// Static one-time state for the page type: a flag, the string resource read once, and the
        /// wrapped file dependencies. Every instance reuses them.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [DebuggerNonUserCode()]
        public main_left_aspx() {
            // Sets the page's app-relative path; the first instance then loads the shared string
            // resource and dependency list, and every instance sets a script timeout.
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Main/left.aspx";
            if ((ASP.main_left_aspx.@__initialized == false)) {
                // Read once and kept in a static field; FrameworkInitialize hands it to each page
                // instance before building controls.
                ASP.main_left_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/Main/left.aspx";
                dependencies[1] = "~/Main/left.aspx.cs";
                ASP.main_left_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.main_left_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("left"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds a head meta element with a fixed name and content pair; the three methods after
        /// it do the same with other pairs.
        /// </summary>
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control4() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "GENERATOR";
            @__ctrl.Content = "Microsoft Visual Studio .NET 7.1";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control5() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "CODE_LANGUAGE";
            @__ctrl.Content = "C#";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control6() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "vs_defaultClientScript";
            @__ctrl.Content = "JavaScript";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlMeta @__BuildControl__control7() {
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlMeta();
            @__ctrl.Name = "vs_targetSchema";
            @__ctrl.Content = "http://schemas.microsoft.com/intellisense/ie5";
            return @__ctrl;
        }

        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl3 = this.@__BuildControl__control5();
            @__parser.AddParsedSubObject(@__ctrl3);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl4 = this.@__BuildControl__control6();
            @__parser.AddParsedSubObject(@__ctrl4);
            System.Web.UI.HtmlControls.HtmlMeta @__ctrl5 = this.@__BuildControl__control7();
            @__parser.AddParsedSubObject(@__ctrl5);
            return @__ctrl;
        }
        
        /// <summary>
        /// Data-binding handler for the label inside each dynamic menu item; it sets the label's
        /// text from the bound item's Text.
        /// </summary>
        public void @__DataBinding__control13(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.WebControls.MenuItemTemplateContainer Container;
            Container = ((System.Web.UI.WebControls.MenuItemTemplateContainer)(@__ctrl.BindingContainer));
            @__ctrl.Text = System.Convert.ToString(this.Eval("Text"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Label @__BuildControl__control13() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "Label2";
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBinding__control13);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control12(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              &nbsp;\r\n              "));
            System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControl__control13();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("&nbsp;\r\n            "));
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control14(System.Web.UI.WebControls.SubMenuStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.Transparent;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control15(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(255)), ((int)(128)), ((int)(0)));
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(9, System.Web.UI.WebControls.UnitType.Point));
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control16(System.Web.UI.WebControls.SubMenuStyle @__ctrl) {
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Outset;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.Gray;
            @__ctrl.BackColor = System.Drawing.Color.WhiteSmoke;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control17(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(9, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.WhiteSmoke;
            @__ctrl.ItemSpacing = new System.Web.UI.WebControls.Unit(2, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ForeColor = System.Drawing.Color.Black;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control18(System.Web.UI.WebControls.Style @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.Ivory;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(217)), ((int)(217)), ((int)(255)));
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control19(System.Web.UI.WebControls.Style @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.CornflowerBlue;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(217)), ((int)(217)), ((int)(255)));
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.MenuItem @__BuildControl__control23() {
            System.Web.UI.WebControls.MenuItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MenuItem();
            @__ctrl.Text = "新建项";
            @__ctrl.Value = "新建项";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.MenuItem @__BuildControl__control24() {
            System.Web.UI.WebControls.MenuItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MenuItem();
            @__ctrl.Text = "新建项";
            @__ctrl.Value = "新建项";
            @__ctrl.Selected = true;
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.MenuItem @__BuildControl__control25() {
            System.Web.UI.WebControls.MenuItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MenuItem();
            @__ctrl.Text = "新建项";
            @__ctrl.Value = "新建项";
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.MenuItem @__BuildControl__control26() {
            System.Web.UI.WebControls.MenuItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MenuItem();
            @__ctrl.Text = "新建项";
            @__ctrl.Value = "新建项";
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four placeholder children in order; the second one is marked selected.
        /// </summary>
        [DebuggerNonUserCode()]
        private void @__BuildControl__control22(System.Web.UI.WebControls.MenuItemCollection @__ctrl) {
            System.Web.UI.WebControls.MenuItem @__ctrl1 = this.@__BuildControl__control23();
            @__ctrl.Add(@__ctrl1);
            System.Web.UI.WebControls.MenuItem @__ctrl2 = this.@__BuildControl__control24();
            @__ctrl.Add(@__ctrl2);
            System.Web.UI.WebControls.MenuItem @__ctrl3 = this.@__BuildControl__control25();
            @__ctrl.Add(@__ctrl3);
            System.Web.UI.WebControls.MenuItem @__ctrl4 = this.@__BuildControl__control26();
            @__ctrl.Add(@__ctrl4);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.MenuItem @__BuildControl__control21() {
            System.Web.UI.WebControls.MenuItem @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.MenuItem();
            @__ctrl.Text = "界面风格";
            @__ctrl.Value = "新建项";
            this.@__BuildControl__control22(@__ctrl.ChildItems);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control20(System.Web.UI.WebControls.MenuItemCollection @__ctrl) {
            System.Web.UI.WebControls.MenuItem @__ctrl1 = this.@__BuildControl__control21();
            @__ctrl.Add(@__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control27(System.Web.UI.WebControls.MenuItemStyle @__ctrl) {
            @__ctrl.Font.Bold = true;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Menu @__BuildControlmen界面风格() {
            System.Web.UI.WebControls.Menu @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Menu();
            this.men界面风格 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.DynamicItemTemplate = new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControl__control12);
            @__ctrl.ID = "men界面风格";
            @__ctrl.Orientation = System.Web.UI.WebControls.Orientation.Horizontal;
            @__ctrl.DynamicVerticalOffset = 2;
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(20, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.StaticEnableDefaultPopOutImage = false;
            this.@__BuildControl__control14(@__ctrl.StaticMenuStyle);
            this.@__BuildControl__control15(@__ctrl.StaticMenuItemStyle);
            this.@__BuildControl__control16(@__ctrl.DynamicMenuStyle);
            this.@__BuildControl__control17(@__ctrl.DynamicMenuItemStyle);
            this.@__BuildControl__control18(@__ctrl.StaticHoverStyle);
            this.@__BuildControl__control19(@__ctrl.DynamicHoverStyle);
            this.@__BuildControl__control20(@__ctrl.Items);
            this.@__BuildControl__control27(@__ctrl.DynamicSelectedStyle);
            @__ctrl.MenuItemClick += new System.Web.UI.WebControls.MenuEventHandler(this.men界面风格_MenuItemClick);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control28(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(6, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ImageUrl = "~/Image/element.gif";
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control29(System.Web.UI.WebControls.Style @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(((int)(136)), ((int)(136)), ((int)(136)));
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "2";
            @__ctrl.Font.Underline = true;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control30(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.Font.Bold = false;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control31(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            @__ctrl.Font.Underline = false;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control32(System.Web.UI.WebControls.TreeNodeStyle @__ctrl) {
            System.Web.UI.WebControls.FontInfo @__font;
            string[] @__names = new string[1];
            @__names[0] = "Verdana";
            @__font = @__ctrl.Font;
            @__font.Names = @__names;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.HorizontalPadding = new System.Web.UI.WebControls.Unit(5, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.ImageUrl = "~/Image/category.gif";
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.WebControls.TreeView @__BuildControltrvMenu() {
            System.Web.UI.WebControls.TreeView @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TreeView();
            this.trvMenu = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(((System.Web.UI.Page)(this)));
            @__ctrl.ID = "trvMenu";
            @__ctrl.ShowLines = true;
            @__ctrl.Target = "content";
            System.Web.UI.WebControls.FontInfo @__font;
            string[] @__names = new string[1];
            @__names[0] = "宋体";
            @__font = @__ctrl.Font;
            @__font.Names = @__names;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(9, System.Web.UI.WebControls.UnitType.Point));
            // Default dark gray text; Page_Load replaces it with the theme's 左边前景色 colour when a
            // theme row is found.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(((int)(64)), ((int)(64)), ((int)(64)));
            @__ctrl.EnableViewState = false;
            @__ctrl.ExpandDepth = 1;
            this.@__BuildControl__control28(@__ctrl.LeafNodeStyle);
            this.@__BuildControl__control29(@__ctrl.HoverNodeStyle);
            this.@__BuildControl__control30(@__ctrl.ParentNodeStyle);
            this.@__BuildControl__control31(@__ctrl.SelectedNodeStyle);
            this.@__BuildControl__control32(@__ctrl.NodeStyle);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableCell @__BuildControl__control11() {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableCell("td");
            @__ctrl.VAlign = "top";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // Pulls 269 characters from offset 0 of the shared string resource, which
            // FrameworkInitialize sets before this runs.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 269, true));
            System.Web.UI.WebControls.Menu @__ctrl1 = this.@__BuildControlmen界面风格();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n      </tr>\r\n      <tr height=100%>\r\n        <td colspan=\"2\" valign=\"top\">\r\n\r\n          "));
            System.Web.UI.WebControls.TreeView @__ctrl2 = this.@__BuildControltrvMenu();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </td>\r\n      </tr>\r\n    </table>\r\n\r\n    "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control10(System.Web.UI.HtmlControls.HtmlTableCellCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableCell @__ctrl1 = this.@__BuildControl__control11();
            @__ctrl.Add(@__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTableRow @__BuildControl__control9() {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTableRow();
            this.@__BuildControl__control10(@__ctrl.Cells);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControl__control8(System.Web.UI.HtmlControls.HtmlTableRowCollection @__ctrl) {
            System.Web.UI.HtmlControls.HtmlTableRow @__ctrl1 = this.@__BuildControl__control9();
            @__ctrl.Add(@__ctrl1);
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlTable @__BuildControltabMain() {
            System.Web.UI.HtmlControls.HtmlTable @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTable();
            this.tabMain = @__ctrl;
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 0;
            @__ctrl.Border = 0;
            @__ctrl.Height = "100%";
            @__ctrl.Width = "100%";
            @__ctrl.ID = "tabMain";
            this.@__BuildControl__control8(@__ctrl.Rows);
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            System.Web.UI.HtmlControls.HtmlTable @__ctrl1 = this.@__BuildControltabMain();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  "));
            return @__ctrl;
        }
        
        [DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.main_left_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html>\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" rightmargin=\"0\" topmargin=\"0\" leftmargin=\"0\"\r\n  link=\"#000000\" vlink=\"#000000\"  >\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlForm1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        [DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.main_left_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.main_left_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -600940547;
        }
        
        [DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }

#line hidden
}

namespace __ASP {

#line hidden
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Holds a static method that creates the page object; the private constructor prevents
    /// instances of the holder itself.
    /// </summary>
    internal class FastObjectFactory_app_web_left_aspx_e27bd738 {
        
        private FastObjectFactory_app_web_left_aspx_e27bd738() {
        }
        
        private static object Create_ASP_main_left_aspx() {
            return new ASP.main_left_aspx();
        }
    }
}
#pragma warning restore 1591
