using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using LormeMex.WebBase;
using P;

/// <summary>
/// Adds verification units the department registers did not list. 生成 makes the given number of
/// blank rows in the region typed above the grid; 保存 writes each row that has a name into 核查单位
/// as a new unit (核查情况 9), numbered after the highest 顺序码 of the user's county, with its
/// registration number under the authority its 登记机关代码 names.
/// </summary>
public partial class LormeMexWeb_www_modules_单位核查信息补登 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
  protected TextBox edt行政区划代码;
  protected TextBox edt记录数;
  protected LinkButton btn生成;
  protected GridView dbgDetail;
  protected LinkButton btnOk;
  protected LinkButton Linkbutton4;
  protected HtmlForm form1;

  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      edt行政区划代码.Focus();
    }
  }

  protected void btn生成_Click(object sender, EventArgs e)
  {
    DataTable dataTable = Client.GetDataTable("select * from 核查单位 where 1=2");
    dataTable.Columns.Add("登记机关代码");
    dataTable.Columns.Add("登记证号");
    for (int i = 0; i < OftenFunction.SafeToInt(edt记录数.Text); i++)
    {
      DataRow dataRow = dataTable.NewRow();
      dataRow["行政区划代码"] = edt行政区划代码.Text;
      dataTable.Rows.Add(dataRow);
    }
    dbgDetail.DataSource = dataTable;
    dbgDetail.DataBind();
  }

  protected void btnOk_Click(object sender, EventArgs e)
  {
    DataTable dataTable = Client.GetDataTable("select * from 核查单位 where 1=2");
    int 顺序码 = OftenFunction.SafeToInt(Client.GetSqlFun("select isnull(max(顺序码),0) from 核查单位 where left(行政区划代码,6) = left({$$部门代码},6)"));
    foreach (GridViewRow gridViewRow in dbgDetail.Rows)
    {
      if (gridViewRow.RowType == DataControlRowType.DataRow && (gridViewRow.Cells[5].Controls[1] as TextBox).Text != string.Empty)
      {
        DataRow dataRow = dataTable.NewRow();
        dataRow["流水号"] = Guid.NewGuid().ToString("N");
        dataRow["顺序码"] = ++顺序码;
        dataRow["核查情况"] = "9";
        dataRow["行政区划代码"] = CellValue(gridViewRow, 0);
        dataRow["组织机构代码"] = CellValue(gridViewRow, 1);
        dataRow["单位标识"] = CellValue(gridViewRow, 2);
        object 登记证号 = CellValue(gridViewRow, 4);
        switch ((gridViewRow.Cells[3].Controls[1] as TextBox).Text.ToUpper())
        {
          case "G":
            dataRow["登记注册号_工商"] = 登记证号;
            break;
          case "M":
            dataRow["登记注册号_民政"] = 登记证号;
            break;
          case "B":
            dataRow["登记注册号_编制"] = 登记证号;
            break;
          case "Q":
            dataRow["登记注册号_其他"] = 登记证号;
            break;
        }
        dataRow["单位名称"] = CellValue(gridViewRow, 5);
        dataRow["详细地址"] = CellValue(gridViewRow, 6);
        dataRow["建筑物编码"] = CellValue(gridViewRow, 7);
        dataRow["邮政编码"] = CellValue(gridViewRow, 8);
        dataRow["机构类型"] = CellValue(gridViewRow, 9);
        dataRow["行业代码"] = CellValue(gridViewRow, 10);
        dataRow["法定代表人"] = CellValue(gridViewRow, 11);
        dataRow["联系电话"] = CellValue(gridViewRow, 12);
        dataRow["备注"] = CellValue(gridViewRow, 13);
        dataTable.Rows.Add(dataRow);
      }
    }
    dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["流水号"] };
    dataTable.TableName = "核查单位";
    Client.UpdateDataTable(dataTable);
    this.ShowInfoMessage("成功保存了" + dataTable.Rows.Count.ToString() + "个核查单位");
    dbgDetail.DataSource = null;
    dbgDetail.DataBind();
    edt行政区划代码.Focus();
  }

  /// <summary>
  /// The text of the row's box in column AIndex; an empty box is written as SQL null.
  /// </summary>
  private object CellValue(GridViewRow ARow, int AIndex)
  {
    string text = (ARow.Cells[AIndex].Controls[1] as TextBox).Text;
    return text == string.Empty ? (object)DBNull.Value : text;
  }
}
