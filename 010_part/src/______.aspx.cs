/*
 * Lets a user enter the industry sub-rows of a 单位清查表 unit, found by the code in edt法人单位代码 and
 * limited to rows whose 行政区划代码 shares its first two characters with {$$部门代码}. Changing the code
 * looks the unit up and shows its name or a message; if a count is already entered, it also builds
 * the grid. btn生成 loads the unit's existing sub-rows and pads them with blank rows up to the
 * count. LinkButton1 gathers the filled grid rows, saves them under the unit's 流水号 and clears the
 * form for the next unit.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using P;

public class LormeMexWeb_www_modules_产业附表录入 : LormeMex.WebBase.ModuleBase,System.Web.SessionState.IRequiresSessionState
{
	protected TextBox edt数量;
	protected LinkButton btn法人;
	protected TextBox edt法人单位代码;
	protected LinkButton btn生成;
	protected Label lbl法人单位名称;
	protected GridView dbgDetail;
	protected LinkButton LinkButton1;
	protected LinkButton Linkbutton4;
	protected HtmlForm form1;

	protected void Page_Load(object sender,EventArgs e)
	{
		if (!IsPostBack)
		{
			edt数量.Focus();
		}
	}
	protected void edt法人单位代码_TextChanged(object sender,EventArgs e)
	{
		DataTable dataTable = Client.GetDataTable("select * from 单位清查表 where left(行政区划代码,2)=left({$$部门代码},2) and 单位代码=" + StringFunction.SignStr(edt法人单位代码.Text));
		btn生成.Enabled = true;
		if (dataTable.Rows.Count==0)
		{
			lbl法人单位名称.Text = "(单位代码为:" + this.edt法人单位代码.Text + " 的记录没找到)";
			// With no match, btn生成 is disabled, so the grid is not built below.
			btn生成.Enabled = false;
		}
		else if (OftenFunction.SafeToString(dataTable.Rows[0]["单位类型"]) != "2")
		{
			// A type other than "2" only changes the label; btn生成 stays enabled, so the grid is
			// still built.
			lbl法人单位名称.Text = string.Concat(new string[]
			{
				"(单位代码为:",
				this.edt法人单位代码.Text,
				" 的单位，它的类型为:",
				OftenFunction.SafeToString(dataTable.Rows[0]["单位类型"]),
				" 不是多产法人)"
			});
		}
		else
		{
			lbl法人单位名称.Text = dataTable.Rows[0]["单位名称"].ToString();
		}
		if (btn生成.Enabled && edt数量.Text != string.Empty)
		{
			// btn生成_Click does not read its arguments, so passing null is enough.
			btn生成_Click(null,null);
		}
	}
	protected void btn法人_Click(object sender,EventArgs e)
	{
		string str = OftenFunction.SafeToString((object)Client.GetSqlFun("select 流水号 from 单位清查表 where left(行政区划代码,2)=left({$$部门代码},2) and 单位代码 = " + StringFunction.SignStr(edt法人单位代码.Text)));
		if (str != string.Empty)
		{
			// Opens the edit page for the unit's 流水号 in a new window; nothing happens when no unit
			// matches.
			base.ClientScript.RegisterClientScriptBlock(typeof(string),"001","window.open('" + LormeMex.WebBase.GlobalFunction.GetElementURL("修改单位清查表",new object[]
			{
				str
			}) + "')",true);
		}
	}
	protected void btn生成_Click(object sender,EventArgs e)
	{
		string str = OftenFunction.SafeToString((object)Client.GetSqlFun("select 流水号 from 单位清查表 where left(行政区划代码,2)=left({$$部门代码},2) and 单位代码 = " + StringFunction.SignStr(edt法人单位代码.Text)));
		DataTable dataTable = Client.GetDataTable("select * from 单位清查表产业附表 where 主表流水号=" + StringFunction.SignStr(str));
		// Dropping the key and allowing a null 序号 lets blank rows be added without constraint
		// errors.
		dataTable.PrimaryKey = null;
		dataTable.Columns.Remove(dataTable.Columns["主表流水号"]);
		dataTable.Columns["序号"].AllowDBNull = true;
		// Pads up to the entered count: with 2 stored rows and a count of 5, 3 blank rows are
		// added. With a count of 2 or less, no rows are added and none are removed. A non-numeric
		// count makes int.Parse throw.
		for (int i = dataTable.Rows.Count;i < int.Parse(edt数量.Text);i++)
		{
			dataTable.Rows.Add(dataTable.NewRow());
		}
		dbgDetail.DataSource = dataTable;
		dbgDetail.DataBind();
	}
	protected void dbgDetail_RowDataBound(object sender,GridViewRowEventArgs e)
	{
	}
	protected void LinkButton1_Click(object sender,EventArgs e)
	{
		// The always-false filter returns only the table's columns, with no rows.
		DataTable dataTable = Client.GetDataTable("select * from 单位清查表产业附表 where 1=2");
		string str = OftenFunction.SafeToString((object)Client.GetSqlFun("select 流水号 from 单位清查表 where left(行政区划代码,2)=left({$$部门代码},2) and 单位代码 = " + StringFunction.SignStr(edt法人单位代码.Text)));
		if (str == string.Empty)
		{
			this.ShowErrorMessage("单位代码为：" + edt法人单位代码.Text + "的单位找不到");
			return;
		}
		foreach (GridViewRow gridViewRow in dbgDetail.Rows)
		{
			// Each cell's editor is read as Controls[1]. Rows with an empty 单位名称 are skipped.
			if (gridViewRow.RowType==DataControlRowType.DataRow && (gridViewRow.Cells[1].Controls[1] as TextBox).Text != string.Empty)
			{
				DataRow dataRow = dataTable.NewRow();
				dataRow["主表流水号"] = str;
				dataRow["序号"] = (gridViewRow.Cells[0].Controls[1] as TextBox).Text;
				dataRow["单位名称"] = (gridViewRow.Cells[1].Controls[1] as TextBox).Text;
				dataRow["联系电话"] = (gridViewRow.Cells[2].Controls[1] as TextBox).Text;
				dataRow["详细地址"] = (gridViewRow.Cells[3].Controls[1] as TextBox).Text;
				dataRow["专业代码"] = (gridViewRow.Cells[4].Controls[1] as TextBox).Text;
				dataRow["行政区划代码"] = (gridViewRow.Cells[5].Controls[1] as TextBox).Text;
				dataTable.Rows.Add(dataRow);
			}
		}
		// Setting this key throws if two saved rows share a 序号.
		dataTable.PrimaryKey = new DataColumn[]
		{
			dataTable.Columns["主表流水号"],
			dataTable.Columns["序号"]
		};
		dataTable.TableName = "单位清查表产业附表";
		DataSet dataSet = new DataSet();
		dataSet.Tables.Add(dataTable);
		// The dataset is passed together with a delete of every sub-row under this 流水号.
		Client.UpdateDataSet(dataSet,"delete 单位清查表产业附表 where 主表流水号=" + StringFunction.SignStr(str),string.Empty);
		this.ShowInfoMessage("成功保存了" + dataTable.Rows.Count.ToString() + "条产业信息");
		// Clears the grid and the unit fields so the next unit can be entered.
		dbgDetail.DataSource = null;
		dbgDetail.DataBind();
		lbl法人单位名称.Text = string.Empty;
		edt法人单位代码.Text = string.Empty;
		edt数量.Focus();
	}
}
