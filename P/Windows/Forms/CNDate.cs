using System;
using System.Globalization;

namespace P.Windows.Forms
{
    /// <summary>
    /// 农历日期：由公历日期换算出农历的月和日（含闰月），以及这一天是节日、节气还是周末。
    /// 农历月日取自 ChineseLunisolarCalendar（1901-02-19 至 2101-01-28），节气由太阳视黄经算出，
    /// 以北京时间（UTC+8）划分日期。
    /// </summary>
    public class CNDate
    {
        private static readonly ChineseLunisolarCalendar FCalendar = new ChineseLunisolarCalendar();

        private static readonly string[] FMonthNames = { "正", "二", "三", "四", "五", "六", "七", "八", "九", "十", "冬", "腊" };

        private static readonly string[] FDayNames = {
            "初一", "初二", "初三", "初四", "初五", "初六", "初七", "初八", "初九", "初十",
            "十一", "十二", "十三", "十四", "十五", "十六", "十七", "十八", "十九", "二十",
            "廿一", "廿二", "廿三", "廿四", "廿五", "廿六", "廿七", "廿八", "廿九", "三十" };

        /// <summary>
        /// 节气按太阳视黄经排列，从 0 度的春分起每 15 度一个。
        /// </summary>
        private static readonly string[] FSolarTermNames = {
            "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至", "小暑", "大暑", "立秋", "处暑", "白露",
            "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至", "小寒", "大寒", "立春", "雨水", "惊蛰" };

        private DateTime FDate;
        private int FMonth;
        private bool FLeapMonth;
        private int FDay;
        private string FSolarTerm;

        public CNDate(DateTime ADate)
        {
            FDate = ADate.Date;
            int year = FCalendar.GetYear(FDate);
            int month = FCalendar.GetMonth(FDate);
            // GetMonth counts the leap month in: with a leap month after the second month,
            // GetLeapMonth gives 3 and months 3..13 are 闰二月, 三月 .. 腊月.
            int leapMonth = FCalendar.GetLeapMonth(year);
            FLeapMonth = month == leapMonth;
            FMonth = (leapMonth > 0 && month >= leapMonth) ? month - 1 : month;
            FDay = FCalendar.GetDayOfMonth(FDate);
            FSolarTerm = GetSolarTerm(FDate);
        }

        /// <summary>
        /// 农历日的文字：月初一显示月名（如 正月、闰二月），节气日显示节气名，其余显示日（如 十五、廿三）。
        /// </summary>
        public string CNDay
        {
            get
            {
                if (FDay == 1)
                    return (FLeapMonth ? "闰" : "") + FMonthNames[FMonth - 1] + "月";
                if (FSolarTerm != null)
                    return FSolarTerm;
                return FDayNames[FDay - 1];
            }
        }

        /// <summary>
        /// 节日（元旦、劳动节、国庆节，农历的春节、端午、中秋）优先，其次是节气和周末。
        /// </summary>
        public DayType DayType
        {
            get
            {
                if ((FDate.Month == 1 && FDate.Day == 1) || (FDate.Month == 5 && FDate.Day == 1) || (FDate.Month == 10 && FDate.Day == 1)
                    || (!FLeapMonth && ((FMonth == 1 && FDay == 1) || (FMonth == 5 && FDay == 5) || (FMonth == 8 && FDay == 15))))
                    return DayType.Holiday;
                bool weekEnd = FDate.DayOfWeek == DayOfWeek.Saturday || FDate.DayOfWeek == DayOfWeek.Sunday;
                if (FSolarTerm != null)
                    return weekEnd ? DayType.WeekEndSolarTerm : DayType.SolarTerm;
                return weekEnd ? DayType.WeekEnd : DayType.Normal;
            }
        }

        /// <summary>
        /// The solar term whose longitude the sun passes during this day in Beijing time, or null.
        /// </summary>
        private static string GetSolarTerm(DateTime ADate)
        {
            DateTime start = ADate.AddHours(-8);
            int termStart = (int)Math.Floor(GetSunLongitude(start) / 15);
            int termEnd = (int)Math.Floor(GetSunLongitude(start.AddDays(1)) / 15);
            if (termStart == termEnd)
                return null;
            return FSolarTermNames[termEnd % 24];
        }

        /// <summary>
        /// Apparent longitude of the sun in degrees (0..360) at a UTC time, by the low-precision
        /// solar formula of Meeus, Astronomical Algorithms ch. 25 (about 0.01 degree, a quarter of
        /// an hour).
        /// </summary>
        private static double GetSunLongitude(DateTime AUtc)
        {
            double t = (AUtc.ToOADate() + 2415018.5 - 2451545.0) / 36525;
            double l0 = 280.46646 + 36000.76983 * t + 0.0003032 * t * t;
            double m = (357.52911 + 35999.05029 * t - 0.0001537 * t * t) * Math.PI / 180;
            double c = (1.914602 - 0.004817 * t - 0.000014 * t * t) * Math.Sin(m)
                + (0.019993 - 0.000101 * t) * Math.Sin(2 * m) + 0.000289 * Math.Sin(3 * m);
            double omega = (125.04 - 1934.136 * t) * Math.PI / 180;
            double lambda = l0 + c - 0.00569 - 0.00478 * Math.Sin(omega);
            lambda %= 360;
            return lambda < 0 ? lambda + 360 : lambda;
        }
    }
}
