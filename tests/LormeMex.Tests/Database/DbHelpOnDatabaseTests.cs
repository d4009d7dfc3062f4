using System.Data;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Database
{
    // DbHelp's own SQL against the running database, each checked against what SQL Server returns.
    // Everything runs in the test's transaction and is rolled back.
    [Collection("Database")]
    public class DbHelpOnDatabaseTests
    {
        // UpdateTableStruct, ImportData and DropDataSetStruct ask HasTable inside their transaction
        // and go on: a missing table must not spoil the statements after it.
        [Fact]
        public void HasTableOnAMissingTableLeavesTheTransactionUsable()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                Assert.False(help.HasTable("tst_无此表"));
                help.ExecuteSql("create table tst_有表 (名称 varchar(10))\ninsert into tst_有表 values ('甲')");
                Assert.True(help.HasTable("tst_有表"));
                Assert.Equal(1, (int)help.GetSqlFun("select count(*) from tst_有表"));
            }
            finally
            {
                Db.Close(help);
            }
        }

        // Import stages the rows in <Dest>_tmp, a table made in the same transaction, inserts them
        // through the command builder, then RefreshData replaces the destination's rows with the
        // same key and drops the staging table.
        [Fact]
        public void ImportDataStagesRowsAndRefreshesTheDestination()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql("create table tst_导入单位 (流水号 varchar(36) primary key, 单位名称 varchar(50), 人数 int)\n" +
                    "insert into tst_导入单位 values ('k1', '旧名', 1)\ninsert into tst_导入单位 values ('k3', '丙厂', 3)");
                DataSet data = new DataSet();
                DataTable unit = data.Tables.Add("单位");
                unit.Columns.Add("流水号", typeof(string)).MaxLength = 36;
                unit.Columns.Add("单位名称", typeof(string)).MaxLength = 50;
                unit.Columns.Add("人数", typeof(int));
                unit.PrimaryKey = new DataColumn[] { unit.Columns["流水号"] };
                unit.Rows.Add("k1", "甲厂", 5);
                unit.Rows.Add("k2", "乙厂", null);
                data.AcceptChanges();
                DataSet option = help.GetImportOptionStruct();
                option.Tables["ImportTableList"].Rows.Add("单位", "tst_导入单位", "", "", "RefreshData", false);
                DataSet conflict = new DataSet();

                help.ImportData(data, option, ref conflict);

                DataTable result = help.GetDataTable("select * from tst_导入单位 order by 流水号");
                Assert.Equal(new object[] { "k1", "甲厂", 5 }, result.Rows[0].ItemArray);
                Assert.Equal(new object[] { "k2", "乙厂", System.DBNull.Value }, result.Rows[1].ItemArray);
                Assert.Equal(new object[] { "k3", "丙厂", 3 }, result.Rows[2].ItemArray);
                Assert.Equal(3, result.Rows.Count);
                Assert.False(help.HasTable("tst_导入单位_tmp"));
                Assert.Empty(conflict.Tables["ConflictResult"].Rows);
            }
            finally
            {
                Db.Close(help);
            }
        }
    }
}
