/*
 * Lists each table in n_TableCheckSetting with a count of its applicable n_check rows; a grid row
 * command then submits a batch check for that table and shows a message.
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

public partial class LormeMexWeb_www_modules_数据成批审核 : ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A check row counts when its DeptCode is null or is a prefix of the {$$部门代码} value,
            // so DeptCode 01 matches 0102.
            DataSet dsResult = Client.GetDataSet(@"
        select 
          Name as 表名,
          (select 
             count(*) 
           from 
             n_check 
           where 
             TableName = n_TableCheckSetting.Name and 
             (DeptCode is null or {$$部门代码} like DeptCode + '%')
          ) as 审核条件 
        from 
          n_TableCheckSetting");

            dbgList.DataSource = dsResult.Tables[0];
            dbgList.DataBind();
        }
    }
    protected void dbgList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument is read as the row index, and cell 0 holds the 表名 column.
        string tableName = dbgList.Rows[Convert.ToInt32(e.CommandArgument)].Cells[0].Text;
        Client.BatchCheck(tableName);
        ShowInfoMessage("[" + tableName + @"]的审核要求已经提交,完成后将以短信的方式提醒你");
    }
}
