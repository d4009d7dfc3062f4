/*
 * Static helpers for text, money and reporting periods, with no shared state. GetMonth,
 * GetQuarter, GetHalfYear and GetYear turn a six-digit year-month such as "202403" into Chinese
 * period labels. PreMonth and PreQuarter parse those same labels back and step one period earlier.
 * Other helpers join, quote and split lists, measure or cut text by its GB2312 or ASCII byte
 * width, hash and hex-encode bytes, and spell an amount in Chinese uppercase numerals.
 */
namespace P
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;

    public class StringFunction
    {
        /// <summary>
        /// The private constructor stops instances from being made, so every member is called
        /// statically.
        /// </summary>
        private StringFunction()
        {
        }

        public static string ClearText(string AText)
        {
            // Drops a two-digit prefix followed by a dot, e.g. "01.Name" becomes "Name"; any other
            // text is returned unchanged.
            if (Regex.IsMatch(AText, @"^[0-9][0-9]\."))
                return AText.Substring(3);
            else
                return AText;
        }

        public static string StringArrayToString(string[] AList)
        {
            var result = string.Empty;
            foreach (var str in AList)
                result += str + "\n";
            // Removes the trailing newline from the last item, so an empty array gives "" and
            // {"a","b"} gives "a\nb".
            if (result != string.Empty)
                result = result.Substring(0, result.Length - 1);
            return result;
        }

        public static string UrlCombine(String url1, String url2)
        {
            // An empty side returns the other unchanged, and exactly one slash is kept at the
            // join: "a/" + "/b" and "a" + "b" both give "a/b".
            if (url1 == String.Empty)
                return url2;
            else if (url2 == String.Empty)
                return url1;
            else if (url1[url1.Length - 1] == '/' &&
                     url2[0] == '/')
                return url1 + url2.Substring(1);
            else if (url1[url1.Length - 1] != '/' &&
                     url2[0] != '/')
                return url1 + "/" + url2;
            else
                return (url1 + url2);
        }

        public static string[] StringToStringArray(string AString)
        {
            // Inverse of StringArrayToString, though splitting "" gives one empty item rather than
            // an empty array.
            return AString.Split('\n');
        }

        public static string SignStr(string str)
        {
            // Null gives an empty quoted pair; otherwise the text is wrapped in single quotes with
            // each embedded quote written twice, e.g. O'Neil becomes 'O''Neil'.
            if (str == null)
                return "''";

            return "'" + str.Replace("'", "''") + "'";
        }

        public static string DSignStr(string str)
        {
            // Same form as SignStr but with double quotes, and with no null check.
            return "\"" + str.Replace("\"", "\"\"") + "\"";
        }

        public static string EncryptPassword(string Password)
        {
            var result = "";
            // Adds 4 to every character code; UnEncryptPassword subtracts 4, so the two
            // round-trip, e.g. "abc" to "efg" and back.
            for (var i = 0; i < Password.Length; i++)
                result += ((char)(Password[i] + 4)).ToString();
            return result;
        }

        public static string UnEncryptPassword(string Password)
        {
            var result = "";
            for (var i = 0; i < Password.Length; i++)
                result += ((char)(Password[i] - 4)).ToString();
            return result;
        }

        public static string GetMonth(string YearMonth) //返回XXXX年XX月格式
        {
            // Everything after the first four characters is taken as the month, so "202403" gives
            // "2024年03月".
            return YearMonth.Substring(0, 4) + "年" + YearMonth.Substring(4) + "月";
        }

        public static string GetQuarter(string YearMonth)
        {
            // Month comes from characters 5 and 6, so "202405" gives quarter 2 and "202411" gives
            // quarter 4.
            var month = Convert.ToInt32(YearMonth.Substring(4, 2));
            if (month <= 3)
                return YearMonth.Substring(0, 4) + "年1季度";
            if (month <= 6)
                return YearMonth.Substring(0, 4) + "年2季度";
            if (month <= 9)
                return YearMonth.Substring(0, 4) + "年3季度";
            return YearMonth.Substring(0, 4) + "年4季度";
        }

        public static string GetHalfYear(string YearMonth)
        {
            var month = Convert.ToInt32(YearMonth.Substring(4, 2));
            if (month <= 6)
                return YearMonth.Substring(0, 4) + "年上半年";
            return YearMonth.Substring(0, 4) + "年下半年";
        }

        public static string GetYear(string YearMonth) //返回XXXX年格式
        {
            return YearMonth.Substring(0, 4) + "年";
        }

        public static string PreMonth(string AMonth)
        {
            var year = int.Parse(AMonth.Substring(0, 4));
            // Expects the GetMonth label: characters 6 and 7 hold the month, skipping the year
            // character, so "2024年01月" wraps back to "2023年12月".
            var month = int.Parse(AMonth.Substring(5, 2));
            if (month == 1)
            {
                year--;
                month = 12;
            }
            else
                month--;
            return string.Format("{0}年{1:00}月", year, month);
        }

        public static string PreQuarter(string AQuarter)
        {
            var year = int.Parse(AQuarter.Substring(0, 4));
            // Expects the quarter label from GetQuarter: "2024年1季度" becomes "2023年4季度".
            var quarter = int.Parse(AQuarter.Substring(5, 1));
            if (quarter == 1)
            {
                year--;
                quarter = 4;
            }
            else
                quarter--;
            return string.Format("{0}年{1}季度", year, quarter);
        }

        public static string HtmlEncode(string Astr)
        {
            //将空格转化为&nbsp;
            var result = Astr.Replace(" ", "&nbsp;");
            //将换行转化为<BR>
            result = result.Replace("\r\n", "<BR>");
            result = result.Replace("\n", "<BR>");
            return result;
        }

        public static string Md5Encode(string str)
        {
            var ba = Encoding.UTF8.GetBytes(str);
            var gmd5 = new MD5CryptoServiceProvider();
            // Hashes the UTF-8 bytes and returns 32 uppercase hex digits, the same format as
            // BytesToHexString.
            ba = gmd5.ComputeHash(ba);
            var result = string.Empty;
            foreach (var b in ba)
                result = result + b.ToString("X2");
            return result;
        }

        public static string CommaText(List<string> AList)
        {
            var result = string.Empty;
            foreach (var str in AList)
                if (str.IndexOfAny(new char[] { ',', ' ', ',' }) > -1)
                    result = result + DSignStr(str) + ",";
                else
                    result = result + str + ",";
            return result == string.Empty ? result : result.Substring(0, result.Length - 1);
        }

        public static List<string> DeCommaText(string AStr)
        {
            var list = AStr.Split(new char[] { ',' });
            for (var i = 0; i < list.Length; i++)
                list[i] = list[i].Replace("\"", "");
            return new List<string>(list);
        }

        public static string IncString(string AString)
        {
            if (OftenFunction.SafeToString(AString) == string.Empty)
                return "1";
            var chrArray = AString.ToCharArray();
            for (var i = AString.Length - 1; i >= 0; i--)
            {
                // Increments the rightmost digit below 9 and stops; each 9 passed on the way
                // becomes 0 and non-digits are skipped, so "A19" gives "A20" and "99" gives "00".
                if (AString[i] >= '0' && AString[i] < '9')
                {
                    chrArray[i] += (char)1;
                    break;
                }
                if (AString[i] == '9')
                    chrArray[i] = '0';
            }
            return new string(chrArray);
        }

        public static string LeftStringB(string str, int count)
        {
            var bytes = Encoding.GetEncoding("GB2312").GetBytes(str.ToCharArray());
            if (bytes.Length > count)
                return Encoding.Default.GetString(bytes, 0, count);
            else
                return Encoding.Default.GetString(bytes);
        }

        public static string Left(string str, int count)
        {
            // A count at or above the length returns the whole string; a negative count makes
            // Substring throw.
            if (str.Length <= count)
                return str;

            return str.Substring(0, count);
        }

        public static string Right(string str, int count)
        {
            if (str.Length <= count)
                return str;

            return str.Substring(str.Length - count, count);
        }

        public static string BytesToHexString(byte[] data)
        {
            var sb = new StringBuilder();
            for (var i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        public static int LenB(string str)
        {
            var chrArray = str.ToCharArray();
            // Counts GB2312 bytes, so Chinese characters count as two and ASCII as one.
            return Encoding.GetEncoding("GB2312").GetBytes(chrArray).Length;
        }

        public static int LenB(object str)
        {
            // Converts the object with OftenFunction.SafeToString and measures that text.
            return LenB(OftenFunction.SafeToString(str));
        }

        public static bool In(object AObject, params object[] AList)
        {
            var result = false;
            foreach (var obj in AList)
                if (AObject.GetType() == typeof(string) && obj.ToString() == AObject.ToString() ||
                     Equals(obj, AObject))
                {
                    result = true;
                    break;
                }
            return result;
        }

        public static bool NotIn(object AObject, params object[] AList)
        {
            return !In(AObject, AList);
        }

        public static string BytesToString(byte[] ABytes)
        {
            if (ABytes == null)
                return string.Empty;
            var sb = new StringBuilder();
            var ms = new MemoryStream(ABytes);
            // StreamReader defaults to UTF-8 and honours a byte order mark at the start of the
            // bytes.
            var sr = new StreamReader(ms);
            return sr.ReadToEnd();
        }

        public static byte[] StringToBytes(string AStr)
        {
            var ms = new MemoryStream();
            var sw = new StreamWriter(ms);
            sw.Write(AStr);
            // Closing flushes the writer's buffer into the stream before ToArray copies it;
            // ToArray still works on the closed MemoryStream.
            sw.Close();
            return ms.ToArray();
        }

        public static string LeftB(string param, int len)
        {
            var s = "";
            var ascii = new ASCIIEncoding();
            var b = ascii.GetBytes(param);
            var j = 0;
            for (var i = 0; i <= b.Length - 1; i++)
            {
                // ASCIIEncoding turns each non-ASCII character into '?' (63), which is counted as
                // two bytes. For "ab中" with len 3, j reaches 4 on the third character, so "ab" is
                // returned.
                if (b[i] == 63)
                {
                    j = j + 1;
                }
                j = j + 1;
                if (j == len)
                {
                    s = param.Substring(0, i + 1);
                    break;
                }
                if (j > len)
                {
                    s = param.Substring(0, i);
                    break;
                }
            }
            // If the byte limit is never reached, the whole string is returned.
            if (s == "")
            {
                s = param;
            }
            return s;
        }

        // 小写金额转换为大写表示

        public static string NumToCNum(decimal num)
        {
            string cnumstr = "零壹贰叁肆伍陆柒捌玖"; //中文大写
            string nstr = "万仟佰拾亿仟佰拾万仟佰拾元角分"; //金额单位
            string costr = "";
            string chnstr = "";
            string tmpstr = "";
            string rstr = "";
            int i, j;
            string thiscun = "";
            string thisdan = "";
            int inum = 0;

            // The sign is dropped and the amount rounded to cents with banker's rounding; the
            // digits are then read as a whole number of cents.
            num = Math.Round(Math.Abs(num), 2);
            chnstr = ((long)(num * 100)).ToString();
            j = chnstr.Length;
            if (j > 15)
            {
                return "溢出";
            }
            // Keeps the last j units so each digit lines up with its unit; 100.5 gives "10050" and
            // units 佰拾元角分.
            nstr = nstr.Substring(15 - j);
            for (i = 0; i < j; i++)
            {
                tmpstr = chnstr.Substring(i, 1);
                int k = Convert.ToInt32(tmpstr);
                // Positions j-3, j-7, j-11 and j-15 are the 元, 万, 亿 and 万 group boundaries; a run
                // of zeros is counted in inum and shown as one 零 before the next non-zero digit.
                if (i != (j - 3) && i != (j - 7) && i != (j - 11) && i != (j - 15))
                {
                    if (tmpstr == "0")
                    {
                        thiscun = "";
                        thisdan = "";
                        inum = inum + 1;
                    }
                    else
                    {
                        if (tmpstr != "0" && inum != 0)
                        {
                            thiscun = "零" + cnumstr.Substring(k, 1);
                            thisdan = nstr.Substring(i, 1);
                            inum = 0;
                        }
                        else
                        {
                            thiscun = cnumstr.Substring(k, 1);
                            thisdan = nstr.Substring(i, 1);
                            inum = 0;
                        }
                    }
                }
                else
                {
                    if (tmpstr != "0" && inum != 0)
                    {
                        thiscun = "零" + cnumstr.Substring(k, 1);
                        thisdan = nstr.Substring(i, 1);
                        inum = 0;
                    }
                    else
                    {
                        if (tmpstr != "0" && inum == 0)
                        {
                            thiscun = cnumstr.Substring(k, 1);
                            thisdan = nstr.Substring(i, 1);
                            inum = 0;
                        }
                        else
                        {
                            if (tmpstr == "0" && inum >= 3)
                            {
                                thiscun = "";
                                thisdan = "";
                                inum = inum + 1;
                            }
                            else
                            {
                                if (j >= 11)
                                {
                                    thiscun = "";
                                    inum = inum + 1;
                                }
                                else
                                {
                                    thiscun = "";
                                    thisdan = nstr.Substring(i, 1);
                                    inum = inum + 1;
                                }
                            }
                        }
                    }
                }
                // The 亿 and 元 units are always written even when their digit is zero.
                if (i == (j - 11) || i == (j - 3))
                {
                    thisdan = nstr.Substring(i, 1);
                }
                costr = costr + thiscun + thisdan;
                // A zero in the cents digit ends the text with 整; 100.5 gives "壹佰元零伍角整".
                if (i == (j - 1) && tmpstr == "0")
                {
                    costr = costr + '整';
                }
            }
            // An amount of zero is replaced outright because the loop writes only the 元 unit and 整
            // for it.
            if (num == 0)
            {
                costr = "零元整";
            }
            return costr;
        }
    }
}
