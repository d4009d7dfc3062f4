/*
 * Edits the 日志同步参数 settings record, a single row of two byte-stored SQL texts plus URL, project
 * name, user name and password, through a page that builds its own form. On the first request
 * Page_Load copies row 0 into six text boxes. On save, btnOk_Click marks every existing row
 * deleted, adds one new row under a fresh Guid key and hands the table to Client.UpdateDataTable,
 * so the table is replaced rather than edited in place. The ASP page class builds the control tree
 * and binds the text-box and button fields that these handlers read. Its constructor must load the
 * shared string resource before FrameworkInitialize builds the tree.
 */
namespace LormeMexWeb.www.modules
{
    using LormeMex.WebBase;
    using P;
    using System;
    using System.Data;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Page behind the settings dialog. ModalOk and ModalCancel from ModuleBase end the dialog
    /// after saving or cancelling.
    /// </summary>
    public class 日志同步参数设置 : ModuleBase, IRequiresSessionState
    {
        /// <summary>
        /// These fields are filled in by the ASP subclass's build methods before Page_Load runs, so
        /// the handlers can rely on them being set.
        /// </summary>
        protected LinkButton btnCancel;
        protected LinkButton btnOk;
        protected TextBox edtLocalSQL;
        protected TextBox edtPassword;
        protected TextBox edtProjectName;
        protected TextBox edtRemoteSQL;
        protected TextBox edtURL;
        protected TextBox edtUserName;
        protected HtmlForm form1;

        /// <summary>
        /// Wired to btnCancel's Click. It leaves the dialog without touching the table.
        /// </summary>
        protected void Linkbutton4_Click(object sender, EventArgs e)
        {
            base.ModalCancel();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Fields load only on the first GET. Page_Load runs before the Click event on a
            // postback, so reloading here would overwrite the user's edits before btnOk_Click
            // reads them.
            if (!base.IsPostBack)
            {
                DataTable dataTable = LormeMexWeb.www.modules.日志同步参数设置.Client.GetDataTable("select * from 日志同步参数");
                // With zero rows every box stays empty. With more than one row, only row 0 is
                // shown.
                if (dataTable.Rows.Count > 0)
                {
                    // The two SQL columns are read as byte arrays and turned into text by
                    // StringFunction.BytesToString, the reverse of the StringToBytes calls in
                    // btnOk_Click.
                    this.edtLocalSQL.Text = StringFunction.BytesToString(dataTable.Rows[0]["本地取日志SQL"] as byte[]);
                    this.edtRemoteSQL.Text = StringFunction.BytesToString(dataTable.Rows[0]["远程取日志SQL"] as byte[]);
                    // The remaining columns are plain values shown through ToString.
                    this.edtURL.Text = dataTable.Rows[0]["发送URL"].ToString();
                    this.edtProjectName.Text = dataTable.Rows[0]["项目名称"].ToString();
                    this.edtUserName.Text = dataTable.Rows[0]["用户名"].ToString();
                    this.edtPassword.Text = dataTable.Rows[0]["密码"].ToString();
                }
            }
        }

