/*
 * Runs two T-SQL batches of the async tasks on a DbHelp from Db.Client(...).ReadyDbHelp(), filling
 * their placeholders by string Replace before ExecuteSql. Each test inserts its sample rows in
 * that DbHelp's transaction, runs the batch, and reads the tables back through the same DbHelp.
 * Db.Close then rolls everything back, so nothing is committed. Flatten turns a result table into
 * one row-major array for the assertions.
 */
using System;
using System.Data;
using LormeMex.Public;
using P;
using P.Data;
using Xunit;

namespace LormeMex.Tests.Database
{
    // The two procedural T-SQL batches, exactly as the async tasks send them on the DbHelp that
    // ClientBase.ReadyDbHelp() gives them, in its transaction (rolled back here).
    [Collection("Database")]
    public class ProceduralBatchTests
    {
        const string 保存结果 = @"
          declare @TmpTable table
            (条件ID varchar(50),
             主键值 varchar(255),
             有备注 varchar(1),
             审核备注 varchar(8000),
             primary key(条件ID,主键值)
            )
          insert into @TmpTable
          select
            条件ID,
            主键值,
            有备注,
            审核备注
          from 
            审核结果_主键列表 
          where 
            条件ID={$条件ID}

          delete 
            审核结果_主键列表
          where 
            条件ID={$条件ID} and
            主键值 in ({$TmpSql})

          insert into 审核结果_主键列表 
          (
            条件ID,
            主键值
          )
          select
            {$条件ID},
            {$主关键字}
          from
            ({$ASQL}) checksave 
          where 
            {$ATerm}
          update 审核结果_主键列表 set
            审核结果_主键列表.有备注 = aa.有备注,
            审核结果_主键列表.审核备注 = aa.审核备注
          from
            @TmpTable aa
          where
            审核结果_主键列表.条件ID = aa.条件ID and
            审核结果_主键列表.主键值 = aa.主键值 and 
            isnull(aa.有备注,'') = '1'";

