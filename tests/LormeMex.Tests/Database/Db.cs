using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using LormeMex.Public;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Database
{
    // The database tests share one running database (scripts/db.sh), so they run one after another.
    [CollectionDefinition("Database")]
    public class DatabaseCollection
    {
    }

    // Opens the project's database the way ClientBase.ReadyDbHelp does: the provider by invariant
    // name, a connection, a transaction and the session's globals.
    internal static class Db
    {
        public static readonly string ConnectionString = "Host=127.0.0.1;Port=5432;Database=" + (Environment.GetEnvironmentVariable("LORMEMEX_DB") ?? "lormemex") + ";Username=lormemex;Password=lormemex";

        public static DbHelp Open(string A部门代码, string A部门类别)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("SqlServerStandIn");
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = ConnectionString;
            conn.Open();
            Hashtable globals = new Hashtable();
            globals["部门代码"] = A部门代码;
            globals["部门类别"] = A部门类别;
            globals["UserName"] = "admin";
            return new DbHelp(factory, conn, conn.BeginTransaction(), globals);
        }

        public static void Close(DbHelp AHelp)
        {
            if (AHelp.DbConnection.State == ConnectionState.Open)
            {
                AHelp.DbTransaction.Rollback();
                AHelp.DbConnection.Close();
            }
        }

        // A client as the site's pages use it, over App_Data/Project.config naming the stand-in.
        public static WinClient Client(string A部门代码, string A部门类别)
        {
            string configPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data\\Project.config");
            string config = "<ProjectConfigStruct><Project><Name>lormemex</Name><DisplayLabel>清查</DisplayLabel><DefaultDatabase>main</DefaultDatabase><WebActive>true</WebActive></Project>" +
                "<Database><Name>main</Name><DbProvider>SqlServerStandIn</DbProvider><ConnectionString>" + ConnectionString + "</ConnectionString></Database></ProjectConfigStruct>";
            // Written once: a client of a test running beside this one may be reading it.
            lock (typeof(Db))
                if (!File.Exists(configPath) || File.ReadAllText(configPath) != config)
                {
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"));
                    File.WriteAllText(configPath, config);
                }
            WinClient client = new WinClient(new ConfigInfo(), ClientState.GetEmptyState().StateData);
            client.SetGlobalValue("ProjectName", "lormemex");
            client.SetGlobalValue("UserName", "admin");
            client.SetGlobalValue("部门代码", A部门代码);
            client.SetGlobalValue("部门类别", A部门类别);
            return client;
        }

        // Reads rows in a transaction of its own, rolled back afterwards.
        public static DataTable Query(string ASQL)
        {
            DbHelp help = Open("", "");
            try { return help.GetDataTable(ASQL); }
            finally { Close(help); }
        }

        // Runs SQL in a transaction of its own and commits it (rows a page reads on its own connection).
        public static void Commit(string ASQL)
        {
            DbHelp help = Open("", "");
            help.ExecuteSql(ASQL);
            help.DbTransaction.Commit();
            help.DbConnection.Close();
        }
    }
}
