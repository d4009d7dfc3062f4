// SQL Server stand-in over PostgreSQL: the data adapter and the command builder. The builder
// writes INSERT/UPDATE/DELETE with the quote characters the caller sets (DbHelp sets "[" and "]",
// which the command's rewrite turns into PostgreSQL names). For a table made earlier in the same,
// uncommitted transaction (ImportData's staging table) Npgsql's schema has no base table, column or
// key information, so the builder takes the table from its "select * from <table>" command and the
// key from the catalog. A table without a key (SQL Server's code bulk-copies into those) takes every
// column as its key, so that the builder makes its commands and the rows are inserted.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
  public sealed class StandInDataAdapter : DbDataAdapter
  {
    public event EventHandler<RowUpdatingEventArgs> RowUpdating;

    protected override void OnRowUpdating(RowUpdatingEventArgs AValue)
    {
      if (RowUpdating != null)
        RowUpdating(this, AValue);
    }
  }

  public sealed class StandInCommandBuilder : DbCommandBuilder
  {
    protected override void ApplyParameterInfo(DbParameter AParameter, DataRow ARow, StatementType AStatementType, bool AWhereClause) { }
    protected override string GetParameterName(int AOrdinal) { return "@p" + AOrdinal; }
    protected override string GetParameterName(string AName) { return "@" + AName; }
    protected override string GetParameterPlaceholder(int AOrdinal) { return "@p" + AOrdinal; }

    protected override void SetRowUpdatingHandler(DbDataAdapter AAdapter)
    {
      if (AAdapter == DataAdapter)
        ((StandInDataAdapter)AAdapter).RowUpdating -= RowUpdatingEvent;
      else
        ((StandInDataAdapter)AAdapter).RowUpdating += RowUpdatingEvent;
    }

    private void RowUpdatingEvent(object ASender, RowUpdatingEventArgs AValue)
    {
      RowUpdatingHandler(AValue);
    }

    protected override DataTable GetSchemaTable(DbCommand ASourceCommand)
    {
      DataTable Result = base.GetSchemaTable(ASourceCommand);
      Match TableName = Regex.Match(ASourceCommand.CommandText, @"^\s*select\s+\*\s+from\s+\[?([^\s\[\]]+)\]?\s*$", RegexOptions.IgnoreCase);
      if (!TableName.Success || Result.Select("BaseTableName is null or BaseTableName = ''").Length == 0)
        return Keyed(Result);
      // The table's primary key, read from the catalog in the command's own transaction.
      List<string> Keys = new List<string>();
      DbCommand KeyCommand = ASourceCommand.Connection.CreateCommand();
      KeyCommand.Transaction = ASourceCommand.Transaction;
      KeyCommand.CommandText = "select a.attname from pg_index i join pg_attribute a on a.attrelid = i.indrelid and a.attnum = any(i.indkey) " +
        "where i.indisprimary and i.indrelid = to_regclass(@table)";
      DbParameter Table = KeyCommand.CreateParameter();
      Table.ParameterName = "@table";
      Table.Value = TableName.Groups[1].Value;
      KeyCommand.Parameters.Add(Table);
      using (DbDataReader Reader = KeyCommand.ExecuteReader())
        while (Reader.Read())
          Keys.Add(Reader.GetString(0));
      foreach (DataRow Row in Result.Rows)
      {
        Row["BaseTableName"] = TableName.Groups[1].Value;
        Row["BaseColumnName"] = Row["ColumnName"];
        Row["IsKey"] = Keys.Contains(Row["ColumnName"].ToString());
        Row["IsReadOnly"] = false;
      }
      return Keyed(Result);
    }

    private static DataTable Keyed(DataTable ASchema)
    {
      if (ASchema.Select("IsKey = true or IsUnique = true").Length == 0)
        foreach (DataRow Row in ASchema.Rows)
          Row["IsKey"] = true;
      return ASchema;
    }
  }
}
