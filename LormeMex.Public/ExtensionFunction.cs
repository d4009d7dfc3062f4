/*
 * Exposes functions of P as extension methods in the global namespace, so they can be called as
 * members, for example text.Left(3) or value.SafeToInt(). Each method except DataTableToHtmlTable
 * passes its arguments straight to P. Its behavior on null, empty or out-of-range input is
 * therefore that of the P function. DataTableToHtmlTable builds its own HTML text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;

/// <summary>
/// 扩展方法，各自转交 P 中同名的静态函数(DataTableToHtmlTable 除外)
/// 放在全局命名空间，只引用 P、LormeMex.WebBase 或 LormeMex.Public 的页面和本程序集都能使用
/// </summary>
public static class ExtensionFunction
{
    public static string SignStr(this string str)
    {
        return P.StringFunction.SignStr(str);
    }

    public static string ClearText(this string AText)
    {
        return P.StringFunction.ClearText(AText);
    }

    public static string Left(this string str, int count)
    {
        return P.StringFunction.Left(str, count);
    }

    public static string Right(this string str, int count)
    {
        return P.StringFunction.Right(str, count);
    }

    public static string LeftB(this string param, int len)
    {
        return P.StringFunction.LeftB(param, len);
    }

    public static string CommaText(this List<string> AList)
    {
        return P.StringFunction.CommaText(AList);
    }

    public static string SafeToString(this object o)
    {
        return P.OftenFunction.SafeToString(o);
    }

    public static int SafeToInt(this object o)
    {
        return P.OftenFunction.SafeToInt(o);
    }

    public static bool SafeToBool(this object o)
    {
        return P.OftenFunction.SafeToBool(o);
    }

    public static DateTime SafeToDateTime(this object o)
    {
        return P.OftenFunction.SafeToDateTime(o);
    }

    public static byte[] DeCompressBytes(this byte[] ABytes)
    {
        return P.OftenFunction.DeCompressBytes(ABytes);
    }

    public static DataSet DeCompressDataSet(this Stream AStream)
    {
        return P.OftenFunction.DeCompressDataSet(AStream);
    }

    public static DateTime ClearMillisecond(this DateTime ATime)
    {
        return P.DateTimeFunction.ClearMillisecond(ATime);
    }

    /// <summary>
    /// 把数据表(按其缺省视图)写成 HTML 表格，首行为列名；Excel 可以直接打开
    /// </summary>
    public static string DataTableToHtmlTable(this DataTable ATable)
    {
        StringBuilder sb = new StringBuilder();
        // The meta tag declares UTF-8, so whoever writes this string out must encode it as UTF-8
        // for non-ASCII names and values to display correctly.
        sb.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n");
        sb.Append("<table border=\"1\">\r\n<tr>");
        foreach (DataColumn dc in ATable.Columns)
        {
            sb.Append("<th>").Append(HttpUtility.HtmlEncode(dc.ColumnName)).Append("</th>");
        }
        sb.Append("</tr>\r\n");
        // Rows come from DefaultView, so any Sort or RowFilter set on it decides row order and
        // which rows appear, while the header still lists every column.
        foreach (DataRowView drv in ATable.DefaultView)
        {
            sb.Append("<tr>");
            foreach (DataColumn dc in ATable.Columns)
            {
                // Both loops walk Columns in the same order, so cells line up under their headers;
                // a DBNull value becomes an empty cell, and A&B becomes A&amp;B.
                sb.Append("<td>").Append(HttpUtility.HtmlEncode(drv[dc.ColumnName].ToString())).Append("</td>");
            }
            sb.Append("</tr>\r\n");
        }
        sb.Append("</table>");
        return sb.ToString();
    }
}
