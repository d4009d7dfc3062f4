/*
 * Colours a page footer from a theme row chosen by the user's stored style setting, and on the
 * hl关于 click writes files stored in n_sysfile out under the site root. Page_Load reads the
 * setting, falls back to "缺省" when it is empty, loads the matching 界面风格 row and copies its colours
 * onto the table and five controls. The click handler walks the rows flagged Web = '1', resolves
 * each one to an absolute path, and rewrites the file from the database when the disk copy is
 * missing or older.
 */
using System;
using System.Data;

using P;

using LormeMex.Public;

namespace LormeMex.Web.Run.LormeMexWeb.www.Main
{
	/// <summary>
	/// tag 的摘要说明。
	/// </summary>
	public class tag : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected System.Web.UI.WebControls.HyperLink HyperLink1;
		protected System.Web.UI.WebControls.HyperLink hl支持论坛;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.HyperLink hl联系我们;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.LinkButton hl关于;
		protected System.Web.UI.HtmlControls.HtmlTable tabMain;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
		}

		protected ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax)Context.ApplicationInstance; }
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			string StyleName=P.OftenFunction.SafeToString(ClientBase.Current.GetCurrentUserConfig("当前界面风格"));
			// Replacing an empty setting with "缺省" means the query always has a style name to
			// match.
			if(StyleName==string.Empty){StyleName="缺省";}
			System.Data.DataSet ds = ClientBase.Current.GetDataSet("Select * from 界面风格 where 名称=" + P.StringFunction.SignStr(StyleName));
			// With no theme row for the name the page keeps its default colours.
			if (ds.Tables[0].Rows.Count == 0) return;
			tabMain.BgColor=ds.Tables[0].Rows[0]["下边背景色"].ToString();
			// ColorTranslator.FromHtml parses the column text, so it must hold an HTML colour such
			// as "#336699" or a colour name, or the call throws.
			hl关于.ForeColor=System.Drawing.ColorTranslator.FromHtml(ds.Tables[0].Rows[0]["下边前景色"].ToString());
			hl联系我们.ForeColor=System.Drawing.ColorTranslator.FromHtml(ds.Tables[0].Rows[0]["下边前景色"].ToString());
			hl支持论坛.ForeColor=System.Drawing.ColorTranslator.FromHtml(ds.Tables[0].Rows[0]["下边前景色"].ToString());
			Label1.ForeColor=System.Drawing.ColorTranslator.FromHtml(ds.Tables[0].Rows[0]["下边前景色"].ToString());
			Label2.ForeColor=System.Drawing.ColorTranslator.FromHtml(ds.Tables[0].Rows[0]["下边前景色"].ToString());
		}

		#region Web 窗体设计器生成的代码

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
		}
		#endregion

		protected void hl关于_Click(object sender, System.EventArgs e)
		{
			System.Data.DataSet fileds
				= ClientBase.Current.GetDataSet("select FullFileName,LastWriteTime from n_sysfile where Web = '1'");
			string FullFilePath;
			string RootPath=System.IO.Path.GetFullPath(System.Web.HttpContext.Current.Server.MapPath("/"));
			// The prefix ends in exactly one separator, so "C:\site" becomes "C:\site\" and a
			// sibling folder such as "C:\site2" fails the prefix test below.
			string RootPrefix=RootPath.TrimEnd(System.IO.Path.DirectorySeparatorChar,System.IO.Path.AltDirectorySeparatorChar)+System.IO.Path.DirectorySeparatorChar;
			foreach(System.Data.DataRow fileRow in fileds.Tables[0].Rows)
			{
				// GetFullPath collapses ".." segments, so a stored name that climbs out of the
				// root is caught by the check that follows and skipped.
				FullFilePath=System.IO.Path.GetFullPath(System.IO.Path.Combine(RootPath,fileRow["FullFileName"].ToString()));
				if(!FullFilePath.StartsWith(RootPrefix,StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				// Both times have their milliseconds cleared, so a file written in the same second
				// as the stored stamp counts as current and only a strictly older file is
				// rewritten.
				if(!System.IO.File.Exists(FullFilePath)||DateTimeFunction.ClearMillisecond(System.IO.File.GetLastWriteTime(FullFilePath))<DateTimeFunction.ClearMillisecond((System.DateTime)fileRow["LastWriteTime"]))
				{
					if(!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(FullFilePath)))
					{
						System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FullFilePath));
					}
					// The content is read in its own query for each file, and WriteAllBytes
					// replaces any existing file with it.
					System.IO.File.WriteAllBytes(FullFilePath,OftenFunction.DeCompressBytes(ClientBase.Current.GetSqlFun("select Content from n_sysfile where FullFileName=" + P.StringFunction.SignStr(fileRow["FullFileName"].ToString())) as byte[]));
				}
			}
		}
	}
}