        protected void btnOk_Click(object sender, EventArgs e)
        {
            // Re-reads the current rows so their deletion can go in the same table passed to
            // UpdateDataTable.
            DataTable table = LormeMexWeb.www.modules.日志同步参数设置.Client.GetDataTable("select * from 日志同步参数");
            foreach (DataRow row in table.Rows)
            {
                // Each loaded row is marked for deletion. A save with N stored rows therefore
                // sends N deletions plus one insert, which leaves exactly one row.
                row.Delete();
            }
            // Key and table name are set before the row is added and the table is sent, so
            // UpdateDataTable receives a table keyed on 流水号 and named after the source table.
            table.PrimaryKey = new DataColumn[] { table.Columns["流水号"] };
            table.TableName = "日志同步参数";
            DataRow newRow = table.NewRow();
            // Each save creates a new key, so the stored row's 流水号 changes on every save.
            newRow["流水号"] = Guid.NewGuid().ToString();
            // The SQL texts are stored as bytes, matching the BytesToString reads in Page_Load.
            newRow["本地取日志SQL"] = StringFunction.StringToBytes(this.edtLocalSQL.Text);
            newRow["远程取日志SQL"] = StringFunction.StringToBytes(this.edtRemoteSQL.Text);
            newRow["发送URL"] = this.edtURL.Text;
            newRow["项目名称"] = this.edtProjectName.Text;
            newRow["用户名"] = this.edtUserName.Text;
            newRow["密码"] = this.edtPassword.Text;
            table.Rows.Add(newRow);
            LormeMexWeb.www.modules.日志同步参数设置.Client.UpdateDataTable(table);
            // Only reached if UpdateDataTable returns without throwing.
            base.ModalOk();
        }

        /// <summary>
        /// Typed view of the request's profile. It is null if Context.Profile is not a
        /// DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (base.Context.Profile as System.Web.Profile.DefaultProfile);
            }
        }

        /// <summary>
        /// Typed view of the application instance. It is null if that instance is not
        /// ASP.global_asax.
        /// </summary>
        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return (base.Context.ApplicationInstance as ASP.global_asax);
            }
        }
    }
}


