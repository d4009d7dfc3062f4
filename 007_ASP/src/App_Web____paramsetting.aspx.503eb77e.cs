/*
 * A page for editing the list of names in the "工作元素" table of a DataSet that the session holds
 * under "Element_Define.ParamDataSet". On first load, the names are joined one per line into a
 * multi-line text box. On OK, each line is checked against n_element through Client.GetSqlFun. The
 * session table is replaced with the entered list only if every line is found; otherwise an error
 * naming the missing entries is shown and the session data stays as it was. The derived class in
 * the ASP namespace builds the controls and wires both buttons to these handlers, and a small
 * factory class creates that derived page.
 */
using System.Data;
using P;

public class LormeMexWeb_www_modules__common_欢迎_欢迎_ParamSetting : LormeMex.WebBase.LormeMexPageBase, System.Web.SessionState.IRequiresSessionState
{
	/// <summary>
	/// Casts the request context's profile object to the typed profile class so page code can use
	/// it without casting.
	/// </summary>
	protected global::System.Web.Profile.DefaultProfile Profile {
		get {
			return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}
	
	/// <summary>
	/// Casts the context's application instance to the typed global application class.
	/// </summary>
	protected global::ASP.global_asax ApplicationInstance {
		get {
			return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}
	
	/// <summary>
	/// Holds one name per line; it is assigned when the control tree is built, so it is usable from
	/// Page_Load onward.
	/// </summary>
	protected global::System.Web.UI.WebControls.TextBox edt工作元素;
	
	protected global::System.Web.UI.WebControls.LinkButton btnOk;
	
	protected global::System.Web.UI.WebControls.LinkButton btnCancel;
	
	protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Fills the text box only on the first request, so a postback keeps whatever the user typed.
    /// The session must already hold the DataSet with a "工作元素" table; if the key is missing, the
    /// as-cast yields null and the Tables access throws.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!base.IsPostBack)
        {
            DataSet t = Session["Element_Define.ParamDataSet"] as DataSet;
            string sName = string.Empty;
            foreach (DataRow r in t.Tables["工作元素"].Rows)
            {
                // The first name goes in without a separator, so there is no leading newline. For
                // example, rows A and B give "A\nB", and an empty table leaves the box empty.
                if (sName == string.Empty)
                {
                    sName = r["名称"].ToString();
                }
                else
                {
                    sName = sName + "\n" + r["名称"].ToString();
                }
            }
            edt工作元素.Text = sName;
        }
    }

    protected void btnCancel_Click(object sender, System.EventArgs e)
    {
        base.ModalCancel();
    }
    
    /// <summary>
    /// Checks every typed line and commits the list back to session only when none fail.
    /// </summary>
    protected void btnOk_Click(object sender, System.EventArgs e)
    {
        DataSet t = Session["Element_Define.ParamDataSet"] as DataSet;
        string FailList = string.Empty;
        // Names that pass are collected in a separate table first, so an error return below
        // leaves the session DataSet holding the caller's original list.
        DataTable n = t.Tables["工作元素"].Clone();
        // With an empty box, no lines are checked and n stays empty, so the commit below clears
        // the session list.
        if (edt工作元素.Text != string.Empty)
        {
            // Browsers post textarea line breaks as CRLF; normalizing to LF first means the split
            // leaves no trailing '\r' on each name.
            string p = edt工作元素.Text.Replace("\r\n", "\n");
            // Every line is checked, including blank ones: a trailing newline produces an empty
            // name that is queried like any other. Duplicate lines each add their own row.
            foreach (string Name in p.Split('\n'))
            {
                // The count query's result is cast to int, and any positive count counts as found.
                if ((int)Client.GetSqlFun("select count(*) from n_element where Name=" + StringFunction.SignStr(Name)) > 0)
                {
                    // Adds the name as the value of the first column of the cloned schema.
                    n.Rows.Add(Name);
                }
                else
                {
                    // Failed names are joined with "<br>", while the message prefix uses "\n". For
                    // example, input "A\r\nB" with only A found gives FailList "B<br>".
                    FailList = FailList + Name + "<br>";
                }
            }
        }
        if (FailList != string.Empty)
        {
            base.ShowErrorMessage("有错误的工作元素:\n" + FailList);
            return;
        }
        // Clearing and then merging the validated rows keeps the original table object and its
        // schema, so other holders of the DataSet see the new list.
        t.Tables["工作元素"].Clear();
        t.Tables["工作元素"].Merge(n);
        // Stores the same DataSet reference back under the key the page read from.
        Session["Element_Define.ParamDataSet"] = t;
        ModalOk();
    }

}
namespace ASP {
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class modules_teldarel_js_欢迎_欢迎_paramsetting_aspx : global::LormeMexWeb_www_modules__common_欢迎_欢迎_ParamSetting, System.Web.IHttpHandler {

        private static bool @__initialized;

        private static object @__stringResource;

        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public modules_teldarel_js_欢迎_欢迎_paramsetting_aspx() {
            this.AppRelativeVirtualPath = "~/modules/teldarel_js/欢迎/欢迎_ParamSetting.aspx";
            if ((global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__initialized == false)) {
                global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__stringResource = this.ReadStringResource();
                global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__fileDependencies = this.GetWrappedFileDependencies(new string[] {
                            "~/modules/teldarel_js/欢迎/欢迎_ParamSetting.aspx",
                            "~/modules/teldarel_js/欢迎/欢迎_ParamSetting.aspx.cs"});
                global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__initialized = true;
            }
            this.Server.ScriptTimeout = 30000000;
        }
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control3() {
		global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
		@__ctrl = new global::System.Web.UI.HtmlControls.HtmlTitle();
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("欢迎页面的附加属性"));
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control4() {
		global::System.Web.UI.HtmlControls.HtmlLink @__ctrl;
		@__ctrl = new global::System.Web.UI.HtmlControls.HtmlLink();
		
		global::System.Web.UI.IAttributeAccessor @__attrParser = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
		@__ctrl.Href = "../../../css/main.css";
		@__attrParser.SetAttribute("type", "text/css");
		@__attrParser.SetAttribute("rel", "stylesheet");
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.HtmlControls.HtmlHead @__BuildControl__control2() {
		global::System.Web.UI.HtmlControls.HtmlHead @__ctrl;
		@__ctrl = new global::System.Web.UI.HtmlControls.HtmlHead("head");
		global::System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control3();
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(@__ctrl1);
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n  <base target=\"_self\">\r\n  </base>\r\n  "));
        global::System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control4();
		
		@__parser.AddParsedSubObject(@__ctrl2);
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.WebControls.TextBox @__BuildControledt工作元素() {
		global::System.Web.UI.WebControls.TextBox @__ctrl;
		@__ctrl = new global::System.Web.UI.WebControls.TextBox();
		this.edt工作元素 = @__ctrl;
		@__ctrl.ApplyStyleSheetSkin(this);
		@__ctrl.ID = "edt工作元素";
		@__ctrl.Height = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
		@__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
		@__ctrl.Width = System.Web.UI.WebControls.Unit.Parse("100%", global::System.Globalization.CultureInfo.InvariantCulture);
		@__ctrl.Wrap = false;
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnOk() {
		global::System.Web.UI.WebControls.LinkButton @__ctrl;
		@__ctrl = new global::System.Web.UI.WebControls.LinkButton();
		this.btnOk = @__ctrl;
		@__ctrl.ApplyStyleSheetSkin(this);
		@__ctrl.ID = "btnOk";
		@__ctrl.CssClass = "1";
		@__ctrl.CommandName = "BillRootOk";
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("确 定"));
		@__ctrl.Click += new global::System.EventHandler(this.btnOk_Click);
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.WebControls.LinkButton @__BuildControlbtnCancel() {
		global::System.Web.UI.WebControls.LinkButton @__ctrl;
		@__ctrl = new global::System.Web.UI.WebControls.LinkButton();
		this.btnCancel = @__ctrl;
		@__ctrl.ApplyStyleSheetSkin(this);
		@__ctrl.ID = "btnCancel";
		@__ctrl.CssClass = "1";
		@__ctrl.CommandName = "BillRootCancel";
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("取 消"));
		@__ctrl.Click += new global::System.EventHandler(this.btnCancel_Click);
		
		return @__ctrl;
	}
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
		global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
		@__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
		this.form1 = @__ctrl;
		@__ctrl.ID = "form1";
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(0, 380, false));
        global::System.Web.UI.WebControls.TextBox @__ctrl1 = this.@__BuildControledt工作元素();
		
