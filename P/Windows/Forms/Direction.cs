namespace P.Windows.Forms
{
    /// <summary>
    /// 图片拉伸的方向。
    /// </summary>
    public enum Direction
    {
        Horizontal,
        Vertical
    }
}
