/*
 * Lets a user rename up to twelve extra option fields and six extra mark fields for each of two
 * survey tables, storing each name as a row of the 系统选项 settings table. Every request reloads the
 * matching settings into one DataTable. On the first load, each text box gets its stored value or
 * its default. The OK button writes the boxes back through Set_字段 and then saves the whole table
 * in one UpdateDataTable call, so a setting left at its default is kept as no row at all.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.Sql;
using System.Data.SqlClient;
using LormeMex.WebBase;

public class LormeMexWeb_www_modules_附加字段设置 :  ModuleBase, IRequiresSessionState
{
	protected TextBox edt_x1;
	protected TextBox edt_x2;
	protected TextBox edt_x3;
	protected TextBox edt_x4;
	protected TextBox edt_x5;
	protected TextBox edt_x6;
	protected TextBox edt_x7;
	protected TextBox edt_x8;
	protected TextBox edt_x9;
	protected TextBox edt_x10;
	protected TextBox edt_x11;
	protected TextBox edt_x12;
	protected TextBox edt_b1;
	protected TextBox edt_b2;
	protected TextBox edt_b3;
	protected TextBox edt_b4;
	protected TextBox edt_b5;
	protected TextBox edt_b6;
	protected TextBox edt_gtf_x1;
	protected TextBox edt_gtf_x2;
	protected TextBox edt_gtf_x3;
	protected TextBox edt_gtf_x4;
	protected TextBox edt_gtf_x5;
	protected TextBox edt_gtf_x6;
	protected TextBox edt_gtf_x7;
	protected TextBox edt_gtf_x8;
	protected TextBox edt_gtf_x9;
	protected TextBox edt_gtf_x10;
	protected TextBox edt_gtf_x11;
	protected TextBox edt_gtf_x12;
	protected TextBox edt_gtf_b1;
	protected TextBox edt_gtf_b2;
	protected TextBox edt_gtf_b3;
	protected TextBox edt_gtf_b4;
	protected TextBox edt_gtf_b5;
	protected TextBox edt_gtf_b6;
	protected LinkButton btnOk;
	protected HtmlForm form1;

	/// <summary>
	/// Page_Load fills this on every request, including postbacks, so btnOk_Click edits the rows as
	/// they are stored now. Page_Load runs before the click event, so the table is ready when the
	/// handler uses it.
	/// </summary>
	DataTable DataTable;
	
	protected void Page_Load(object sender, System.EventArgs e)
	{
		// Keys have the form 附加字段设置.<table>.<field>, for example 附加字段设置.单位清查表.附加选项3.
		DataTable = LormeMexPageBase.Client.GetDataTable("select 名称,值 from 系统选项 where 名称 like '附加字段设置.%'");
		DataTable.TableName = "系统选项";
		// Making 名称 the key lets Rows.Find look a setting up by its full name.
		DataTable.PrimaryKey = new DataColumn[]{ DataTable.Columns["名称"]};

		// The boxes are filled only on the first load. On a postback they keep what the user
		// typed, which btnOk_Click then reads.
		if (!IsPostBack)
		{
			// 单位企业表
			edt_x1.Text = Get_字段("单位清查表", "附加选项1");
			edt_x2.Text = Get_字段("单位清查表", "附加选项2");
			edt_x3.Text = Get_字段("单位清查表", "附加选项3");
			edt_x4.Text = Get_字段("单位清查表", "附加选项4");
			edt_x5.Text = Get_字段("单位清查表", "附加选项5");
			edt_x6.Text = Get_字段("单位清查表", "附加选项6");
			edt_x7.Text = Get_字段("单位清查表", "附加选项7");
			edt_x8.Text = Get_字段("单位清查表", "附加选项8");
			edt_x9.Text = Get_字段("单位清查表", "附加选项9");
			edt_x10.Text = Get_字段("单位清查表", "附加选项10");
			edt_x11.Text = Get_字段("单位清查表", "附加选项11");
			edt_x12.Text = Get_字段("单位清查表", "附加选项12");
			edt_b1.Text = Get_字段("单位清查表", "附加标记1");
			edt_b2.Text = Get_字段("单位清查表", "附加标记2");
			edt_b3.Text = Get_字段("单位清查表", "附加标记3");
			edt_b4.Text = Get_字段("单位清查表", "附加标记4");
			edt_b5.Text = Get_字段("单位清查表", "附加标记5");
			edt_b6.Text = Get_字段("单位清查表", "附加标记6");

			// 个体工商户企业表
			edt_gtf_x1.Text = Get_字段("个体户清查表", "附加选项1");
			edt_gtf_x2.Text = Get_字段("个体户清查表", "附加选项2");
			edt_gtf_x3.Text = Get_字段("个体户清查表", "附加选项3");
			edt_gtf_x4.Text = Get_字段("个体户清查表", "附加选项4");
			edt_gtf_x5.Text = Get_字段("个体户清查表", "附加选项5");
			edt_gtf_x6.Text = Get_字段("个体户清查表", "附加选项6");
			edt_gtf_x7.Text = Get_字段("个体户清查表", "附加选项7");
			edt_gtf_x8.Text = Get_字段("个体户清查表", "附加选项8");
			edt_gtf_x9.Text = Get_字段("个体户清查表", "附加选项9");
			edt_gtf_x10.Text = Get_字段("个体户清查表", "附加选项10");
			edt_gtf_x11.Text = Get_字段("个体户清查表", "附加选项11");
			edt_gtf_x12.Text = Get_字段("个体户清查表", "附加选项12");
			edt_gtf_b1.Text = Get_字段("个体户清查表", "附加标记1");
			edt_gtf_b2.Text = Get_字段("个体户清查表", "附加标记2");
			edt_gtf_b3.Text = Get_字段("个体户清查表", "附加标记3");
			edt_gtf_b4.Text = Get_字段("个体户清查表", "附加标记4");
			edt_gtf_b5.Text = Get_字段("个体户清查表", "附加标记5");
			edt_gtf_b6.Text = Get_字段("个体户清查表", "附加标记6");
		}
	}

	/// <summary>
	/// Builds the full key from the table and field name and returns the stored 值. When no row
	/// exists it returns the field name itself, so a missing row for 附加标记2 gives "附加标记2".
	/// </summary>
	private string Get_字段(string ATableName, string AName)
	{
		DataRow ARow = DataTable.Rows.Find("附加字段设置."+ATableName + "." + AName);
		
		if (ARow != null)
		     return ARow["值"].ToString();
		     
		return AName;
	}
	
	/// <summary>
	/// Changes only the in-memory table. Nothing reaches the database until btnOk_Click passes the
	/// table to UpdateDataTable.
	/// </summary>
	private void Set_字段(string ATableName, string AName, string AValue)
	{
		DataRow ARow = DataTable.Rows.Find("附加字段设置."+ATableName + "." + AName);
		
		// An empty value, or one equal to the default name, means "use the default", so any
		// existing row is deleted. Typing "附加选项5" into that box removes its row, and Get_字段 will
		// still show "附加选项5".
		if (AName == AValue || AValue == string.Empty)
		{
			if (ARow != null)
			   ARow.Delete();
			return;
		}
		
		// This is the first non-default value for the field, so the row is created with its full
		// key before 值 is set.
		if (ARow == null)
		{
			ARow = DataTable.NewRow();
			ARow["名称"] = "附加字段设置."+ATableName + "." + AName;
			DataTable.Rows.Add(ARow);
		}
		
		ARow["值"] = AValue;
	}

	protected void btnOk_Click(object sender, System.EventArgs e)
	{
		// 单位企业表
		Set_字段("单位清查表", "附加选项1", edt_x1.Text);
		Set_字段("单位清查表", "附加选项2", edt_x2.Text);
		Set_字段("单位清查表", "附加选项3", edt_x3.Text);
		Set_字段("单位清查表", "附加选项4", edt_x4.Text);
		Set_字段("单位清查表", "附加选项5", edt_x5.Text);
		Set_字段("单位清查表", "附加选项6", edt_x6.Text);
		Set_字段("单位清查表", "附加选项7", edt_x7.Text);
		Set_字段("单位清查表", "附加选项8", edt_x8.Text);
		Set_字段("单位清查表", "附加选项9", edt_x9.Text);
		Set_字段("单位清查表", "附加选项10", edt_x10.Text);
		Set_字段("单位清查表", "附加选项11", edt_x11.Text);
		Set_字段("单位清查表", "附加选项12", edt_x12.Text);
		Set_字段("单位清查表", "附加标记1", edt_b1.Text);
		Set_字段("单位清查表", "附加标记2", edt_b2.Text);
		Set_字段("单位清查表", "附加标记3", edt_b3.Text);
		Set_字段("单位清查表", "附加标记4", edt_b4.Text);
		Set_字段("单位清查表", "附加标记5", edt_b5.Text);
		Set_字段("单位清查表", "附加标记6", edt_b6.Text);
		
		// 个体工商户企业表
		Set_字段("个体户清查表", "附加选项1", edt_gtf_x1.Text);
		Set_字段("个体户清查表", "附加选项2", edt_gtf_x2.Text);
		Set_字段("个体户清查表", "附加选项3", edt_gtf_x3.Text);
		Set_字段("个体户清查表", "附加选项4", edt_gtf_x4.Text);
		Set_字段("个体户清查表", "附加选项5", edt_gtf_x5.Text);
		Set_字段("个体户清查表", "附加选项6", edt_gtf_x6.Text);
		Set_字段("个体户清查表", "附加选项7", edt_gtf_x7.Text);
		Set_字段("个体户清查表", "附加选项8", edt_gtf_x8.Text);
		Set_字段("个体户清查表", "附加选项9", edt_gtf_x9.Text);
		Set_字段("个体户清查表", "附加选项10", edt_gtf_x10.Text);
		Set_字段("个体户清查表", "附加选项11", edt_gtf_x11.Text);
		Set_字段("个体户清查表", "附加选项12", edt_gtf_x12.Text);
		Set_字段("个体户清查表", "附加标记1", edt_gtf_b1.Text);
		Set_字段("个体户清查表", "附加标记2", edt_gtf_b2.Text);
		Set_字段("个体户清查表", "附加标记3", edt_gtf_b3.Text);
		Set_字段("个体户清查表", "附加标记4", edt_gtf_b4.Text);
		Set_字段("个体户清查表", "附加标记5", edt_gtf_b5.Text);
		Set_字段("个体户清查表", "附加标记6", edt_gtf_b6.Text);

        // Hands the added, changed and deleted rows of the single table over in one call. The
        // success message is reached only after this call returns.
        LormeMexPageBase.Client.UpdateDataTable(DataTable);
        
        GotoMessage("成功完成设置");
	}
}