		@__parser.AddParsedSubObject(@__ctrl1);
		@__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(380, 282, true));
        global::System.Web.UI.WebControls.LinkButton @__ctrl2 = this.@__BuildControlbtnOk();
		
		@__parser.AddParsedSubObject(@__ctrl2);
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n              <td width=\"10\">\r\n              </td>\r\n              <td align=\"center\" width=\"55\" background=\"..\\..\\..\\image\\button.gif\">\r\n                "));
        global::System.Web.UI.WebControls.LinkButton @__ctrl4 = this.@__BuildControlbtnCancel();
		
		@__parser.AddParsedSubObject(@__ctrl4);
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n          </table>\r\n        </td>\r\n      </tr>\r\n    </table>\r\n  "));
		
		return @__ctrl;
	}
		
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	private void @__BuildControlTree(global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx @__ctrl) {
		@__ctrl.MaintainScrollPositionOnPostBack = true;
		this.InitializeCulture();
		
		global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
		
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html xmlns=\"http://www.w3.org/1999/xhtml\">\r\n"));
        global::System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControl__control2();
		
		@__parser.AddParsedSubObject(@__ctrl1);
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<body bottommargin=\"0\" leftmargin=\"0\" rightmargin=\"0\" topmargin=\"0\" scroll=\"no\"\r\n  bgcolor=\"whitesmoke\">\r\n  "));
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
		
		@__parser.AddParsedSubObject(@__ctrl2);
		@__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
    }
		
	    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected override void FrameworkInitialize() {
			base.FrameworkInitialize();
			this.SetStringResourcePointer(global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__stringResource, 0);
			this.@__BuildControlTree(this);
			this.AddWrappedFileDependencies(global::ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx.@__fileDependencies);
			this.Request.ValidateInput();
		}
		
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 475463947;
        }
		
	    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace __ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.UI.WebControls.WebParts;
    using System.Data;
    using P;
    
    
    /// <summary>
    /// The private constructor prevents instances; the static method only calls the page
    /// constructor, giving a way to create the page without reflection.
    /// </summary>
    internal class FastObjectFactory_app_web_欢迎_paramsetting_aspx_503eb77e 
    {
        
        private FastObjectFactory_app_web_欢迎_paramsetting_aspx_503eb77e() { }
        
        private static object Create_ASP_modules_teldarel_js_欢迎_欢迎_paramsetting_aspx() {
            return new ASP.modules_teldarel_js_欢迎_欢迎_paramsetting_aspx();
        }
    }
}
