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

        // A record list's second page with a term: every provider but SqlClient and Oracle gets the
        // TOP form (the first 2 pages' rows less the first page's keys); names sort in pinyin order.
        [Fact]
        public void GetPageDataReturnsTheSecondPageOfTheTermsRows()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql(@"insert into 核查单位 (流水号, 行政区划代码, 单位名称) values
                    ('TP-1', '999960001001', '甲厂'), ('TP-2', '999960001001', '乙厂'), ('TP-3', '999960001001', '丙厂'),
                    ('TP-4', '999960001001', '丁厂'), ('TP-5', '999960001001', '戊店')");
                PageDataInfo info = new PageDataInfo();
                info.SQL = "select 流水号, 单位名称 from 核查单位 where 行政区划代码 like '999960%'";
                info.KeyFields = new string[] { "流水号" };
                info.SortFields = new PageDataInfo.SortFieldDef[] { new PageDataInfo.SortFieldDef { FieldName = "单位名称", SortType = PageDataInfo.SortType.ASC } };
                info.AllowPage = true;
                info.PageSize = 2;
                info.PageNumber = 1;
                TermDefine term = new TermDefine();
                term.ColumnName = "单位名称";
                term.Operator = TermDefine.OperatorType.Include;
                term.Value = "厂";
                info.Terms = new TermDefine[] { term };

                DataTable page = help.GetPageData(info);

                Assert.Equal(new object[] { "甲厂", "乙厂" }, new object[] { page.Rows[0]["单位名称"], page.Rows[1]["单位名称"] });
                Assert.Equal(2, page.Rows.Count);
                Assert.Equal(4, help.GetPageRecordCount(info));
            }
            finally
            {
                Db.Close(help);
            }
        }

        // LIKE terms on numbers match their text, as SQL Server converts them: 不包含 (NOT LIKE), a
        // 前缀 with a [..] class and its negation (SIMILAR TO), a 后缀 on a decimal.
        [Fact]
        public void LikeTermsOnNumbersMatchTheirDigits()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql("insert into 单位清查表 (流水号, 期末从业人员数, 营业收入) values ('TL-1', 12, 1.5), ('TL-2', 23, 2), ('TL-3', 31, 3.5)");
                PageDataInfo info = new PageDataInfo();
                info.SQL = "select 流水号, 期末从业人员数, 营业收入 from 单位清查表 where 流水号 like 'TL-%'";
                info.SortFields = new PageDataInfo.SortFieldDef[] { new PageDataInfo.SortFieldDef { FieldName = "流水号", SortType = PageDataInfo.SortType.ASC } };
                System.Func<string, TermDefine.OperatorType, string, string> keys = (AColumn, AOperator, AValue) =>
                {
                    info.Terms = new TermDefine[] { new TermDefine { ColumnName = AColumn, Operator = AOperator, Value = AValue } };
                    return string.Join(",", System.Array.ConvertAll(help.GetPageData(info).Select(), row => row["流水号"]));
                };

                Assert.Equal("TL-1", keys("期末从业人员数", TermDefine.OperatorType.NotInclude, "3"));
                Assert.Equal("TL-1,TL-2", keys("期末从业人员数", TermDefine.OperatorType.StartWith, "[12]"));
                Assert.Equal("TL-3", keys("期末从业人员数", TermDefine.OperatorType.NotStartWith, "[12]"));
                Assert.Equal("TL-1,TL-3", keys("营业收入", TermDefine.OperatorType.EndWith, ".50"));
            }
            finally
            {
                Db.Close(help);
            }
        }

        // A bill saves its table through the command builder ([ ] quoted names, a WHERE over every
        // column): one row changed, one deleted, one added.
        [Fact]
        public void UpdateTableInsertsChangesAndDeletesBillRows()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql(@"insert into 部门单位表明细 (流水号, 主表流水号, 单位名称, 联系电话) values
                    ('TU-1', 'TU', '甲厂', null), ('TU-2', 'TU', '乙厂', '123')");
                DataTable detail = help.GetDataTable("select * from 部门单位表明细 where 主表流水号 = 'TU' order by 流水号");
                detail.TableName = "部门单位表明细";
                detail.PrimaryKey = new DataColumn[] { detail.Columns["流水号"] };
                detail.Rows[0]["联系电话"] = "8888";
                detail.Rows[1].Delete();
                DataRow added = detail.NewRow();
                added["流水号"] = "TU-3";
                added["主表流水号"] = "TU";
                added["单位名称"] = "丙厂";
                detail.Rows.Add(added);

                help.UpdateTable(detail);

                DataTable saved = help.GetDataTable("select 流水号 + ':' + 单位名称 + ':' + isnull(联系电话, '-') from 部门单位表明细 where 主表流水号 = 'TU' order by 流水号");
                Assert.Equal(new object[] { "TU-1:甲厂:8888", "TU-3:丙厂:-" }, System.Array.ConvertAll(saved.Select(), row => row[0]));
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

        // The staging table takes a 64-bit column as bigint, so a value past int's range imports.
        [Fact]
        public void ImportDataKeepsAValuePastIntsRange()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql("create table tst_产值 (流水号 varchar(36) primary key, 产值 bigint)");
                DataSet data = new DataSet();
                DataTable unit = data.Tables.Add("产值");
                unit.Columns.Add("流水号", typeof(string)).MaxLength = 36;
                unit.Columns.Add("产值", typeof(long));
                unit.PrimaryKey = new DataColumn[] { unit.Columns["流水号"] };
                unit.Rows.Add("k1", 5000000000L);
                data.AcceptChanges();
                DataSet option = help.GetImportOptionStruct();
                option.Tables["ImportTableList"].Rows.Add("产值", "tst_产值", "", "", "RefreshData", false);
                DataSet conflict = new DataSet();

                help.ImportData(data, option, ref conflict);

                Assert.Equal(5000000000L, help.GetSqlFun("select 产值 from tst_产值"));
            }
            finally
            {
                Db.Close(help);
            }
        }

        // RefreshData on a two-column key replaces only the row with the same key, not one whose
        // key columns add up to the same sum.
        [Fact]
        public void RefreshDataOnATwoColumnKeyKeepsOtherKeys()
        {
            DbHelp help = Db.Open("", "");
            try
            {
                help.ExecuteSql("create table tst_双键 (年 int, 月 int, 数 int, primary key (年, 月))\ninsert into tst_双键 values (2, 1, 21)");
                DataSet data = new DataSet();
                DataTable month = data.Tables.Add("月数");
                month.Columns.Add("年", typeof(int));
                month.Columns.Add("月", typeof(int));
                month.Columns.Add("数", typeof(int));
                month.PrimaryKey = new DataColumn[] { month.Columns["年"], month.Columns["月"] };
                month.Rows.Add(1, 2, 12);
                data.AcceptChanges();
                DataSet option = help.GetImportOptionStruct();
                option.Tables["ImportTableList"].Rows.Add("月数", "tst_双键", "", "", "RefreshData", false);
                DataSet conflict = new DataSet();

                help.ImportData(data, option, ref conflict);

                Assert.Equal(2, (int)help.GetSqlFun("select count(*) from tst_双键"));
            }
            finally
            {
                Db.Close(help);
            }
        }
    }
}
