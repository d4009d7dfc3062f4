public partial class LormeMexWeb_www_modules__common_短消息_选择用户 {
    protected global::System.Web.UI.WebControls.GridView dbg待选用户;
    protected global::System.Web.UI.WebControls.GridView dbg选中用户;
}
