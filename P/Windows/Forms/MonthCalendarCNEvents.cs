using System;
using System.Drawing;
using System.Windows.Forms;

namespace P.Windows.Forms
{
    /// <summary>
    /// 绘制一个日期前调用；处理程序可以改变公历、农历和备注三部分的颜色与字体，置 defaultPaint 为 false 则自行绘制。
    /// </summary>
    public delegate void ItemPaintEventHandler(object sender, DateTime date, ref Color back, ref Font font, ref Color fore,
        ref Color cnBack, ref Font cnFont, ref Color cnFore, ref Color memoBack, ref Font memoFont, ref Color memoFore,
        ref bool defaultPaint, PaintEventArgs e);

    /// <summary>
    /// 绘制标题前调用；置 defaultPaint 为 false 则自行绘制。
    /// </summary>
    public delegate void TitlePaintEventHandler(object sender, ref bool defaultPaint, PaintEventArgs e);

    /// <summary>
    /// 取一个日期的备注。
    /// </summary>
    public delegate void GetItemMemoEventHandler(object sender, DateTime date, ref string memo);
}
