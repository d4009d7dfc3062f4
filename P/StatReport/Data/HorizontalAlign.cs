namespace P.StatReport.Data
{
    /// <summary>
    /// 列的水平对齐方式。NotSet 为缺省值，由数据类型决定对齐。
    /// </summary>
    public enum HorizontalAlign
    {
        NotSet,
        Left,
        Center,
        Right
    }
}
