/*
 * Value of MonthCalendarCN.ItemVisible, choosing which text parts each day cell draws.
 */
namespace P.Windows.Forms
{
    /// <summary>
    /// 日历每个日期要显示的项目：公历、公历和农历、公历和备注、农历和备注、全部。
    /// </summary>
    public enum CalendarItemVisible
    {
        ShowENText,
        ShowENCN,
        ShowENMemo,
        ShowCNMemo,
        All
    }
}
