/*
 * Runs the SQL text from the memSql control, either on page load when ElementName matches a fixed
 * value, or after saving when the button is clicked.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LormeMex.WebBase;

public partial class LormeMexWeb_www_modules_清理规则 : BillBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.ElementName == "执行清理规则")
        {
            LormeMexPageBase.Client.ExecuteSql(memSql.Text);
            GotoMessage("清理成功完成");
        }
    }
    protected void btnExecute_Click(object sender, EventArgs e)
    {

        // Saving comes before execution, so if the SQL call fails, the save has already happened.
        Save();
        LormeMexPageBase.Client.ExecuteSql(this.memSql.Text);

        GoBack();
    }
}
