public partial class LormeMexWeb_www_Main_Category {
    protected global::System.Web.UI.WebControls.DataList ddlMain;
}
