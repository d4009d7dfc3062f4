// Part of the Jet stand-in (see OleDb.cs): gives the invariant name System.Data.OleDb to the
// stand-in's factory, which ClientBase, AsyncExportMDBTask and the Access automation stand-in ask
// DbProviderFactories for. DbProviderFactories puts the framework's four providers (Odbc, OleDb,
// OracleClient, SqlClient) into its table first and drops a configured row whose invariant name is
// already there, so no <DbProviderFactories> entry (<remove>, <clear/>, in web.config or
// machine.config) can replace System.Data.OleDb. Register replaces that row of the table itself.
// web.config loads this class as an HTTP module, so that the site registers it as it starts; a
// program without web.config (a test) calls Register.
using System.Data.Common;
using System.Reflection;
using System.Web;

namespace System.Data.OleDb
{
  public sealed class JetStandInModule : IHttpModule
  {
    // The site's application instances start on several threads at once: one that copies the table
    // (GetFactoryClasses) while another replaces the row finds a row without its invariant name.
    public static void Register()
    {
      lock (typeof(JetStandInModule))
      {
        DbProviderFactories.GetFactoryClasses();
        DataTable Providers = (DataTable)typeof(DbProviderFactories).GetField("_providerTable", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        DataRow Row = Providers.Rows.Find("System.Data.OleDb");
        if (Row != null && typeof(OleDbFactory).AssemblyQualifiedName.Equals(Row["AssemblyQualifiedName"]))
          return;
        if (Row != null)
          Providers.Rows.Remove(Row);
        Row = Providers.NewRow();
        Row["Name"] = "Jet stand-in";
        Row["Description"] = "Access and Excel files (stubs/JetStandIn)";
        Row["InvariantName"] = "System.Data.OleDb";
        Row["AssemblyQualifiedName"] = typeof(OleDbFactory).AssemblyQualifiedName;
        Providers.Rows.Add(Row);
      }
    }

    public void Init(HttpApplication AApplication)
    {
      Register();
    }

    public void Dispose()
    {
    }
  }
}
