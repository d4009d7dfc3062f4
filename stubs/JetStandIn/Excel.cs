// Part of the Jet stand-in (see OleDb.cs): Excel files (Extended Properties=Excel 8.0), real .xls
// read and written with NPOI. On Open each sheet becomes a table [<sheet>$] of an in-memory SQLite
// database, its first row giving the column names, as Jet reads a sheet; on Close, when rows were
// changed, each table's rows are written back to its sheet under the header row and the file is
// saved. Compiled where Excel files are opened (the pages), beside OleDb.cs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
  internal sealed partial class OleDbConnection
  {
    private HSSFWorkbook FWorkbook;
    private string FWorkbookPath;
    private long FLoadedChanges;

    partial void OpenWorkbook(string APath)
    {
      FWorkbookPath = APath;
      using (FileStream Stream = File.OpenRead(APath))
        FWorkbook = new HSSFWorkbook(Stream);
      FInner = new SqliteConnection("Data Source=:memory:");
      FInner.Open();
      for (int I = 0; I < FWorkbook.NumberOfSheets; I++)
        LoadSheet(FWorkbook.GetSheetAt(I));
      FLoadedChanges = TotalChanges();
    }

    partial void CloseWorkbook()
    {
      if (FWorkbook != null && TotalChanges() != FLoadedChanges)
      {
        for (int I = 0; I < FWorkbook.NumberOfSheets; I++)
          SaveSheet(FWorkbook.GetSheetAt(I));
        using (FileStream Stream = File.Create(FWorkbookPath))
          FWorkbook.Write(Stream);
      }
      FWorkbook = null;
    }

    private long TotalChanges()
    {
      using (SqliteCommand Command = new SqliteCommand("select total_changes()", FInner))
        return Convert.ToInt64(Command.ExecuteScalar());
    }

    // A sheet as Jet reads it: the first row names the columns (F1, F2 ... where it is blank); a column
    // holding only numbers is a number, one holding only dates a date, else text.
    private void LoadSheet(ISheet ASheet)
    {
      IRow Header = ASheet.GetRow(ASheet.FirstRowNum);
      if (Header == null)
        return;
      List<string> Columns = new List<string>();
      List<object[]> Rows = new List<object[]>();
      for (int C = 0; C < Header.LastCellNum; C++)
      {
        string Name = Header.GetCell(C) == null ? string.Empty : Header.GetCell(C).ToString().Trim();
        Columns.Add(Name == string.Empty ? "F" + (C + 1) : Name);
      }
      for (int R = ASheet.FirstRowNum + 1; R <= ASheet.LastRowNum; R++)
      {
        if (ASheet.GetRow(R) == null)
          continue;
        object[] Values = new object[Columns.Count];
        for (int C = 0; C < Columns.Count; C++)
          Values[C] = CellValue(ASheet.GetRow(R).GetCell(C));
        Rows.Add(Values);
      }
      string Fields = string.Empty, Parameters = string.Empty;
      for (int C = 0; C < Columns.Count; C++)
      {
        Type ColumnType = null;
        foreach (object[] Values in Rows)
          if (Values[C] != DBNull.Value)
            ColumnType = ColumnType == null || ColumnType == Values[C].GetType() ? Values[C].GetType() : typeof(string);
        Fields += (C == 0 ? "" : ", ") + "[" + Columns[C] + "] " +
          (ColumnType == typeof(double) ? "float" : ColumnType == typeof(DateTime) ? "datetime" : ColumnType == typeof(bool) ? "bit" : "varchar(255)");
        Parameters += C == 0 ? "?" : ", ?";
      }
      using (SqliteCommand Command = new SqliteCommand("create table [" + ASheet.SheetName + "$] (" + Fields + ")", FInner))
      {
        Command.ExecuteNonQuery();
        Command.CommandText = "insert into [" + ASheet.SheetName + "$] values (" + Parameters + ")";
        foreach (object[] Values in Rows)
        {
          Command.Parameters.Clear();
          foreach (object Value in Values)
            Command.Parameters.Add(new SqliteParameter { Value = Value });
          Command.ExecuteNonQuery();
        }
      }
    }

    private static object CellValue(ICell ACell)
    {
      if (ACell == null)
        return DBNull.Value;
      CellType Type = ACell.CellType == CellType.Formula ? ACell.CachedFormulaResultType : ACell.CellType;
      switch (Type)
      {
        case CellType.Numeric:
          if (DateUtil.IsCellDateFormatted(ACell))
            return ACell.DateCellValue;
          return ACell.NumericCellValue;
        case CellType.Boolean:
          return ACell.BooleanCellValue;
        case CellType.String:
          return ACell.StringCellValue == string.Empty ? (object)DBNull.Value : ACell.StringCellValue;
        default:
          return DBNull.Value;
      }
    }

    // The table's rows go under the sheet's header row, in the header's column order.
    private void SaveSheet(ISheet ASheet)
    {
      DataTable Table = new DataTable();
      try
      {
        using (SqliteDataAdapter Adapter = new SqliteDataAdapter("select * from [" + ASheet.SheetName + "$]", FInner))
          Adapter.Fill(Table);
      }
      catch (SqliteException)
      {
        return;
      }
      for (int R = ASheet.LastRowNum; R > ASheet.FirstRowNum; R--)
        if (ASheet.GetRow(R) != null)
          ASheet.RemoveRow(ASheet.GetRow(R));
      ICellStyle DateStyle = null;
      for (int R = 0; R < Table.Rows.Count; R++)
      {
        IRow Row = ASheet.CreateRow(ASheet.FirstRowNum + 1 + R);
        for (int C = 0; C < Table.Columns.Count; C++)
        {
          object Value = Table.Rows[R][C];
          if (Value == DBNull.Value)
            continue;
          ICell Cell = Row.CreateCell(C);
          if (Value is DateTime)
          {
            if (DateStyle == null)
            {
              DateStyle = FWorkbook.CreateCellStyle();
              DateStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");
            }
            Cell.SetCellValue((DateTime)Value);
            Cell.CellStyle = DateStyle;
          }
          else if (Value is bool)
            Cell.SetCellValue((bool)Value);
          else if (Value is string || Value is byte[])
            Cell.SetCellValue(Value.ToString());
          else
            Cell.SetCellValue(Convert.ToDouble(Value, CultureInfo.InvariantCulture));
        }
      }
    }
  }
}
