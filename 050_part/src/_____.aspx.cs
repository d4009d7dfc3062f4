/*
 * ASP.NET page class deriving from BillBase that exposes its form controls as protected fields and
 * does no work of its own on load.
 */
using System;
using System.Data.SqlClient;
using LormeMex.WebBase;

/// <summary>
/// 表审核设置。
/// </summary>
public class LormeMexWeb_www_modules_表审核设置 : LormeMex.WebBase.BillBase
{
	/// <summary>
	/// ASP.NET fills these fields with the page's controls whose IDs match the field names.
	/// </summary>
	protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox1;
	protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
	protected LormeMex.WebBase.WebControls.BillTextBox BillTextBox3;
	protected LormeMex.WebBase.WebControls.BillMemoBox mem条件;
	protected LormeMex.WebBase.WebControls.BillTextBox mem显示文本;
	protected System.Web.UI.WebControls.LinkButton btnOk;
	protected System.Web.UI.WebControls.LinkButton btnCancel;
	protected System.Web.UI.HtmlControls.HtmlForm form1;

	/// <summary>
	/// Left empty, so loading the page runs no code from this class.
	/// </summary>
	protected void Page_Load(object sender, System.EventArgs e)
	{
	}
}
