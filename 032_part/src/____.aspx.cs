/*
 * Lets the signed-in user change their password in a modal: loading shows the user name from
 * client global values, cancel closes the modal, and save checks the old password and
 * confirmation, updates that user's n_user row, refreshes the cached password and redirects to a
 * message page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using P;
using LormeMex.WebBase;
using LormeMex.Public;


public partial class LormeMexWeb_www_modules_更改密码 : LormeMex.WebBase.ModuleBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.tdUserName.InnerText = "用户名:" + LormeMexPageBase.Client.GetGlobalValue("UserName").ToString();
    }
    protected void Linkbutton4_Click(object sender, EventArgs e)
    {
        this.ModalCancel();
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // The old password is checked against the value cached in client globals, not against
        // n_user.
        if (this.edtOldPassword.Text != LormeMexPageBase.Client.GetGlobalValue("Password").ToString())
        {
            this.ShowErrorMessage("旧密码不正确");
            return;
        }
        if (this.edtNewPassword.Text != this.edtRePassword.Text)
        {
            this.ShowErrorMessage("新密码与确认密码必须一致");
            return;
        }
        LormeMexPageBase.Client.ExecuteSql("update n_user set [password]=" + P.StringFunction.SignStr(this.edtNewPassword.Text) + " where [Name]=" + P.StringFunction.SignStr(LormeMexPageBase.Client.GetGlobalValue("UserName").ToString()));
        // Keeps the cached value current, so a second change in the same session checks against
        // the new password.
        LormeMexPageBase.Client.SetGlobalValue("Password", this.edtNewPassword.Text);
        // Set before the redirect, because Response.Redirect ends the current response.
        this.Session["MessageBox.Message"] = "成功更改了密码";
        this.Response.Redirect("../../../Common/messagebox.aspx");
    }


}
