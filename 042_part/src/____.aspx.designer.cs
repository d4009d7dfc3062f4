public partial class LormeMexWeb_www_modules_清理规则 {
    protected global::LormeMex.WebBase.WebControls.BillMemoBox memSql;
}