namespace ASP
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using LormeMex.WebBase;
    using LormeMex.Public;
    using P;

    /// <summary>
    /// Concrete page served for the .aspx path. It builds the HTML and controls that the base
    /// class's handlers work with.
    /// </summary>
    [CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx : LormeMexWeb.www.modules.日志同步参数设置, IHttpHandler
    {

        /// <summary>
        /// Shared by all instances. It makes the string resource and file dependencies load once
        /// per process, not once per request.
        /// </summary>
        static bool @__initialized;

        /// <summary>
        /// Holds the page's static HTML text. FrameworkInitialize points the page at it, and
        /// CreateResourceBasedLiteralControl slices it.
        /// </summary>
        static object @__stringResource;

        static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/日志同步参数设置/日志同步参数设置.aspx";
            // Only the first instance reads the resource and builds the dependency list. Later
            // instances reuse the static copies.
            if ((global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__initialized == false))
            {
                global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__stringResource = this.ReadStringResource();
                // Both the markup file and the code file are listed, so a change to either
                // invalidates the page.
                dependencies = new string[2];
                dependencies[0] = "~/modules/teldarel_js/日志同步参数设置/日志同步参数设置.aspx";
                dependencies[1] = "~/modules/teldarel_js/日志同步参数设置/日志同步参数设置.aspx.cs";
                global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__initialized = true;
            }
            // Sets the request script timeout in seconds on every instance.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Title element whose literal text is the page title.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3()
        {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("日志同步参数设置"));
            return @__ctrl;
        }

        /// <summary>
        /// Stylesheet link. The relative href assumes the page sits three folders below the site
        /// root.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4()
        {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "../../../css/main.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            return @__ctrl;
        }

        /// <summary>
        /// Head element holding the title, then the stylesheet link, in that order.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2()
        {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }

        /// <summary>
        /// Each TextBox builder assigns the base-class field first, then sets the ID and style.
        /// Without that assignment, Page_Load and btnOk_Click would find the field null.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtLocalSQL()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtLocalSQL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtLocalSQL";
            // Both SQL boxes fill their cell at 100% height and width. They are multi-line with
            // wrapping off, so long SQL lines scroll instead of wrapping.
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Wrap = false;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtRemoteSQL()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtRemoteSQL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtRemoteSQL";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.Wrap = false;
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtURL()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtURL = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtURL";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtProjectName()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtProjectName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtProjectName";
            @__ctrl.CssClass = "input_2d";
            // Project name, user name and password use fixed pixel widths and the input_2d class
            // instead of percentages.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(224, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtUserName()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtUserName";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(80, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControledtPassword()
        {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.edtPassword = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "edtPassword";
            @__ctrl.CssClass = "input_2d";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(80, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }

        /// <summary>
        /// Save button. Its Click is wired to btnOk_Click, which writes the row and closes the
        /// dialog.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnOk = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnOk";
            @__ctrl.CssClass = "1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("保 存"));
            @__ctrl.Click += new System.EventHandler(this.btnOk_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Cancel button. Its Click is wired to Linkbutton4_Click.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.LinkButton @__BuildControlbtnCancel()
        {
            System.Web.UI.WebControls.LinkButton @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.LinkButton();
            this.btnCancel = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnCancel";
            @__ctrl.CssClass = "1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("取 消"));
            @__ctrl.Click += new System.EventHandler(this.Linkbutton4_Click);
            return @__ctrl;
        }

        /// <summary>
        /// Form body. Literal HTML and controls are added in the order they render: local SQL,
        /// remote SQL, URL, then project name, user name and password in one row, then the save and
        /// cancel buttons.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1()
        {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The resource-based literals take an offset and a length into the string resource.
            // Here 0+453 ends at 453, the next one covers 453–719 (453+266), and the last covers
            // 719–1054 (719+335), so the three slices run back to back.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 453, false));
            System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControledtLocalSQL();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      </tr>\r\n      <tr >\r\n        <td bgcolor=\"#ffffff\" id=\"TD2\">\r\n          远程取日志SQL:</td>\r\n      </tr>\r\n      <tr>\r\n        <td bgcolor=\"#ffffff\" height=\"50%\">\r\n          "));
            System.Web.UI.WebControls.TextBox @__ctrl2 = this.@__BuildControledtRemoteSQL();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n      </tr>\r\n      <tr >\r\n        <td bgcolor=\"#ffffff\">\r\n          发送URL:</td>\r\n      </tr>\r\n      <tr>\r\n        <td bgcolor=\"#ffffff\">\r\n          "));
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControledtURL();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(453, 266, false));
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControledtProjectName();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                用户名:</td>\r\n              <td>\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControledtUserName();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td>\r\n                密码:</td>\r\n              <td>\r\n                "));
            System.Web.UI.WebControls.TextBox @__ctrl6 = this.@__BuildControledtPassword();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(719, 335, true));
            System.Web.UI.WebControls.LinkButton @__ctrl7 = this.@__BuildControlbtnOk();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
            System.Web.UI.WebControls.LinkButton @__ctrl8 = this.@__BuildControlbtnCancel();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
            return @__ctrl;
        }

        /// <summary>
        /// Root of the tree: doctype and html opening, head, body opening, form, then closing tags.
        /// The order of these calls is the order of the output.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx @__ctrl)
        {
            // Culture is set before any control is created.
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" topmargin=\"0\" scroll=\"no\">\r\n  "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // The string resource pointer has to be set before the tree is built, because the
            // form's resource-based literals read from it.
            base.FrameworkInitialize();
            base.SetStringResourcePointer(global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            // Registers the file dependencies that the constructor loaded, after the tree is in
            // place.
            this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx.@__fileDependencies);
            // Turns on request input validation for this page.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            return 334207099;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Web.Security;
    using System.Web.Caching;

    /// <summary>
    /// Holder for a factory method that creates the page. Its private constructor means it is never
    /// instantiated.
    /// </summary>
    internal class FastObjectFactory_app_web_日志同步参数设置_aspx_788cbe0d
    {

        private FastObjectFactory_app_web_日志同步参数设置_aspx_788cbe0d()
        {
        }

        /// <summary>
        /// Returns a new page instance each time. Static setup happens only on the first, through
        /// __initialized.
        /// </summary>
        private static object Create_ASP_modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx()
        {
            return new global::ASP.modules_teldarel_js_日志同步参数设置_日志同步参数设置_aspx();
        }
    }
}
