/*
 * Lists, for the page title's project, each work element in Params that also appears in the
 * current user's element set, as a grid row of display category, element name and record count.
 * After binding, each data row's hyperlink gets its URL from the text of that row's second cell.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using LormeMex.WebBase;
using System.Data;
using P;
using s = LormeMex.WebBase.GlobalFunction;

public partial class LormeMexWeb_www_modules_欢迎 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        tdTitle.InnerText = "欢迎使用" + LormeMexPageBase.Client.CurrentProjectDisplayLabel;

        DataSet userElement = LormeMexPageBase.Client.GetCurrentUserElement();

        DataTable dt = new DataTable();
        dt.Columns.Add("类别", typeof(string));
        dt.Columns.Add("名称", typeof(string));
        dt.Columns.Add("数量", typeof(int));

        string element;
        string cat;
        string findCat;
        // Only elements found in both the parameter table and the user's elements are listed, in
        // the parameter table's order.
        foreach (DataRow dr in Params.Tables["工作元素"].Rows)
        {
            element = dr["名称"].ToString();
            if (userElement.Tables[0].Select("Name=" + element.SignStr()).Length > 0)
            {
                cat = userElement.Tables[0].Select("Name=" + element.SignStr())[0]["Category"].SafeToString();
                if (cat != string.Empty)
                {
                    findCat = string.Empty;
                    // Category "A\B" becomes "A->B->", then the last two characters are trimmed to
                    // give "A->B"; an empty category stays empty.
                    foreach (string c in cat.Split('\\'))
                    {
                        findCat += c.ClearText() + "->";
                    }
                    findCat = findCat.Left(findCat.Length - 2);
                    cat = findCat;
                }

                dt.Rows.Add(cat, element, LormeMexPageBase.Client.GetElementRecordCount(element));
            }
        }

        GridView1.DataSource = dt;
        GridView1.DataBind();


    }


    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header rows have RowIndex -1, so only data rows get a link.
        if (e.Row.RowIndex >= 0)
        {
            (e.Row.Cells[3].Controls[0] as HyperLink).NavigateUrl = s.GetElementURL(e.Row.Cells[1].Text);
        }
    }
}