        // 审核结果_功能 saves an audit condition's result keys: the notes of keys that are found
        // again survive (through the table variable), keys of this fetch that no longer fail are
        // dropped, keys outside the fetch and other conditions stay.
        [Fact]
        public void 审核结果_功能KeepsTheNotesOfKeysFoundAgain()
        {
            DbHelp AHelp = Db.Client("999919000000", "县").ReadyDbHelp();
            try
            {
                AHelp.ExecuteSql(@"
                    insert into 核查单位 (流水号, 行政区划代码, 单位名称) values
                      ('T019-1', '999919001001', '甲厂'), ('T019-2', '999919001001', '乙厂'),
                      ('T019-3', '999919001001', '丙厂'), ('T019-4', '999919001001', '甲店')
                    insert into 审核结果_主键列表 (条件ID, 主键值, 有备注, 审核备注) values
                      ('T019', 'T019-1', '1', 'note1'), ('T019', 'T019-2', null, null),
                      ('T019', 'T019-9', '1', 'note9'), ('T019X', 'T019-1', '1', 'other')");
                string 条件ID = "T019";
                string 主键 = "流水号";
                string 取数SQL = "select * from 核查单位 where 行政区划代码 like '999919%'";
                // The keys to clear are every key of the fetch, whether or not the row fails the
                // term.
                string 取主键SQL = "select " + 主键 + " from (" + 取数SQL + ") fordel";
                string 表达式 = "单位名称 like '[甲乙]%'";

                // 条件ID goes in through SignStr as a value, while 主键 goes in bare, so the insert
                // selects the column 流水号 of each fetched row.
                AHelp.ExecuteSql(保存结果.Replace("{$条件ID}", StringFunction.SignStr(条件ID)).Replace("{$TmpSql}", 取主键SQL).Replace("{$主关键字}", 主键).Replace("{$ASQL}", 取数SQL).Replace("{$ATerm}", 表达式));

                DataTable keys = AHelp.GetDataTable("select 条件ID + '/' + 主键值 + '/' + isnull(有备注, '') + '/' + isnull(审核备注, '') from 审核结果_主键列表 where 条件ID like 'T019%' order by 条件ID, 主键值");
                // Trace: the T019 notes of T019-1, T019-2 and T019-9 are saved. T019-1 and T019-2
                // are in the fetch and are deleted. The term re-inserts T019-1, T019-2 and T019-4,
                // but not the 丙厂 T019-3. T019-1 gets note1 back, while T019-2 had no note and
                // stays empty. T019-9 was never deleted, and T019X belongs to another condition.
                Assert.Equal(new object[] { "T019/T019-1/1/note1", "T019/T019-2//", "T019/T019-4//", "T019/T019-9/1/note9", "T019X/T019-1/1/other" },
                    Array.ConvertAll(keys.Select(), row => row[0]));
            }
            finally
            {
                // Rolls back, so the sample rows and every change the batch made vanish together.
                Db.Close(AHelp);
            }
        }

        /// <summary>
        /// The steps run in order. It deletes scoped units that have none of the eight sources,
        /// unless 核查情况 is '9'. It reads the highest 顺序码 left in scope (0 if there is none) and
        /// numbers only unnumbered units not marked '9', by rank plus that maximum. It renumbers
        /// every scoped shop from 1 with no offset. It drops this area's road mappings that have an
        /// empty 标准路名. Then it adds each distinct road name of scoped units and shops, passed
        /// through dbo.f_全角转半角 and trimmed, that is not empty and not yet mapped, with a null 标准路名.
        /// </summary>
        const string 生成顺序码 = @"
        delete 核查单位
        where
          数据来源_统计 is null and
          数据来源_工商 is null and
          数据来源_民政 is null and
          数据来源_编制 is null and
          数据来源_国税 is null and
          数据来源_地税 is null and
          数据来源_质监 is null and
          数据来源_其他 is null and
          isnull(核查情况,'') <> '9' and
          行政区划代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
        --生成清查底册的顺序码
        declare @MaxID int
        select 
          @MaxID=max(顺序码)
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
        if @MaxID is null
          set @MaxID = 0
        update 核查单位 set
          顺序码 = a.顺序码 + @MaxID
        from
        (select
          流水号,
          rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌奇偶(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
        from
          核查单位
        where
          isnull(核查情况,'') <> '9' and
          顺序码 is null and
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
          rank()over(PARTITION BY left(行政区划代码,6) order by 行政区划代码,dbo.f_提取路名(详细地址),dbo.f_提取门牌奇偶(详细地址),dbo.f_提取门牌号(详细地址),单位名称) as 顺序码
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
      --整理地址信息
      --删除没填写路名的记录
      delete 路名标准对照 where 作用区域 = {$$部门代码} and ISNULL(标准路名,'') = ''
      insert into 路名标准对照
      (
        作用区域,
        路名,
        标准路名
      )
      select 
        {$$部门代码},
        路名,
        null
      from
      (
        select
          路名
        from
        (
          select
            ltrim(rtrim(dbo.f_全角转半角(dbo.f_提取路名(详细地址)))) as 路名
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
          union all
          select
            ltrim(rtrim(dbo.f_全角转半角(dbo.f_提取路名(详细地址)))) as 路名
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
        ) aa
        group by
          路名
      ) bb
      where
        ISNULL(bb.路名,'') <> '' and
        bb.路名 not in (select 路名 from 路名标准对照 where 作用区域 = {$$部门代码})

      ";

        // 生成核查数据, inside its lock row: a second insert of the lock fails and is swallowed, and
        // the batch still runs in the same transaction. It drops units without any source (unless
        // 核查情况 is 9), numbers the new units after the county's highest 顺序码 (北京路 before
        // 中山路 in pinyin order), numbers the shops, and collects the area's road names.
        [Fact]
        public void 生成核查数据NumbersNewUnitsAfterTheHighestAndCollectsRoadNames()
        {
            DbHelp helper = Db.Client("999945000000", "县").ReadyDbHelp();
            string 部门代码 = "999945000000";
            string 部门类别 = "县";
            try
            {
                helper.ExecuteSql(@"
                    insert into 核查单位 (流水号, 行政区划代码, 详细地址, 单位名称, 顺序码, 核查情况, 数据来源_统计, 数据来源_工商, 数据来源_民政) values
                      ('T045-1', '999945001001', '中山路1号', '丙厂', 5, null, 'x', null, null),
                      ('T045-2', '999945001001', '中山路4号', '乙厂', null, null, null, 'x', null),
                      ('T045-3', '999945001001', '北京路3号', '甲厂', null, null, null, null, 'x'),
                      ('T045-4', '999945001001', '中山路8号', '丁厂', null, null, null, null, null),
                      ('T045-5', '999945001001', '人民路9号', '戊厂', null, '9', null, null, null)
                    insert into 核查个体户 (流水号, 行政区划代码, 详细地址, 单位名称) values ('T045-G1', '999945001001', '人民路7号', '张记')
                    insert into 路名标准对照 (作用区域, 路名, 标准路名) values ('999945000000', '旧路', ''), ('999945000000', '中山路', '中山路标准')");
                Assert.Equal(0, (int)helper.GetSqlFun(@"select count(*) from 系统选项 where 名称 ='tmp_生成核查数据_异步信号量'"));
                helper.ExecuteSql(@"insert into 系统选项(名称,值)values('tmp_生成核查数据_异步信号量',null)");
                // The second insert of the same 名称 fails. Assert.Throws<Exception> matches
                // System.Exception exactly, not a subclass. The batch below then runs on the same
                // DbHelp, which shows the transaction is still usable after the failure.
                Assert.Throws<Exception>(() => helper.ExecuteSql(@"insert into 系统选项(名称,值)values('tmp_生成核查数据_异步信号量',null)"));

                // Both placeholders are filled through SignStr, so the case takes the 县 branch,
                // Left('999945000000',6) + '%'. The road mappings use the full code '999945000000'
                // as 作用区域.
                helper.ExecuteSql(生成顺序码.Replace("{$$部门类别}", StringFunction.SignStr(部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(部门代码)));

                DataTable units = helper.GetDataTable("select 流水号, 顺序码 from 核查单位 where 流水号 like 'T045-%' order by 流水号");
                // Trace: T045-4 has no source and is deleted. T045-5 has none either, but its 核查情况
                // '9' keeps it, unnumbered. The highest 顺序码 left is T045-1's 5, so 北京路3号 (T045-3)
                // gets 1 + 5 = 6 and 中山路4号 (T045-2) gets 2 + 5 = 7.
                Assert.Equal(new object[] { "T045-1", 5, "T045-2", 7, "T045-3", 6, "T045-5", DBNull.Value }, Flatten(units));
                Assert.Equal(1, helper.GetSqlFun("select 顺序码 from 核查个体户 where 流水号 = 'T045-G1'"));
                DataTable roads = helper.GetDataTable("select 路名, 标准路名 from 路名标准对照 where 作用区域 = '999945000000' order by 路名");
                // 旧路 had an empty 标准路名 and is dropped. 北京路 and 人民路 are new and get null. 中山路 was
                // already mapped and keeps 中山路标准.
                Assert.Equal(new object[] { "北京路", DBNull.Value, "人民路", DBNull.Value, "中山路", "中山路标准" }, Flatten(roads));
            }
            finally
            {
                // The rollback also removes the lock row, so the next run's first assertion finds
                // none.
                Db.Close(helper);
            }
        }

        /// <summary>
        /// Lays the cells out row by row: with two columns, index 5 is row 5 / 2 = 2 and column 5 %
        /// 2 = 1. A table without rows gives an empty array.
        /// </summary>
        static object[] Flatten(DataTable ATable)
        {
            object[] result = new object[ATable.Rows.Count * ATable.Columns.Count];
            for (int i = 0; i < result.Length; i++)
                result[i] = ATable.Rows[i / ATable.Columns.Count][i % ATable.Columns.Count];
            return result;
        }
    }
}
