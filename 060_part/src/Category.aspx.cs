/*
 * Shows one category of the current user's elements as a clickable list, with its subcategories
 * first and then the elements filed directly under it. Page_Load applies the user's theme colours.
 * On the first request it builds a table of rows keyed by fresh GUIDs, binds it to ddlMain and
 * keeps it in session. ddlMain_ItemDataBound picks an icon per row type. ddlMain_ItemCommand looks
 * the command argument up as a Key in that session table, then either reopens this page for a
 * subcategory or points the parent's content frame at the element.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.Public;
using LormeMex.WebBase;
using P;

#endregion

public partial class LormeMexWeb_www_Main_Category : Page
{
    #region Methods

    /// <summary>
    /// Keeps only the last backslash-separated segment and drops a two-digit ordering prefix, e.g.
    /// "Tools\\03.Reports" gives "03.Reports", which matches and becomes "Reports", while
    /// "Tools\\3.Reports" gives "3.Reports" unchanged.
    /// </summary>
    private string ClearText(string AText)
    {
        string[] LSplit = AText.Split('\\');
        AText = LSplit[LSplit.Length - 1];
        if (Regex.IsMatch(AText, @"^[0-9][0-9]\."))
        {
            return AText.Substring(3);
        }
        return AText;
    }

    #region 事件处理

    protected void Page_Load(object sender, EventArgs e)
    {
        GlobalFunction.CreateClient();
        string LColor = OftenFunction.SafeToString(ClientBase.Current.GetCurrentUserConfig("当前界面风格"));
        // An unset theme falls back to the default theme record; with no row for the name the
        // colours stay empty and the page keeps its default ones.
        if (LColor == string.Empty)
        {
            LColor = "缺省";
        }
        DataSet LTheme = ClientBase.Current.GetDataSet("Select * from 界面风格 where 名称=" +
                                                       StringFunction.SignStr(LColor));
        // A new row is never added to the table; it only supplies DBNull values, whose ToString
        // gives the empty strings used below.
        DataRow LThemeRow = LTheme.Tables[0].Rows.Count > 0 ? LTheme.Tables[0].Rows[0] : LTheme.Tables[0].NewRow();
        string LScript = "document.body.bgColor=" +
                         StringFunction.SignStr(LThemeRow["右边背景色"].ToString()) + ";";
        ClientScript.RegisterStartupScript(typeof(string), "001", LScript, true);
        Session["Content.前景色"] = LThemeRow["右边前景色"].ToString();
        if (!IsPostBack)
        {
            //载入数据
            string LCategory = Request.QueryString["C"];
            // Elements whose Category equals the requested one exactly, ordered by DisplayLabel.
            DataView LCategoryDS = new DataView(ClientBase.Current.GetCurrentUserElement().Tables[0],
                                                "Category = " + StringFunction.SignStr(LCategory),
                                                "DisplayLabel", //能够决定出现于列表的顺序
                                                DataViewRowState.CurrentRows);
            // Any category path beginning with the requested text, at any depth: for C="Tools",
            // both "Tools\\01.A" and "Tools\\01.A\\B" match, while "Tools" itself is excluded by
            // the <> test.
            DataView LElementDS = new DataView(ClientBase.Current.GetCurrentUserElement().Tables[0],
                                               "Category <> " + StringFunction.SignStr(LCategory) +
                                               " and Category like " + StringFunction.SignStr(LCategory + "%"),
                                               "Category", //能够决定出现于列表的顺序
                                               DataViewRowState.CurrentRows);
            DataTable LDataTable = new DataTable();
            LDataTable.Columns.Add("Key", typeof(string));
            LDataTable.Columns.Add("DisplayLabel", typeof(string));
            LDataTable.Columns.Add("Value", typeof(string));
            LDataTable.Columns.Add("Type", typeof(string));
            // Subcategory rows are added first, so they lead the list. Value keeps the full path
            // for navigation, while DisplayLabel shows only its cleaned last segment.
            foreach (string LRow in (object[])DataSetFunction.GroupBy(LElementDS, "Category"))
            {
                // The GUID is the handle a click returns, so it only means something against the
                // table saved in session below.
                LDataTable.Rows.Add(new object[4] {Guid.NewGuid().ToString(), ClearText(LRow), LRow, "类别"});
            }
            foreach (DataRowView LRowView in LCategoryDS)
            {
                LDataTable.Rows.Add(new object[4] {Guid.NewGuid().ToString(), ClearText(LRowView["DisplayLabel"].ToString()),
                                           LRowView["Name"], "元素"});
            }
            ddlMain.DataSource = LDataTable;
            ddlMain.DataBind();
            // Postbacks skip this rebuild, so ItemCommand resolves clicks against this stored
            // copy; every fresh load replaces it with new GUIDs.
            Session["Category.aspx.Data"] = LDataTable;
        }
    }

    #endregion

    protected void ddlMain_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // The row's Type decides the icon: category rows get the category image, and every other
        // row gets the element image.
        if ((e.Item.DataItem as DataRowView).Row["Type"].ToString() == "类别")
        {
            (e.Item.FindControl("ibImage") as ImageButton).ImageUrl = "..\\Image\\32category.gif";
        }
        else
        {
            (e.Item.FindControl("ibImage") as ImageButton).ImageUrl = "..\\Image\\32element.gif";
        }
    }

    protected void ddlMain_ItemCommand(object source, DataListCommandEventArgs e)
    {
        DataTable LTable = Session["Category.aspx.Data"] as DataTable;
        // A lost session or an unknown key yields no rows, and the click is then ignored.
        DataRow[] LRows = LTable == null
                              ? new DataRow[0]
                              : LTable.Select("Key=" + StringFunction.SignStr(e.CommandArgument.ToString()));
        if (LRows.Length == 0)
        {
            return;
        }
        DataRow LRow = LRows[0];
        if (LRow["Type"].ToString() == "类别")
        {
            // The category path is URL-encoded: Mono's Redirect would turn its backslashes into
            // slashes.
            Response.Redirect("Category.aspx?C=" + Server.UrlEncode(LRow["Value"].ToString()));
        }
        else
        {
            // For an element, the parent window's content frame gets the element URL as src and is
            // then navigated to that src; this page itself stays loaded.
            string LScript =
                "window.parent.content.src=" +
                StringFunction.SignStr(GlobalFunction.GetElementURL(LRow["Value"].ToString())) +
                ";window.parent.content.location" +
                "=window.parent.content.src;";
            ClientScript.RegisterClientScriptBlock(typeof(string), "001", LScript, true);
        }
    }

    #endregion
}
