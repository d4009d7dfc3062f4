/*
 * Converts between DataTable or DbDataReader contents and comma-separated text, in both
 * directions. Every value written passes through QuotedString, which escapes line breaks and
 * quotes so each record stays on one physical line. Readers split each line with SplitLine and
 * undo that escaping with UnQuotedString, so both sides depend on the same encoding. Imported
 * fields arrive as strings and are assigned to the target table's columns, with empty fields
 * becoming DBNull.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Data.Common;
using System.Collections.Generic;

namespace P.Data
{
  public class CSVFunction
  {
    /// <summary>
    /// Private constructor, so the class cannot be instantiated and its members are used
    /// statically.
    /// </summary>
    private CSVFunction() { }

    /// <summary>
    /// Turns CR and LF into the two-character sequences \r and \n, doubles embedded quotes, then
    /// wraps the result in quotes, so a"b becomes "a""b". DBNull gives an empty ToString and is
    /// written as "", which the readers turn back into DBNull; a null argument throws on ToString.
    /// </summary>
    private static string QuotedString(object AObject)
    {
      StringBuilder s = new StringBuilder(AObject.ToString());
      s.Replace("\r", "\\r").Replace("\n", "\\n");
      return s.Replace("\"", "\"\"").Insert(0, "\"").Append("\"").ToString();
    }

    /// <summary>
    /// Splits on commas outside quotes by flipping a flag at every quote character, so a doubled
    /// quote flips it twice and leaves it unchanged. Fields keep their quotes: "a,b",c gives the
    /// field "a,b" with its quotes, and then c. An empty line gives one empty field.
    /// </summary>
    public static string[] SplitLine(string ALine)
    {
      List<string> AList = new List<string>();
      bool AInQuote = false;
      int AStart = 0;
      for (int i = 0; i < ALine.Length; i++)
      {
        if (ALine[i] == '"')
          AInQuote = !AInQuote;
        else if (ALine[i] == ',' && !AInQuote)
        {
          AList.Add(ALine.Substring(AStart, i - AStart));
          AStart = i + 1;
        }
      }
      AList.Add(ALine.Substring(AStart));
      return AList.ToArray();
    }

    /// <summary>
    /// Undoes QuotedString by first restoring \r and \n. If the field starts with a quote, it drops
    /// the first and last characters and collapses doubled quotes, so "a""b" becomes a"b and ""
    /// becomes an empty string.
    /// </summary>
    public static string UnQuotedString(string AString)
    {
      AString = AString.Replace("\\r", "\r").Replace("\\n", "\n");
      if (AString.StartsWith("\""))
      {
        return AString.Substring(1, AString.Length - 2).Replace("\"\"", "\"");
      }
      else
        return AString;
    }

    /// <summary>
    /// 数据集转换为字符串，CSV格式
    /// </summary>
    public static string Table2CSV(DataTable ATable)
    {
      string s = String.Empty;
      foreach (DataColumn AColumn in ATable.Columns)
      {
        // A QuotedString result always has at least its two quotes, so this test is true only
        // before the first column is added.
        if (s == String.Empty)
          s = QuotedString(AColumn.ColumnName);
        else
          s = s + "," + QuotedString(AColumn.ColumnName);
      }
      string s1;
      foreach (DataRow ARow in ATable.Rows)
      {
        s1 = String.Empty;
        foreach (object o in ARow.ItemArray)
        {
          if (s1 == String.Empty)
          {
            s1 = QuotedString(o);
          }
          else
          {
            s1 = s1 + "," + QuotedString(o);
          }
        }
        // Rows are joined with CRLF after the header, so the result has no trailing line break.
        s = s + "\r\n" + s1;
      }
      return s;
    }

    /// <summary>
    /// 数据集转换为字符串，没有标题栏
    /// </summary>
    public static string Table2CSVNoTitle(DataTable ATable)
    {
      StringBuilder s1 = new StringBuilder();
      foreach (DataRow ARow in ATable.Rows)
      {
        foreach (object o in ARow.ItemArray)
        {
          s1.Append(QuotedString(o)).Append(",");
        }
        // Removes the comma that follows the row's last value.
        s1.Length--;
        s1.AppendLine();
      }
      return s1.ToString();
    }

    public static void Table2CSV(DbDataReader reader, TextWriter AWriter)
    {
      StringBuilder sb = new StringBuilder();
      for (int i = 0; i < reader.FieldCount; i++)
      {
        sb.Append(QuotedString(reader.GetName(i))).Append(",");
      }
      // Removes the trailing comma of the header line before it is written.
      sb.Length--;
      AWriter.WriteLine(sb);
      while (reader.Read())
      {
        sb.Length = 0;
        for (int i = 0; i < reader.FieldCount; i++)
        {
          object obj = reader[i];
          sb.Append(QuotedString(obj)).Append(",");
        }
        sb.Length--;
        AWriter.WriteLine(sb);
      }
      // Closes the reader once it is exhausted; the writer stays open for the caller.
      reader.Close();
    }

    /// <summary>
    /// 转换为数据集，CSV格式
    /// </summary>
    public static void Stream2Table(StreamReader AReader, ref DataTable ATable)
    {
      string s = AReader.ReadLine();
      String[] ATitles = SplitLine(s);
      for (int i = 0; i < ATitles.Length; i++)
        ATitles[i] = UnQuotedString(ATitles[i]);
      // Only the field count is compared. The unquoted header names then pick the target column
      // for each field, so a header name missing from the table fails when its first value is
      // assigned.
      if (ATitles.Length != ATable.Columns.Count)
        throw new Exception("导入的文本与表结构不符合");
      while ((s = AReader.ReadLine()) != null)
      {
        string ss;
        string[] s1 = SplitLine(s);
        DataRow ARow = ATable.NewRow();
        for (int i = 0; i < s1.Length; i++)
        {
          ss = UnQuotedString(s1[i]);
          // Empty fields, including a quoted "", become DBNull. Any other text is assigned as a
          // string, and the DataRow converts it to the column type.
          if (ss == String.Empty)
            ARow[ATitles[i]] = DBNull.Value;
          else
            ARow[ATitles[i]] = ss;
        }
        ATable.Rows.Add(ARow);
      }
    }

    /// <summary>
    /// 转换为数据集，没有标题栏
    /// </summary>
    public static void Stream2TableNoTitle(StreamReader AReader, ref DataTable ATable)
    {
      string s;
      while ((s = AReader.ReadLine()) != null)
      {
        string ss;
        string[] s1 = SplitLine(s);
        DataRow ARow = ATable.NewRow();
        for (int i = 0; i < s1.Length; i++)
        {
          // Fields are matched to columns by position, so a line with more fields than the table
          // has columns throws on assignment.
          ss = UnQuotedString(s1[i]);
          if (ss == String.Empty)
            ARow[i] = DBNull.Value;
          else
            ARow[i] = ss;
        }
        ATable.Rows.Add(ARow);
      }
    }
  }
}
