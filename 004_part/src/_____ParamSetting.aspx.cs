/*
 * Edits one URL parameter kept in a session DataSet: first load shows the first row of its "参数"
 * table, and OK replaces that table's rows with the entered text before closing the modal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class LormeMexWeb_www_modules__common_外部链接_外部链接_ParamSetting : LormeMex.WebBase.LormeMexPageBase
{
	protected System.Web.UI.WebControls.TextBox URL;
	protected System.Web.UI.WebControls.LinkButton btnOk;
	protected System.Web.UI.WebControls.LinkButton btnCancel;

	protected void Page_Load(object sender, System.EventArgs e)
	{
		// Filling only on first load keeps the OK postback from overwriting the user's edit.
		if (!IsPostBack)
		{
			DataSet ds = Session["Element_Define.ParamDataSet"] as DataSet;
			// An empty table leaves the box blank.
			if (ds.Tables["参数"].Rows.Count > 0)
				URL.Text = P.OftenFunction.SafeToString(ds.Tables["参数"].Rows[0]["URL"]);
			else
				URL.Text = string.Empty;
		}
	}

	protected void btnCancel_Click(object sender, System.EventArgs e)
	{
		ModalCancel();
	}

	protected void btnOk_Click(object sender, System.EventArgs e)
	{
		DataSet ds = Session["Element_Define.ParamDataSet"] as DataSet;
		//重建参数数据集
		ds.Tables["参数"].Clear();
		//读取信息
		ds.Tables["参数"].Rows.Add( new object[]{ URL.Text } );
		Session["Element_Define.ParamDataSet"]=ds;
		ModalOk();
	}
}
