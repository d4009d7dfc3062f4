namespace P.StatReport.Design.Win
{
    /// <summary>
    /// 设计时的 Win 报表设计器。
    /// </summary>
    internal class Designer : System.Windows.Forms.Design.ControlDesigner
    {
    }

    /// <summary>
    /// 设计时的 Win 表头视图设计器。
    /// </summary>
    internal class TitleDesigner : System.Windows.Forms.Design.ControlDesigner
    {
    }
}
