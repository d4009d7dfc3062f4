// SQL Server stand-in over PostgreSQL: the data adapter and the command builder. The builder
// writes INSERT/UPDATE/DELETE with the quote characters the caller sets (DbHelp sets "[" and "]",
// which the command's rewrite turns into PostgreSQL names). For a table made earlier in the same,
// uncommitted transaction (ImportData's staging table) Npgsql's schema has no base table or column
// names, so the builder takes them from its "select * from <table>" command.
using System;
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
      if (TableName.Success)
      {
        foreach (DataRow Row in Result.Rows)
        {
          if (Convert.ToString(Row["BaseTableName"]) == string.Empty)
          {
            Row["BaseTableName"] = TableName.Groups[1].Value;
            Row["BaseColumnName"] = Row["ColumnName"];
          }
        }
      }
      return Result;
    }
  }
}
