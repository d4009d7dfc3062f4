using System.Windows.Forms;

namespace P.Windows.Forms
{
    /// <summary>
    /// 图文混排的文本框；ExRichImageTrace 记录其中图片的位置。
    /// </summary>
    public class ExRichTextBox : RichTextBox
    {
    }
}
