/*
 * Shows and saves the binding-cover detail for one census area. When data is bound, the area's
 * full name is built from region names at code prefixes. Each child region code becomes a grid
 * row, filled from any saved detail row. When data is collected, every saved detail row is deleted
 * and rebuilt from the grid's text boxes.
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
using LormeMex.Public;
using P;

public partial class LormeMexWeb_www_modules_装订封面 : BillBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            edt普查区代码.Focus();
        }
    }


    /// <summary>
    /// Concatenates the region names for the code's first 2, 4, 6 and 9 characters, each padded
    /// with zeros to 12.
    /// </summary>
    private string Get普查区(string ACode)
    {
        return OftenFunction.SafeToString(Client.GetSqlFun(string.Format(@"
      select 
        (select 名称 from 行政区划代码表 where 代码=left({0},2) + '0000000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},4) + '00000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},6) + '000000') +
        (select 名称 from 行政区划代码表 where 代码=left({0},9) + '000')", StringFunction.SignStr(ACode))));
    }

    protected override void OnBindBillData(EventArgs e)
    {
        base.OnBindBillData(e);

        lbl普查区名称.Text = Get普查区(MainRow["普查区代码"].ToString());

        // Doubling quotes keeps the code inside the SQL literal. Children are codes starting with
        // the area code, except the one ending in 000; only their last 3 digits are kept.
        DataTable dtMx = Client.GetDataTable(string.Format(@"select right(代码,3) as 代码,名称 from 行政区划代码表 where 代码 like '{0}%' and 代码 not like '{0}000'", MainRow["普查区代码"].ToString().Replace("'", "''")));

        DataTable dt = new DataTable();
        dt.Columns.Add("普查区", typeof(string));
        dt.Columns.Add("普查责任人", typeof(string));
        dt.Columns.Add("普查指导员", typeof(string));
        dt.Columns.Add("普查员", typeof(string));

        foreach (DataRow dr in dtMx.Rows)
        {
            // The lookup uses a two-part key of area code and 3-digit child code.
            DataRow mxdr = Data.Tables["装订封面明细"].Rows.Find(new object[] { MainRow["普查区代码"], dr["代码"] });
            if (mxdr != null)
            {
                // The cell reads like "001.name"; saving later takes the first 3 characters back
                // as the code.
                dt.Rows.Add(dr["代码"].ToString() + "." + dr["名称"].ToString(), mxdr["普查责任人"], mxdr["普查指导员"], mxdr["普查员"]);
            }
            else
            {
                dt.Rows.Add(dr["代码"].ToString() + "." + dr["名称"].ToString());
            }
        }

        dbgDetail.DataSource = dt;
        dbgDetail.DataBind();

    }

    protected override void OnGetBillData(EventArgs e)
    {
        base.OnGetBillData(e);

        foreach (DataRowView drv in Data.Tables["装订封面明细"].DefaultView)
        {
            drv.Delete();
        }

        foreach (GridViewRow row in dbgDetail.Rows)
        {
            Data.Tables["装订封面明细"].Rows.Add(
                    MainRow["普查区代码"]
                    , row.Cells[0].Text.Substring(0, 3)
                    , (row.FindControl("edt普查责任人") as TextBox).Text
                    , (row.FindControl("edt普查指导员") as TextBox).Text
                    , (row.FindControl("edt普查员") as TextBox).Text
                );
        }

    }
    protected void edt普查区代码_TextChanged(object sender, EventArgs e)
    {
        // Reading back first makes the name lookup and rebinding use MainRow as just collected.
        GetBillData();
        lbl普查区名称.Text = Get普查区(MainRow["普查区代码"].ToString());
        BindBillData();
    }
}
