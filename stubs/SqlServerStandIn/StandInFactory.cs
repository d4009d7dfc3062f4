// SQL Server stand-in over PostgreSQL. SQL Server cannot be had here, so the project's provider,
// named by invariant name "SqlServerStandIn" in App_Data/Project.config and registered in
// <system.data><DbProviderFactories>, is this small ADO.NET provider. It hands every command on
// to Npgsql (PostgreSQL 15), rewrites the T-SQL text first (TSqlRewriter) and acts as SQL Server
// does where the code relies on it: a failed statement leaves the transaction usable, and the
// command builder works on a table made earlier in the same transaction. The SQL Server built-ins
// PostgreSQL lacks are defined by standin.sql, run when scripts/db.sh creates the database.
// The connection string is Npgsql's (Host=127.0.0.1;Database=...;Username=...;Password=...).
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
  public sealed class StandInFactory : DbProviderFactory
  {
    public static readonly StandInFactory Instance = new StandInFactory();

    public override DbConnection CreateConnection() { return new StandInConnection(); }
    public override DbCommand CreateCommand() { return new StandInCommand(); }
    public override DbParameter CreateParameter() { return new StandInParameter(); }
    public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }
    public override DbCommandBuilder CreateCommandBuilder() { return new StandInCommandBuilder(); }
  }

  public sealed class StandInConnection : DbConnection
  {
    internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
    // The open transaction: every command of this connection runs in it, as in SQL Server.
    internal StandInTransaction CurrentTransaction;

    public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
    public override string Database { get { return Inner.Database; } }
    public override string DataSource { get { return Inner.DataSource; } }
    public override string ServerVersion { get { return Inner.ServerVersion; } }
    public override ConnectionState State { get { return Inner.State; } }
    protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }

    public override void ChangeDatabase(string ADatabaseName) { Inner.ChangeDatabase(ADatabaseName); }
    public override void Open() { Inner.Open(); }

    public override void Close()
    {
      CurrentTransaction = null;
      Inner.Close();
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel AIsolationLevel)
    {
      CurrentTransaction = new StandInTransaction(this, Inner.BeginTransaction(AIsolationLevel));
      return CurrentTransaction;
    }

    protected override DbCommand CreateDbCommand()
    {
      StandInCommand Result = new StandInCommand();
      Result.Connection = this;
      return Result;
    }

    protected override void Dispose(bool ADisposing)
    {
      if (ADisposing)
        Inner.Dispose();
      base.Dispose(ADisposing);
    }
  }

  public sealed class StandInTransaction : DbTransaction
  {
    internal readonly NpgsqlTransaction Inner;
    private readonly StandInConnection FConnection;

    internal StandInTransaction(StandInConnection AConnection, NpgsqlTransaction AInner)
    {
      FConnection = AConnection;
      Inner = AInner;
    }

    protected override DbConnection DbConnection { get { return FConnection; } }
    public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

    public override void Commit()
    {
      Inner.Commit();
      Completed();
    }

    public override void Rollback()
    {
      Inner.Rollback();
      Completed();
    }

    // After commit or rollback the connection's commands run on their own again, as SqlClient's do
    // when a command still names the finished transaction.
    private void Completed()
    {
      if (FConnection.CurrentTransaction == this)
        FConnection.CurrentTransaction = null;
    }
  }
}
