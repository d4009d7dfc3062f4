/*
 * Checks that DbHelp.ConvertSQL replaces each {$$Name} in SQL with the value of that name from the
 * globals table given to its constructor, quoted as an SQL literal unless told otherwise.
 */
using System.Collections;
using System.Data.SqlClient;
using P.Data;
using Xunit;

namespace LormeMex.Tests.PLibrary
{
    public class DbHelpTests
    {
        // As ClientBase.ReadyDbHelp builds it: factory, connection, transaction and the session's globals.
        [Fact]
        public void ConvertSQL_puts_quoted_globals_in_place()
        {
            Hashtable globals = new Hashtable();
            globals["UserName"] = "O'Neil";
            globals["DeptCode"] = "3201";
            DbHelp help = new DbHelp(SqlClientFactory.Instance, SqlClientFactory.Instance.CreateConnection(), null, globals);

            // The quote in O'Neil is doubled inside the added quotes, and 3201 is quoted too.
            Assert.Equal("select * from n_user where UserName='O''Neil' and Dept='3201'",
                help.ConvertSQL("select * from n_user where UserName={$$UserName} and Dept={$$DeptCode}"));
            // With true the value goes in bare, so it can sit inside a literal the SQL already
            // quotes.
            Assert.Equal("like '3201%'", help.ConvertSQL("like '{$$DeptCode}%'", true));
        }
    }
}
