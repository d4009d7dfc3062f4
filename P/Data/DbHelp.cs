/*
 * Builds and runs SQL for one ADO.NET provider through a factory, connection, optional transaction
 * and a Hashtable of global values, all shared by every command the instance creates. Most entry
 * points pass their text through ConvertSQL, which substitutes {$$name} placeholders from the
 * global values, then run it with the common timeout and rethrow failures with the executed SQL
 * attached. From a PageDataInfo it builds filtered queries and paged queries, with separate SQL
 * for Oracle rownum, SQL Server Row_Number and a TOP-based form. It rebuilds a table's structure
 * by copying rows to a staging table, dropping and recreating the table, and copying the rows
 * back. Export and import are driven by option DataSets from GetExportOptionStruct and
 * GetImportOptionStruct; imports are staged into "_tmp" tables, checked for conflicts, and then
 * merged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using P;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.OracleClient;

namespace P.Data
{
  #region DbHelp
  /// <summary>
  /// The class never opens, closes or commits the connection or transaction it is given; the caller
  /// owns their lifetime and state, and every command here only borrows them.
  /// </summary>
  public class DbHelp
  {
    /// <summary>
    /// Assigned to DbCommand.CommandTimeout, which ADO.NET measures in seconds, so 60000 is about
    /// 16.7 hours. It is public and read each time a command is created, so a change affects only
    /// commands built afterwards.
    /// </summary>
    public int CommandTimeout=60000;

    //-----------------------------------------成员函数-------------------------------------------------------
    public DbHelp(DbProviderFactory AFactory,DbConnection AConnection,DbTransaction ATrans,Hashtable AGlobalValue)
    {
      // The references are kept as given. The Hashtable is read again on every ConvertSQL call, so
      // entries added to it later appear in later SQL.
      FDbProviderFactory = AFactory;
      FDbTransaction = ATrans;
      FDbConnection = AConnection;
      FGlobalValue = AGlobalValue;
    }

    /// <summary>
    /// Returns null instead of throwing when HasTable's zero-row probe fails, so callers that index
    /// the result must check for null first.
    /// </summary>
    public DataTable GetTableColumns(string ATableName)
    {
      if (HasTable(ATableName))
        return GetColumnStruct("select * from " + QuotedObject(ATableName));
      else
        return null;
    }

    /// <summary>
    /// Returns the provider's schema table for a query, with one row per result column carrying
    /// ColumnName, ColumnSize and DataType. CopyTableStruct, CopyTableData and GetPageSqlInner look
    /// these rows up by column name.
    /// </summary>
    public DataTable GetColumnStruct(string ASQL)
    {
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.Transaction = FDbTransaction;
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.CommandText = ConvertSQL(ASQL);
      MyDbCommand.Connection = FDbConnection;

      try
      {
        // SchemaOnly makes the command return column metadata without reading rows, and KeyInfo
        // adds key and base-column details to the schema table.
        IDataReader dr=MyDbCommand.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
        DataTable RetTable=dr.GetSchemaTable();
        // The reader is closed before returning so the shared connection can run the next command.
        dr.Close();
        return RetTable;
      }
      catch (Exception ex)
      {
        // Wraps the provider error with the SQL after placeholder substitution and keeps the
        // original exception as InnerException.
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
    }

    /// <summary>
    /// Creates ANewTableName with the columns of AOldTableName by reading a zero-row result ("where
    /// 1=2"). Fill with default adapter settings loads no key information, so the new table is
    /// created without a primary key.
    /// </summary>
    private void CopyTableStruct(string AOldTableName, string ANewTableName)
    {
      DataTable TblNewTable = GetDataTable("select * from " + QuotedObject(AOldTableName) + " where 1=2");
      TblNewTable.TableName = ANewTableName;
      DataTable TblStruct = GetTableColumns(AOldTableName);
      // Without this loop every string column would have MaxLength -1, and GetColumnDefine would
      // turn each into varchar(255) instead of the source width.
      foreach (DataColumn Col in TblNewTable.Columns)
      {
        if (Col.DataType == typeof(string))
        {
          // Takes the first schema row whose ColumnName matches and copies its ColumnSize, so a
          // source column of varchar(40) becomes varchar(40) in the new table.
          Col.MaxLength = (int)TblStruct.Select("ColumnName=" + StringFunction.SignStr(Col.ColumnName))[0]["ColumnSize"];
        }
      }
      CreateTable(TblNewTable);
    }

    /// <summary>
    /// Inserts the rows of OrgTableName into NewTableName, creating the target from the source's
    /// structure if it is missing. Only columns present in both tables by name are copied. On SQL
    /// Server the widest stored string value of each column is checked against the target width
    /// first.
    /// </summary>
    private void CopyTableData(string OrgTableName, string NewTableName)
    {
      if (!this.HasTable(NewTableName))
      {
        CopyTableStruct(OrgTableName, NewTableName);
      }

      string Fields="";
      // Both schema tables are read even when the target was just created, so the widths compared
      // below are those the database reports for the target.
      DataTable TblOpenParams = GetTableColumns(OrgTableName);
      DataTable TblNewParams = GetTableColumns(NewTableName);
      // Keys the target schema table on ColumnName so Rows.Find can look a column up by name, for
      // example Find("Code").
      TblNewParams.PrimaryKey = new DataColumn[] { TblNewParams.Columns["ColumnName"] };
      string StrMax="";
      foreach (DataRow Row in TblOpenParams.Rows)
      {
        // Source columns missing from the target are skipped, and target-only columns are left to
        // the database defaults in the insert below.
        if (TblNewParams.Rows.Find(Row["ColumnName"]) != null)
        {
          // Compares the type's full name ("System.String") to decide whether the column needs a
          // length check.
          if (TblNewParams.Rows.Find(Row["ColumnName"])["DataType"].ToString() == typeof(string).ToString())
          {
            // Builds one aggregate per string column only when the connection is a SqlConnection.
            // For columns Name and Code the result is "Max(DataLength(Name)) as
            // Name,\nMax(DataLength(Code)) as Code", so each result column is named after the
            // column it measures.
            if (StrMax == String.Empty)
            {
              if (this.DbConnection is SqlConnection)
              {
                StrMax = String.Format("Max(DataLength({0})) as {0}", QuotedObject(Row["ColumnName"].ToString()));
              }
            }
            else
            {
              if (this.DbConnection is SqlConnection)
              {
                StrMax += String.Format(",\nMax(DataLength({0})) as {0}", QuotedObject(Row["ColumnName"].ToString()));
              }
            }
          }
     
          // Accumulates the shared column list used on both sides of the insert, so the selected
          // values line up with the target columns by position.
          if (Fields == String.Empty)
            Fields = QuotedObject(Row["ColumnName"].ToString());
          else
            Fields = Fields + ",\n" + QuotedObject(Row["ColumnName"].ToString());
        }
      }
      if (StrMax != String.Empty)
      {
        // Returns a single row whose columns hold the largest DataLength of each measured column;
        // for an empty source table these are DBNull.
        DataTable TblMax=this.GetDataTable("select " + StrMax + " from " + QuotedObject(OrgTableName));
        foreach (DataRow Row in TblMax.Rows)
        {
          foreach (DataColumn Col in TblMax.Columns)
          {
            // The result column name is also the source column name, so it finds the target width
            // directly. Example: target ColumnSize 10 and measured maximum 14 takes this branch
            // and throws.
            if ((int)TblNewParams.Rows.Find(Col.ColumnName)["ColumnSize"] < OftenFunction.SafeToInt(Row[Col]))
            {
              if (this.DbConnection is SqlConnection)
              {
                // Fetches the rows whose value has exactly the maximum length and describes the
                // first of them as "column=[value]" lines for the error message.
                DataTable TblError = GetDataTable("select * from " + QuotedObject(OrgTableName) + " where DataLength(" + QuotedObject(Col.ColumnName) + ") = " + Row[Col].ToString());
                string KeyValueDesc = "";
                foreach (DataColumn dc in TblError.Columns)
                {
                  KeyValueDesc = KeyValueDesc + dc.ColumnName + "=[" + OftenFunction.SafeToString(TblError.Rows[0][dc]) + "]\n";
                }
                // The message names the source and target tables, the column, its declared size,
                // the measured size and the offending row's values, and nothing is inserted.
                throw new Exception(string.Format("复制表数据[{0}]-->[{1}]时出错，字段:[{2}]的规定大小是[{3}],实际上是[{4}]\n出错的数据:\n{5}",
                  OrgTableName, NewTableName, Col.ColumnName, TblNewParams.Rows.Find(Col.ColumnName)["ColumnSize"], Row[Col], KeyValueDesc));
              }
            }
          }
        }
      }
      
      // When the tables share no column names, Fields stays empty and no insert is attempted.
      if (Fields != String.Empty)
      { 
        // For shared columns A and B this produces "insert into T\n(\nA,\nB)select A,\nB from S",
        // a single server-side copy inside the current transaction.
        ExecuteSqlInter("insert into " + QuotedObject(NewTableName) + "\n(\n" + Fields + ")" +
          "select " + Fields + " from " + QuotedObject(OrgTableName));
      }
    }

    /// <summary>
    /// Null or whitespace-only SQL returns without running anything, which lets ExecuteSql pass
    /// empty batches such as the text between two consecutive "go" lines.
    /// </summary>
    private void ExecuteSqlInter(string ASql)
    {
      if (ASql == null || ASql.Trim() == String.Empty)
        return;
      
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.Transaction = FDbTransaction;
      MyDbCommand.CommandText = ConvertSQL(ASql);
      
      try
      {
        MyDbCommand.ExecuteNonQuery();
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
    }   

    public void DropTable(string ATableName)
    {
      ExecuteSqlInter("drop table " + QuotedObject(ATableName));
    }

    /// <summary>
    /// Deletes every row and keeps the table and its structure, unlike DropTable.
    /// </summary>
    private void ClearTable(string ATableName)
    {
      ExecuteSqlInter("delete from " + QuotedObject(ATableName));
    }

    /// <summary>
    /// Maps a DataColumn to a column definition for CREATE TABLE. An ExtendedProperties entry
    /// "TrueType" is used verbatim as the type and overrides the mapping. Types not listed here,
    /// such as short, float or Guid, produce an empty string.
    /// </summary>
    private string GetColumnDefine(DataColumn AColumn)
    {
      string Result = String.Empty;

      if (AColumn.ExtendedProperties.ContainsKey("TrueType"))
      {
        Result = QuotedObject(AColumn.ColumnName) + " " + AColumn.ExtendedProperties["TrueType"].ToString();
        return Result;
      }
      else if (AColumn.DataType == typeof(string))
      {
        // MaxLength -1 is DataColumn's default for no limit; for example a string column with
        // MaxLength 20 gives "Name varchar(20)", while -1 gives "Name varchar(255)".
        if (AColumn.MaxLength != -1)
        {
          Result = QuotedObject(AColumn.ColumnName) + string.Format(" varchar({0})", AColumn.MaxLength.ToString());
        }
        else
        {         
          Result = QuotedObject(AColumn.ColumnName) + " varchar(255)";
        }
      }
      else if (AColumn.DataType == typeof(bool))
        Result = QuotedObject(AColumn.ColumnName) + " bit";
      else if (AColumn.DataType == typeof(int))
        Result = QuotedObject(AColumn.ColumnName) + " int";
      else if (AColumn.DataType == typeof(long))
        Result = QuotedObject(AColumn.ColumnName) + " bigint";
      else if (AColumn.DataType == typeof(DateTime))
        Result = QuotedObject(AColumn.ColumnName) + " datetime";
      else if (AColumn.DataType == typeof(decimal))
      {
        // Every decimal column gets precision 28 and scale 2, so values with more than two decimal
        // places are rounded or rejected by the database on insert.
        Result = QuotedObject(AColumn.ColumnName) + " decimal(28,2)";       
      }
      else if (AColumn.DataType == typeof(double))
      {
        Result = QuotedObject(AColumn.ColumnName) + " float";
      }
      else if (AColumn.DataType == typeof(byte[]))
      {
        Result = QuotedObject(AColumn.ColumnName) + " image";
      }
      return Result;
    }

    /// <summary>
    /// Issues one CREATE TABLE from a DataTable's columns and primary key. The table name and each
    /// column name go through QuotedObject.
    /// </summary>
    private void CreateTable(DataTable ATable)
    {
      string FieldStr = String.Empty;
      string PrimaryKey = String.Empty;
      foreach (DataColumn Col in ATable.Columns)
      {
        // Computed columns, those with an Expression, exist only in the DataTable and are left out
        // of the database table.
        if (Col.Expression == String.Empty)
        {
          if (FieldStr == String.Empty)
            FieldStr = GetColumnDefine(Col);
          else
            FieldStr = FieldStr + ",\n" + GetColumnDefine(Col);
        }
      }
      foreach (DataColumn Col in ATable.PrimaryKey)
      {
        if (PrimaryKey == String.Empty)
          PrimaryKey = QuotedObject(Col.ColumnName);
        else
          PrimaryKey = PrimaryKey + "," + QuotedObject(Col.ColumnName);
      }
      // The constraint name is the table name with '#' removed plus "_pk", so a temporary table
      // "#Work" gets a constraint named "Work_pk".
      if (ATable.PrimaryKey.Length > 0)
      {
        ExecuteSqlInter("Create Table " + QuotedObject(ATable.TableName) + "\n(\n" + FieldStr + ",\nCONSTRAINT " + QuotedObject(ATable.TableName.Replace("#", "") + "_pk") + " PRIMARY KEY(" + PrimaryKey + ")\n)");
      }
      else
      {
        ExecuteSqlInter("Create Table " + QuotedObject(ATable.TableName) + "\n(\n" + FieldStr + "\n)");
      }
    }

    /// <summary>
    /// Appends rows matching ATerm to ATable. The table name is used without QuotedObject and the
    /// text does not go through ConvertSQL. If ATable has a primary key, Fill merges returned rows
    /// into existing rows with the same key instead of adding duplicates.
    /// </summary>
    private void FillDataTableByTerm(DataTable ATable, string ATerm)
    {
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.Transaction = FDbTransaction;
      MyDbCommand.CommandText = "select * from " + ATable.TableName + " where " + ATerm;
      DbDataAdapter MyDbDataAdapter = FDbProviderFactory.CreateDataAdapter();
      MyDbDataAdapter.SelectCommand = MyDbCommand;
      try
      {
        MyDbDataAdapter.Fill(ATable);
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n"+MyDbCommand.CommandText+"\r\ndetail informat:\r\n"+ex.Message,ex);
      }
    }

    /// <summary>
    /// Formats a filter value for SQL. String and DateTime columns always go through
    /// StringFunction.SignStr. Other values that parse as an invariant decimal are emitted
    /// unquoted, so "-3.50" stays -3.50 and " 2" becomes 2. Values that do not parse also go
    /// through SignStr.
    /// </summary>
    private string TermValueSql(Type AColumnType, string AValue)
    {
      if (AColumnType == typeof(string) || AColumnType == typeof(DateTime))
        return StringFunction.SignStr(AValue);
      decimal Number;
      if (decimal.TryParse(AValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Number))
        return Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
      return StringFunction.SignStr(AValue);
    }

    /// <summary>
    /// Keeps only parentheses and whitespace from a bracket field, so "((" stays "((" and any other
    /// characters are dropped; null gives an empty string.
    /// </summary>
    private string TermBracket(string ABracket)
    {
      if (ABracket == null)
        return String.Empty;
      StringBuilder Result = new StringBuilder();
      foreach (char C in ABracket)
      {
        if (C == '(' || C == ')' || char.IsWhiteSpace(C))
          Result.Append(C);
      }
      return Result.ToString();
    }

    /// <summary>
    /// Builds the filtered form of AInfo.SQL: each TermDefine becomes one condition, the conditions
    /// are joined by AND or OR, AddonsTerm is combined in, and the base SQL is wrapped as the
    /// derived table "wholesql". GetPageSql and GetPageRecordCountSql both build on this text.
    /// </summary>
    private string GetPageSqlInner(PageDataInfo AInfo)
    {
      string ResultSQL="";
      if (AInfo.Terms != null && AInfo.Terms.Length > 0)
      {
        // The base query's schema supplies each term column's .NET type, so a term naming a column
        // that is not in the query's result fails at the [0] index below.
        DataTable StructDataTable = GetColumnStruct(AInfo.SQL);
        for (int I = 0; I < AInfo.Terms.Length; I++)
        {
          TermDefine CurrentTerm = AInfo.Terms[I];
          string CurrentTermSQL = String.Empty;
          // The schema's DataType is a Type whose string form, such as "System.Int32", is resolved
          // back with Type.GetType to choose quoting in TermValueSql.
          Type ColumnType = Type.GetType(StructDataTable.Select("ColumnName=" + StringFunction.SignStr(CurrentTerm.ColumnName))[0]["DataType"].ToString());

          string LeftBracket = TermBracket(Convert.ToString(CurrentTerm.LeftBracket));
          string RightBracket = TermBracket(Convert.ToString(CurrentTerm.RightBracket));

          // The comparison operators format their value with TermValueSql. The LIKE operators
          // always pass the value through StringFunction.SignStr with % added: StartWith "ab"
          // gives LIKE on "ab%", EndWith on "%ab", Include on "%ab%". AllInclude adds no
          // wildcards, so any % the caller supplied is used as given.
          switch (CurrentTerm.Operator)
          {
            case TermDefine.OperatorType.Equ:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " = " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.NotEqu:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " <> " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.Biggish:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " > " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.BiggishEqu:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " >= " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.Less:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " < " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.LessEqu:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " <= " +
                TermValueSql(ColumnType, CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.StartWith:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " LIKE " + StringFunction.SignStr(CurrentTerm.Value + "%") + RightBracket;
              break;
            case TermDefine.OperatorType.NotStartWith:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " NOT LIKE " + StringFunction.SignStr(CurrentTerm.Value + "%") + RightBracket;
              break;
            case TermDefine.OperatorType.EndWith:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " LIKE " + StringFunction.SignStr("%" + CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.NotEndWith:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " NOT LIKE " + StringFunction.SignStr("%" + CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.Include:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " LIKE " + StringFunction.SignStr("%" + CurrentTerm.Value + "%") + RightBracket;
              break;
            case TermDefine.OperatorType.AllInclude:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " LIKE " + StringFunction.SignStr(CurrentTerm.Value) + RightBracket;
              break;
            case TermDefine.OperatorType.NotInclude:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " NOT LIKE " + StringFunction.SignStr("%" + CurrentTerm.Value + "%") + RightBracket;
              break;
            case TermDefine.OperatorType.In:
              // The value is split on commas, and each piece is formatted for the column type;
              // pieces are not trimmed, but the decimal parse accepts surrounding spaces. For an
              // int column, "1, 2" gives "in ( 1,2)".
              string[] TmpAryStr = CurrentTerm.Value.Split(',');
              string InValue=String.Empty;

              foreach(string TermValue in TmpAryStr){
                InValue+=TermValueSql(ColumnType, TermValue) + ",";
              }
              // Removes the comma left after the last piece.
              InValue = InValue.Substring(0, InValue.Length - 1);
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " in ( " + InValue + ")" + RightBracket;
              break;
            case TermDefine.OperatorType.NotIn:
              TmpAryStr = CurrentTerm.Value.Split(',');
              InValue = String.Empty;
              foreach(string TermValue in TmpAryStr){
                InValue+=TermValueSql(ColumnType, TermValue) + ",";
              }
              InValue = InValue.Substring(0, InValue.Length - 1);
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " NOT IN ( " + InValue + ")" + RightBracket;
              break;
            // IsNull and IsNotNull ignore the term's Value.
            case TermDefine.OperatorType.IsNull:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " IS NULL" + RightBracket;
              break;
            case TermDefine.OperatorType.IsNotNull:
              CurrentTermSQL = LeftBracket + QuotedObject(CurrentTerm.ColumnName) + " IS NOT NULL" + RightBracket;
              break;
          }
          // A term's Logic joins it to the next term, so the last term's Logic is never used.
          // Terms A(And), B(Or), C give "A AND\r\nB OR\r\nC".
          if (I < AInfo.Terms.Length - 1)
            ResultSQL = ResultSQL + CurrentTermSQL + ((CurrentTerm.Logic == TermDefine.LogicType.And) ? " AND\r\n" : " OR\r\n");
          else
            ResultSQL += CurrentTermSQL;
        }
      }

      // The generated conditions and AInfo.AddonsTerm are passed to OftenFunction.TermCombine;
      // when the combined text is empty, no WHERE clause is added below.
      ResultSQL = OftenFunction.TermCombine(ResultSQL, AInfo.AddonsTerm);
      // The four branches cover VisibleFields empty or set and a filter present or absent. The
      // filter is wrapped in parentheses so an OR inside it cannot combine with anything outside.
      if (AInfo.VisibleFields == null || AInfo.VisibleFields == string.Empty)
      {
        if (ResultSQL == string.Empty)
          ResultSQL = AInfo.SQL;
        else
          ResultSQL = "select * from (" + AInfo.SQL + ") wholesql where (" + ResultSQL + ")";
      }
      else
      {
        if(ResultSQL==string.Empty)
          ResultSQL= "select " + AInfo.VisibleFields + " from (" + AInfo.SQL + ") wholesql";
        else
          ResultSQL = "select " + AInfo.VisibleFields + " from (" + AInfo.SQL + ") wholesql where (" + ResultSQL + ")";
      }
      return ResultSQL;
    }

    /// <summary>
    /// Returns the query for one page. The ORDER BY comes from SortFields, and when paging is
    /// allowed the key fields are appended to it to make the order complete. The paging SQL is
    /// Oracle rownum, SQL Server Row_Number or a TOP/NOT IN form, chosen by provider. PageNumber is
    /// zero-based.
    /// </summary>
    public string GetPageSql(PageDataInfo AInfo)
    {
      string ResultSQL;
      
      string BasePrimaryKey=String.Empty;
      string CombinePrimaryKey=string.Empty;
      string OrderKeys = String.Empty;
      string ReOrderKeys = string.Empty;
      
      string SQL=GetPageSqlInner(AInfo);
      if (AInfo.SortFields != null)
      {
        foreach (PageDataInfo.SortFieldDef SFD in AInfo.SortFields)
        {
          if (SFD.SortType == PageDataInfo.SortType.ASC)
          {
            // Sort fields Name ASC and Date DESC produce "Name,Date DESC" once the trailing comma
            // is removed.
            OrderKeys = OrderKeys + SFD.FieldName + ",";
          }
          else
          {
            OrderKeys = OrderKeys + SFD.FieldName + " DESC,";
          }
        }
        if (OrderKeys != String.Empty)
          OrderKeys = OrderKeys.Substring(0, OrderKeys.Length - 1);
      }
      

      if (AInfo.AllowPage)
      {
        // KeyFields is read only when paging, since only the paging SQL needs a unique ordering or
        // a key expression.
        if (AInfo.KeyFields != null)
        {
          foreach (string Key in AInfo.KeyFields)
          {
            BasePrimaryKey=BasePrimaryKey+Key+",";
            // The keys are joined with '+' into one SQL expression, so keys A and B give "A+B",
            // which the TOP branch compares with NOT IN as a single value.
            CombinePrimaryKey = CombinePrimaryKey + Key + "+";
            if (OrderKeys != String.Empty)
            {
              // Keys are appended only when there are explicit sort fields. The test is a plain
              // substring search, so key Id is not added when OrderKeys already contains
              // "OrderId".
              if (OrderKeys.IndexOf(Key) == -1)
              {
                OrderKeys = OrderKeys + "," + Key;
              }
            }
          }
          if (BasePrimaryKey != String.Empty)
            BasePrimaryKey = BasePrimaryKey.Substring(0, BasePrimaryKey.Length - 1);
          if (CombinePrimaryKey != String.Empty)
            CombinePrimaryKey = CombinePrimaryKey.Substring(0, CombinePrimaryKey.Length - 1);
        }

        //如果是System.Data.OracleClient.OracleClientFactory的子类或本身
        if (
          FDbProviderFactory.GetType() == typeof(System.Data.OracleClient.OracleClientFactory) ||
          FDbProviderFactory.GetType().IsSubclassOf(typeof(System.Data.OracleClient.OracleClientFactory))
          )
        {
          // {2} is the ordered query, {1} the last row number to keep and {0} the number of rows
          // to skip. The inner rownum filter is applied after the inner query's ORDER BY.
          string StrSql = @"
          SELECT PageDataSqlR.*
          FROM
                (
                  SELECT PageDataSql.*, rownum PageDataRowNum
                  FROM
                  (
                  {2}
                  ) PageDataSql
                  WHERE rownum <= {1}
                ) PageDataSqlR
          WHERE PageDataRowNum > {0}
          ";

          // For PageNumber 2 and PageSize 10, FROM is 20 and PEND is 30, so rownum values 21 to 30
          // are returned.
          int FROM = AInfo.PageNumber * AInfo.PageSize;
          int PEND = (AInfo.PageNumber + 1) * AInfo.PageSize;

          string QrySql = "select * from (" + SQL + ") PageDataSql " + (OrderKeys == string.Empty ? "" : "order by " + OrderKeys);
          ResultSQL = string.Format(StrSql, FROM.ToString(), PEND.ToString(), QrySql);
        }
        else if (FDbProviderFactory is System.Data.SqlClient.SqlClientFactory && this.FDbConnection.ServerVersion.CompareTo("09.00.1399") >=0)
        {
          // This branch runs for SqlClient when ServerVersion compares at or after "09.00.1399" as
          // a string, for example "10.50.1600" but not "08.00.2039". Without sort fields the key
          // list alone orders the rows.
          string RealOrderKeys = OrderKeys == string.Empty ? BasePrimaryKey : OrderKeys;
          // Rows are numbered from 1, so page 2 of size 10 takes _rownumber 21 to 30. The extra
          // _rownumber column is part of the returned rows.
          ResultSQL = 
            "select * from " +
            "(select *, Row_Number() Over(Order by "+RealOrderKeys+") as _rownumber from (" + SQL + ") PageDataSql) PRowNumber " +
            "where _rownumber BETWEEN " + (AInfo.PageNumber * AInfo.PageSize + 1) + " and " + ((AInfo.PageNumber + 1) * AInfo.PageSize);
        }
        else
        {
          // The first page needs only a TOP of PageSize rows, with no key expression.
          if (AInfo.PageNumber == 0)
          {
            // For later pages, the outer query takes the first (PageNumber+1)*PageSize rows and
            // drops those whose key expression is among the first PageNumber*PageSize rows. Page 2
            // of size 10 keeps rows 21 to 30 out of the top 30. This relies on KeyFields being set
            // and the ordering being stable.
            ResultSQL = "select top " + AInfo.PageSize.ToString() + " * from (" + SQL + ") PageDataSql " + (OrderKeys == string.Empty ? "" : "order by " + OrderKeys);
          }
          else
          {
            /******
             * select top pagesize *
            from
              select top 2*pagesize * from (PageDataSql) PageDataSqlA1 order by pageorder) PageDataSqlA2
            where
              PrimaryKey!=last page PrimaryKey
            **/
            ResultSQL = @"
          select 
            * 
          from 
            (select Top " + ((AInfo.PageNumber + 1) * AInfo.PageSize).ToString() + " * from (" + SQL + ") PageDataSqlA1 " + (OrderKeys == string.Empty ? "" : "order by " + OrderKeys) + @") PageDataSqlA2
          where 
            " + CombinePrimaryKey + @" not in 
            (
              select " + CombinePrimaryKey + @" from (select Top " + (AInfo.PageNumber * AInfo.PageSize).ToString() + " * from (" + SQL + ") PageDataSqlB1 " + (OrderKeys == string.Empty ? "" : "order by " + OrderKeys) + @") PageDataSqlB2
            )";
          }
        }
        return ResultSQL;
      }
      else
      {
        // Without paging, only the base query and the ORDER BY are returned.
        return "select * from ("+SQL+") PageDataSql " + (OrderKeys == string.Empty ? "" : "order by " + OrderKeys);
      }
    }

    /// <summary>
    /// Counts the filtered rows of the same inner query the page SQL uses, without ORDER BY, so the
    /// count matches the paged result.
    /// </summary>
    private string GetPageRecordCountSql(PageDataInfo AInfo)
    {
      return "select count(*) from (" + GetPageSqlInner(AInfo) + ") PageRecCount";
    }

    public void UpdateTable(DataTable ATable)
    {
      this.UpdateTable(ATable, false);
    }

    /// <summary>
    /// Saves a DataTable's pending changes to the database table of the same name, using a command
    /// builder over "select * from" that table. With AWhereKeyOnly, the generated delete and update
    /// commands are replaced by ones that find rows by primary key alone, so a row is changed even
    /// if its other columns differ in the database.
    /// </summary>
    public void UpdateTable(DataTable ATable,bool AWhereKeyOnly)
    {
      DbCommand SelectCommand = FDbProviderFactory.CreateCommand();
      SelectCommand.CommandText = "select * from " + QuotedObject(ATable.TableName);
      SelectCommand.CommandTimeout = CommandTimeout;
      SelectCommand.Connection = FDbConnection;
      SelectCommand.Transaction = FDbTransaction;
      DbDataAdapter MyDbDataAdapter = FDbProviderFactory.CreateDataAdapter();
      MyDbDataAdapter.SelectCommand = SelectCommand;
      DbCommandBuilder MyDbCommandBuilder = FDbProviderFactory.CreateCommandBuilder();
      // Bracket quoting is set for every provider except Oracle's; for those providers the
      // generated SQL quotes identifiers as [name].
      if (!(FDbProviderFactory is System.Data.OracleClient.OracleClientFactory))
      {
        MyDbCommandBuilder.QuotePrefix = "[";
        MyDbCommandBuilder.QuoteSuffix = "]";
      }
      MyDbCommandBuilder.DataAdapter = MyDbDataAdapter;
      // The builder's Get*Command calls build the commands from the select's schema, and each
      // generated command is given the transaction explicitly because it does not take it from the
      // select command.
      MyDbCommandBuilder.GetUpdateCommand().Transaction = FDbTransaction;
      MyDbCommandBuilder.GetInsertCommand().Transaction = FDbTransaction;
      MyDbCommandBuilder.GetDeleteCommand().Transaction = FDbTransaction;
      if (AWhereKeyOnly)
      {
        DbCommand DeleteCommand = FDbProviderFactory.CreateCommand();
        DbCommand UpdateCommand = FDbProviderFactory.CreateCommand();

        //构造Delete和Update命令
        string DeletePK = String.Empty;
        string UpdateValues = String.Empty;
        DbParameter Parameter;

        foreach(DataColumn Col in  ATable.PrimaryKey){
          // For keys Id and Code this builds "Id=@Id_old and Code=@Code_old and "; the trailing
          // "and " is removed later. A table without a primary key leaves DeletePK empty, and the
          // Substring below throws.
          DeletePK += String.Format("{0}=@{0}_old and ", Col.ColumnName);
          // Parameters.Add returns the new parameter's index, which is used to fetch it back for
          // configuration.
          Parameter = DeleteCommand.Parameters[DeleteCommand.Parameters.Add(FDbProviderFactory.CreateParameter())];
          Parameter.DbType = OftenFunction.ConvertTypeToDbType(Col.DataType);
          Parameter.ParameterName = "@" + Col.ColumnName + "_old";
          Parameter.Size = Col.MaxLength;
          Parameter.SourceColumn = Col.ColumnName;
          // Original values make delete and update find the row by the key it had when loaded,
          // even if the key was changed in the DataTable.
          Parameter.SourceVersion = DataRowVersion.Original;
          Parameter.Direction = ParameterDirection.Input;

          Parameter = UpdateCommand.Parameters[UpdateCommand.Parameters.Add(FDbProviderFactory.CreateParameter())];
          Parameter.DbType = OftenFunction.ConvertTypeToDbType(Col.DataType);
          Parameter.ParameterName = "@" + Col.ColumnName + "_old";
          Parameter.Size = Col.MaxLength;
          Parameter.SourceColumn = Col.ColumnName;
          Parameter.SourceVersion = DataRowVersion.Original;
          Parameter.Direction = ParameterDirection.Input;          
        }
        
        foreach (DataColumn Col in ATable.Columns)
        {
          // Every column, key columns included, is set from its Current value; for columns Id and
          // Name the text is "Id=@Id,Name=@Name" after the last comma is removed.
          UpdateValues += string.Format("{0}=@{0},", Col.ColumnName);          
          Parameter = UpdateCommand.Parameters[UpdateCommand.Parameters.Add(FDbProviderFactory.CreateParameter())];
          Parameter.DbType = OftenFunction.ConvertTypeToDbType(Col.DataType);
          Parameter.ParameterName = "@" + Col.ColumnName;
          Parameter.Size = Col.MaxLength;
          Parameter.SourceColumn = Col.ColumnName;
          Parameter.SourceVersion = DataRowVersion.Current;
          Parameter.Direction = ParameterDirection.Input;
        }
        
        UpdateValues = UpdateValues.Substring(0, UpdateValues.Length - 1);
        DeletePK = DeletePK.Substring(0, DeletePK.Length - 4);

        //Oracle无法识别[]引号
        DeleteCommand.CommandText = "delete from " + ATable.TableName + " where " + DeletePK;
        // Update reuses DeletePK as its WHERE clause, so both commands match rows the same way.
        UpdateCommand.CommandText = "update " + ATable.TableName + " set " + UpdateValues + " where " + DeletePK;
        DeleteCommand.Connection = FDbConnection;
        UpdateCommand.Connection = FDbConnection;
        DeleteCommand.Transaction = FDbTransaction;
        UpdateCommand.Transaction = FDbTransaction;
        MyDbDataAdapter.DeleteCommand = DeleteCommand;
        MyDbDataAdapter.UpdateCommand = UpdateCommand;
      }
      try
      {
        // Update runs the insert, update or delete command for each row by its RowState and, with
        // default adapter settings, accepts each row's changes after it is saved.
        MyDbDataAdapter.Update(ATable);
      }
      catch (Exception ex)
      {
        // On failure, the table's DiffGram XML, which holds current and original row values, and
        // the AWhereKeyOnly flag are added to ex.Data, and "throw;" rethrows the same exception
        // with its stack trace.
        System.IO.StringWriter TmpDataStruct = new System.IO.StringWriter();
        ATable.WriteXml(TmpDataStruct, XmlWriteMode.DiffGram);

        ex.Data.Add("表[" + ATable.TableName + "]的数据", TmpDataStruct.ToString());
        ex.Data.Add("WhereKeyOnly", AWhereKeyOnly);

        throw;
      }
    }

    /// <summary>
    /// Only an OleDb factory or a subclass of it gets bracketed names, such as "Order Details"
    /// becoming "[Order Details]"; every other provider receives the name unchanged.
    /// </summary>
    public string QuotedObject(string AName)
    {
      if(FDbProviderFactory.GetType().IsSubclassOf(typeof(System.Data.OleDb.OleDbFactory))
        || FDbProviderFactory.GetType() == typeof(System.Data.OleDb.OleDbFactory))
      {
        return "[" + AName + "]";
      }
      else
        return AName;
    }

    /// <summary>
    /// Quotes a string literal by doubling embedded quotes, so O'Brien becomes 'O''Brien'. A null
    /// argument throws from Replace.
    /// </summary>
    public string SignStr(string AStr)
    {
      return "'" + AStr.Replace("'","''") + "'";
    }

    /// <summary>
    /// Any exception from the zero-row probe query counts as "table missing", including failures
    /// that have nothing to do with the table's existence.
    /// </summary>
    public bool HasTable(string ATableName)
    {
      bool Result=true;
      try
      {
        DataTable CheckTable=GetDataTable("select * from "+QuotedObject(ATableName)+" where 1=2");
      }
      catch (Exception)
      {
        Result = false;
      }
     
      return Result;
    }

    public void UpdateDataSetStruct(DataSet ADataSet)
    {
      foreach(DataTable ATable in ADataSet.Tables)
        UpdateTableStruct(ATable);
    }


    /// <summary>
    /// Changes a table to ATable's structure without losing its rows. The order matters: the rows
    /// are copied into "tmp_table", the old table is dropped and recreated from ATable, and the
    /// rows are copied back by matching column names. Columns no longer in ATable lose their data.
    /// If the copy back throws, the rows remain in tmp_table because the final drop is not reached.
    /// </summary>
    public void UpdateTableStruct(DataTable ATable)
    {
      string OrgTableName = ATable.TableName;
      string TempTableName = "tmp_table";
      if (HasTable(OrgTableName))
      {
        // A leftover "tmp_table" is dropped first because CopyTableData would otherwise insert
        // into it instead of creating it with this table's structure.
        if(HasTable(TempTableName))
          DropTable(TempTableName);

        CopyTableData(OrgTableName, TempTableName);
        DropTable(OrgTableName);
        CreateTable(ATable);
        CopyTableData(TempTableName, OrgTableName);
        DropTable(TempTableName);
      }
      else
      {
        CreateTable(ATable);
      }
    }

    public void UpdateDataSetToDb(DataSet ADataSet)
    {
      this.UpdateDataSetToDb(ADataSet, false);
    }

    public void UpdateDataSet(DataSet ADataSet)
    {
      // Same as UpdateDataSetToDb with AWhereKeyOnly false.
      this.UpdateDataSetToDb(ADataSet);
    }

    /// <summary>
    /// Tables are saved one at a time in the DataSet's table order, and tables with no pending
    /// changes are skipped; that order decides whether parent rows reach the database before child
    /// rows.
    /// </summary>
    public void UpdateDataSetToDb(DataSet ADataSet,bool AWhereKeyOnly)
    {
      foreach (DataTable ATable in ADataSet.Tables)
      {
        if(ATable.GetChanges()!=null)
          UpdateTable(ATable, AWhereKeyOnly);
      }
    }

    /// <summary>
    /// Loads the row of the first table whose primary key equals AIDs, matched by position, then
    /// loads rows of each child table linked to it by a relation. For key (Id int, Type string) and
    /// AIDs {5, "A"}, the filter is Id=5 and Type='A'.
    /// </summary>
    public void FillDataSetByID(DataSet ADataSet, object[] AIDs)
    {
      if (ADataSet.Tables.Count == 0)
        return;
      string FillTerm = String.Empty;
      DataColumn Col;
      for (int I = 0; I < ADataSet.Tables[0].PrimaryKey.Length; I++)
      {
        Col = ADataSet.Tables[0].PrimaryKey[I];
        if (Col.DataType == typeof(int))
        {
          // Only int key columns are written unquoted; every other type, including long and
          // decimal, goes through SignStr.
          FillTerm = FillTerm + QuotedObject(Col.ColumnName) + "=" + AIDs[I].ToString() + " and ";
        }
        else
        {
          FillTerm = FillTerm + QuotedObject(Col.ColumnName) + "=" + SignStr(AIDs[I].ToString()) + " and ";
        }
      }
      // Removes the final "and " and leaves a trailing space. An empty primary key makes this
      // Substring throw.
      FillTerm = FillTerm.Substring(0, FillTerm.Length - 4);
      this.FillDataTableByTerm(ADataSet.Tables[0], FillTerm);

      foreach (DataRelation relation in ADataSet.Relations)
      {
        if (relation.ParentTable == ADataSet.Tables[0])
        {
          FillTerm = String.Empty;
          // The loop runs over the parent's key count and reads the relation's child columns by
          // the same index, so the child columns must correspond one to one with the parent's key
          // columns.
          for (int I = 0; I < ADataSet.Tables[0].PrimaryKey.Length; I++)
          {
            Col = relation.ChildColumns[I];
            if (Col.DataType == typeof(int))
            {
              FillTerm = FillTerm + QuotedObject(Col.ColumnName) + "=" + AIDs[I].ToString() + " and ";
            }
            else
            {
              FillTerm = FillTerm + QuotedObject(Col.ColumnName) + "=" + SignStr(AIDs[I].ToString()) + " and ";
            }
          }
          FillTerm = FillTerm.Substring(0, FillTerm.Length - 4);
          this.FillDataTableByTerm(relation.ChildTable, FillTerm);
        }
      }
    }

    /// <summary>
    /// Returns the first column of the first row. A database NULL is turned into a C# null, and
    /// ExecuteScalar also returns null when there are no rows.
    /// </summary>
    public object GetSqlFun(string ASQL)
    {
      object Value;
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Transaction = FDbTransaction;
      
      MyDbCommand.CommandText = ConvertSQL(ASQL);

      try
      {
        Value = MyDbCommand.ExecuteScalar();
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
      if (Value == System.DBNull.Value)
        Value = null;

      return Value;
    }

    /// <summary>
    /// The result is a new table named "Table1", whatever the query reads.
    /// </summary>
    public DataTable GetDataTable(string ASQL)
    {
      DataTable ResultDataTable = new DataTable();
      ResultDataTable.TableName = "Table1";
      
      FillTable(ref ResultDataTable, ASQL);
      return ResultDataTable;
    }

    public DataSet GetDataSet(string ASQL)
    {
      DataSet ResultDataSet = new DataSet();
      ResultDataSet.Tables.Add(GetDataTable(ASQL));
      return ResultDataSet;
    }

    /// <summary>
    /// Fill appends to whatever rows ATable already holds. The ref parameter is never reassigned
    /// here.
    /// </summary>
    public void FillTable(ref DataTable ATable, string ASQL)
    {
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.CommandText = ConvertSQL(ASQL);
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.Transaction = FDbTransaction;
      DbDataAdapter MyDbDataAdapter = FDbProviderFactory.CreateDataAdapter();
      MyDbDataAdapter.SelectCommand = MyDbCommand;
      try
      {
        MyDbDataAdapter.Fill(ATable);
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
    }

    /// <summary>
    /// Runs a script as batches: items that equal "go" after trimming, in any case, end the current
    /// batch. Each kept item is prefixed with "\n", so items "a", "GO", "b" run "\na" and then
    /// "\nb". Empty batches are ignored by ExecuteSqlInter.
    /// </summary>
    public void ExecuteSql(string ASQL)
    {
      string CurrentSql=String.Empty;
      string[] SqlItem = StringFunction.StringToStringArray(ASQL);
      foreach (string Item in SqlItem)
      {
        if (Item.Trim().ToLower() == "go")
        {
          ExecuteSqlInter(CurrentSql);
          CurrentSql = String.Empty;
        }
        else
        {
          CurrentSql = CurrentSql + "\n" + Item;
        }
      }
      if (CurrentSql != String.Empty)
        ExecuteSqlInter(CurrentSql);
    }

    /// <summary>
    /// The caller owns the returned reader and must close it before the shared connection can run
    /// another command.
    /// </summary>
    public DbDataReader ExecuteReader(string ASQL)
    {
      DbDataReader MyDbDataReader=null;
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.CommandText = ConvertSQL(ASQL);
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.Transaction = FDbTransaction;
      try
      {
        MyDbDataReader = MyDbCommand.ExecuteReader();
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
      return MyDbDataReader;
    }

    public void DropDataSetStruct(DataSet ADataSet)
    {
      foreach (DataTable ADataTable in ADataSet.Tables)
        if(HasTable(ADataTable.TableName))
          DropTable(ADataTable.TableName);
    }

    /// <summary>
    /// Same as ConvertSQL(ASQL, false): the global values are inserted as quoted literals.
    /// </summary>
    public string ConvertSQL(string ASQL)
    {
      return ConvertSQL(ASQL, false); ;
    }

    /// <summary>
    /// Replaces each {$$name} with the global value for that name: as raw text when NoSign is true,
    /// or through StringFunction.SignStr when it is false. With key UserId = 7 and NoSign true,
    /// "{$$UserId}" becomes 7. Keys must be strings, and a null value throws at ToString.
    /// </summary>
    public string ConvertSQL(string ASQL,bool NoSign)
    {
      string GlobalName;
      
      if (NoSign)
      {
        foreach (object GlobalKey in FGlobalValue.Keys)
        {
          GlobalName = (string)GlobalKey;
          ASQL = ASQL.Replace("{$$" + GlobalName + "}", FGlobalValue[GlobalName].ToString());
        }
        return ASQL;
      }
      else
      {
        foreach (object GlobalKey in FGlobalValue.Keys)
        {
          GlobalName = (string)GlobalKey;
          ASQL = ASQL.Replace("{$$" + GlobalName + "}", StringFunction.SignStr(FGlobalValue[GlobalName].ToString()));
        }
        return ASQL;
      }      
    }

    /// <summary>
    /// The Hashtable's keys are DataColumn objects, not names. int, decimal and double values are
    /// written unquoted and all others through SignStr, and the conditions are ANDed. An empty
    /// Hashtable makes the Substring throw.
    /// </summary>
    public void ReadTableRow(ref DataTable ATable, Hashtable AFilterColumnValue)
    {
      string FilterTerm = String.Empty;
      foreach(DataColumn Col in  AFilterColumnValue.Keys){
        if(Col.DataType==typeof(int) || Col.DataType==typeof(decimal)||Col.DataType==typeof(double))
        {
          FilterTerm=FilterTerm+Col.ColumnName+"="+AFilterColumnValue[Col].ToString()+" and ";
        }
        else
        {
          FilterTerm=FilterTerm+Col.ColumnName+"="+SignStr(AFilterColumnValue[Col].ToString())+" and ";
        }
      }
      FilterTerm=FilterTerm.Substring(0,FilterTerm.Length-4);
      this.FillTable(ref ATable,"select * from "+ATable.TableName+" where "+FilterTerm);
    }

    /// <summary>
    /// Builds the same AND filter as ReadTableRow but deletes the matching rows; it goes through
    /// ExecuteSql, so a line equal to "go" in a value would split the statement.
    /// </summary>
    public void RemoveTableRow(string ATableName, Hashtable AFilterColumnValue)
    {
      string FilterTerm=String.Empty;
      foreach(DataColumn Col in  AFilterColumnValue.Keys){
        if(Col.DataType==typeof(int) || Col.DataType==typeof(decimal)||Col.DataType==typeof(double))
        {
          FilterTerm=FilterTerm+Col.ColumnName+"="+AFilterColumnValue[Col].ToString()+" and ";
        }
        else
        {
          FilterTerm=FilterTerm+Col.ColumnName+"="+SignStr(AFilterColumnValue[Col].ToString())+" and ";
        }
      }
      FilterTerm=FilterTerm.Substring(0,FilterTerm.Length-4);
      this.ExecuteSql("delete from "+ATableName+" where "+FilterTerm);
    }

    public DataTable GetPageData(PageDataInfo APageDataInfo)
    {
      DataTable ResultDataTable=null;
      ResultDataTable=this.GetDataTable(GetPageSql(APageDataInfo));
      return ResultDataTable;
    }

    /// <summary>
    /// Returns 0 without querying when paging is off, so callers get a count only for paged
    /// requests.
    /// </summary>
    public int GetPageRecordCount(PageDataInfo APageDataInfo)
    {
      int ResultInt = 0;
      if (APageDataInfo.AllowPage)
      {
        ResultInt = Convert.ToInt32(GetSqlFun(GetPageRecordCountSql( APageDataInfo)));
      }
      return ResultInt;
    }

    /// <summary>
    /// Streams column 0 of the first result row into AWriterStream in 1024-byte chunks;
    /// SequentialAccess lets the reader deliver the value in pieces instead of loading it whole.
    /// Null or empty SQL and an empty result write nothing.
    /// </summary>
    public void GetBlobContent(string ASQL,System.IO.Stream AWriterStream)
    {
      if (ASQL == null || ASQL == String.Empty)
        return;
      DbCommand MyDbCommand = FDbProviderFactory.CreateCommand();
      MyDbCommand.CommandTimeout = CommandTimeout;
      MyDbCommand.Connection = FDbConnection;
      MyDbCommand.Transaction = FDbTransaction;
      MyDbCommand.CommandText = ConvertSQL(ASQL);
      int BufferSize=1024;
      byte[] Buffer=new byte[BufferSize];
      long readbytes=BufferSize,startIndex=0;
      try
      {
        DbDataReader dataReader=MyDbCommand.ExecuteReader(CommandBehavior.SequentialAccess);
        if (dataReader.Read())
        {
          readbytes = dataReader.GetBytes(0, startIndex, Buffer, 0, BufferSize);
          // A full chunk means more data may follow. A 2500-byte value writes 1024, 1024 and then
          // 452 bytes; a 2048-byte value ends with a read of 0 and a zero-length write.
          while (readbytes == BufferSize)
          {
            AWriterStream.Write(Buffer, 0, Buffer.Length);
            AWriterStream.Flush();
            startIndex = startIndex + BufferSize;
            readbytes = dataReader.GetBytes(0, startIndex, Buffer, 0, BufferSize);
          }
          AWriterStream.Write(Buffer, 0, (int)readbytes);
          AWriterStream.Flush();
        }
        dataReader.Close();
      }
      catch (Exception ex)
      {
        throw new Exception("Sql Error:\r\n" + MyDbCommand.CommandText + "\r\ndetail informat:\r\n" + ex.Message, ex);
      }
    }

    //Export && Import
    public string Driver
    {
      // Any OleDb connection reports "Access", a SqlConnection reports "SqlServer", and every
      // other connection type reports an empty string.
      get {
        if(DbConnection is OleDbConnection)
          return "Access";
        else if(DbConnection is SqlConnection)
          return "SqlServer";
        else
          return String.Empty;
      }
    }

    /// <summary>
    /// Creates the empty option table read by ExportData: one row per table, keyed by TableName,
    /// with the export query and an ExportType of "AllData", "SpecifyRows" or "EmptyData".
    /// </summary>
    public DataSet GetExportOptionStruct()
    {
      DataSet Result = new DataSet();
      DataTable TmpTable = new DataTable("ExportTableList");
      TmpTable.Columns.Add("TableName", typeof(string));
      TmpTable.Columns.Add("ExportDataSQL", typeof(string));
      TmpTable.Columns.Add("ExportType", typeof(string));
      DataColumn[] PK_TmpTable = new DataColumn[] { TmpTable.Columns["TableName"] };
      TmpTable.PrimaryKey = PK_TmpTable;
      Result.Tables.Add(TmpTable);
      return Result;
    }

    /// <summary>
    /// Each row of AKeyStruct holds one key value set. For each, the export query is filtered to
    /// matching rows, the first result table becomes ATable, and later results add only their first
    /// row. A key with no matching row throws at Rows[0], and an AKeyStruct with no rows leaves
    /// ATable null.
    /// </summary>
    private void ExportFillSpecifyRows(DataTable AKeyStruct, string ASQL, ref DataTable ATable)
    {
      foreach (DataRow KeyRow in AKeyStruct.Rows)
      {
        string FilterTerm = String.Empty;
        foreach (DataColumn Col in AKeyStruct.Columns)
        {
          // int, decimal, long, double and float key values are written unquoted; every other type
          // is passed through StringFunction.SignStr.
          if (Col.DataType == typeof(int) || Col.DataType == typeof(decimal) || Col.DataType == typeof(long) || Col.DataType == typeof(double) || Col.DataType == typeof(float))
          {
            if (FilterTerm == String.Empty)
              FilterTerm = Col.ColumnName + "=" + KeyRow[Col].ToString();
            else
              FilterTerm = FilterTerm + " and " + Col.ColumnName + "=" + KeyRow[Col].ToString();
          }
          else
          {
            if (FilterTerm == String.Empty)
              FilterTerm = Col.ColumnName + "=" + StringFunction.SignStr(KeyRow[Col].ToString());
            else
              FilterTerm = FilterTerm + " and " + Col.ColumnName + "=" + StringFunction.SignStr(KeyRow[Col].ToString());
          }
        }
        DataTable RowTable = GetDataTable("select * from (" + ASQL + ") export_a where " + FilterTerm);
        if (ATable == null)
        {
          ATable = RowTable;
          ATable.TableName = AKeyStruct.TableName;
        }
        else
          ATable.Rows.Add(RowTable.Rows[0].ItemArray);
      }
      // ATable's primary key is set to the columns named like AKeyStruct's columns, so those names
      // must be present in the export query's result.
      DataColumn[] KeyColumns = new DataColumn[AKeyStruct.Columns.Count];
      for (int I = 0; I < AKeyStruct.Columns.Count; I++)
      {
        KeyColumns[I] = ATable.Columns[AKeyStruct.Columns[I].ColumnName];
      }
      ATable.PrimaryKey = KeyColumns;
    }

    /// <summary>
    /// Exports detail rows for a parent exported as "SpecifyRows". It uses AKeyStruct's first
    /// parent relation and the key rows of that parent table, filtering the export query on the
    /// child columns with each parent row's values. Every matching row is merged in.
    /// </summary>
    private void ExportFillSpecifyRowsDetail(DataTable AKeyStruct, string ASQL, ref DataTable ATable)
    {
      DataRelation ParentRelation = AKeyStruct.ParentRelations[0];
      foreach (DataRow ParentRow in ParentRelation.ParentTable.Rows)
      {
        string FilterTerm = String.Empty;
        for (int I = 0; I < ParentRelation.ParentColumns.Length; I++)
        {
          DataColumn ChildCol = ParentRelation.ChildColumns[I];
          DataColumn ParentCol = ParentRelation.ParentColumns[I];
          if (ChildCol.DataType == typeof(int) || ChildCol.DataType == typeof(decimal) || ChildCol.DataType == typeof(long) || ChildCol.DataType == typeof(double) || ChildCol.DataType == typeof(float))
          {
            if (FilterTerm == String.Empty)
              FilterTerm = ChildCol.ColumnName + "=" + ParentRow[ParentCol].ToString();
            else
              FilterTerm = FilterTerm + " and " + ChildCol.ColumnName + "=" + ParentRow[ParentCol].ToString();
          }
          else
          {
            if (FilterTerm == String.Empty)
              FilterTerm = ChildCol.ColumnName + "=" + StringFunction.SignStr(ParentRow[ParentCol].ToString());
            else
              FilterTerm = FilterTerm + " and " + ChildCol.ColumnName + "=" + StringFunction.SignStr(ParentRow[ParentCol].ToString());
          }
        }
        DataTable RowsTable = GetDataTable("select * from (" + ASQL + ") export_a where " + FilterTerm);
        if (ATable == null)
        {
          ATable = RowsTable;
          ATable.TableName = AKeyStruct.TableName;
        }
        else
        {
          // Merge adds all rows of each filtered result, unlike ExportFillSpecifyRows, which adds
          // only the first row.
          ATable.Merge(RowsTable);
        }
      }
      DataColumn[] KeyColumns = new DataColumn[AKeyStruct.Columns.Count];
      for (int I = 0; I < AKeyStruct.Columns.Count; I++)
      {
        KeyColumns[I] = ATable.Columns[AKeyStruct.Columns[I].ColumnName];
      }
      ATable.PrimaryKey = KeyColumns;
    }

    /// <summary>
    /// Exports the whole query result and sets its primary key from AKeyStruct's column names; a
    /// duplicate or null key makes that assignment throw.
    /// </summary>
    private void ExportFillAllData(DataTable AKeyStruct, string ASQL, ref DataTable ATable)
    {
      ATable = GetDataTable(ASQL);
      ATable.TableName = AKeyStruct.TableName;
      DataColumn[] KeyColumns = new DataColumn[AKeyStruct.Columns.Count];
      for (int I = 0; I < AKeyStruct.Columns.Count; I++)
      {
        KeyColumns[I] = ATable.Columns[AKeyStruct.Columns[I].ColumnName];
      }
      try
      {
        ATable.PrimaryKey = KeyColumns;
      }
      catch (Exception ex)
      {
        // To report which row breaks the key, the rows are re-added to a keyed empty clone until
        // the first failure, whose message goes into ErrorInfo.
        DataTable CheckTable = ATable.Clone();
        DataColumn[] CheckKeyColumns = new DataColumn[AKeyStruct.Columns.Count];
        for (int I = 0; I < AKeyStruct.Columns.Count; I++)
        {
          CheckKeyColumns[I] = CheckTable.Columns[AKeyStruct.Columns[I].ColumnName];
        }
        CheckTable.PrimaryKey = CheckKeyColumns;

        string ErrorInfo = String.Empty;
        foreach (DataRow Row in ATable.Rows)
        {
          try
          {
            CheckTable.Rows.Add(Row.ItemArray);
          }
          catch (Exception AddEx)
          {
            ErrorInfo = "错误信息:" + AddEx.Message;
            break;
          }
        }

        string KeyNames = String.Empty;
        foreach (DataColumn Col in KeyColumns)
          KeyNames = KeyNames + Col + ",";
        KeyNames = KeyNames.Substring(0, KeyNames.Length - 1);

        // The thrown message carries the key column names, the first duplicate error, the whole
        // table as CSV and the original exception's message.
        throw new Exception(ATable.TableName + " 的主关键字:" + KeyNames + "设置错误，有重复值:[" + ErrorInfo + "],表的值如下：\r\n" +
          CSVFunction.Table2CSV(ATable) + "\r\n" + ex.Message);
      }
    }

    /// <summary>
    /// Exports the query's columns with no rows, using "where 1=2" around the query, and still sets
    /// the primary key.
    /// </summary>
    private void ExportFillEmptyData(DataTable AKeyStruct, string ASQL, ref DataTable ATable)
    {
      ATable = GetDataTable("select * from (" + ASQL + ") A where 1=2");
      ATable.TableName = AKeyStruct.TableName;
      DataColumn[] KeyColumns = new DataColumn[AKeyStruct.Columns.Count];
      for (int I = 0; I < AKeyStruct.Columns.Count; I++)
      {
        KeyColumns[I] = ATable.Columns[AKeyStruct.Columns[I].ColumnName];
      }
      ATable.PrimaryKey = KeyColumns;
    }

    /// <summary>
    /// Builds a DataSet holding one table per ExportTableList row and then recreates the structure
    /// DataSet's relations, with constraints, between the exported tables. Each relation's parent
    /// and child tables must therefore both have been exported.
    /// </summary>
    public DataSet ExportData(DataSet AExportStruct, DataSet AExportOption)
    {
      DataSet Result = new DataSet();
      foreach (DataRow ExportOptionRow in AExportOption.Tables["ExportTableList"].Rows)
      {
        DataTable ExportTable = null;
        string TableName = ExportOptionRow["TableName"].ToString();
        if (AExportStruct.Tables.Contains(TableName))
        {
          // A table without a parent relation is exported by its own ExportType. An unrecognised
          // type leaves ExportTable null, and Result.Tables.Add then throws.
          if (AExportStruct.Tables[TableName].ParentRelations.Count == 0)
          {
            switch (ExportOptionRow["ExportType"].ToString())
            {
              case "AllData":
                ExportFillAllData(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              case "SpecifyRows":
                ExportFillSpecifyRows(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              case "EmptyData":
                ExportFillEmptyData(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              default:
                break;
            }
          }
          else
          {
            // A child table follows its parent's ExportType, so the parent must have its own
            // ExportTableList row. "SpecifyRows" on the parent selects child rows by the parent's
            // key rows.
            DataRow ParentOptionRow = AExportOption.Tables["ExportTableList"].Rows.Find(
              new object[] { AExportStruct.Tables[TableName].ParentRelations[0].ParentTable.TableName });
            switch (ParentOptionRow["ExportType"].ToString())
            {
              case "AllData":
                ExportFillAllData(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              case "SpecifyRows":
                ExportFillSpecifyRowsDetail(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              case "EmptyData":
                ExportFillEmptyData(AExportStruct.Tables[TableName], ExportOptionRow["ExportDataSQL"].ToString(), ref ExportTable);
                break;
              default:
                break;
            }
          }
        }
        else
        {
          // Tables missing from the structure DataSet are exported as the full query result,
          // without a primary key.
          ExportTable = GetDataTable(ExportOptionRow["ExportDataSQL"].ToString());
          ExportTable.TableName = TableName;
        }
        Result.Tables.Add(ExportTable);
      }

      foreach (DataRelation relation in AExportStruct.Relations)
      {
        ArrayList ParentColumns = new ArrayList();
        ArrayList ChildColumns = new ArrayList();
        foreach (DataColumn Col in relation.ParentColumns)
          ParentColumns.Add(Result.Tables[relation.ParentTable.TableName].Columns[Col.ColumnName]);
        foreach (DataColumn Col in relation.ChildColumns)
          ChildColumns.Add(Result.Tables[relation.ChildTable.TableName].Columns[Col.ColumnName]);
        Result.Relations.Add(relation.RelationName,
          ParentColumns.ToArray(typeof(DataColumn)) as DataColumn[],
          ChildColumns.ToArray(typeof(DataColumn)) as DataColumn[], true);
      }
      return Result;
    }

    /// <summary>
    /// Creates the option DataSet for ImportData: ImportTableList, one row per table with
    /// destination name, ImportType ("ClearData", "RefreshData" or "AppendData") and before/after
    /// SQL, and ImportVerify, conflict queries per table, related to it with constraints.
    /// </summary>
    public DataSet GetImportOptionStruct()
    {
      DataSet Result = new DataSet();

      DataTable TmpTable = new DataTable("ImportTableList");
      TmpTable.Columns.Add("TableName", typeof(string));
      TmpTable.Columns.Add("DestTableName", typeof(string));
      TmpTable.Columns.Add("BeforeSQL", typeof(string));
      TmpTable.Columns.Add("AfterSQL", typeof(string));
      TmpTable.Columns.Add("ImportType", typeof(string));
      TmpTable.Columns.Add("RefreshTableStruct", typeof(bool));
      DataColumn[] PK_TmpTable = new DataColumn[] { TmpTable.Columns["TableName"] };
      TmpTable.PrimaryKey = PK_TmpTable;
      Result.Tables.Add(TmpTable);

      TmpTable = new DataTable("ImportVerify");
      TmpTable.Columns.Add("TableName", typeof(string));
      TmpTable.Columns.Add("Name", typeof(string));
      TmpTable.Columns.Add("SourceKeySQL", typeof(string));
      TmpTable.Columns.Add("DestConflictSQL", typeof(string));
      PK_TmpTable = new DataColumn[] { TmpTable.Columns["TableName"], TmpTable.Columns["Name"] };
      TmpTable.PrimaryKey = PK_TmpTable;
      Result.Tables.Add(TmpTable);

      Result.Relations.Add("ImporTableList_ImporVerify_Realtion",
        Result.Tables["ImportTableList"].Columns["TableName"],
        Result.Tables["ImportVerify"].Columns["TableName"], true);

      return Result;
    }

    /// <summary>
    /// Creates the ConflictResult table that ImportData fills, keyed by table and verification
    /// name, with Result holding the conflicting data as XML.
    /// </summary>
    public DataTable GetImportConflictResultStruct()
    {
      DataTable Result = new DataTable("ConflictResult");
      Result.Columns.Add("TableName", typeof(string));
      Result.Columns.Add("VerifyName", typeof(string));
      Result.Columns.Add("Result", typeof(string));

      DataColumn[] PK_ConflictResult = new DataColumn[] { Result.Columns["TableName"], Result.Columns["VerifyName"] };
      Result.PrimaryKey = PK_ConflictResult;

      return Result;
    }

    /// <summary>
    /// Writes all rows of ATable into the database table of the same name, creating or
    /// restructuring it first with UpdateTableStruct.
    /// </summary>
    private void AppendTableData(DataTable ATable)
    {
      if(this.DbConnection is SqlConnection)
      {
        UpdateTableStruct(ATable);
        // On SQL Server the rows are bulk-copied within the current transaction; by default
        // SqlBulkCopy matches columns by position, which holds here because the table was just
        // built from ATable's columns.
        using (SqlBulkCopy bulkCopy = new SqlBulkCopy(
          this.DbConnection as SqlConnection, 
          SqlBulkCopyOptions.Default, 
          this.DbTransaction as SqlTransaction))
        {
          // Bulk copy timeout is in seconds, so this value effectively removes the limit.
          bulkCopy.BulkCopyTimeout = 500000000;
          bulkCopy.DestinationTableName = ATable.TableName;          
          bulkCopy.WriteToServer(ATable);
          bulkCopy.Close();
        }
      }
      else
      {
        // Other providers insert through UpdateTable, which saves only rows whose state is Added.
        // SetAdded is accepted only for Unchanged rows and throws for other states.
        foreach (DataRow Row in ATable.Rows)
        {
          Row.SetAdded();
        }
        UpdateTableStruct(ATable);
        UpdateTable(ATable);
      }
    }

    /// <summary>
    /// Deletes from ATableName1 every row whose key columns match a row in ATableName2. For key Id
    /// this is "delete from A where exists (select 1 from B where B.Id=A.Id )"; the Substring
    /// removes the last " and ".
    /// </summary>
    private void DeleteIntersection(string ATableName1, string ATableName2, DataColumn[] APrimaryKeys)
    {
      string KeySQL = String.Empty;
      foreach (DataColumn Col in APrimaryKeys)
        KeySQL = KeySQL + QuotedObject(ATableName2) + "." + QuotedObject(Col.ColumnName) + "=" + QuotedObject(ATableName1) + "." + QuotedObject(Col.ColumnName) + " and ";
      KeySQL=KeySQL.Substring(0,KeySQL.Length-5);

      string SQLText="delete from "+QuotedObject(ATableName1)+" where exists (select 1 from "+QuotedObject(ATableName2)+" where "+KeySQL+" )";
      ExecuteSql(SQLText);
    }

    /// <summary>
    /// Runs in three phases. Each import table is first staged into DestTableName + "_tmp". Every
    /// ImportVerify query is then run, and any conflict is recorded and blocks the merge. If none
    /// is found, each root table and its child tables are merged into the destinations by
    /// ImportType, and the staging tables are dropped. When a conflict blocks the merge, the "_tmp"
    /// tables stay until the next run drops them.
    /// </summary>
    public void ImportData(DataSet AImportData, DataSet AImportOption, ref DataSet AConflictResult)
    {
      foreach (DataRow ImportOptionRow in AImportOption.Tables["ImportTableList"].Rows)
      {
        string TmpTableName = ImportOptionRow["DestTableName"].ToString() + "_tmp";
        if (HasTable(TmpTableName))
          DropTable(TmpTableName);
        // A copy is staged so the caller's DataTable keeps its name and row states.
        DataTable DestTable = AImportData.Tables[ImportOptionRow["TableName"].ToString()].Copy();
        DestTable.TableName = TmpTableName;

        AppendTableData(DestTable);
      }

      //AConflictResult处理
      AConflictResult.Tables.Clear();
      // AConflictResult is emptied first, so it holds only this run's conflicts.
      AConflictResult.Tables.Add(GetImportConflictResultStruct());
      bool CanContinue=true;
      foreach (DataRow VerifyRow in AImportOption.Tables["ImportVerify"].Rows)
      {
        DataSet KeepResult = new DataSet();
        // A verification whose SourceKeySQL returns any row counts as a conflict. Both that result
        // and the DestConflictSQL result are kept as XML with schema in the Result column.
        DataTable SourceTable = GetDataTable(VerifyRow["SourceKeySQL"].ToString());
        SourceTable.TableName = "SourceKey";
        if (SourceTable.Rows.Count > 0)
        {
          CanContinue = false;
          KeepResult.Tables.Add(SourceTable);
          DataTable DestTable = GetDataTable(VerifyRow["DestConflictSQL"].ToString());
          DestTable.TableName = "DestConflict";

          KeepResult.Tables.Add(DestTable);
          

          DataRow ResultRow = AConflictResult.Tables["ConflictResult"].NewRow();
          ResultRow["TableName"] = VerifyRow["TableName"];
          ResultRow["VerifyName"] = VerifyRow["Name"];
          System.IO.StringWriter ResultWriter = new System.IO.StringWriter();
          KeepResult.WriteXml(ResultWriter, XmlWriteMode.WriteSchema);
          ResultRow["Result"] = ResultWriter.ToString();
          AConflictResult.Tables["ConflictResult"].Rows.Add(ResultRow);
        }
      }
      //如果完全既往为真,进行操作
      if (CanContinue)
      {
        // BeforeSQL and AfterSQL run for every option row, but only tables without a parent
        // relation take the merge branch; their child tables are merged through the parent's
        // ChildRelations.
        foreach (DataRow ImportOptionRow in AImportOption.Tables["ImportTableList"].Rows)
        {
          ExecuteSql(ImportOptionRow["BeforeSQL"].ToString());
          string DestTableNameTmp = ImportOptionRow["DestTableName"].ToString() + "_tmp";
          if (AImportData.Tables[ImportOptionRow["TableName"].ToString()].ParentRelations.Count == 0)
          {
            // The destination structures are rebuilt from the import data when RefreshTableStruct
            // is set or the destination is missing. A null RefreshTableStruct throws at the bool
            // cast.
            if (((bool)ImportOptionRow["RefreshTableStruct"]) || !HasTable(ImportOptionRow["DestTableName"].ToString()))
            {
              foreach (DataRelation relation in AImportData.Tables[ImportOptionRow["TableName"].ToString()].ChildRelations)
              {
                string TmpDestTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["DestTableName"].ToString();
                string TmpTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["TableName"].ToString();          
                DataTable DestTable = AImportData.Tables[TmpTableName].Clone();            
                DestTable.TableName = TmpDestTableName;
                // ConflictVerify exists only in the imported data and is removed before the
                // destination is built. CopyTableData copies matching column names only, so the
                // staged ConflictVerify values are not carried over.
                if (DestTable.Columns.Contains("ConflictVerify"))
                  DestTable.Columns.Remove("ConflictVerify");
                UpdateTableStruct(DestTable);
              }

              DataTable DestTable_Clone = AImportData.Tables[ImportOptionRow["TableName"].ToString()].Clone();
              DestTable_Clone.TableName = ImportOptionRow["DestTableName"].ToString();
              if (DestTable_Clone.Columns.Contains("ConflictVerify"))
                DestTable_Clone.Columns.Remove("ConflictVerify");    
              UpdateTableStruct(DestTable_Clone);
            }

            switch (ImportOptionRow["ImportType"].ToString())
            {
              // Child destinations are emptied before the parent and filled after it, so parent
              // rows exist before detail rows are copied in.
              case "ClearData":
                foreach (DataRelation relation in AImportData.Tables[ImportOptionRow["TableName"].ToString()].ChildRelations)
                {
                  string TmpDestTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["DestTableName"].ToString();
                  ClearTable(TmpDestTableName);
                }
                ClearTable(ImportOptionRow["DestTableName"].ToString());
                CopyTableData(DestTableNameTmp, ImportOptionRow["DestTableName"].ToString());

                foreach (DataRelation relation in AImportData.Tables[ImportOptionRow["TableName"].ToString()].ChildRelations)
                {
                  string TmpDestTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["DestTableName"].ToString();
                  CopyTableData(TmpDestTableName + "_tmp", TmpDestTableName);
                }
                break;
              // Imported rows replace existing ones: destination detail rows linked to an imported
              // parent are deleted and replaced, then parent rows with an imported key are deleted
              // and re-copied. The child match uses the relation's child columns, so all of a
              // parent's details are replaced together.
              case "RefreshData":
                foreach (DataRelation relation in AImportData.Tables[ImportOptionRow["TableName"].ToString()].ChildRelations)
                {
                  string TmpDestTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["DestTableName"].ToString();
                  string TmpDestTableName2 = TmpDestTableName + "_tmp";
                  string TempTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["TableName"].ToString();

                  DeleteIntersection(TmpDestTableName, TmpDestTableName2, AImportData.Tables[TempTableName].ParentRelations[0].ChildColumns);
                  CopyTableData(TmpDestTableName2, TmpDestTableName);
                }

                DeleteIntersection(ImportOptionRow["DestTableName"].ToString(), DestTableNameTmp, AImportData.Tables[ImportOptionRow["TableName"].ToString()].PrimaryKey);
                CopyTableData(DestTableNameTmp, ImportOptionRow["DestTableName"].ToString());
                break;
              // Existing rows win: staged rows that already exist in the destination are deleted
              // from staging before the copy. For details, the match is on the parent link, so a
              // parent that already has any detail rows receives none of the imported ones.
              case "AppendData":
                foreach (DataRelation relation in AImportData.Tables[ImportOptionRow["TableName"].ToString()].ChildRelations)
                {
                  string TmpDestTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["DestTableName"].ToString();
                  string TmpDestTableName2 = TmpDestTableName + "_tmp";
                  string TempTableName = AImportOption.Tables["ImportTableList"].Rows.Find(relation.ChildTable.TableName)["TableName"].ToString();

                  DeleteIntersection(TmpDestTableName2, TmpDestTableName, AImportData.Tables[TempTableName].ParentRelations[0].ChildColumns);
                  CopyTableData(TmpDestTableName2, TmpDestTableName);
                }

                DeleteIntersection(DestTableNameTmp, ImportOptionRow["DestTableName"].ToString(), AImportData.Tables[ImportOptionRow["TableName"].ToString()].PrimaryKey);
                CopyTableData(DestTableNameTmp, ImportOptionRow["DestTableName"].ToString());
                break;
              default:
                break;
            }
          }
          ExecuteSql(ImportOptionRow["AfterSQL"].ToString());
        }

        // Runs only after a merge without conflicts, removing every staging table created in the
        // first phase.
        foreach (DataRow ImportOptionRow in AImportOption.Tables["ImportTableList"].Rows)
          ExecuteSql("Drop table " + ImportOptionRow["DestTableName"].ToString() + "_tmp");
      }
    }

    //字段
    private Hashtable FGlobalValue;
    /// <summary>
    /// The connection, factory and transaction are given to every command and adapter this class
    /// creates, so all of them share one connection and transaction scope.
    /// </summary>
    private DbConnection FDbConnection;
    private DbProviderFactory FDbProviderFactory;
    private DbTransaction FDbTransaction;
    
    
    //属性
    public IDbConnection DbConnection{
      // Exposed as interfaces; Driver, CopyTableData and AppendTableData check the concrete
      // connection type through this property.
      get{return FDbConnection;}
    }
    public IDbTransaction DbTransaction{
      get{return FDbTransaction;}
    }
    public DbProviderFactory DbProviderFactory{
      get{return FDbProviderFactory;}
    }
  }
  #endregion
}
