/*
 * The category CNDate.DayType computes; a holiday outranks a solar term and a weekend.
 */
namespace P.Windows.Forms
{
    /// <summary>
    /// 日期的类别：普通日、节日、周末、节气、逢周末的节气。
    /// </summary>
    public enum DayType
    {
        Normal,
        Holiday,
        WeekEnd,
        SolarTerm,
        WeekEndSolarTerm
    }
}
