/*
 * Lets a visitor pick a project and then runs the fixed element named in the calls for it.
 * Page_Load first checks the query string: a ProjectName value selects that project and runs the
 * element at once. Otherwise, on first load, it lists the web-active projects, and it picks the
 * project itself when only one is listed. A click on a list item sets the project from the item
 * and runs the same element. Any UserName, Password or ElementName query values are passed along
 * when present.
 */
namespace LormeMex.Web
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class WebForm1 : System.Web.UI.Page, IRequiresSessionState
	{
		protected System.Web.UI.WebControls.DataList dltProjectList;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.Profile.DefaultProfile Profile 		
		{
			get
			{
				return (System.Web.Profile.DefaultProfile)Context.Profile;
			}
		}
		protected ASP.global_asax ApplicationInstance
		{
			get
			{
				return (ASP.global_asax)Context.ApplicationInstance;
			}
		}
		protected System.Web.UI.WebControls.Button Button1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Adds a P3P compact policy header to every response from this page, including those
			// that go on to run an element.
			Response.AddHeader("P3P","CP=CAO PSA OUR");      

			WebBase.GlobalFunction.CreateClient();
			
			string username = string.Empty;
			string password = string.Empty;
			string elementname = string.Empty;

			// This becomes true if any one of the three values is present. Values that are missing
			// stay as empty strings, so a URL with only ElementName still takes the four-argument
			// call.
			bool isForwardElementPage = false;

			if(Request.QueryString["UserName"]!=null)
			{
				isForwardElementPage = true;
				username = Request.QueryString["UserName"];
			}

			if(Request.QueryString["Password"]!=null)
			{
				isForwardElementPage = true;
				password = Request.QueryString["Password"];
			}

			if(Request.QueryString["ElementName"]!=null)
			{
				isForwardElementPage = true;
				elementname = Request.QueryString["ElementName"];
			}

			if(Request.QueryString["ProjectName"]!=null)
			{
                Public.ClientBase.Current.CurrentProjectName = Request.QueryString["ProjectName"];

				if(isForwardElementPage)
					WebBase.GlobalFunction.ExecuteElement("登录",username,password,elementname);
				else
					WebBase.GlobalFunction.ExecuteElement("登录");

				// Returning here skips the list binding, so the project list is not shown when
				// ProjectName is given.
				return;
			}


			if(!IsPostBack)
			{
                Public.ProjectConfigStruct projectconfig = Public.ClientBase.Current.GetProjectConfig();


                // The row filter keeps only rows whose WebActive column is true. The empty sort
                // string leaves the rows in table order.
                dltProjectList.DataSource = new DataView(projectconfig.Project, "WebActive=true", "", DataViewRowState.CurrentRows);
				dltProjectList.DataBind();

                // Exactly one active project selects itself. With zero or several projects, the
                // list is left for the user.
                if ((dltProjectList.DataSource as DataView).Count == 1)
                {
                    Public.ClientBase.Current.CurrentProjectName = (dltProjectList.DataSource as DataView)[0]["Name"].ToString();

                    WebBase.GlobalFunction.ExecuteElement("登录");
                }

                
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnPreInit(EventArgs e)
		{
			//
			// 对宿主页的设计所必需的
			//
			base.OnPreInit(e);
		}
		
		/// <summary>
		/// InitializeComponent attaches the ItemCommand handler before base.OnInit runs, so
		/// postback commands from the list reach it.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dltProjectList.ItemCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.dltProjectList_ItemCommand);

		}
		#endregion

		/// <summary>
		/// The item's CommandArgument is used as the project name. This handler reads the query
		/// string again, so values from the page URL still reach the element after a postback.
		/// </summary>
		private void dltProjectList_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			string username = string.Empty;
			string password = string.Empty;
			string elementname = string.Empty;

			bool isForwardElementPage = false;

			if(Request.QueryString["UserName"]!=null)
			{
				isForwardElementPage = true;
				username = Request.QueryString["UserName"];
			}

			if(Request.QueryString["Password"]!=null)
			{
				isForwardElementPage = true;
				password = Request.QueryString["Password"];
			}

			if(Request.QueryString["ElementName"]!=null)
			{
				isForwardElementPage = true;
				elementname = Request.QueryString["ElementName"];
			}

            Public.ClientBase.Current.CurrentProjectName = e.CommandArgument.ToString();

			if(isForwardElementPage)
				WebBase.GlobalFunction.ExecuteElement("登录",username,password,elementname);
			else
				WebBase.GlobalFunction.ExecuteElement("登录");
		}
	}
}
