public partial class LormeMexWeb_www_modules_工作元素 {
    protected global::LormeMex.WebBase.WebControls.BillDropDownList bdd模块;
    protected global::System.Web.UI.WebControls.DropDownList ddl角色;
    protected global::System.Web.UI.WebControls.LinkButton btnEditAddition;
    protected global::System.Web.UI.WebControls.LinkButton btnPaster;
}
