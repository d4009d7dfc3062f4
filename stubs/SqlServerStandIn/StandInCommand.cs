// SQL Server stand-in over PostgreSQL: the command, its parameters and its data reader. The
// command rewrites its T-SQL text (TSqlRewriter) and runs it through Npgsql. Inside a transaction
// each statement runs under a savepoint, rolled back when the statement fails, so one failed
// statement leaves the transaction usable as in SQL Server (DbHelp.HasTable, 生成核查数据's lock row).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
  public sealed class StandInCommand : DbCommand
  {
    internal const string SavepointName = "standin";

    private StandInConnection FConnection;
    private DbTransaction FTransaction;
    private readonly StandInParameterCollection FParameters = new StandInParameterCollection();

    public override string CommandText { get; set; }
    public override int CommandTimeout { get; set; } = 30;
    public override CommandType CommandType { get; set; } = CommandType.Text;
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

    // Connection and Transaction may be set in any order.
    protected override DbConnection DbConnection
    {
      get { return FConnection; }
      set { FConnection = (StandInConnection)value; }
    }
    protected override DbTransaction DbTransaction { get { return FTransaction; } set { FTransaction = value; } }
    protected override DbParameterCollection DbParameterCollection { get { return FParameters; } }

    /// <summary>
    /// Cancel does nothing in this stub, unlike SqlCommand.Cancel, which tries to stop a running
    /// command; Prepare likewise does nothing.
    /// </summary>
    public override void Cancel() { }
    public override void Prepare() { }
    protected override DbParameter CreateDbParameter() { return new StandInParameter(); }

    private NpgsqlCommand CreateInner(StandInConnection AConnection)
    {
      NpgsqlCommand Result = new NpgsqlCommand(CommandType == CommandType.Text ? TSqlRewriter.Rewrite(CommandText) : CommandText, AConnection.Inner);
      Result.CommandType = CommandType;
      Result.CommandTimeout = Math.Min(CommandTimeout, int.MaxValue / 1000);
      // The command's own Transaction property is ignored: it joins whatever transaction the
      // connection has open. SqlCommand instead throws when the connection has a pending
      // transaction and the command does not name it.
      if (AConnection.CurrentTransaction != null)
        Result.Transaction = AConnection.CurrentTransaction.Inner;
      foreach (DbParameter P in FParameters)
      {
        NpgsqlParameter Inner = new NpgsqlParameter();
        Inner.ParameterName = P.ParameterName;
        // A null Value is sent as DBNull. In SqlClient, a parameter whose Value is null counts as
        // not supplied, and a text query then fails.
        Inner.Value = P.Value ?? DBNull.Value;
        Inner.Direction = P.Direction;
        Result.Parameters.Add(Inner);
      }
      return Result;
    }

    private StandInConnection OpenConnection()
    {
      StandInConnection Result = (StandInConnection)DbConnection;
      if (Result == null)
        throw new InvalidOperationException("The command has no connection.");
      return Result;
    }

    // Runs AWork under a savepoint when the connection has a transaction.
    private T Guarded<T>(StandInConnection AConnection, Func<T> AWork)
    {
      StandInTransaction Trans = AConnection.CurrentTransaction;
      if (Trans == null)
        return AWork();
      Trans.Inner.Save(SavepointName);
      T Result;
      try
      {
        Result = AWork();
      }
      catch
      {
        if (AConnection.Inner.FullState == ConnectionState.Open)
          Trans.Inner.Rollback(SavepointName);
        throw;
      }
      Trans.Inner.Release(SavepointName);
      return Result;
    }

    public override int ExecuteNonQuery()
    {
      StandInConnection Connection = OpenConnection();
      using (NpgsqlCommand Inner = CreateInner(Connection))
        return Guarded(Connection, () => Inner.ExecuteNonQuery());
    }

    public override object ExecuteScalar()
    {
      StandInConnection Connection = OpenConnection();
      using (NpgsqlCommand Inner = CreateInner(Connection))
        return Guarded(Connection, () => Inner.ExecuteScalar());
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior ABehavior)
    {
      StandInConnection Connection = OpenConnection();
      NpgsqlCommand Inner = CreateInner(Connection);
      StandInTransaction Trans = Connection.CurrentTransaction;
      if (Trans != null)
        Trans.Inner.Save(SavepointName);
      try
      {
        return new StandInDataReader(Inner.ExecuteReader(ABehavior), Connection, Trans, TSqlRewriter.NameCases(CommandText));
      }
      catch
      {
        if (Trans != null && Connection.Inner.FullState == ConnectionState.Open)
          Trans.Inner.Rollback(SavepointName);
        throw;
      }
    }
  }

  public sealed class StandInParameter : DbParameter
  {
    private DbType FDbType = DbType.String;

    // Npgsql takes the type from the value; the DbType set by callers is kept but not passed on.
    public override DbType DbType { get { return FDbType; } set { FDbType = value; } }
    public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    public override bool IsNullable { get; set; }
    public override string ParameterName { get; set; } = "";
    public override int Size { get; set; }
    public override string SourceColumn { get; set; } = "";
    public override bool SourceColumnNullMapping { get; set; }
    public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    public override object Value { get; set; }
    public override void ResetDbType() { FDbType = DbType.String; }
  }

  public sealed class StandInParameterCollection : DbParameterCollection
  {
    private readonly List<DbParameter> FItems = new List<DbParameter>();

    public override int Count { get { return FItems.Count; } }
    public override object SyncRoot { get { return FItems; } }
    public override bool IsFixedSize { get { return false; } }
    public override bool IsReadOnly { get { return false; } }
    public override bool IsSynchronized { get { return false; } }

    /// <summary>
    /// No check is made for null or for a parameter already held by another collection, unlike
    /// SqlParameterCollection.Add, which throws in both cases.
    /// </summary>
    public override int Add(object AValue)
    {
      FItems.Add((DbParameter)AValue);
      return FItems.Count - 1;
    }

    public override void AddRange(Array AValues)
    {
      foreach (object Value in AValues)
        Add(Value);
    }

    public override void Clear() { FItems.Clear(); }
    public override bool Contains(object AValue) { return FItems.Contains((DbParameter)AValue); }
    public override bool Contains(string AName) { return IndexOf(AName) >= 0; }
    public override void CopyTo(Array AArray, int AIndex) { ((ICollection)FItems).CopyTo(AArray, AIndex); }
    public override IEnumerator GetEnumerator() { return FItems.GetEnumerator(); }
    public override int IndexOf(object AValue) { return FItems.IndexOf((DbParameter)AValue); }

    public override int IndexOf(string AName)
    {
      return FItems.FindIndex(P => string.Equals(P.ParameterName.TrimStart('@'), AName.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
    }

    public override void Insert(int AIndex, object AValue) { FItems.Insert(AIndex, (DbParameter)AValue); }
    public override void Remove(object AValue) { FItems.Remove((DbParameter)AValue); }
    public override void RemoveAt(int AIndex) { FItems.RemoveAt(AIndex); }
    public override void RemoveAt(string AName) { FItems.RemoveAt(IndexOf(AName)); }
    protected override DbParameter GetParameter(int AIndex) { return FItems[AIndex]; }
    /// <summary>
    /// An unknown name makes IndexOf return -1, so the list throws ArgumentOutOfRangeException.
    /// SqlParameterCollection throws IndexOutOfRangeException in that case.
    /// </summary>
    protected override DbParameter GetParameter(string AName) { return FItems[IndexOf(AName)]; }
    protected override void SetParameter(int AIndex, DbParameter AValue) { FItems[AIndex] = AValue; }
    protected override void SetParameter(string AName, DbParameter AValue) { FItems[IndexOf(AName)] = AValue; }
  }

  // Hands on to Npgsql's reader; when it closes, the statement's savepoint is released, or rolled
  // back when reading failed. Column names take the case the command text writes them in.
  public sealed class StandInDataReader : DbDataReader
  {
    private readonly NpgsqlDataReader FInner;
    private readonly StandInConnection FConnection;
    private StandInTransaction FTransaction;
    private readonly Dictionary<string, string> FNameCases;
    private bool FFailed;

    internal StandInDataReader(NpgsqlDataReader AInner, StandInConnection AConnection, StandInTransaction ATransaction, Dictionary<string, string> ANameCases)
    {
      FInner = AInner;
      FConnection = AConnection;
      FTransaction = ATransaction;
      FNameCases = ANameCases;
    }

    public override string GetName(int AOrdinal)
    {
      string Result = FInner.GetName(AOrdinal);
      string Written;
      return FNameCases.TryGetValue(Result, out Written) ? Written : Result;
    }

    public override DataTable GetSchemaTable()
    {
      DataTable Result = FInner.GetSchemaTable();
      if (Result != null)
        foreach (DataRow Row in Result.Rows)
          Row["ColumnName"] = GetName((int)Row["ColumnOrdinal"]);
      return Result;
    }

    public override bool Read()
    {
      try { return FInner.Read(); }
      catch { FFailed = true; throw; }
    }

    public override bool NextResult()
    {
      try { return FInner.NextResult(); }
      catch { FFailed = true; throw; }
    }

    public override void Close()
    {
      if (FInner.IsClosed)
        return;
      try
      {
        FInner.Close();
      }
      catch
      {
        FFailed = true;
        throw;
      }
      finally
      {
        StandInTransaction Trans = FTransaction;
        FTransaction = null;
        if (Trans != null && FConnection.Inner.FullState == ConnectionState.Open)
        {
          if (FFailed)
            Trans.Inner.Rollback(StandInCommand.SavepointName);
          else
            Trans.Inner.Release(StandInCommand.SavepointName);
        }
      }
    }

    protected override void Dispose(bool ADisposing)
    {
      if (ADisposing)
        Close();
      base.Dispose(ADisposing);
    }

    public override int Depth { get { return FInner.Depth; } }
    public override int FieldCount { get { return FInner.FieldCount; } }
    public override bool HasRows { get { return FInner.HasRows; } }
    public override bool IsClosed { get { return FInner.IsClosed; } }
    public override int RecordsAffected { get { return FInner.RecordsAffected; } }
    public override object this[int AOrdinal] { get { return FInner[AOrdinal]; } }
    public override object this[string AName] { get { return FInner[AName]; } }
    public override bool GetBoolean(int AOrdinal) { return FInner.GetBoolean(AOrdinal); }
    public override byte GetByte(int AOrdinal) { return FInner.GetByte(AOrdinal); }
    public override long GetBytes(int AOrdinal, long AOffset, byte[] ABuffer, int ABufferOffset, int ALength) { return FInner.GetBytes(AOrdinal, AOffset, ABuffer, ABufferOffset, ALength); }
    public override char GetChar(int AOrdinal) { return FInner.GetChar(AOrdinal); }
    public override long GetChars(int AOrdinal, long AOffset, char[] ABuffer, int ABufferOffset, int ALength) { return FInner.GetChars(AOrdinal, AOffset, ABuffer, ABufferOffset, ALength); }
    public override string GetDataTypeName(int AOrdinal) { return FInner.GetDataTypeName(AOrdinal); }
    public override DateTime GetDateTime(int AOrdinal) { return FInner.GetDateTime(AOrdinal); }
    public override decimal GetDecimal(int AOrdinal) { return FInner.GetDecimal(AOrdinal); }
    public override double GetDouble(int AOrdinal) { return FInner.GetDouble(AOrdinal); }
    public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    public override Type GetFieldType(int AOrdinal) { return FInner.GetFieldType(AOrdinal); }
    public override float GetFloat(int AOrdinal) { return FInner.GetFloat(AOrdinal); }
    public override Guid GetGuid(int AOrdinal) { return FInner.GetGuid(AOrdinal); }
    public override short GetInt16(int AOrdinal) { return FInner.GetInt16(AOrdinal); }
    public override int GetInt32(int AOrdinal) { return FInner.GetInt32(AOrdinal); }
    public override long GetInt64(int AOrdinal) { return FInner.GetInt64(AOrdinal); }
    public override int GetOrdinal(string AName) { return FInner.GetOrdinal(AName); }
    public override string GetString(int AOrdinal) { return FInner.GetString(AOrdinal); }
    public override object GetValue(int AOrdinal) { return FInner.GetValue(AOrdinal); }
    public override int GetValues(object[] AValues) { return FInner.GetValues(AValues); }
    public override bool IsDBNull(int AOrdinal) { return FInner.IsDBNull(AOrdinal); }
  }
}
