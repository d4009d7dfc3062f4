// Jet stand-in: Microsoft.Jet.OLEDB.4.0 (Access .mdb and Excel .xls files through OLE DB) cannot be
// had on Mono, so the System.Data.OleDb classes the code names are this small ADO.NET provider.
// - An Access file is a real database file of SQLite (Mono.Data.Sqlite, shipped with Mono; an empty
//   file is an empty database). Its tables are made, read and written with the SQL the callers send
//   as they would to Jet: [bracketed] names, ? parameters, DbHelp's CREATE TABLE types.
// - An Excel file (Extended Properties=Excel 8.0) is a real .xls: Excel.cs, the half compiled only
//   where Excel files are opened (the pages), holds its sheets as tables in memory.
// The source is compiled into each assembly that names these classes (P for DbHelp's checks, the
// pages for 部门单位表/部门个体户), internal there, so that it takes the place of System.Data's own
// (warning CS0436). JetStandInModule.cs points the invariant name System.Data.OleDb at P's factory.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
  internal sealed class OleDbFactory : DbProviderFactory
  {
    public static readonly OleDbFactory Instance = new OleDbFactory();

    public override DbConnection CreateConnection() { return new OleDbConnection(); }
    public override DbCommand CreateCommand() { return new OleDbCommand(); }
    public override DbParameter CreateParameter() { return new SqliteParameter(); }
    public override DbDataAdapter CreateDataAdapter() { return new OleDbDataAdapter(); }
    public override DbCommandBuilder CreateCommandBuilder() { return new OleDbCommandBuilder(); }
  }

  internal sealed partial class OleDbConnection : DbConnection
  {
    private string FConnectionString = string.Empty;
    // The open database: the Access file itself, or an Excel file's sheets in memory (Excel.cs).
    private SqliteConnection FInner;

    public OleDbConnection() { }
    public OleDbConnection(string AConnectionString) { FConnectionString = AConnectionString; }

    public override string ConnectionString { get { return FConnectionString; } set { FConnectionString = value ?? string.Empty; } }
    public override string Database { get { return string.Empty; } }
    public override string DataSource { get { return Property("Data Source"); } }
    public override string ServerVersion { get { return "04.00.0000"; } }
    public override ConnectionState State { get { return FInner == null ? ConnectionState.Closed : ConnectionState.Open; } }
    protected override DbProviderFactory DbProviderFactory { get { return OleDbFactory.Instance; } }
    internal SqliteConnection Inner { get { return FInner; } }

    public override void ChangeDatabase(string ADatabaseName) { throw new NotSupportedException(); }

    // A value of the Jet connection string ("Data Source", "Extended Properties"), "" when absent.
    private string Property(string AName)
    {
      DbConnectionStringBuilder Builder = new DbConnectionStringBuilder();
      Builder.ConnectionString = FConnectionString;
      object Value;
      return Builder.TryGetValue(AName, out Value) ? Value.ToString() : string.Empty;
    }

    partial void OpenWorkbook(string APath);
    partial void CloseWorkbook();

    public override void Open()
    {
      if (Property("Extended Properties").StartsWith("Excel", StringComparison.OrdinalIgnoreCase))
        OpenWorkbook(Property("Data Source"));
      if (FInner == null)
      {
        SqliteConnectionStringBuilder Builder = new SqliteConnectionStringBuilder();
        Builder.DataSource = Property("Data Source");
        FInner = new SqliteConnection(Builder.ToString());
        FInner.Open();
      }
    }

    public override void Close()
    {
      if (FInner == null)
        return;
      try
      {
        CloseWorkbook();
      }
      finally
      {
        FInner.Close();
        FInner = null;
      }
    }

    protected override void Dispose(bool ADisposing)
    {
      if (ADisposing)
        Close();
      base.Dispose(ADisposing);
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel AIsolationLevel)
    {
      return FInner.BeginTransaction();
    }

    protected override DbCommand CreateDbCommand()
    {
      return new OleDbCommand(string.Empty, this);
    }
  }

  internal sealed class OleDbCommand : DbCommand
  {
    private readonly SqliteCommand FInner = new SqliteCommand();
    private OleDbConnection FConnection;

    public OleDbCommand() { }

    public OleDbCommand(string ACommandText, OleDbConnection AConnection)
    {
      CommandText = ACommandText;
      FConnection = AConnection;
    }

    public override string CommandText { get { return FInner.CommandText; } set { FInner.CommandText = value; } }
    public override int CommandTimeout { get; set; }
    public override CommandType CommandType { get { return CommandType.Text; } set { } }
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get { return FInner.UpdatedRowSource; } set { FInner.UpdatedRowSource = value; } }
    protected override DbConnection DbConnection { get { return FConnection; } set { FConnection = (OleDbConnection)value; } }
    // Jet's parameters go by position (? in the text) whatever their names.
    protected override DbParameterCollection DbParameterCollection { get { return FInner.Parameters; } }
    // SQLite runs every command of a connection in its open transaction.
    protected override DbTransaction DbTransaction { get; set; }

    public override void Cancel() { }
    public override void Prepare() { }
    protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }
    public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
    public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
    protected override DbDataReader ExecuteDbDataReader(CommandBehavior ABehavior) { return Ready().ExecuteReader(ABehavior); }

    private SqliteCommand Ready()
    {
      FInner.Connection = FConnection.Inner;
      return FInner;
    }
  }

  internal sealed class OleDbDataAdapter : DbDataAdapter
  {
    public OleDbDataAdapter() { }
    public OleDbDataAdapter(OleDbCommand ASelectCommand) { SelectCommand = ASelectCommand; }

    public event EventHandler<RowUpdatingEventArgs> RowUpdating;

    protected override void OnRowUpdating(RowUpdatingEventArgs AValue)
    {
      if (RowUpdating != null)
        RowUpdating(this, AValue);
    }
  }

  internal sealed class OleDbCommandBuilder : DbCommandBuilder
  {
    public OleDbCommandBuilder() { }
    public OleDbCommandBuilder(OleDbDataAdapter AAdapter) { DataAdapter = AAdapter; }

    protected override void ApplyParameterInfo(DbParameter AParameter, DataRow ARow, StatementType AStatementType, bool AWhereClause) { }
    protected override string GetParameterName(int AOrdinal) { return "@p" + AOrdinal; }
    protected override string GetParameterName(string AName) { return "@" + AName; }
    protected override string GetParameterPlaceholder(int AOrdinal) { return "?"; }

    protected override void SetRowUpdatingHandler(DbDataAdapter AAdapter)
    {
      if (AAdapter == DataAdapter)
        ((OleDbDataAdapter)AAdapter).RowUpdating -= RowUpdatingEvent;
      else
        ((OleDbDataAdapter)AAdapter).RowUpdating += RowUpdatingEvent;
    }

    private void RowUpdatingEvent(object ASender, RowUpdatingEventArgs AValue)
    {
      RowUpdatingHandler(AValue);
    }
  }
}
