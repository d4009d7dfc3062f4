/*
 * Runs two census-register queries on a WinClient from Db.Client, which reads on a connection of
 * its own, so each test commits its sample rows with Db.Commit, calls the client, and deletes the
 * rows by their 流水号 prefix in a finally block. The count and renumbering SQL is kept with its
 * {$$部门类别} and {$$部门代码} placeholders unfilled, for the client to fill from the globals Db.Client
 * sets. The register row comes from the stored procedure p_生成清查底册.
 */
using System.Data;
using LormeMex.Public;
using P;
using Xunit;

namespace LormeMex.Tests.Database
{
    // 生成清查底册 (001) and 核查单位 (034) through ClientBase, with the SQL exactly as the pages send
    // it. The page reads on connections of its own, so the rows are committed, in counties no seed
    // uses (999901, 999934), and deleted afterwards.
    [Collection("Database")]
    public class CensusRegisterTests
    {
        /// <summary>
        /// The scope picks a prefix of the department code by 部门类别: for 县 with 999901000000 it is
        /// '999901%', so every region code of the county matches. Any other 部门类别 falls to the bare
        /// code, which matches only that exact region code.
        /// </summary>
        const string 单位Count = @"
      select count(*) from 核查单位 where 
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)";

        const string 个体户Count = @"
      select count(*) from 核查个体户 where 
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)";

        /// <summary>
        /// Both updates run as one batch. rank() restarts for each six-digit county, and a row
        /// outside the scope is neither read nor written, so its 顺序码 stays as it was.
        /// </summary>
        const string 排序码 = @"
      update 核查单位 set
        顺序码 = a.顺序码
      from
      (select
        流水号,
        rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
      from
        核查单位
      where
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      ) a 
      where 
        核查单位.流水号 = a.流水号
      update 核查个体户 set
        顺序码 = a.顺序码
      from
      (select
        流水号,
        rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
      from
        核查个体户
      where
        行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      ) a 
      where 
        核查个体户.流水号 = a.流水号
    ";

        const string Cleanup001 = "delete from 核查单位 where 流水号 like 'T001-%'\ndelete from 核查个体户 where 流水号 like 'T001-%'";

        // Scope is the county 999901 (部门类别 县); rank() numbers by region code, road (pinyin
        // order: 北京路 before 中山路), house number as a number, then name; ties share a number and
        // the next is skipped. The unit in 999902 is outside the scope and keeps its 顺序码.
        [Fact]
        public void 生成清查底册CountsAndRenumbersTheDepartmentsCounty()
        {
            // Cleanup001 runs first as well, so rows left by a run that stopped before its finally
            // do not raise the counts.
            Db.Commit(Cleanup001 + @"
                insert into 核查单位 (流水号, 行政区划代码, 详细地址, 单位名称, 顺序码) values
                  ('T001-1', '999901001001', '中山路12号', '乙厂', null),
                  ('T001-2', '999901001001', '中山路3号', '甲厂', null),
                  ('T001-3', '999901001001', '北京路5号', '丙厂', null),
                  ('T001-4', '999901002001', '中山路1号', '丁厂', null),
                  ('T001-5', '999901002001', '中山路1号', '丁厂', null),
                  ('T001-6', '999901002002', '人民路8号', '戊厂', null),
                  ('T001-9', '999902001001', '中山路1号', '己厂', 77)
                insert into 核查个体户 (流水号, 行政区划代码, 详细地址, 单位名称) values
                  ('T001-G1', '999901001001', '中山路2号', '张记'),
                  ('T001-G2', '999901001001', '北京路9号', '李记')");
            try
            {
                WinClient Client = Db.Client("999901000000", "县");
                Assert.Equal("6", Client.GetSqlFun(单位Count).ToString());
                Assert.Equal("2", Client.GetSqlFun(个体户Count).ToString());

                Client.ExecuteSql(排序码);

                DataTable units = Client.GetDataTable("select 流水号, 顺序码 from 核查单位 where 流水号 like 'T001-%' order by 流水号");
                // Trace: in 999901001001, T001-3 on 北京路 ranks 1, then 中山路3号 (T001-2) ranks 2 and
                // 中山路12号 (T001-1) ranks 3. The two equal rows in 999901002001 share 4, and T001-6
                // in the next code gets 6. T001-9 keeps 77.
                Assert.Equal(new object[] { 3, 2, 1, 4, 4, 6, 77 }, Column(units, "顺序码"));
                DataTable shops = Client.GetDataTable("select 流水号, 顺序码 from 核查个体户 where 流水号 like 'T001-%' order by 流水号");
                // The shops rank on their own: 北京路9号 (G2) comes before 中山路2号 (G1).
                Assert.Equal(new object[] { 2, 1 }, Column(shops, "顺序码"));
            }
            finally
            {
                // The rows were committed, so only this delete removes them; it runs even when an
                // assertion fails.
                Db.Commit(Cleanup001);
            }
        }

        /// <summary>
        /// Detail rows are deleted before the master rows their 主表流水号 names.
        /// </summary>
        const string Cleanup034 = "delete from 核查单位 where 流水号 like 'T034-%'\ndelete from 部门单位表明细 where 流水号 like 'T034-%'\ndelete from 部门单位表 where 流水号 like 'T034-%'";

        // The unit's row comes back with the sources of the unit merged into it (same county,
        // 合并顺序码 = its 顺序码) and the registration numbers and levels of those sources.
        [Fact]
        public void 核查单位ReadsTheRegisterRowOfAUnitWithItsMergedUnit()
        {
            Db.Commit(Cleanup034 + @"
                insert into 部门单位表 (流水号, 登记机关代码, 登记机关级别代码) values ('T034-G', 'G', '3'), ('T034-M', 'M', '2')
                insert into 部门单位表明细 (流水号, 主表流水号, 部门登记证号, 单位名称) values ('T034-D1', 'T034-G', 'GS123', '甲厂'), ('T034-D2', 'T034-M', 'MZ9', '甲厂')
                insert into 核查单位 (流水号, 行政区划代码, 顺序码, 合并顺序码, 单位名称, 数据来源_工商, 数据来源_民政) values
                  ('T034-1', '999934001001', 1, null, '甲厂', 'T034-D1', null),
                  ('T034-2', '999934001002', 2, '1', '甲厂', null, 'T034-D2')");
            try
            {
                WinClient Client = Db.Client("999934000000", "县");
                DataTable 数据来源Table = Client.GetDataTable("execute p_生成清查底册 null,null," + StringFunction.SignStr("T034-1"));

                // T034-2 is merged into T034-1, so only T034-1 comes back as a row.
                Assert.Equal(1, 数据来源Table.Rows.Count);
                DataRow UnitRow = 数据来源Table.Rows[0];
                Assert.Equal("T034-1", UnitRow["流水号"]);
                // The 工商 values come from T034-1's own source: detail T034-D1 gives GS123, and its
                // master T034-G gives level 3. The 民政 values come the same way from the merged
                // unit's T034-D2 and T034-M.
                Assert.Equal(new object[] { "T034-D1", "GS123", "3" }, new[] { UnitRow["数据来源_工商"], UnitRow["登记注册号_工商"], UnitRow["机关级别_工商"] });
                Assert.Equal(new object[] { "T034-D2", "MZ9", "2" }, new[] { UnitRow["数据来源_民政"], UnitRow["登记注册号_民政"], UnitRow["机关级别_民政"] });
            }
            finally
            {
                Db.Commit(Cleanup034);
            }
        }

        /// <summary>
        /// Copies one column into an array in row order, so Assert.Equal compares it with the
        /// expected array item by item. An empty table gives an empty array.
        /// </summary>
        static object[] Column(DataTable ATable, string AName)
        {
            object[] result = new object[ATable.Rows.Count];
            for (int i = 0; i < result.Length; i++)
                result[i] = ATable.Rows[i][AName];
            return result;
        }
    }
}
