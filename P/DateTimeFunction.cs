/*
 * Static helpers that render a DateTime as Chinese-labelled year, month, quarter or all-numeral
 * date text, plus one that truncates a time to whole seconds; none of them keep state.
 */
namespace P
{
    using System;

    public class DateTimeFunction
    {
        /// <summary>
        /// Private so that the all-static class cannot be instantiated.
        /// </summary>
        private DateTimeFunction()
        {
        }

        public static string GetMonthName(DateTime ADay)
        {
            return ADay.ToString("yyyy年MM月");
        }

        public static string GetYearName(DateTime ADay)
        {
            return ADay.ToString("yyyy年");
        }

        public static string GetQuarterName(DateTime ADay)
        {
            // DateTime.Month is always 1 to 12, so exactly one branch below overwrites the empty
            // start value; the quarter digit is a literal in each format string, e.g. month 8
            // matches only the third branch.
            var result = string.Empty;
            if (ADay.Month >= 1 && ADay.Month <= 3)
                result = ADay.ToString("yyyy年1季度");
            if (ADay.Month >= 4 && ADay.Month <= 6)
                result = ADay.ToString("yyyy年2季度");
            if (ADay.Month >= 7 && ADay.Month <= 9)
                result = ADay.ToString("yyyy年3季度");
            if (ADay.Month >= 10 && ADay.Month <= 12)
                result = ADay.ToString("yyyy年4季度");
            return result;
        }

        public static DateTime ClearMillisecond(DateTime ATime)
        {
            // Rebuilding from the parts drops everything below one second, and the new value's
            // Kind is Unspecified whatever the input's Kind was.
            return new DateTime(ATime.Year, ATime.Month, ATime.Day, ATime.Hour, ATime.Minute, ATime.Second);
        }

        public static string ChineseDate(DateTime ADate)
        {
            var date = ADate.Year.ToString();
            var month = ADate.Month;
            var day = ADate.Day;
            var tempStr = "";
            var numArr1 = new string[10] {"○", "一", "二", "三", "四", "五", "六", "七", "八", "九"};
            var months = new string[12]
                {"一 ", "二 ", "三 ", "四 ", "五 ", "六 ", "七 ", "八 ", "九 ", "十 ", "十一", "十二"};
            var days = new[]
            {
                "\u3000一\u3000",
                "\u3000二\u3000",
                "\u3000三\u3000",
                "\u3000四\u3000",
                "\u3000五\u3000",
                "\u3000六\u3000",
                "\u3000七\u3000",
                "\u3000八\u3000",
                "\u3000九\u3000",
                "十\u3000",
                "十一 ",
                "十二 ",
                "十三 ",
                "十四 ",
                "十五 ",
                "十六 ",
                "十七 ",
                "十八 ",
                "十九 ",
                "二十 ",
                "二十一",
                "二十二",
                "二十三",
                "二十四",
                "二十五",
                "二十六",
                "二十七",
                "二十八",
                "二十九",
                " 三十 ",
                "三十一",
            };
            // Maps each year character to its numeral by digit value, 0 becoming ○; exactly four
            // characters are read, so a year below 1000 makes Substring throw.
            for (var index = 1; index <= 4; ++index)
                tempStr = tempStr + numArr1[int.Parse(date.Substring(index - 1, 1))];
            // Month and Day are 1-based, so subtracting one indexes the padded tables; e.g. day 30
            // picks days[29].
            var CNMonth = months[month - 1];
            var CNDay = days[day - 1];
            return tempStr + "年" + CNMonth + "月" + CNDay + "日";
        }
    }
}
