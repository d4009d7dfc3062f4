public partial class LormeMexWeb_www_modules__common_记录列表_Replace {
    
    /// <summary>
    /// thElementName 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell thElementName;
    
    /// <summary>
    /// tdInfo 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdInfo;
    
    /// <summary>
    /// repList 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.Repeater repList;
    
    /// <summary>
    /// btnOk 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnOk;
    
    /// <summary>
    /// btnCancel 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton btnCancel;
    
    /// <summary>
    /// form1 控件。
    /// </summary>
    /// <remarks>
    /// 自动生成的字段。
    /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件中。
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
