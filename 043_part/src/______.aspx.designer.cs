public partial class LormeMexWeb_www_modules_清空业务数据 {
    protected global::System.Web.UI.WebControls.Label lbl当前行政区划代码;
    protected global::System.Web.UI.WebControls.Label lbl单位清查表;
    protected global::System.Web.UI.WebControls.Label lbl个体户清查表;
    protected global::System.Web.UI.WebControls.Label lbl装订封面;
    protected global::System.Web.UI.WebControls.Label lbl管理部门单位;
    protected global::System.Web.UI.WebControls.Label lbl审批部门单位;
}
