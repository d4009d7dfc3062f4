/*
 * Builds the check data for the signed-in statistics office's area. A page button starts a
 * background task, and that task's callback rebuilds the 核查单位 and 核查个体户 rows in the area from the
 * department tables 部门单位表/部门单位表明细 and 部门个体户/部门个体户明细. ContrastData copies the office's 部门代码 and
 * 部门类别 from Client into two fields before it starts the task, and CallBack and 合并部门单位 build their
 * SQL from those fields, so that order matters. CallBack serialises runs through a marker row in
 * 系统选项, then clears, merges, inserts, prunes, numbers and collects road names, and commits the
 * helper's transaction at the end. Page_Load only shows counts of the department rows in scope.
 */
using System;
using System.Data;
using LormeMex.Public;
using P;
using P.Data;
using LormeMex.WebBase;
using System.Threading;
using System.Text.RegularExpressions;

public partial class LormeMexWeb_www_modules_生成核查数据 : ModuleBase, System.Web.SessionState.IRequiresSessionState
{
  #region 变量


  #endregion

  #region 属性
  #endregion

  /// <summary>
  /// Shows the error message when the office category is not '县', but still fills all three labels.
  /// Both counts join each master table to its detail table on 流水号 = 主表流水号, so they count detail
  /// rows, not master rows.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
    if (Client.GetGlobalValue("部门类别").ToString() != "县")
    {
      ShowErrorMessage("仅县级统计机构才能正确执行该功能");
    }
    lbl统计局代码.Text = Client.GetGlobalValue("部门代码").ToString();
    // The query text goes to Client.GetSqlFun with its {$$部门类别} and {$$部门代码} markers as written,
    // whereas CallBack substitutes them itself with Replace. The CASE picks a LIKE pattern from
    // the category. For '县' with code 123456789 the pattern is '123456%', which matches every
    // registrar region code under that county. '国家' matches everything, and an unlisted category
    // makes the code itself the pattern, so only an exact match counts.
    lbl单位.Text = Client.GetSqlFun(@"
      select
        count(*)
      from
        部门单位表 a,
        部门单位表明细 b
      where
        a.流水号 = b.主表流水号 and
        a.登记机关行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
    ").ToString();
      // Same scope rule as the unit count above, applied to the individual-business tables.
      lbl个体户.Text = Client.GetSqlFun(@"
      select
        count(*)
      from
        部门个体户 a,
        部门个体户明细 b
      where
        a.流水号 = b.主表流水号 and
        a.登记机关行政区划代码 like 
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
    ").ToString();
  }

  /// <summary>
  /// 生成核查数据
  /// </summary>
  public void ContrastData()
  {
    // These fields are set before AsyncCallTask because CallBack reads them instead of asking
    // Client for the values.
    部门代码 = Client.GetGlobalValue("部门代码").ToString();
    部门类别 = Client.GetGlobalValue("部门类别").ToString();
   // The task name embeds the office code. The callback later receives the DbHelp it works with
   // through ATask.CallParam["DbHelp"].
   Client.AsyncCallTask(String.Format("生成核查数据({0})",Client.GetGlobalValue("部门代码")), "生成核查数据", new AsyncTaskCallBackDelegate(CallBack),true);
  }
  /// <summary>
  /// Office code and category captured by ContrastData for the background callback and the SQL it
  /// builds.
  /// </summary>
  private String 部门代码;
  private String 部门类别;
  /// <summary>
  /// Runs as the background task. In order, it waits for the marker row and creates any missing
  /// lookup index, each guarded by a name check in sys.indexes. It then blanks the registration,
  /// level and source columns of 核查单位 and deletes 核查个体户 in scope. Next it calls 合并部门单位 to refill
  /// units and reinserts individual businesses with newid() ids. Finally it deletes units left with
  /// every 数据来源 column null unless 核查情况 is '9', numbers the remaining rows and records road names.
  /// </summary>
  private Byte[] CallBack(LormeMex.Public.AsyncTask.AsyncCallTask ATask)
  {
    DbHelp helper = ATask.CallParam["DbHelp"] as DbHelp;
    // Blanking the 数据来源 columns before the merge is what makes the later delete work: a unit gets
    // a source back only if some department row in scope matched it again, so units no longer
    // backed by a department row are removed. The road-name step deletes this office's 路名标准对照
    // entries with an empty 标准路名. It then inserts each distinct non-empty road name taken from
    // unit and business addresses, after dbo.f_提取路名, dbo.f_全角转半角 and trimming. It skips names
    // already listed for this 作用区域, so entries that already have a 标准路名 survive.
    try
    {
      //对其他生成核查数据的进程加锁
      while (true)
      {
        // A row named tmp_生成核查数据_异步信号量 in 系统选项 acts as the lock. While that row exists, the task
        // sleeps five seconds and checks again.
        if ((int)helper.GetSqlFun(@"select count(*) from 系统选项 where 名称 ='tmp_生成核查数据_异步信号量'") > 0)
          System.Threading.Thread.Sleep(5000);
        else
        {
          try
          {
            // The insert and break sit in their own try block. If the insert throws, the empty
            // catch swallows it and the loop checks the marker again, so the task continues only
            // after its own insert has succeeded.
            helper.ExecuteSql(@"insert into 系统选项(名称,值)values('tmp_生成核查数据_异步信号量',null)");
            break;
          }
          catch { }
        }
      }



      //准备数据
      helper.ExecuteSql(@"
          if not exists(select * from sys.indexes where name = 'idx_部门单位表明细_部门登记证号')
            create index idx_部门单位表明细_部门登记证号 ON 部门单位表明细(部门登记证号)
          if not exists(select * from sys.indexes where name = 'idx_部门单位表明细_组织机构代码')
            create index idx_部门单位表明细_组织机构代码 ON 部门单位表明细(组织机构代码)
          if not exists(select * from sys.indexes where name = 'idx_部门单位表明细_单位名称')
            create index idx_部门单位表明细_单位名称 ON 部门单位表明细(单位名称)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_组织机构代码')
            create index idx_核查单位_组织机构代码 ON 核查单位(组织机构代码)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_单位名称')
            create index idx_核查单位_单位名称 ON 核查单位(单位名称)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_工商')
            create index idx_核查单位_登记注册号_工商 ON 核查单位(登记注册号_工商)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_民政')
            create index idx_核查单位_登记注册号_民政 ON 核查单位(登记注册号_民政)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_编制')
            create index idx_核查单位_登记注册号_编制 ON 核查单位(登记注册号_编制)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_国税')
            create index idx_核查单位_登记注册号_国税 ON 核查单位(登记注册号_国税)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_地税')
            create index idx_核查单位_登记注册号_地税 ON 核查单位(登记注册号_地税)
          if not exists(select * from sys.indexes where name = 'idx_核查单位_登记注册号_其他')
            create index idx_核查单位_登记注册号_其他 ON 核查单位(登记注册号_其他)"
        );

      //清除数据来源于本统计机构的核查数据
      helper.ExecuteSql(@"
        update 核查单位 set 
          登记注册号_工商 = null,
          登记注册号_民政 = null,
          登记注册号_编制 = null,
          登记注册号_国税 = null,
          登记注册号_地税 = null,
          登记注册号_其他 = null,
          机关级别_统计 = null,
          机关级别_工商 = null,
          机关级别_民政 = null,
          机关级别_编制 = null,
          机关级别_国税 = null,
          机关级别_地税 = null,
          机关级别_质监 = null,
          机关级别_其他 = null,
          数据来源_统计 = null,
          数据来源_工商 = null,
          数据来源_民政 = null,
          数据来源_编制 = null,
          数据来源_国税 = null,
          数据来源_地税 = null,
          数据来源_质监 = null,
          数据来源_其他 = null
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
        delete 核查个体户 where
          行政区划代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ".Replace("{$$部门类别}", StringFunction.SignStr(部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(部门代码))
      );

      //再从单位普查表中插入部门单位
      合并部门单位(helper, 部门代码, 部门类别);

      //从个体户普查表中插入部门核查个体户
      helper.ExecuteSql(@"
        insert into 核查个体户
        (
          流水号,
          登记注册号,
          单位名称,
          详细地址,
          行政区划代码,
          联系人,
          联系电话,
          备注,
          数据来源机关代码,
          部门个体户流水号
        )
        select
          newid(),
          a.登记注册号,
          a.单位名称,
          a.详细地址,
          a.行政区划代码,
          a.联系人,
          a.联系电话,
          a.备注,
          b.登记机关代码,
          a.流水号
        from
          部门个体户明细 a,
          部门个体户 b
        where
          a.主表流水号 = b.流水号 and
          a.行政区划代码 like
            (case {$$部门类别} 
               when '国家' then '%'
               when '省' then Left({$$部门代码},2) + '%'
               when '市' then Left({$$部门代码},4) + '%'
               when '县' then Left({$$部门代码},6) + '%'
               when '镇街' then left({$$部门代码},9) + '%'
               else {$$部门代码}
            end)
      ".Replace("{$$部门类别}", StringFunction.SignStr(部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(部门代码))
      );

      //删除没用的核查单位和核查个体户
      helper.ExecuteSql(@"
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

      ".Replace("{$$部门类别}", StringFunction.SignStr(部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(部门代码)))
      ;

      // Before this commit, the last batch numbered rows. @MaxID is the largest 顺序码 in scope, or 0
      // when there is none. Each unit with no 顺序码 and a 核查情况 other than '9' gets its rank() within
      // the first six digits of 行政区划代码, plus @MaxID. The rank is ordered by code, road name, house
      // parity, house number and name. With @MaxID 40 and two new units in one county, they get 41
      // and 42; rows tied on every key share a rank. Individual businesses, all reinserted, are
      // ranked without an offset.
      helper.DbTransaction.Commit();
    }
    catch
    {
      // Any failing statement undoes the whole rebuild, and the exception is rethrown to the task
      // runner after the finally block has run.
      helper.DbTransaction.Rollback();
      throw;
    }
    finally
    {
      // Runs after either commit or rollback. It removes the marker so that waiting runs can
      // proceed, then closes the helper's connection.
      helper.ExecuteSql("delete from 系统选项 where 名称 = 'tmp_生成核查数据_异步信号量'");
      helper.DbConnection.Close();
    }
    // The callback yields no byte payload.
    return null;
  }

  /// <summary>
  /// 根据统计局代码，分中心动态的合并数据
  /// 说明：
  /// 由于数据分布不平均，有的有单位名称、电话有的没有，需要对数据进行补足
  /// </summary>
  /// <param name="AHelp"></param>
  private void 合并部门单位(DbHelp AHelp, String A部门代码, String A部门类别)
  {
    // Loads only the column layout of 核查单位 into Source, since the where 1=2 filter returns no
    // rows. Source is keyed on 流水号, so Merge folds a unit returned by several match queries into
    // one row.
    DataTable Source = AHelp.GetDataTable("select * from 核查单位 where 1=2");
    Source.TableName = "核查单位";
    Source.PrimaryKey = new DataColumn[] { Source.Columns["流水号"] };
    // The five views are sorted on the lookup columns so DataView.Find can search by them. They
    // are built on the empty table, but because they show current rows they also see rows merged
    // or added later, including units created earlier in the loop below. Find returns one matching
    // index or -1, so among duplicate keys only one row is used.
    DataView dv_zzjgdm = new DataView(Source, "", "组织机构代码", DataViewRowState.CurrentRows);
    DataView dv_dwmc = new DataView(Source, "", "单位名称", DataViewRowState.CurrentRows);
    DataView dv_gsgll = new DataView(Source, "", "登记注册号_工商", DataViewRowState.CurrentRows);
    DataView dv_mzgll = new DataView(Source, "", "登记注册号_民政", DataViewRowState.CurrentRows);
    DataView dv_bzgll = new DataView(Source, "", "登记注册号_编制", DataViewRowState.CurrentRows);

    // Loads the department unit rows in scope, with the registrar code upper-cased so the
    // comparisons against 'G', 'M', 'S1' and so on below ignore case, and ordered by that code.
    // Scope here uses the registrar's region code, not the unit's. The {$$...} markers in every
    // query of this method are replaced with StringFunction.SignStr of the arguments before the
    // query runs.
    DataTable dt_TongjiDW = AHelp.GetDataTable(@"
      select 
        a.*,
        Upper(b.登记机关代码) as 登记机关代码,
        b.登记机关级别代码
      from 
        部门单位表明细 a,
        部门单位表 b
      where 
        a.主表流水号 = b.流水号 and
        b.登记机关行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end)
      order by
        b.登记机关代码
    ".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));
    //按组织机构代码匹配
    DataTable dt_ZZJGDM = AHelp.GetDataTable(@"
      select 
        a.*
      from 
        核查单位 a,
        (select 
           部门单位表明细.组织机构代码
         from
           部门单位表,
           部门单位表明细
         where
           部门单位表.流水号 = 部门单位表明细.主表流水号 and
           部门单位表.登记机关行政区划代码 like
             (case {$$部门类别} 
                when '国家' then '%'
                when '省' then Left({$$部门代码},2) + '%'
                when '市' then Left({$$部门代码},4) + '%'
                when '县' then Left({$$部门代码},6) + '%'
                when '镇街' then left({$$部门代码},9) + '%'
                else {$$部门代码}
             end) and
           ISNULL(部门单位表明细.组织机构代码,'') <> ''
         group by
           部门单位表明细.组织机构代码
        ) b
      where 
        a.行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end) and
        a.组织机构代码 = b.组织机构代码".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));
    //按单位名称匹配
    DataTable dt_DWMC = AHelp.GetDataTable(@"
      select 
        a.*
      from 
        核查单位 a,
        (select 
           部门单位表明细.单位名称
         from
           部门单位表,
           部门单位表明细
         where
           部门单位表.流水号 = 部门单位表明细.主表流水号 and
           部门单位表.登记机关行政区划代码 like
             (case {$$部门类别} 
                when '国家' then '%'
                when '省' then Left({$$部门代码},2) + '%'
                when '市' then Left({$$部门代码},4) + '%'
                when '县' then Left({$$部门代码},6) + '%'
                when '镇街' then left({$$部门代码},9) + '%'
                else {$$部门代码}
             end) and
           ISNULL(部门单位表明细.单位名称,'') <> ''
         group by
           部门单位表明细.单位名称
        ) b
      where 
        a.行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end) and
        a.单位名称 = b.单位名称".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));
    //按工商注册号匹配
    DataTable dt_GSGLH = AHelp.GetDataTable(@"
      select 
        a.*
      from 
        核查单位 a,
        (select 
           部门单位表明细.部门登记证号
         from
           部门单位表,
           部门单位表明细
         where
           部门单位表.流水号 = 部门单位表明细.主表流水号 and
           部门单位表.登记机关行政区划代码 like
             (case {$$部门类别} 
                when '国家' then '%'
                when '省' then Left({$$部门代码},2) + '%'
                when '市' then Left({$$部门代码},4) + '%'
                when '县' then Left({$$部门代码},6) + '%'
                when '镇街' then left({$$部门代码},9) + '%'
                else {$$部门代码}
             end) and
           ISNULL(部门单位表明细.部门登记证号,'') <> ''
         group by
           部门单位表明细.部门登记证号
        ) b
      where 
        a.行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end) and
        a.登记注册号_工商 = b.部门登记证号".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));
    //按民政注册号匹配
    DataTable dt_MZGLH = AHelp.GetDataTable(@"
      select 
        a.*
      from 
        核查单位 a,
        (select 
           部门单位表明细.部门登记证号
         from
           部门单位表,
           部门单位表明细
         where
           部门单位表.流水号 = 部门单位表明细.主表流水号 and
           部门单位表.登记机关行政区划代码 like
             (case {$$部门类别} 
                when '国家' then '%'
                when '省' then Left({$$部门代码},2) + '%'
                when '市' then Left({$$部门代码},4) + '%'
                when '县' then Left({$$部门代码},6) + '%'
                when '镇街' then left({$$部门代码},9) + '%'
                else {$$部门代码}
             end) and
           ISNULL(部门单位表明细.部门登记证号,'') <> ''
         group by
           部门单位表明细.部门登记证号
        ) b
      where 
        a.行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end) and
        a.登记注册号_民政 = b.部门登记证号".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));
    //按编制注册号匹配
    DataTable dt_BZGLH = AHelp.GetDataTable(@"
      select 
        a.*
      from 
        核查单位 a,
        (select 
           部门单位表明细.部门登记证号
         from
           部门单位表,
           部门单位表明细
         where
           部门单位表.流水号 = 部门单位表明细.主表流水号 and
           部门单位表.登记机关行政区划代码 like
             (case {$$部门类别} 
                when '国家' then '%'
                when '省' then Left({$$部门代码},2) + '%'
                when '市' then Left({$$部门代码},4) + '%'
                when '县' then Left({$$部门代码},6) + '%'
                when '镇街' then left({$$部门代码},9) + '%'
                else {$$部门代码}
             end) and
           ISNULL(部门单位表明细.部门登记证号,'') <> ''
         group by
           部门单位表明细.部门登记证号
        ) b
      where 
        a.行政区划代码 like
          (case {$$部门类别} 
             when '国家' then '%'
             when '省' then Left({$$部门代码},2) + '%'
             when '市' then Left({$$部门代码},4) + '%'
             when '县' then Left({$$部门代码},6) + '%'
             when '镇街' then left({$$部门代码},9) + '%'
             else {$$部门代码}
          end) and
        a.登记注册号_编制 = b.部门登记证号".Replace("{$$部门类别}", StringFunction.SignStr(A部门类别)).Replace("{$$部门代码}", StringFunction.SignStr(A部门代码)));

    //合并各匹配数据集
    Source.Merge(dt_ZZJGDM);
    // The candidates are existing 核查单位 rows in scope whose org code, name, or 工商/民政/编制
    // registration column equals some non-empty value in the department data. Merging all five
    // result sets into the keyed Source leaves one row per unit.
    Source.Merge(dt_DWMC);
    Source.Merge(dt_GSGLH);
    Source.Merge(dt_MZGLH);
    Source.Merge(dt_BZGLH);

    // For each department row, finds a unit in a fixed priority: org code first, then name, then
    // the registration number tried against the 工商, 民政 and 编制 columns in turn. The first hit wins,
    // and only non-empty keys are tried. Most target fields are filled only when empty, so
    // existing values are kept; the source columns are the exception.
    foreach (DataRow rwTongjiDW in dt_TongjiDW.Rows)
    {
      DataRow rwYlnb = null;
      //1、先用组织机构代码对照
      if (rwYlnb == null && rwTongjiDW["组织机构代码"].SafeToString() != String.Empty)
      {
        int i = dv_zzjgdm.Find(rwTongjiDW["组织机构代码"]);
        if (i > -1)
          rwYlnb = dv_zzjgdm[i].Row;
      }
      //2、再用单位名称对照
      if (rwYlnb == null && rwTongjiDW["单位名称"].SafeToString() != String.Empty)
      {
        int i = dv_dwmc.Find(rwTongjiDW["单位名称"]);
        if (i > -1)
          rwYlnb = dv_dwmc[i].Row;
      }
      //3、再用登记证号对照
      if (rwYlnb == null && rwTongjiDW["部门登记证号"].SafeToString() != String.Empty)
      {
        if (rwYlnb == null)
        {
          int i = dv_gsgll.Find(rwTongjiDW["部门登记证号"]);
          if (i > -1)
            rwYlnb = dv_gsgll[i].Row;
        }
        if (rwYlnb == null)
        {
          int i = dv_mzgll.Find(rwTongjiDW["部门登记证号"]);
          if (i > -1)
            rwYlnb = dv_mzgll[i].Row;
        }
        if (rwYlnb == null)
        {
          int i = dv_bzgll.Find(rwTongjiDW["部门登记证号"]);
          if (i > -1)
            rwYlnb = dv_bzgll[i].Row;
        }
      }
      // A new row gets a 32-hex-digit id from the Guid "N" format. It is added to Source only at
      // the end of the iteration, after its fields are set. Once added, the views include it, so
      // later department rows for the same unit merge into it instead of creating another row.
      bool isAdded = false;
      if (rwYlnb == null)
      {
        //如果找不到，就增加
        rwYlnb = Source.NewRow();
        rwYlnb["流水号"] = Guid.NewGuid().ToString("N");
        isAdded = true;
      }
      //税务代码
      if (rwTongjiDW["组织机构代码"].SafeToString() != String.Empty && Regex.IsMatch(rwTongjiDW["组织机构代码"].SafeToString(), "[a-zA-Z][a-zA-Z]"))
      {
        // An incoming org code containing two consecutive letters is stored in 临时码 instead of
        // 组织机构代码. For example, 'AB12' goes to 临时码, while '1234567X', which has only one letter,
        // can fill 组织机构代码.
        rwYlnb["临时码"] = rwTongjiDW["组织机构代码"];
      }
      else
      {
        // Otherwise the incoming code fills 组织机构代码 only when the unit has none yet.
        if (rwYlnb["组织机构代码"].SafeToString() == String.Empty)
          rwYlnb["组织机构代码"] = rwTongjiDW["组织机构代码"];
      }
      // An org code on the unit that has two consecutive letters, such as one carried by a matched
      // candidate, is cleared here.
      if (rwYlnb["组织机构代码"].SafeToString() != String.Empty && Regex.IsMatch(rwYlnb["组织机构代码"].SafeToString(), "[a-zA-Z][a-zA-Z]"))
      {
        rwYlnb["组织机构代码"] = DBNull.Value;
      }
      //工商
      if (rwYlnb["登记注册号_工商"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "G")
        rwYlnb["登记注册号_工商"] = rwTongjiDW["部门登记证号"];
      //民政
      if (rwYlnb["登记注册号_民政"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "M")
        rwYlnb["登记注册号_民政"] = rwTongjiDW["部门登记证号"];
      //编制
      if (rwYlnb["登记注册号_编制"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "B")
        rwYlnb["登记注册号_编制"] = rwTongjiDW["部门登记证号"];
      //税务
      if (rwYlnb["登记注册号_国税"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "S1")
        rwYlnb["登记注册号_国税"] = rwTongjiDW["部门登记证号"];
      // As with the columns above, each registration column is filled from 部门登记证号 only when empty
      // and only for its registrar code: G, M, B, S1, S2 or Q. A 'T' row adds no registration
      // number.
      if (rwYlnb["登记注册号_地税"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "S2")
        rwYlnb["登记注册号_地税"] = rwTongjiDW["部门登记证号"];
      //其他
      if (rwYlnb["登记注册号_其他"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "Q")
        rwYlnb["登记注册号_其他"] = rwTongjiDW["部门登记证号"];
      //机关级别
      if (rwYlnb["机关级别_统计"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "T")
        rwYlnb["机关级别_统计"] = rwTongjiDW["登记机关级别代码"];
      // Registrar levels follow the same rule of keeping the first value; here 'T' and 'Z' also
      // have their own columns.
      if (rwYlnb["机关级别_工商"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "G")
        rwYlnb["机关级别_工商"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_民政"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "M")
        rwYlnb["机关级别_民政"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_编制"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "B")
        rwYlnb["机关级别_编制"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_国税"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "S1")
        rwYlnb["机关级别_国税"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_地税"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "S2")
        rwYlnb["机关级别_地税"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_质监"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "Z")
        rwYlnb["机关级别_质监"] = rwTongjiDW["登记机关级别代码"];
      if (rwYlnb["机关级别_其他"].SafeToString() == String.Empty && rwTongjiDW["登记机关代码"].SafeToString() == "Q")
        rwYlnb["机关级别_其他"] = rwTongjiDW["登记机关级别代码"];

      // Name, legal representative, address, postcode, industry and remarks are likewise filled
      // only when empty, so a value already on the unit, or the first one supplied in loop order,
      // is kept.
      if (rwYlnb["单位名称"].SafeToString() == String.Empty)
        rwYlnb["单位名称"] = rwTongjiDW["单位名称"];

      if (rwYlnb["法定代表人"].SafeToString() == String.Empty)
        rwYlnb["法定代表人"] = rwTongjiDW["法定代表人"];
      if (rwYlnb["详细地址"].SafeToString() == String.Empty)
        rwYlnb["详细地址"] = rwTongjiDW["详细地址"];
      // The region code is replaced only by a more specific one, as ranked by 行政区划代码级别. An
      // incoming '123456789000' (level 4) replaces '123456000000' (level 3), never the reverse.
      if (行政区划代码级别(rwTongjiDW["行政区划代码"].SafeToString()) > 行政区划代码级别(rwYlnb["行政区划代码"].SafeToString()))
        rwYlnb["行政区划代码"] = rwTongjiDW["行政区划代码"];
      if (rwYlnb["邮政编码"].SafeToString() == String.Empty)
        rwYlnb["邮政编码"] = rwTongjiDW["邮政编码"];


      // An empty phone is filled. Otherwise, a number not already contained in the stored text is
      // appended after a comma, and the result is cut by LeftB(50). Containment is by substring,
      // so '1234' is skipped when '51234' is already stored.
      if (rwYlnb["联系电话"].SafeToString() == String.Empty)//如果没有，需要插入数据
      {
        rwYlnb["联系电话"] = rwTongjiDW["联系电话"];
      }
      else if (rwTongjiDW["联系电话"].SafeToString() != String.Empty && !rwYlnb["联系电话"].ToString().Contains(rwTongjiDW["联系电话"].ToString()))
      {
        
        rwYlnb["联系电话"] = (rwYlnb["联系电话"] + "," + rwTongjiDW["联系电话"]).ToString().LeftB(50);
      }
      if (rwYlnb["行业代码"].SafeToString() == String.Empty)
        rwYlnb["行业代码"] = rwTongjiDW["行业代码"];

      // 单位标识 is set only when empty: '2' when StringFunction.In finds 单位类别代码 among '01' and '02',
      // otherwise '1'. The else belongs to the inner if.
      if (rwYlnb["单位标识"].SafeToString() == String.Empty)
        if (StringFunction.In(rwTongjiDW["单位类别代码"], "01", "02"))
          rwYlnb["单位标识"] = "2";
        else
          rwYlnb["单位标识"] = "1";
      if (rwYlnb["备注"].SafeToString() == String.Empty)
        rwYlnb["备注"] = rwTongjiDW["备注"];
      //数据来源
      if (rwTongjiDW["登记机关代码"].SafeToString() == "T")
        rwYlnb["数据来源_统计"] = rwTongjiDW["流水号"];
      // Source columns, like the 统计 one above, are written unconditionally. When several
      // department rows with the same registrar code match one unit, the last one in loop order is
      // kept.
      if (rwTongjiDW["登记机关代码"].SafeToString() == "G")
        rwYlnb["数据来源_工商"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "M")
        rwYlnb["数据来源_民政"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "B")
        rwYlnb["数据来源_编制"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "S1")
        rwYlnb["数据来源_国税"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "S2")
        rwYlnb["数据来源_地税"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "Z")
        rwYlnb["数据来源_质监"] = rwTongjiDW["流水号"];
      if (rwTongjiDW["登记机关代码"].SafeToString() == "Q")
        rwYlnb["数据来源_其他"] = rwTongjiDW["流水号"];

      // Matched rows are already in Source; only new rows need adding.
      if (isAdded)
        Source.Rows.Add(rwYlnb);
    }
    // All merged and added rows are handed to AHelp.UpdateTable in one call.
    AHelp.UpdateTable(Source);
  }

  /// <summary>
  /// Ranks a region code by its trailing zeros after right-padding it with '0' to 12 characters. It
  /// returns 5 when the last 3 digits are not all zero, then 4, 3 or 2 when the code ends in 3, 6
  /// or 8 zeros but no more. It returns 1 when ten or more trailing zeros still leave a non-zero
  /// digit, and 0 for twelve zeros or an empty string. For example, '123456' pads to '123456000000'
  /// and returns 3. Longer codes are not cut.
  /// </summary>
  private int 行政区划代码级别(String avalue)
  {
    if (avalue.Length < 12)
      avalue = avalue + new String('0', 12 - avalue.Length);
    if (!avalue.EndsWith("000"))
      return 5;
    if (!avalue.EndsWith("000000"))
      return 4;
    if (!avalue.EndsWith("00000000"))
      return 3;
    if (!avalue.EndsWith("0000000000"))
      return 2;
    if (avalue != "000000000000")
      return 1;
    return 0;
  }

  /// <summary>
  /// Starts the background run and shows the message right away; the work itself finishes later in
  /// CallBack.
  /// </summary>
  protected void btnOk_Click(object sender, EventArgs e)
  {
    ContrastData();
    GotoMessage("生成核查数据的请求已经提交后台运行，成功完成后系统将以短消息的方式提醒");
  }
  /// <summary>
  /// Builds a two-row table with two views sorted on different columns. It then changes column b of
  /// the first row through the view sorted on a, and shows b of the second row as seen through the
  /// view sorted on b.
  /// </summary>
  protected void Linkbutton4_Click(object sender, EventArgs e)
  {
    DataTable dt = new DataTable();
    dt.Columns.Add("a");
    dt.Columns.Add("b");

    dt.Rows.Add("1", DBNull.Value);
    dt.Rows.Add("2", "2");
    DataView dv1 = new DataView(dt, "", "a", DataViewRowState.CurrentRows);
    DataView dv2 = new DataView(dt, "", "b", DataViewRowState.CurrentRows);

    dv1[0].Row["b"] = "c";
    ShowInfoMessage(dv2[1].Row["b"].SafeToString());
  }
}
