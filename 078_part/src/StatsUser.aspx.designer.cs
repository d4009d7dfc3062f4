//------------------------------------------------------------------------------
// <自动生成>
// 此代码由工具生成。
//
// 对此文件的更改可能会导致不正确的行为，并且如果
// 重新生成代码，这些更改将会丢失。
// </自动生成>
//------------------------------------------------------------------------------

using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LormeMex.WebBase.WebControls;

public partial class LormeMexWeb_www_modules_统计人员 {
    
    /// <summary>
    /// tdTitle 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdTitle;
    
    /// <summary>
    /// BillTextBox1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox1;
    
    /// <summary>
    /// ddlCategory 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::LormeMex.WebBase.WebControls.BillDropDownList ddlCategory;
    
    /// <summary>
    /// BillTextBox2 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::LormeMex.WebBase.WebControls.BillTextBox BillTextBox2;
    
    /// <summary>
    /// hy统计机构列表 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.HyperLink hy统计机构列表;
    
    /// <summary>
    /// edt统计机构代码 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::LormeMex.WebBase.WebControls.BillTextBox edt统计机构代码;
    
    /// <summary>
    /// lbl统计机构名称 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lbl统计机构名称;
    
    /// <summary>
    /// BillCheckBox1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::LormeMex.WebBase.WebControls.BillCheckBox BillCheckBox1;
    
    /// <summary>
    /// LinkButton1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    
    /// <summary>
    /// Linkbutton4 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton Linkbutton4;
    
    /// <summary>
    /// form1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码后面文件。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile 属性。
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(base.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(base.ApplicationInstance));
        }
    }
}
