/*
 * Gives the application one abstract client for all database work. Each call resolves the project
 * and database from Project.config and from globals in a state DataSet, opens a DbHelp on a new
 * connection, runs one operation and closes it. Globals such as ProjectName, DatabaseName and
 * UserName live in StateData and are read through a ClientState built on each access. This is why
 * the overloads that take a database name rewrite DatabaseName and restore it in finally. Two
 * result caches sit in front of the read methods. Login, per-user settings, bill saving with hook
 * SQL and logging, and background tasks recorded in n_task all build on these pieces.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Collections;
using System.IO;
using System.Reflection;
using P;
using P.Data;
using System.Security.Cryptography;
using LormeMex.Public.AsyncTask;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Office.Interop.Access;


namespace LormeMex.Public
{
 //客户端基类
 public abstract class ClientBase
 {
  /// <summary>
  /// Static, so it is shared by every instance in the process. ReadyDbHelp clears it the first time
  /// any instance opens a connection. The BeforeConnectionSql step therefore runs at most once per
  /// process, against whichever database is resolved first.
  /// </summary>
  static bool FirstRun=true;
  /// <summary>
  /// Static instance. GetBillRecord switches and restores the database name through it rather than
  /// through this.
  /// </summary>
  public static ClientBase Current=null; 
  public Dictionary<string,object> PublicValueList=new Dictionary<string,object>();
  /// <summary>
  /// Stores configuration and state through the abstract setters, so the derived class's storage
  /// backs everything that follows. StateData must be set before the State calls below, because
  /// each State access wraps it.
  /// </summary>
  public ClientBase(ConfigInfo AInfo,DataSet AStateData)
  {
   this.ConfigInfo =AInfo ;
   //设置stateData
   StateData =AStateData ;

   // ClientType is written on every construction, taken from the configuration.
   State.SetGlobalValue("ClientType",this.ConfigInfo.ClientType);

   // Month, year and quarter are seeded from today's date only when absent, so a state DataSet
   // that already carries them keeps its period.
   if (State.GetGlobalValue("当前月份")==null)
    State.SetGlobalValue("当前月份",P.DateTimeFunction.GetMonthName(DateTime.Today));
   if (State.GetGlobalValue("当前年度")==null)
    State.SetGlobalValue("当前年度",P.DateTimeFunction.GetYearName(DateTime.Today));
   if (State.GetGlobalValue("当前季度")==null)
    State.SetGlobalValue("当前季度",P.DateTimeFunction.GetQuarterName(DateTime.Today));

  }
  
  //准备 dbhelper
  public P.Data.DbHelp ReadyDbHelp()
  {
   // This public entry always opens a transaction. The caller owns the returned helper and must
   // commit or roll back and then close its connection, as the methods below do.
   return ReadyDbHelp(true);
  }
  
  
  /// <summary>
  /// Guards FCacheList, the per-database cache used while Cache is on.
  /// </summary>
  private object thisLock=new object();
  /// <summary>
  /// Guards FSolidityCacheList. The *Cache methods fill it regardless of the Cache flag, and only
  /// ClearSolidityCache empties it.
  /// </summary>
  private object thisSolidityLock=new object();

  /// <summary>
  /// Changing the flag to a different value empties FCacheList, so results stored before caching
  /// was turned off cannot reappear when it is turned on again. Assigning the same value keeps the
  /// cache.
  /// </summary>
  public bool Cache{
  get{ return FCache;}
  set{ 
   if(FCache!=value) {lock(thisLock){FCacheList.Clear();}}

   FCache=value;
  }
 }
  
  /// <summary>
  /// Builds a ready helper in these steps: parse Project.config, pick the project from the
  /// ProjectName global, choose the database from the DatabaseName global or the project's
  /// DefaultDatabase, get that entry's provider factory, open the connection, optionally begin a
  /// transaction and pass every global as a parameter. Nothing is kept between calls, so the file
  /// is read and parsed each time. A missing ProjectName, project row or database entry surfaces as
  /// an exception.
  /// </summary>
  private P.Data.DbHelp ReadyDbHelp(bool AUseTrans)
  {
   string iProjectName=State.GetGlobalValue("ProjectName").ToString();
   string iDatabaseName=string.Empty;
   //得到工程对应的数据库定义
   ProjectConfigStruct project=new ProjectConfigStruct();
   StreamReader mystreamreader=File.OpenText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data\\Project.config"));
   string mydata=mystreamreader.ReadToEnd();
   mystreamreader.Close();
   // The {$DataPath} placeholder is replaced with the App_Data folder's full path before parsing.
   // Connection strings can then refer to files there without a fixed install location.
   mydata=mydata.Replace("{$DataPath}",System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data"));
   project.ReadXml(new StringReader(mydata));
   ProjectConfigStruct.ProjectRow projectrow=project.Project.FindByName(iProjectName);

   //看下State里面有没有数据库定义，如果有，覆盖默认
   if(OftenFunction.SafeToString(State.GetGlobalValue("DatabaseName"))!=string.Empty)
   {
    iDatabaseName=State.GetGlobalValue("DatabaseName").ToString();
   }
   else
   {
    iDatabaseName=projectrow.DefaultDatabase;
   }
   DbProviderFactory factory=DbProviderFactories.GetFactory(project.Database.FindByName(iDatabaseName).DbProvider);

   DbConnection conn=factory.CreateConnection ();

   string connectstring=string.Empty;
   connectstring=project.Database.FindByName(iDatabaseName).ConnectionString;

   //首次运行的额外操作，用来执行特定数据库连接串无法执行的语句
   //1.创建数据库
   //2.删除数据库
   if(FirstRun)
   {
    // FirstRun is cleared before the statement runs, so a failing BeforeConnectionSql is not
    // retried later. Errors from executing the statement are swallowed, but a failure to open the
    // BeforeConnectionString connection propagates to the caller. The same connection object is
    // reused afterwards with the normal connection string.
    FirstRun=false;
    string beforesql=project.Database.FindByName(iDatabaseName).BeforeConnectionSql;
    if(beforesql!=string.Empty)
    {
     conn.ConnectionString=project.Database.FindByName(iDatabaseName).BeforeConnectionString;
     conn.Open();
     DbCommand cmd=conn.CreateCommand();
     cmd.CommandText=beforesql;
     try
     {
      cmd.ExecuteNonQuery();
     }
     catch(Exception )
     {
     }
     conn.Close();
    }
   }

   
   // When ConnectionString is empty, the connection string comes from EncryptConnectionString,
   // decrypted with DES using the fixed key and IV set here.
   if(connectstring==string.Empty)
   {
    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
    des.Key=new byte[]{0x11,0x22,0x33,0x44,0x55,0x66,0x77,0x88};
    des.IV=new byte[]{0x11,0x22,0x33,0x44,0x55,0x66,0x77,0x88};             
    connectstring=OftenFunction.Decrypt(project.Database.FindByName(iDatabaseName).EncryptConnectionString,des);
   }
   //化简数据库连接串 创建连接
   conn.ConnectionString=connectstring;
   conn.Open();

   

   //创建事务

   DbTransaction tran=null;
   // Without AUseTrans the helper's DbTransaction stays null, so callers passing false must not
   // commit or roll back.
   if(AUseTrans)tran=conn.BeginTransaction();
   //初始化 dbhelper
   Hashtable param=new Hashtable ();
   // Every global present in state at this moment is copied into the helper's parameter table. A
   // helper created earlier does not see later changes to state.
   string[] list=State.GetGlobalNames();
   foreach(string pname in list)
   {
    param.Add(pname,State.GetGlobalValue(pname));
   }
   P.Data.DbHelp dbHelp=new P.Data.DbHelp(factory,conn,tran,param);
   return dbHelp;
  }
  
  
  /// <summary>
  /// 检查是否存在该数据库定义
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <returns></returns>
  public bool HasDatabase(string ADatabaseName)
  {
   // Parses Project.config the same way ReadyDbHelp does and reports whether a database entry of
   // that name exists. The current project plays no part.
   ProjectConfigStruct project=new ProjectConfigStruct();
   StreamReader mystreamreader=File.OpenText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data\\Project.config"));
   string mydata=mystreamreader.ReadToEnd();
   mystreamreader.Close();
   mydata=mydata.Replace("{$DataPath}",System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data"));
   project.ReadXml(new StringReader(mydata));
   return !(project.Database.FindByName(ADatabaseName)==null);
  }
  
  private Dictionary<string,object> FCacheList=new Dictionary<string,object>();
  private Dictionary<string,object> FSolidityCacheList=new Dictionary<string,object>();
  private bool FCache=false;
  
  /// <summary>
  /// 获取当前数据库驱动名称
  /// </summary>
  public string CurrentDatabaseDriver
  {
   get
   {
    // Opens a connection without a transaction only to read the helper's Driver. Each read of this
    // property therefore costs a config parse and a connection open.
    return ReadyDbHelp(false).Driver;
   }
  }

  //客户端状态属性
  public ClientState State
  {
   get
   {
    // A new ClientState wraps StateData on each access. All state therefore lives in the DataSet,
    // and wrappers obtained at different times see the same values.
    return new ClientState(StateData);
   }
  }

  /// <summary>
  /// Storage for state and configuration is left to derived classes; the constructor writes both
  /// before anything else.
  /// </summary>
  public abstract DataSet StateData{get;set;}
  public abstract ConfigInfo ConfigInfo{get;set;}

  /// <summary>
  /// 0 means not yet resolved; PageSize fills it on first read.
  /// </summary>
  private int FPageSize=0;
  /// <summary>
  /// 当前显示的工程的显示名
  /// </summary>
  public string CurrentProjectDisplayLabel
 {
  get 
  {
   // Re-reads Project.config on each access and looks up the row for CurrentProjectName. An
   // unknown project throws when DisplayLabel is read.
   ProjectConfigStruct project=new ProjectConfigStruct();
   StreamReader mystreamreader=File.OpenText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data\\Project.config"));
   string mydata=mystreamreader.ReadToEnd();
   mystreamreader.Close();
   mydata=mydata.Replace("{$DataPath}",System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data"));
   project.ReadXml(new StringReader(mydata));
   return project.Project.FindByName(this.CurrentProjectName).DisplayLabel;
  }
 }
  /// <summary>
  /// 当前工程文件夹名称
  /// </summary>
  public string CurrentProjectFolderName
 {
  get 
  {
   ProjectConfigStruct project=new ProjectConfigStruct();
   StreamReader mystreamreader=File.OpenText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data\\Project.config"));
   string mydata=mystreamreader.ReadToEnd();
   mystreamreader.Close();
   mydata=mydata.Replace("{$DataPath}",System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data"));
   project.ReadXml(new StringReader(mydata));
   // Uses FolderName when the project row has one and otherwise falls back to the project name. A
   // project Sales without FolderName resolves to folder Sales.
   if(project.Project.FindByName(this.CurrentProjectName).IsFolderNameNull())
    return this.CurrentProjectName;
   else
    return project.Project.FindByName(this.CurrentProjectName).FolderName;
  }
 }
  /// <summary>
  /// 当前工程名
  /// </summary>
  public string CurrentProjectName
 {
  get 
  {
   // Throws when no ProjectName global has been set, because ToString is called on the raw value.
   return State.GetGlobalValue("ProjectName").ToString();
  }
  set
  {
   State.SetGlobalValue("ProjectName",value);
  }
 }
  /// <summary>
  /// 当前数据库名
  /// </summary>
  public string CurrentDatabaseName
  {
   get
   {
    // Read through SafeToString, the same test ReadyDbHelp applies. An empty result there means
    // the project default database.
    return P.OftenFunction.SafeToString(State.GetGlobalValue("DatabaseName"));
   }
   set
   {
    State.SetGlobalValue("DatabaseName",value);
   }
  }
  /// <summary>
  /// 获取Windows模块路径
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public string GetWinModulePath(string AName)
  {
   // Combines the start path, WinModuleBasePath, the project folder and AName, then normalises
   // with GetFullPath. A relative base path is therefore resolved against the start path.
   return Path.GetFullPath(Path.Combine(P.OftenFunction.AppStartPath,Path.Combine(ConfigInfo.WinModuleBasePath , CurrentProjectFolderName +  "\\" + AName)));
  }
  /// <summary>
  /// 获取WinCE模块路径
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public string GetWinCEModulePath(string AName)
  {
   return Path.GetFullPath(Path.Combine(P.OftenFunction.AppStartPath,Path.Combine(ConfigInfo.WinCEModuleBasePath , CurrentProjectFolderName +  "\\" + AName)));
  }
  /// <summary>
  /// 获取Win模块Dll路径
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public string GetWinModuleDllFileName(string AName)
  {
   // For AName Sales the result is the module path followed by
   // \bin\Debug\LormeMex.Win.Module.Sales.dll. The module's assembly is expected in its Debug
   // output folder.
   return string.Format("{0}\\bin\\Debug\\LormeMex.Win.Module.{1}.dll",GetWinModulePath(AName),AName);
  }
  /// <summary>
  /// 获取WinCE模块Dll路径
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public string GetWinCEModuleDllFileName(string AName)
  {
   // Same layout as the Win variant, under the WinCE module path and with the
   // LormeMex.WinCE.Module prefix.
   return string.Format("{0}\\bin\\Debug\\LormeMex.WinCE.Module.{1}.dll",GetWinCEModulePath(AName),AName);
  }
  /// <summary>
  /// 获取Web模块路径
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public string GetWebModulePath(string AName)
  {
   // Web clients get a URL rooted at the request's application path, and the Replace collapses
   // doubled slashes. For example, ApplicationPath / plus base /Modules gives //Modules/..., which
   // becomes /Modules/.... Other client types get a backslash-separated path. A Web client needs a
   // current HttpContext here.
   if(ConfigInfo.ClientType==ClientType.Web)
   {
    return (System.Web.HttpContext.Current.Request.ApplicationPath + ConfigInfo.WebModuleBasePath + "/" + CurrentProjectFolderName +  "/" + AName).Replace("//","/");
   }
   else
   {
    return ConfigInfo.WebModuleBasePath + "\\" + CurrentProjectFolderName +  "\\" + AName;
   }
  }
  /// <summary>
  /// 获取Web模块ASPX全文件名
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public virtual string GetWebModuleFileName(string AName)
  {
   // Appends AName.aspx with a slash for web clients and a backslash otherwise, matching the
   // separator GetWebModulePath used. The method is virtual, so derived clients may override the
   // mapping.
   if(ConfigInfo.ClientType==ClientType.Web)
   {
    string rtn=string.Format("{0}/{1}.aspx",GetWebModulePath(AName),AName);
    return rtn;
   }
   else
   {
    return string.Format("{0}\\{1}.aspx",GetWebModulePath(AName),AName);
   }
  }
  /// <summary>
  /// 获取全局变量
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public object GetGlobalValue(string AName)
  {
   return State.GetGlobalValue(AName);
  }
  /// <summary>
  /// 设置全局变量
  /// </summary>
  /// <param name="AName"></param>
  /// <param name="AValue"></param>
  public void SetGlobalValue(string AName,object AValue)
  {
   State.SetGlobalValue(AName,AValue);
  }
  
  /// <summary>
  /// The key is the SQL text alone, not the database name, and the Cache flag is ignored. The same
  /// SQL run while another database is current returns the first stored result. A miss queries
  /// through GetSqlFun and adds under the lock. The second ContainsKey stops two threads that both
  /// missed from adding the same key and throwing. Entries stay until ClearSolidityCache.
  /// </summary>
  public object GetSqlFunCache(string ASQL)
  {
   if(FSolidityCacheList.ContainsKey(ASQL))
    return FSolidityCacheList[ASQL];
   else
   {
    object rtn=GetSqlFun(ASQL);
    lock(thisSolidityLock)
    {
     if(!FSolidityCacheList.ContainsKey(ASQL))
      FSolidityCacheList.Add(ASQL,rtn);
    }
    return rtn;
   }
  }
  
  /// <summary>
  /// 执行返回第一行第一列的语句
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public object GetSqlFun(string ASQL)
  {
   // The key joins database name and SQL with a NUL separator: database Main and SQL select 1 give
   // Main\0select 1, so the same SQL on another database is cached separately. With an empty
   // DatabaseName the key starts with the separator.
   string cacheKey=CurrentDatabaseName+"\0"+ASQL;
   if(Cache && FCacheList.ContainsKey(cacheKey))
    return FCacheList[cacheKey];
   else
   {
    object rtn;
    // Scalar reads use no transaction. The connection is closed in finally even when the query
    // throws, and a failing query caches nothing.
    P.Data.DbHelp dbHelp=ReadyDbHelp(false);
    try
    {
     rtn=dbHelp.GetSqlFun(ASQL);
    }
    finally
    {
     dbHelp.DbConnection.Close();
    }
    
    // Only results obtained while Cache is on are stored. Checking again under the lock keeps
    // concurrent misses from adding a duplicate key.
    if(Cache)
    {
     lock(thisLock)
     {
      if(!FCacheList.ContainsKey(cacheKey))
       FCacheList.Add(cacheKey,rtn);
     }
    }
    return rtn;
   }
  }
  
  /// <summary>
  /// 在指定的数据库定义下执行返回第一行第一列的语句
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public object GetSqlFun(string ADatabaseName,string ASQL)
  {
   // An empty or null name runs on the current database unchanged. Otherwise the DatabaseName
   // global is swapped for the call and restored in finally, so an exception still leaves the
   // previous database selected. During the call the switch is visible to anything else reading
   // the same state.
   if(P.OftenFunction.SafeToString(ADatabaseName)==string.Empty)
    return GetSqlFun(ASQL);
   else
   {
    string oldDatabaseName=CurrentDatabaseName;
    CurrentDatabaseName=ADatabaseName;
    try
    {
     return GetSqlFun(ASQL);
    }
    finally
    {
     CurrentDatabaseName=oldDatabaseName;
    }
   }
  }
  
  /// <summary>
  /// 获取一mytable表的字段代码
  /// </summary>
  /// <param name="ATableName"></param>
  /// <returns></returns>
  public DataTable GetTableColumns(string ATableName)
  {
   DataSet ds=new DataSet ();
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    ds.Tables.Add(dbHelp.GetTableColumns(ATableName));
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return ds.Tables[0];
  }
  
  /// <summary>
  /// 在指定的数据库定义下获取数据表的字段定义
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ATableName"></param>
  /// <returns></returns>
  public DataTable GetTableColumns(string ADatabaseName,string ATableName)
  {
   // Unlike the other database-name overloads there is no empty check here. An empty ADatabaseName
   // still lands on the project default, because ReadyDbHelp ignores an empty DatabaseName.
   string oldDatabaseName=CurrentDatabaseName;
   CurrentDatabaseName=ADatabaseName;
   try
  {
   return GetTableColumns(ATableName);
  }
  finally
  {
   CurrentDatabaseName=oldDatabaseName;
  }
  }
  
  /// <summary>
  /// 得到所有的全局变量名称
  /// </summary>
  /// <returns></returns>
  public string[] GetGlobalNames()
  {
   return State.GetGlobalNames();
  }
  
  /// <summary>
  /// 执行修改性质的语句
  /// </summary>
  /// <param name="ASQL"></param>
  public void ExecuteSql(string ASQL)
  {
   // Runs in its own transaction. On success it commits; on failure it rolls back and rethrows the
   // original exception, and the finally closes the connection either way. Two separate ExecuteSql
   // calls are not atomic together.
   DbHelp dbHelp=ReadyDbHelp(true);
   try
   {
    try
   {
    dbHelp.ExecuteSql(ASQL);
    dbHelp.DbTransaction.Commit();
   }
   catch
   {
    dbHelp.DbTransaction.Rollback();
    throw;
   }
   }
   finally
  {
   dbHelp.DbConnection.Close();
  }
   
   
  }
  
  /// <summary>
  /// 在指定的数据上下文执行修改性质的语句
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ASQL"></param>
  public void ExecuteSql(string ADatabaseName,string ASQL)
  {
   // Same empty-name handling and swap-and-restore as GetSqlFun(string,string).
   if(P.OftenFunction.SafeToString(ADatabaseName)==string.Empty)
   {
    ExecuteSql(ASQL);
   }
   else
   {
    string oldDatabaseName=CurrentDatabaseName;
    CurrentDatabaseName=ADatabaseName;
    try
    {
     ExecuteSql(ASQL);
    }
    finally
    {
     CurrentDatabaseName=oldDatabaseName;
    }
   }
  }
  
  /// <summary>
  /// 把带有私有函数的SQL转换为当前数据库系统标准的SQL
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public string ConvertSQL(string ASQL)
  {
   string rtn=string.Empty;
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    // A connection to the current database is opened only so the helper can convert, and it is
    // closed in finally. No transaction is involved.
    rtn=dbHelp.ConvertSQL(ASQL);
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return rtn;
  }
  
  /// <summary>
  /// 把带有私有函数的SQL转换为当前数据库系统标准的SQL
  /// </summary>
  /// <param name="ASQL"></param>
  /// <param name="NoSign">True,替换</param>
  /// <returns></returns>
  public string ConvertSQL(string ASQL,bool NoSign)
  {
   string rtn=string.Empty;
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    rtn=dbHelp.ConvertSQL(ASQL,NoSign);
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return rtn;
  }
  
  /// <summary>
  /// 清除固态缓存
  /// </summary>
  public void ClearSolidityCache()
  {
   // Drops every result stored by GetSqlFunCache and GetDataSetCache. The cache controlled by the
   // Cache flag is left as it is.
   lock(thisSolidityLock)
   {
    FSolidityCacheList.Clear();
   }
  }
  
  /// <summary>
  /// 得到指定的数据集
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataSet GetDataSetCache(string ASQL)
  {
   // Copies go both ways: a hit hands out a copy of the stored DataSet, and a miss stores a copy.
   // Callers may edit what they get without changing the cached data. As with GetSqlFunCache, the
   // key ignores the database name.
   if(FSolidityCacheList.ContainsKey(ASQL))
    return (FSolidityCacheList[ASQL] as DataSet).Copy();
   else
   {
    DataSet rtn=GetDataSet(ASQL);
    lock(thisSolidityLock)
    {
     if(!FSolidityCacheList.ContainsKey(ASQL))
      FSolidityCacheList.Add(ASQL,rtn.Copy());
    }
    return rtn;
   }
  }
  
  /// <summary>
  /// 得到指定的数据集
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataSet GetDataSet(string ASQL)
  {
   // Same key scheme and locking as GetSqlFun. Cached DataSets are stored and handed out as
   // copies, so a caller changing rows does not alter later hits. The result always holds exactly
   // one table, the one DbHelp.GetDataTable returned.
   string cacheKey=CurrentDatabaseName+"\0"+ASQL;
   if(Cache && FCacheList.ContainsKey(cacheKey))
    return (FCacheList[cacheKey] as DataSet).Copy();
   else
   {
    DataSet rtn=new DataSet ();
    P.Data.DbHelp dbHelp=ReadyDbHelp(false);
    try
    {
     rtn.Tables.Add(dbHelp.GetDataTable(ASQL));
    }
    finally
    {
     dbHelp.DbConnection.Close();
    }
    
    if(Cache)
    {
     lock(thisLock)
     {
      if(!FCacheList.ContainsKey(cacheKey))
       FCacheList.Add(cacheKey,rtn.Copy());
     }
    }
    return rtn;
   }
   
  }
  
  /// <summary>
  /// 在指定的数据上下文下得到指定的数据集
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataSet GetDataSet(string ADatabaseName,string ASQL)
  {
   if(P.OftenFunction.SafeToString(ADatabaseName)==string.Empty)
    return GetDataSet(ASQL);
   else
   {
    // Swap and restore as in GetSqlFun(string,string). The initial empty DataSet is replaced by
    // the result, or discarded when an exception propagates.
    string oldDatabaseName=CurrentDatabaseName;
    CurrentDatabaseName=ADatabaseName;
    DataSet rtn=new DataSet();
    try
    {
     rtn=GetDataSet(ASQL);
    }
    finally
    {
     CurrentDatabaseName=oldDatabaseName;
    }
    
    return rtn;
   }
  }
  /// <summary>
  /// 得到指定的数据表
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataTable GetDataTable(string ASQL)
  {
   // Copies the single table, so the returned table belongs to no DataSet and can be added to
   // another one, as GetTaskDataSet does.
   return GetDataSet(ASQL).Tables[0].Copy ();
  }
  
  /// <summary>
  /// 在指定的数据上下文下得到指定的数据表
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataTable GetDataTable(string ADatabaseName,string ASQL)
  {
   return GetDataSet(ADatabaseName,ASQL).Tables[0].Copy();
  }

  /// <summary>
  /// 用给定的数据集删除数据结构
  /// </summary>
  /// <param name="ADataSet"></param>
  public void DropDataSetStruct(DataSet ADataSet)
  {
   // ReadyDbHelp() opens a transaction and the drop runs inside it. It is committed only if the
   // whole DataSet succeeds; otherwise it is rolled back and the exception rethrown.
   P.Data.DbHelp dbHelp=ReadyDbHelp();
   try
   {
    dbHelp.DropDataSetStruct(ADataSet);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }
  
  /// <summary>
  /// 用给定的数据表更新数据
  /// </summary>
  /// <param name="ATable"></param>
  public void UpdateDataTable(DataTable ATable)
  {
   // Updates from the table inside one transaction, rolled back and rethrown on failure.
   P.Data.DbHelp dbHelp=ReadyDbHelp(true);
   try
   {
    dbHelp.UpdateTable(ATable);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
   
  }
  /// <summary>
  /// 用给定的数据集更新数据
  /// </summary>
  /// <param name="ADataSet"></param>
  public void UpdateDataSet(DataSet ADataSet)
  {
   // Delegates with empty before and after SQL. Both are still passed to ExecuteSql by the
   // three-argument overload.
   UpdateDataSet(ADataSet,string.Empty,string.Empty);
  }
  
  /// <summary>
  /// 在指定数据上下文用给定的数据集更新数据
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ADataSet"></param>
  public void UpdateDataSet(string ADatabaseName,DataSet ADataSet)
  {
   // Empty name means the current database; otherwise swap and restore around the update, as in
   // the other overloads.
   if(P.OftenFunction.SafeToString(ADatabaseName)==string.Empty)
    UpdateDataSet(ADataSet);
   else
   {
    string oldDatabaseName=CurrentDatabaseName;
    CurrentDatabaseName=ADatabaseName;
    try
    {
     UpdateDataSet(ADataSet);
    }
    finally
    {
     CurrentDatabaseName=oldDatabaseName;
    }
   }
  }
  
  /// <summary>
  /// 用给定的数据集更新数据
  /// </summary>
  /// <param name="ADataSet"></param>
  /// <param name="ABeforeSQL">更新提交前先执行的SQL语句</param>
  /// <param name="AAfterSQL">更新提交后执行的SQL语句</param>
  public void UpdateDataSet(DataSet ADataSet,string ABeforeSQL,string AAfterSQL)
  {
   // The before SQL, the DataSet update and the after SQL share one transaction. If the after SQL
   // fails, the update and the before SQL are rolled back too.
   P.Data.DbHelp dbHelp=ReadyDbHelp(true);
   
   try
   {
    dbHelp.ExecuteSql(ABeforeSQL);
    dbHelp.UpdateDataSetToDb(ADataSet);
    dbHelp.ExecuteSql(AAfterSQL);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }
  
  /// <summary>
  /// 使用给定的数据集更新数据表结构
  /// </summary>
  /// <param name="ADataSet"></param>
  public void UpdateDataSetStruct(DataSet ADataSet)
  {
   // Applies the DataSet's table structures in one transaction, rolled back and rethrown on
   // failure.
   P.Data.DbHelp dbHelp=ReadyDbHelp(true);
   try
   {
    dbHelp.UpdateDataSetStruct(ADataSet);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }
  
  /// <summary>
  /// 使用给定的数据表更新数据表
  /// </summary>
  /// <param name="ATable"></param>
  public void UpdateDataTableStruct(DataTable ATable)
  {
   // The table is copied into a temporary DataSet, so ATable may already belong to a DataSet and
   // is itself not passed to the structure update.
   DataSet ds=new DataSet ();
   ds.Tables.Add(ATable.Copy ());
   P.Data.DbHelp dbHelp=ReadyDbHelp(true);
   try
   {
    dbHelp.UpdateDataSetStruct(ds);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }
  
  /// <summary>
  /// 根据ID装入数据到数据集中
  /// </summary>
  /// <param name="ADataSet"></param>
  /// <param name="AKeyValues"></param>
  public void FillDataSetByID(ref DataSet ADataSet,object[] AKeyValues)
  {
   // Reads into the caller's DataSet without a transaction and closes in finally. GetBillRecord
   // selects the database before calling it.
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    dbHelp.FillDataSetByID(ADataSet,AKeyValues);
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
  }
  
  
  /// <summary>
  /// 得到一页表
  /// </summary>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public DataSet GetPageData(P.Data.PageDataInfo APageInfo)
  {
   // Fetches one page described by APageInfo from the current database and returns it as the only
   // table of a new DataSet.
   DataSet ds=new DataSet ();
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    APageInfo.SQL=APageInfo.SQL;
    ds.Tables.Add(dbHelp.GetPageData(APageInfo));
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return ds;
  }
  
  /// <summary>
  /// 在指定的数据上下文得到一页表
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public DataSet GetPageData(string ADatabaseName,P.Data.PageDataInfo APageInfo)
  {
   // No empty-name check. As with GetTableColumns(string,string), an empty name ends up on the
   // project default through ReadyDbHelp.
   string oldDatabaseName=CurrentDatabaseName;
   DataSet rtn=new DataSet();
   try
   {
    CurrentDatabaseName=ADatabaseName;
    rtn=GetPageData(APageInfo);
   }
   finally
   {
    CurrentDatabaseName=oldDatabaseName;
   }
   return rtn;
  }

  /// <summary>
  /// 得到pagedata的记录总数
  /// </summary>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public int GetPageRecordCount(P.Data.PageDataInfo APageInfo)
  {
   // Counts the records the paged query covers, not the rows of a single page, on the current
   // database.
   int rtn=0;
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    APageInfo.SQL=APageInfo.SQL;
    rtn=dbHelp.GetPageRecordCount(APageInfo);
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return rtn;
  }
  /// <summary>
  /// 在指定的数据上下文得到pagedata的记录总数
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public int GetPageRecordCount(string ADatabaseName,P.Data.PageDataInfo APageInfo)
  {
   string oldDatabaseName=CurrentDatabaseName;
   int rtn=0;
   try
   {
    CurrentDatabaseName=ADatabaseName;
    rtn=GetPageRecordCount(APageInfo);
   }
   finally
   {
    CurrentDatabaseName=oldDatabaseName;
   }
   return rtn;
  }

  /// <summary>
  /// 得到SQL执行后的列结构
  /// </summary>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataTable GetColumnStruct(string ASQL)
  {
   // Returns the columns the SQL would produce, taken from a connection to the current database
   // that is closed in finally.
   DataSet ds=new DataSet ();
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    ds.Tables.Add(dbHelp.GetColumnStruct(ASQL));
   }
   finally
   {
    dbHelp.DbConnection.Close();
   }
   return ds.Tables[0];
  }

  /// <summary>
  /// 在指定的数据上下文得到SQL执行后的列结构
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="ASQL"></param>
  /// <returns></returns>
  public DataTable GetColumnStruct(string ADatabaseName,string ASQL)
  {
   string oldDatabaseName=CurrentDatabaseName;
   DataTable  rtn=new DataTable();
   try
   {
    CurrentDatabaseName=ADatabaseName;
    rtn=GetColumnStruct(ASQL);
   }
   finally
   {
    CurrentDatabaseName=oldDatabaseName;
   }
   return rtn;
  }


  /// <summary>
  /// 构造并得到数据集
  /// </summary>
  /// <param name="ATableDefines"></param>
  /// <returns></returns>
  private DataSet GetTaskDataSet(GetTableDefine[] ATableDefines)
  {
   // Each define is read through GetDataTable(database, SQL), which selects its own database and
   // returns a table belonging to no DataSet. The table gets the define's key columns as its
   // primary key and is renamed to TableName before it joins the result. Two defines with the same
   // TableName make Tables.Add throw.
   DataSet rtn=new DataSet();
   string oldDatabaseName=CurrentDatabaseName;
   try
   {
    foreach(GetTableDefine gtd in ATableDefines) 
    {
     string s=gtd.TableName;
     DataTable tb1=GetDataTable(gtd.DatabaseName,gtd.SQL);
     ArrayList columns=new ArrayList ();

     foreach (string ss in gtd.KeyFields)
     {        
      columns.Add(tb1.Columns[ss]);
     }
     tb1.PrimaryKey =columns.ToArray(typeof(DataColumn)) as DataColumn[];
     tb1.TableName=s;
     rtn.Tables.Add(tb1);
    }   
   }
   finally
   {
    CurrentDatabaseName=oldDatabaseName;
   }
   return rtn;
  }

  /// <summary>
  /// Records a new background task in n_task with state 运行中, the start time, the type and the
  /// current UserName as initiator. This happens in its own committed transaction before the task's
  /// work begins. 完成任务 later updates the same row by 流水号.
  /// </summary>
  private void 增加任务(string AID,string ATaskName,string AType)
  {
   DbHelp dbHelp=ReadyDbHelp();
   try
   {
    DataSet ds=dbHelp.GetDataSet("select * from n_task where 1=2");
    ds.Tables[0].TableName="n_task";
    DataRow dr=ds.Tables[0].NewRow();
    dr["流水号"]=AID;
    dr["任务名称"]=ATaskName;
    dr["开始时间"]=DateTime.Now;
    dr["状态"]="运行中";
    dr["类型"]=AType;
    dr["发起人"]=State.GetGlobalValue("UserName");
    ds.Tables[0].Rows.Add(dr);
    dbHelp.UpdateDataSetToDb(ds);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }

  /// <summary>
  /// Sends the completion message by default.
  /// </summary>
  private void 完成任务(P.Data.DbHelp AHelp,string AID,string AUserName,byte[] AResult,string AStatus)
  {
   完成任务(AHelp,AID,AUserName,AResult,AStatus,true);
  }
  /// <summary>
  /// Finishes a task row and notifies the initiator, all on the helper passed in. This method
  /// commits or rolls back that helper and closes it, so the helper must have been opened with a
  /// transaction and cannot be used afterwards. The n_task row must exist, since Rows[0] is read
  /// directly.
  /// </summary>
  private void 完成任务(P.Data.DbHelp AHelp,string AID,string AUserName,byte[] AResult,string AStatus,bool ASendMessage ) 
  {
   try
  {
   DataSet ds=AHelp.GetDataSet("select * from n_task where 流水号="+StringFunction.SignStr(AID));
   DataSet messageds=AHelp.GetDataSet("select * from n_message where 1=2");
   DataSet messageprocessds=AHelp.GetDataSet("select * from n_MessageProcess where 1=2");
   ds.Tables[0].TableName="n_task";
   messageds.Tables[0].TableName="n_message";
   messageprocessds.Tables[0].TableName="n_MessageProcess";

   ds.Tables[0].Rows[0]["状态"]=AStatus;
   ds.Tables[0].Rows[0]["结束时间"]=DateTime.Now;
   // A null result is stored as DBNull; otherwise the bytes are compressed before going into 结果.
   if(AResult==null)
    ds.Tables[0].Rows[0]["结果"]=DBNull.Value;
   else
    ds.Tables[0].Rows[0]["结果"]=OftenFunction.CompressBytes(AResult);

   // The message gets a new GUID as 流水号 and goes to AUserName, the user captured when the task
   // started, with a subject naming the task.
   DataRow messagedr=messageds.Tables[0].NewRow();
   messagedr["流水号"]=Guid.NewGuid().ToString();
   messagedr["发送人"]="(系统)";
   messagedr["发送时间"]=DateTime.Now;
   messagedr["主题"]="任务 \""+ds.Tables[0].Rows[0]["任务名称"].ToString()+"\" 已经完成";
   messagedr["接收人"]=AUserName;
   messagedr["状态"]="未读";
   messageds.Tables[0].Rows.Add(messagedr);

   // The process row points back at the message just added, which is its table's only row. Its 参数
   // holds a BinaryFormatter-serialized object array containing the task ID, and it names 查看任务 as
   // the element to run.
   messagedr=messageprocessds.Tables[0].NewRow();
   messagedr["消息流水号"]=messageds.Tables[0].Rows[0]["流水号"];
   messagedr["处理名称"]="查看任务明细";
   messagedr["执行工作元素"]="查看任务";
   MemoryStream stream=new MemoryStream();
   BinaryFormatter formatter=new BinaryFormatter();
   formatter.Serialize(stream,new object[]{ds.Tables[0].Rows[0]["流水号"]});
   messagedr["参数"]=stream.ToArray();
   messageprocessds.Tables[0].Rows.Add(messagedr);
   
   // The task row is always saved, the two message tables only when ASendMessage is true. With
   // false the task finishes without notice. All three saves share one transaction.
   AHelp.UpdateDataSetToDb(ds);
   if(ASendMessage)
   {
    AHelp.UpdateDataSetToDb(messageds);
    AHelp.UpdateDataSetToDb(messageprocessds);
   }
   AHelp.DbTransaction.Commit();
   AHelp.DbConnection.Close();
  }
  catch(Exception)
  {
   AHelp.DbTransaction.Rollback();
   AHelp.DbConnection.Close();
   throw;
  }
  }

  /// <summary>
  /// 启动异步任务导出MDB文件
  /// </summary>
  /// <param name="ATaskName"></param>
  /// <param name="ATableDefines"></param>
  /// <param name="ATempletMDB"></param>
  public void GetDataSetAsMDB(string ATaskName,GetTableDefine[] ATableDefines,byte[] ATempletMDB)
  {
   // Flow shared by the asynchronous starters: register the task, gather the data synchronously on
   // the caller's thread, configure the task, then Execute. The n_task row is committed before the
   // data is read, so a failure in GetTaskDataSet leaves that row in state 运行中.
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,ATaskName,"获取MDB文件");
   
   DataSet ds = GetTaskDataSet(ATableDefines);

   LormeMex.Public.AsyncTask.AsyncExportMDBTask task=new LormeMex.Public.AsyncTask.AsyncExportMDBTask();

   task.Data=ds;
   task.TemplateFile=ATempletMDB;
   // The empty database file is found under the application base directory. GetDataSetAsMDBUseOLE
   // instead locates it through the web context or the WinForms startup path.
   task.EmptyFileName=Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data\\Empty.mdb");
   task.CallParam ["流水号"]=taskID;
   // CallParam carries what completion needs: the task ID, a separate transaction-bearing helper
   // that 完成任务 commits and closes, and the user name captured now. The message therefore reaches
   // the user who started the task even if state changes meanwhile.
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   // The handler reads Error and Result from the finished task, mapping an error to 出现错误 and
   // success to 完成. The status then goes to 完成任务 together with the helper and user name stored in
   // CallParam.
   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus);
     
    };
   task.Execute();
  }

  /// <summary>
  /// 使用OLE方式导出MDB文件
  /// </summary>
  /// <param name="ATableDefines"></param>
  /// <param name="ATempletMDB"></param>
  /// <returns></returns>
  public byte[] GetDataSetAsMDBUseOLE(GetTableDefine[] ATableDefines,byte[] ATempletMDB)
  {
   byte[] rtndata=null;
   // Builds the file in temp copies. The template bytes, or Empty.mdb when there is no template,
   // go into one temp file, and the tables go as XML into a second. A Jet OLE DB connection
   // recreates each table's structure, Access automation appends the XML data, and the finished
   // file is read back as bytes.
   string tempFile=System.IO.Path.GetTempFileName();
   P.Data.DbHelp dbHelp = ReadyDbHelp();
   try
   {

    if(ATempletMDB==null)
    {
     // Without a template, Empty.mdb is located through the web context when there is one,
     // otherwise under the WinForms startup path.
     if(System.Web.HttpContext.Current!=null)
      File.Copy(System.Web.HttpContext.Current.Server.MapPath("/App_Data/Empty.mdb"),tempFile,true);
     else
      File.Copy(Path.Combine(System.Windows.Forms.Application.StartupPath,"App_Data\\Empty.mdb"),tempFile,true);
    }
    else
    {
     System.IO.FileStream fs=new System.IO.FileStream(tempFile,System.IO.FileMode.Create,System.IO.FileAccess.Write);
     fs.Write(ATempletMDB,0,ATempletMDB.Length);
     fs.Flush();
     fs.Close();
    }
    DataSet ds =new DataSet();
    string tempFile2=System.IO.Path.GetTempFileName();
    foreach(GetTableDefine gtd in ATableDefines)
    {
     string s=gtd.TableName;
     // All tables are read through this method's own helper, so they come from the current
     // database. The define's DatabaseName is not used here, unlike in GetTaskDataSet.
     DataTable tb1=dbHelp.GetDataTable(gtd.SQL);
     ArrayList columns=new ArrayList ();
     foreach(string column in gtd.KeyFields)
     {
      columns.Add(tb1.Columns [column]);
     }
     tb1.PrimaryKey =columns.ToArray (typeof(DataColumn)) as DataColumn[] ;
     tb1.TableName=s;
     ds.Tables.Add(tb1);
    }
    // The schema is written into the second temp file along with the data.
    ds.WriteXml(tempFile2,System.Data.XmlWriteMode.WriteSchema);

    DbProviderFactory factory=DbProviderFactories.GetFactory("System.Data.OleDb");
    DbConnection conn=factory.CreateConnection ();
    
    // Jet 4.0 OLE DB provider opened on the temp file in shared mode as user Admin.
    conn.ConnectionString="Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=;"+
     "Data Source="+ 
     StringFunction.SignStr(tempFile)+
     ";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider='Microsoft.Jet.OLEDB.4.0';Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;" +
     "Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;" +
     "Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
    conn.Open();
    DbTransaction tran=conn.BeginTransaction();
    P.Data.DbHelp olehelp=new DbHelp(factory,conn,tran,new Hashtable ());

    foreach(DataTable table in ds.Tables)
    {
     // A table of the same name already in the file, for example from a template, is dropped and
     // recreated from the DataTable's structure. This runs in the OLE DB transaction committed
     // below.
     if(olehelp.HasTable(table.TableName )) olehelp.DropTable(table.TableName );
     olehelp.UpdateTableStruct(table);
    }
    olehelp.DbTransaction.Commit();
    olehelp.DbConnection.Close();
    olehelp.DbConnection.Dispose();

    // The automation session opens the temp file with macro security set to low, appends the XML
    // data to the tables created above, then quits saving all.
    ApplicationClass accessApp=new ApplicationClass();
    accessApp.AutomationSecurity=Microsoft.Office.Core.MsoAutomationSecurity.msoAutomationSecurityLow;
    accessApp.OpenCurrentDatabase(tempFile,false,"");
    accessApp.ImportXML(tempFile2,AcImportXMLOption.acAppendData);
    accessApp.CloseCurrentDatabase();
    accessApp.Quit(AcQuitOption.acQuitSaveAll);

    // The whole file is read into one buffer, then both temp files are deleted.
    System.IO.FileStream fs1=new System.IO.FileStream(tempFile,System.IO.FileMode.Open);
    rtndata=new byte [fs1.Length];
    fs1.Read(rtndata,0,(int)fs1.Length);
    fs1.Close();
    System.IO.File.Delete(tempFile);
    System.IO.File.Delete(tempFile2);
   }
   catch(Exception)
   {
    // On failure the client helper's transaction, opened by ReadyDbHelp(), is rolled back and its
    // connection closed before rethrowing.
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
   return rtndata;
  }

  /// <summary>
  /// 启动异步任务导出Excel文件
  /// </summary>
  /// <param name="ATaskName"></param>
  /// <param name="ATableDefine"></param>
  public void GetDataSetAsExcel(string ATaskName,GetTableDefine ATableDefine)
  {
   // Same flow as GetDataSetAsMDB, with a single table define and the Excel export task.
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,ATaskName,"获取Excel文件");
   
   DataSet ds = GetTaskDataSet(new GetTableDefine []{ATableDefine});

   LormeMex.Public.AsyncTask.AsyncExportExcelTask task=new LormeMex.Public.AsyncTask.AsyncExportExcelTask();

   task.Data=ds;
   task.CallParam ["流水号"]=taskID;
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus);
     
    };
   task.Execute();
  }
  
  /// <summary>
  /// 启动异步任务导出CSV文件
  /// </summary>
  /// <param name="ATaskName"></param>
  /// <param name="ATableDefine"></param>
  /// <param name="AHasHeader"></param>
  public void GetDataSetAsCSV(string ATaskName,GetTableDefine ATableDefine,bool AHasHeader)
  {
   // Same flow with the CSV task; AHasHeader is passed on as HasHeader.
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,ATaskName,"获取CSV文件");
   
   DataSet ds = GetTaskDataSet(new GetTableDefine []{ATableDefine});
   

   LormeMex.Public.AsyncTask.AsyncExportCSVTask task=new LormeMex.Public.AsyncTask.AsyncExportCSVTask();
   task.HasHeader=AHasHeader;
   task.Data=ds;
   task.CallParam ["流水号"]=taskID;
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus);
     
    };
   task.Execute();
  }

  /// <summary>
  /// 启动异步任务调用CallBack函数
  /// </summary>
  /// <param name="ATaskName"></param>
  /// <param name="ATaskType"></param>
  /// <param name="ACallBack"></param>
  /// <param name="ASendMessage">是否发送提醒</param>
  public void AsyncCallTask(string ATaskName, string ATaskType,AsyncTaskCallBackDelegate ACallBack,bool ASendMessage)
  {
   // No data is gathered up front; the task runs ACallBack itself. Two separate
   // transaction-bearing helpers go into CallParam, and completion uses DbHelp1. ASendMessage is
   // passed through, so the caller decides whether a message is sent.
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,ATaskName,ATaskType);
   
   LormeMex.Public.AsyncTask.AsyncCallTask task=new LormeMex.Public.AsyncTask.AsyncCallTask ();
   task.CallBackDelegate=ACallBack;
   task.CallParam ["流水号"]=taskID;
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam ["DbHelp1"]=this.ReadyDbHelp();

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp1"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus,ASendMessage);
     
    };
   task.Execute();
  }

  /// <summary>
  /// 退出登陆
  /// </summary>
  public void LoginOut()
  {
   // Only clears the Logined flag; user name, department and password globals stay in state.
   State.SetGlobalValue("Logined",false);
  }
  
  /// <summary>
  /// 登陆,这里需要密码
  /// </summary>
  /// <param name="AUserName"></param>
  /// <param name="APassword"></param>
  public void Login(string AUserName,string APassword)
  {
   // Compares the stored Password with APassword as text, fetched through GetSqlFun, so with Cache
   // on the lookup can come from FCacheList. On a match the password goes into state, and from
   // there into the parameters of later helpers, before the unchecked Login runs.
   if(OftenFunction.SafeToString(GetSqlFun("select Password from n_user where [name]="+P.StringFunction.SignStr(AUserName)))!=APassword)
    throw new Exception("不正确的用户名或者密码");
   State.SetGlobalValue("Password",APassword);
   Login(AUserName);
  }
  
  /// <summary>
  /// 登陆,并不验证密码
  /// </summary>
  /// <param name="AUserName"></param>
  public void Login(string AUserName)
  {
   DataSet newState=StateData;
   DbHelp dbHelp=ReadyDbHelp();
   try
   {
    // Only users with Enable = '1' match. Departments come through a left join, so a user without
    // a department matches with null department values. Rows[0] throws for an unknown or disabled
    // user, which rolls back and rethrows before any global is set.
    System.Data.DataTable dt=dbHelp.GetDataTable("select \r\n              n_user.*,\r\n              n_dept.[Code] as DeptCode,\r\n              n_dept.[Name] as DeptName,\r\n              n_dept.[Category] as DeptCategory\r\n            from \r\n              n_user left join n_dept ON n_dept.Code = n_user.DeptCode\r\n            where \r\n              n_user.[Enable] is not null and \r\n              n_user.[Enable] = '1' and\r\n              n_user.[name] = "+P.StringFunction.SignStr(AUserName));
    State.SetGlobalValue("用户类别",dt.Rows[0]["Category"]);
    State.SetGlobalValue("部门代码",dt.Rows [0]["DeptCode"]);
    State.SetGlobalValue("部门名称",dt.Rows [0]["DeptName"]);
    State.SetGlobalValue("部门类别",dt.Rows [0]["DeptCategory"]);
    State.SetGlobalValue("UserName",AUserName);
    State.SetGlobalValue("用户名",AUserName);
    // Logined is set last, after all user and department globals.
    State.SetGlobalValue("Logined",true);
    // Only reads happen here, but the transaction from ReadyDbHelp() is still committed and the
    // connection closed.
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
  }

  /// <summary>
  /// 修改Project.config
  /// </summary>
  /// <param name="ADataSet"></param>
  public void SetProjectConfig(ProjectConfigStruct ADataSet)
  {
   // Overwrites, with schema, the file that ReadyDbHelp reads, so changes apply to the next
   // helper. A DataSet from GetProjectConfig keeps its {$DataPath} placeholders when written back.
   ADataSet.WriteXml(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data//Project.config"),System.Data.XmlWriteMode.WriteSchema);
  }
  
  /// <summary>
  /// 读取Project.config
  /// </summary>
  /// <returns></returns>
  public ProjectConfigStruct GetProjectConfig()
  {
   ProjectConfigStruct rtn=new ProjectConfigStruct ();
   // Reads the file directly, without the {$DataPath} substitution that ReadyDbHelp and
   // HasDatabase apply, so paths come back containing the placeholder.
   rtn.ReadXml(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"App_Data//Project.config"));
   return rtn;
  }

  /// <summary>
  /// 得到PageData语句的SQL专有语句，如果数据库支持则是SQL专有的，如果不支持换成CSArray库使用
  /// </summary>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public string GetPageSql(P.Data.PageDataInfo APageInfo)
  {
   string srtn=string.Empty;
   P.Data.DbHelp dbHelp=ReadyDbHelp(false);
   try
   {
    // The connection is closed on success and on failure; no transaction is involved.
    srtn=dbHelp.GetPageSql(APageInfo);
    dbHelp.DbConnection.Close();
   }
   catch (Exception)
   {
    dbHelp.DbConnection.Close();
    throw;
   }
   return srtn;
  }
  
  /// <summary>
  /// 在指定的数据上下文得到PageData语句的SQL专有语句，如果数据库支持则是SQL专有的，如果不支持换成CSArray库使用
  /// </summary>
  /// <param name="ADatabaseName"></param>
  /// <param name="APageInfo"></param>
  /// <returns></returns>
  public string GetPageSql(string ADatabaseName,P.Data.PageDataInfo APageInfo)
  {
   string oldDatabaseName=CurrentDatabaseName;
   CurrentDatabaseName=ADatabaseName;
   string rtn=string.Empty;
   try
   {
    rtn=GetPageSql(APageInfo);
   }
   finally
   {
    CurrentDatabaseName=oldDatabaseName;
   }
   return rtn;
  }

  /// <summary>
  /// 获取当前用户的用户级属性
  /// </summary>
  /// <param name="APropertyName"></param>
  /// <returns></returns>
  public object GetCurrentUserConfig(string APropertyName)
  {
   object rtn=null;
   // Looks up the content blob for the current UserName and property name. A missing row or a null
   // column yields null. Anything else is deserialized with BinaryFormatter back into whatever
   // SetCurrentUserConfig serialized.
   object data=GetSqlFun(string.Format("Select content from n_userconfig where UserName={0} and ConfigName={1}",P.StringFunction.SignStr(OftenFunction.SafeToString(State.GetGlobalValue("UserName"))),P.StringFunction.SignStr(APropertyName)));
   BinaryFormatter ser = new BinaryFormatter();
   if(data!=DBNull.Value && data!=null)
   {
    MemoryStream ms=new MemoryStream(data as byte[]);
    rtn=ser.Deserialize(ms);
   }
   return rtn;
  }
  
  /// <summary>
  /// 设置当前用户的用户级属性
  /// </summary>
  /// <param name="APropertyName"></param>
  /// <param name="AValue"></param>
  public void SetCurrentUserConfig(string APropertyName,object AValue)
  {
   // A null value deletes the setting, so GetCurrentUserConfig then returns null for it.
   if(AValue==null)
   {
    ExecuteSql(string.Format("delete from n_userconfig where UserName={0} and ConfigName={1}",P.StringFunction.SignStr(OftenFunction.SafeToString(State.GetGlobalValue("UserName"))),P.StringFunction.SignStr(APropertyName)));
   }
   else
   {
    // Upsert: with no row, one is added holding the serialized value; otherwise the first row's
    // Content is replaced. The table is renamed to n_userconfig before UpdateDataSet. Reading and
    // writing run in separate connections.
    DataSet ds=GetDataSet(string.Format("select * from n_userconfig where UserName={0} and ConfigName={1}",P.StringFunction.SignStr(OftenFunction.SafeToString(State.GetGlobalValue("UserName"))),P.StringFunction.SignStr(APropertyName)));

    MemoryStream ms=new MemoryStream();
    BinaryFormatter ser = new BinaryFormatter();
    if(ds.Tables [0].Rows.Count==0)
    {
     DataRow dr=ds.Tables[0].NewRow();
     dr["UserName"]=State.GetGlobalValue("UserName");
     dr["ConfigName"]=APropertyName;
     ser.Serialize(ms,AValue);
     dr["Content"]=ms.ToArray ();
     ds.Tables[0].Rows.Add(dr);
    }
    else
    {

     ser.Serialize(ms,AValue);
     ds.Tables [0].Rows[0]["Content"]=ms.ToArray ();
    }
    ds.Tables[0].TableName="n_userconfig";
    UpdateDataSet(ds);
   }
  }

  /// <summary>
  /// 得到工作元素显示条件的配置数据
  /// </summary>
  /// <param name="AElementName"></param>
  /// <returns></returns>
  public RecordBrowseTermConfig GetRecordBrowseElementConfig(string AElementName)
  {
   string currentUser=State.GetGlobalValue("UserName").ToString();
   RecordBrowseTermConfig rtn=new RecordBrowseTermConfig();
   // The setting name is the element name prefixed with RecordBrowseConfig.. Stored bytes are XML,
   // read into the typed config with IgnoreSchema. Without a stored setting an empty config is
   // returned. UserName must be set, since ToString is called on it above.
   object data=GetSqlFun(string.Format("Select content from n_userconfig where UserName={0} and ConfigName={1}",P.StringFunction.SignStr(OftenFunction.SafeToString(State.GetGlobalValue("UserName"))),P.StringFunction.SignStr("RecordBrowseConfig."+AElementName)));
   if(data!=DBNull.Value && data!=null)
   {
    MemoryStream ms=new MemoryStream(data as byte[]);
    rtn.ReadXml(ms,XmlReadMode.IgnoreSchema);
   }

   return rtn;
  }
  
  /// <summary>
  /// 得到特定工作元素的SQL
  /// </summary>
  /// <param name="AElementName"></param>
  /// <returns></returns>
  public string GetElementSQL(string AElementName)
  {
   DataSet ds=GetElementParam(AElementName);
   // Takes the SQL from the first SelectParam row of the element's parameters. An element whose
   // parameter structure lacks a SelectParam table throws.
   return OftenFunction.SafeToString(ds.Tables["SelectParam"].Rows[0]["SQL"]);
  }
  /// <summary>
  /// 得到模块的工作元素数据集结构
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public DataSet GetModuleStructDataSet(string AName)
  {
   DataSet rtn=new DataSet ();
   // A null or empty name returns an empty, unnamed DataSet. Otherwise the module's StructDataSet
   // blob is read as a schema only, giving tables and columns but no rows. An unknown module or a
   // null blob yields an empty DataSet that still carries AName as its name.
   if(AName!=string.Empty && AName!=null)
   {
    DataSet ds=GetDataSet("select * from n_module where Name = "+P.StringFunction.SignStr(AName));
    if(ds.Tables[0].Rows.Count >0 && ds.Tables[0].Rows[0]["StructDataSet"]!=DBNull.Value )
    {
     MemoryStream ms=new MemoryStream((byte[]) ds.Tables[0].Rows[0]["StructDataSet"]);
     rtn.ReadXmlSchema(ms);
    }

    if(AName!=string.Empty)rtn.DataSetName=AName;
   }
   return rtn;
  }
  /// <summary>
  /// 设置工作元素显示条件的配置数据
  /// </summary>
  /// <param name="AElementName"></param>
  /// <param name="AConfig"></param>
  public void SetRecordBrowseElementConfig(string AElementName,RecordBrowseTermConfig AConfig)
  {
   MemoryStream ms=new MemoryStream();
   // The setting is replaced by a delete followed by an insert, and the two run as separate
   // transactions.
   AConfig.WriteXml(ms);
   
   ExecuteSql(string.Format("delete from n_userconfig where UserName={0} and ConfigName={1}",P.StringFunction.SignStr(OftenFunction.SafeToString(State.GetGlobalValue("UserName"))),P.StringFunction.SignStr("RecordBrowseConfig."+AElementName)));
   DataSet ds=GetDataSet("select * from n_userconfig where 1=2");
   ds.Tables[0].TableName="n_userconfig";
   DataRow dr=ds.Tables [0].NewRow ();
   dr["UserName"]=State.GetGlobalValue("UserName");
   dr["ConfigName"]="RecordBrowseConfig."+AElementName;
   dr["Content"]=ms.ToArray ();
   ds.Tables[0].Rows.Add(dr);
   
   UpdateDataSet(ds);
  }

  /// <summary>
  /// 启动异步任务进行成批审核
  /// </summary>
  /// <param name="ABatchCheckTaskCode"></param>
  public void BatchCheck(string ABatchCheckTaskCode)
  {
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,string.Format("[{0}]数据成批审核",ABatchCheckTaskCode),"数据成批审核");
   
   // The batch check itself runs on a helper without a transaction. Completion uses a separate
   // transaction-bearing helper kept in CallParam.
   DbHelp dbHelp=ReadyDbHelp(false);

   LormeMex.Public.AsyncTask.AsyncBatchCheck task=new LormeMex.Public.AsyncTask.AsyncBatchCheck();
   task.BatchCheckTaskCode=ABatchCheckTaskCode;
   task.DbHelp=dbHelp;
   task.CallParam ["流水号"]=taskID;
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus);
     
    };
   task.Execute();
  }

  /// <summary>
  /// 启动异步任务导入更新日志
  /// </summary>
  /// <param name="ALogData"></param>
  public void ImportLog(DataSet ALogData)
  {
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,"日志导入","日志导入");
   
   DbHelp dbHelp=ReadyDbHelp(false);
   

   // Finds the database configured for the 日志 module. An empty result means log data lives in the
   // current database.
   string d=OftenFunction.SafeToString(GetSqlFun(@"
         select 
           n_module.DatabaseName
         from 
           n_module left join n_ModuleBill ON n_module.Name = n_ModuleBill.Name 
         where
           n_module.Name = '日志'"));

   LormeMex.Public.AsyncTask.AsyncImportLog task=new LormeMex.Public.AsyncTask.AsyncImportLog();
   // With a log database, the name is switched only while its helper is opened and then restored.
   // Otherwise the log helper is the same object as the data helper.
   if(d!=string.Empty)
   {
    string oldDatabaseName=CurrentDatabaseName;
    CurrentDatabaseName=d;
    task.LogHelp=ReadyDbHelp(false);
    CurrentDatabaseName=oldDatabaseName;
   }
   else
   {
    task.LogHelp=dbHelp;
   }

   task.LogData=ALogData;
   task.DbHelp=dbHelp;
   task.CallParam ["流水号"]=taskID;
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     // Both connections are closed before the bookkeeping; when both names refer to one helper,
     // the second Close reaches an already closed connection. A message is sent only on error, so
     // a successful import finishes without notice.
     task.DbHelp.DbConnection.Close();
     task.LogHelp.DbConnection.Close();
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
      完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus,true);
     }
     else
     {
      currentStatus="完成";
      完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus,false);
     }
    };
   task.Execute();
  }
  
  /// <summary>
  /// 启动异步任务运行数据交换导出
  /// </summary>
  /// <param name="ATaskName"></param>
  /// <param name="AExportStruct"></param>
  /// <param name="AExportOption"></param>
  public void BatchExchangeExport(string ATaskName,DataSet AExportStruct,DataSet AExportOption)
  {
   string taskID=Guid.NewGuid().ToString();
   
   增加任务(taskID,ATaskName,"数据交换导出");

   // This helper is opened and closed straight away; the task gets its own transaction-bearing
   // helper below.
   DbHelp dbHelp=ReadyDbHelp(false);
   dbHelp.DbConnection.Close();
   

   LormeMex.Public.AsyncTask.AsyncExchangeExport task=new LormeMex.Public.AsyncTask.AsyncExchangeExport();

   task.Client=this;
   task.ExportStruct=AExportStruct;
   task.ExportOption=AExportOption;
   task.DbHelp =ReadyDbHelp();
   task.CallParam ["流水号"]=taskID;
   task.CallParam ["DbHelp"]=this.ReadyDbHelp();
   task.CallParam["UserName"]=State.GetGlobalValue("UserName");

   task.OnCompleted+=delegate(object sender,System.EventArgs e)
    {
     Hashtable callParam=((AsyncTaskBase)sender).CallParam;
     string currentTaskID=callParam["流水号"].ToString();
     string currentStatus;
     if(((AsyncTaskBase)sender).Error)
     {
      currentStatus="出现错误";
     }
     else
     {
      currentStatus="完成";
     }
     完成任务(task.CallParam["DbHelp"] as P.Data.DbHelp,currentTaskID,task.CallParam["UserName"].ToString(),((AsyncTaskBase)sender).Result,currentStatus);
     
    };
   task.Execute();
  }

  /// <summary>
  /// 得到数据交换导出输出数据的定义集
  /// </summary>
  /// <returns></returns>
  public DataSet GetExportOptionStruct()
  {
   DataSet rtn;
   P.Data.DbHelp dbHelp=ReadyDbHelp();
   try
   {
    // Reads the option structure inside a transaction that is committed and closed although
    // nothing is written.
    rtn=dbHelp.GetExportOptionStruct();
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
   return rtn;
  }
  
  /// <summary>
  /// 导出数据，依照给定的要导出数据的的元数据集合和使用的定义
  /// </summary>
  /// <param name="AExportStruct"></param>
  /// <param name="AExportOption"></param>
  /// <returns></returns>
  public DataSet ExportData(DataSet AExportStruct,DataSet AExportOption)
  {
   DataSet rtn;
   P.Data.DbHelp dbHelp=ReadyDbHelp();
   try
   {
    // Runs the export inside a transaction. On failure it is rolled back, the connection closed
    // and the exception rethrown.
    rtn=dbHelp.ExportData(AExportStruct,AExportOption);
    dbHelp.DbTransaction.Commit();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
   return rtn;

  }

  /// <summary>
  /// 得到数据交换导入可选数据
  /// </summary>
  /// <returns></returns>
  public DataSet GetImportOptionStruct()
  {
   DataSet rtn;
   P.Data.DbHelp dbHelp=ReadyDbHelp();
   try
   {
    rtn=dbHelp.GetImportOptionStruct();
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    dbHelp.DbTransaction.Rollback();
    dbHelp.DbConnection.Close();
    throw;
   }
   return rtn;
  }
  
  /// <summary>
  /// 导入数据，依照给定的导入数据和使用的定义
  /// </summary>
  /// <param name="AImportData"></param>
  /// <param name="AImportOption"></param>
  /// <param name="AConflictResult"></param>
  public void ImportData(DataSet AImportData,DataSet AImportOption,ref DataSet AConflictResult)
  {
   P.Data.DbHelp dbHelp=ReadyDbHelp();
   try
   {
    // AConflictResult is passed by reference, so the helper can hand conflict data back to the
    // caller.
    dbHelp.ImportData(AImportData,AImportOption,ref AConflictResult);
    dbHelp.DbTransaction.Commit();
    dbHelp.DbConnection.Close();
   }
   catch(Exception)
   {
    // A rollback that itself fails is swallowed, so the rethrow below reports the import's
    // original exception.
    try
    {
     dbHelp.DbTransaction.Rollback();
    }
    catch(Exception)
    {
    }
    dbHelp.DbConnection.Close();
    throw;
   }
  }
  
  /// <summary>
  /// 得到单据的空白记录
  /// </summary>
  /// <param name="ABillName"></param>
  /// <returns></returns>
  public DataSet GetBillNewRecord(string ABillName)
  {
   // Builds the bill's schema-only DataSet and adds one blank row to its first table, with column
   // defaults applied by NewRow. A bill structure without tables throws at Tables[0].
   DataSet rtn=this.GetModuleStructDataSet(ABillName);
   DataRow dr=rtn.Tables[0].NewRow();
   rtn.Tables[0].Rows.Add(dr);
   return rtn;
  }
  
  /// <summary>
  /// 得到单据记录
  /// </summary>
  /// <param name="ABillName"></param>
  /// <param name="AKeyValues"></param>
  /// <returns></returns>
  public DataSet GetBillRecord(string ABillName,object[] AKeyValues)
  {
   DataSet rtn=this.GetModuleStructDataSet(ABillName);
   
   // The database is switched through the static Current, not this, to the bill module's
   // DatabaseName, where empty means the project default, and restored in finally. FillDataSetByID
   // on this instance sees the switch only when Current is this instance or shares its state.
   string oldDatabaseName=Current.CurrentDatabaseName;
   
   Current.CurrentDatabaseName=P.OftenFunction.SafeToString(GetSqlFun("select DatabaseName from n_module where Name="+P.StringFunction.SignStr(ABillName)));
   try 
   {
    this.FillDataSetByID(ref rtn,AKeyValues);
   }
   finally
   {
    Current.CurrentDatabaseName=oldDatabaseName;
   }

   return rtn;

  }
  
  /// <summary>
  /// 增加操作日志
  /// </summary>
  /// <param name="AElementName"></param>
  public void AddOperateLog(string AElementName)
  {
   // Writes one row to the 操作日志 bill through UpdateDataSet on the current database. The IP comes
   // from the HTTP request when a web context exists, otherwise from the local machine.
   DataSet ds=GetBillNewRecord("操作日志");
   ds.Tables[0].Rows[0]["流水号"]=System.Guid.NewGuid().ToString();
   ds.Tables[0].Rows[0]["用户名称"]=State.GetGlobalValue("UserName");
   ds.Tables[0].Rows[0]["部门代码"]=State.GetGlobalValue("部门代码");
   ds.Tables[0].Rows[0]["部门名称"]=State.GetGlobalValue("部门名称");
   ds.Tables[0].Rows[0]["时间"]=DateTime.Now;
   ds.Tables[0].Rows[0]["工作元素"]=AElementName;
   if(System.Web.HttpContext.Current!=null)
    ds.Tables[0].Rows[0]["IP"]=System.Web.HttpContext.Current.Request.UserHostAddress ;
   else
   {
    ds.Tables[0].Rows[0]["IP"]=P.OftenFunction.GetIP();
   }
   UpdateDataSet(ds);
  }

  /// <summary>
  /// 保存数据
  /// </summary>
  /// <param name="AHelp"></param>
  /// <param name="AElementName"></param>
  /// <param name="ABillOperateType"></param>
  /// <param name="AData"></param>
  public void SaveData(P.Data.DbHelp AHelp,String AElementName,BillOperateType ABillOperateType,DataSet AData)
  {
   // Same as the five-argument overload with an empty note.
   SaveData(AHelp,AElementName,ABillOperateType,AData,string.Empty);
  }

  private void WriteLog ( string AMessage )
  {
      // Writes only when the SaveData.LogFileName global names a file. Each call appends one line,
      // creating the file if needed.
      if ( OftenFunction.SafeToString ( GetGlobalValue ( "SaveData.LogFileName" ) ) != string.Empty )
      {
          using ( System.IO.StreamWriter sw = System.IO.File.AppendText( GetGlobalValue ( "SaveData.LogFileName" ).ToString ( ) ) )
          {
              sw.WriteLine( AMessage );
              sw.Close ( );
          }
      }
  }

  /// <summary>
  /// 保存数据，带备注
  /// </summary>
  /// <param name="AHelp"></param>
  /// <param name="AElementName"></param>
  /// <param name="ABillOperateType"></param>
  /// <param name="AData"></param>
  /// <param name="ADesc"></param>
  public void SaveData(P.Data.DbHelp AHelp, String AElementName, BillOperateType ABillOperateType, DataSet AData, string ADesc)
  {

      //判断有无修改的数据
      try
      {
          // A DataSet with no pending changes returns at once and only writes a line to the save
          // log; no SQL runs.
          if (!AData.HasChanges())
          {
              WriteLog("  结束(无修改数据):" + DateTime.Now.ToString ( ) + " " + GetGlobalValue ( "UserName" ).ToString ( ) + " " + AElementName + " " + ABillOperateType.ToString ( ) );
              return;
          }

          //加入时间戳
          if (ABillOperateType != BillOperateType.Delete)
          {
              // For adds and edits, every row of any table with a column marked TimeStamp = 1 gets
              // a new GUID there, including unchanged rows.
              SetTimeStamp(AData);
          }

          // The element's module, database, hook SQL and AllowLog flag come from the solidity
          // cache, keyed by this SQL text. Edits to n_module or n_ModuleBill are not seen until
          // ClearSolidityCache. The element must exist, since Rows[0] is read directly.
          DataSet definedata = GetDataSetCache(@"
         select 
           a.Name,
           a.DatabaseName,
           n_ModuleBill.BeforeChangeSQL,
           n_ModuleBill.AfterChangeSQL,
           n_ModuleBill.AllowLog 
         from 
           (select n_module.Name,n_module.DatabaseName from n_module,n_element where n_module.Name = n_element.ModuleName and n_element.Name = " + StringFunction.SignStr(AElementName) + ") a"
           + @"
            left join n_ModuleBill ON a.Name = n_ModuleBill.Name");

          // orgdata is a snapshot of AData taken before any write. The per-row hook loop and the
          // log entries work from it, while the path without hooks saves AData itself.
          DataSet orgdata = AData.Copy();

          string name = definedata.Tables[0].Rows[0]["Name"].ToString();

          DataSet logdefineds = null;
          DataSet userds = null;
          DataSet logmetads = null;

          // With logging on, the log module's definition, its record structure and the current
          // user's department are loaded up front. userds must contain a row for the user, or the
          // log step throws.
          if (P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["AllowLog"]) == "1")
          {
              logdefineds = GetDataSetCache(@"
         select 
           n_module.Name,
           n_module.DatabaseName,
           n_ModuleBill.BeforeChangeSQL,
           n_ModuleBill.AfterChangeSQL,
           n_ModuleBill.AllowLog 
         from 
           n_module left join n_ModuleBill ON n_module.Name = n_ModuleBill.Name 
         where
           n_module.Name = '日志'
        ");
              logmetads = GetModuleStructDataSet("日志");

              userds = GetDataSetCache("select n_dept.Code,n_dept.Name from n_dept,n_user where n_dept.Code = n_user.DeptCode and n_user.Name=" + P.StringFunction.SignStr(State.GetGlobalValue("UserName").ToString()));
          }

          string before, after;
          // Hook SQL is stored as bytes and converted to text; a null column means no hook on that
          // side.
          if (definedata.Tables[0].Rows[0]["BeforeChangeSQL"] == DBNull.Value)
              before = string.Empty;
          else
              before = OftenFunction.ByteArrayToString(definedata.Tables[0].Rows[0]["BeforeChangeSQL"] as byte[]);
          if (definedata.Tables[0].Rows[0]["AfterChangeSQL"] == DBNull.Value)
              after = string.Empty;
          else
              after = OftenFunction.ByteArrayToString(definedata.Tables[0].Rows[0]["AfterChangeSQL"] as byte[]);

          // With any hook SQL present, rows are saved one at a time, so each can run its own
          // before and after statements with that row's values.
          if (before != string.Empty || after != string.Empty)
          {
              foreach (DataRow r in orgdata.Tables[0].Rows)
              {
                  // signdata holds just this row plus its child rows, as built by GetSignData.
                  DataSet signdata = GetSignData(ABillOperateType, orgdata, r);
                  Dictionary<string, string> dictbefore = new Dictionary<string, string>();
                  Dictionary<string, string> dictafter = new Dictionary<string, string>();
                  dictbefore.Add("{$$工作元素名称}", P.StringFunction.SignStr(AElementName));
                  dictafter.Add("{$$工作元素名称}", P.StringFunction.SignStr(AElementName));

                  // The operation type becomes a quoted word for {$$单据操作类别}; any other operation
                  // type leaves that placeholder unreplaced.
                  switch (ABillOperateType)
                  {
                      case BillOperateType.Add:
                          dictbefore.Add("{$$单据操作类别}", "'新增'");
                          dictafter.Add("{$$单据操作类别}", "'新增'");
                          break;
                      case BillOperateType.Delete:
                          dictbefore.Add("{$$单据操作类别}", "'删除'");
                          dictafter.Add("{$$单据操作类别}", "'删除'");
                          break;
                      case BillOperateType.Edit:
                          dictbefore.Add("{$$单据操作类别}", "'修改'");
                          dictafter.Add("{$$单据操作类别}", "'修改'");
                          break;
                  }

                  int counter = 1;
                  // One {$$主键值N} entry per key column, numbered from 1 in PrimaryKey order. The
                  // before side prefers the original value, so an edit changing ID from 5 to 6
                  // gives 5 before and 6 after. An added row has no original version and uses its
                  // current value. A deleted row has no current version, so the after side falls
                  // back to the original.
                  foreach (DataColumn c in signdata.Tables[0].PrimaryKey)
                  {
                      if (signdata.Tables[0].Rows[0].HasVersion(DataRowVersion.Original))
                      {
                          dictbefore.Add("{$$主键值" + counter.ToString() + "}", P.StringFunction.SignStr(signdata.Tables[0].Rows[0][c, DataRowVersion.Original].ToString()));
                      }
                      else
                      {
                          dictbefore.Add("{$$主键值" + counter.ToString() + "}", P.StringFunction.SignStr(signdata.Tables[0].Rows[0][c].ToString()));
                      }

                      if (signdata.Tables[0].Rows[0].HasVersion(DataRowVersion.Current))
                      {
                          dictafter.Add("{$$主键值" + counter.ToString() + "}", P.StringFunction.SignStr(signdata.Tables[0].Rows[0][c].ToString()));
                      }
                      else
                      {
                          dictafter.Add("{$$主键值" + counter.ToString() + "}", P.StringFunction.SignStr(signdata.Tables[0].Rows[0][c, DataRowVersion.Original].ToString()));
                      }

                      counter++;
                  }
                  // With exactly one key column, counter ends at 2, and the plain {$$主键值} is added
                  // as an alias of {$$主键值1}. Since {$$主键值} is not a substring of {$$主键值1}, the
                  // order of replacement does not matter.
                  if (counter == 2)
                  {
                      dictbefore.Add("{$$主键值}", dictbefore["{$$主键值1}"]);
                      dictafter.Add("{$$主键值}", dictafter["{$$主键值1}"]);
                  }
                  string useBefore = before;
                  string useafter = after;
                  foreach (string ss in dictbefore.Keys)
                  {
                      string s1 = ss;
                      useBefore = useBefore.Replace(s1, dictbefore[s1]);
                  }
                  foreach (string ss in dictafter.Keys)
                  {
                      string s1 = ss;
                      useafter = useafter.Replace(s1, dictafter[s1]);
                  }

                  // When the module names its own database, each row gets a fresh helper there
                  // with its own committed transaction, so earlier rows stay saved if a later one
                  // fails. Otherwise everything runs on AHelp, whose transaction the caller
                  // commits.
                  if (P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["DatabaseName"]) != string.Empty)
                  {
                      string oldDatabaseName = CurrentDatabaseName;
                      CurrentDatabaseName = P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["DatabaseName"]);
                      DbHelp h = ReadyDbHelp();
                      try
                      {
                          {
                              h.ExecuteSql(useBefore);
                              h.UpdateDataSetToDb(signdata);
                              h.ExecuteSql(useafter);
                              h.DbTransaction.Commit();
                          }
                      }
                      catch
                      {
                          h.DbTransaction.Rollback();
                          throw;
                      }
                      finally
                      {
                          h.DbConnection.Close();
                          CurrentDatabaseName = oldDatabaseName;
                      }
                  }
                  else
                  {
                      AHelp.ExecuteSql(useBefore);
                      AHelp.UpdateDataSetToDb(signdata);
                      AHelp.ExecuteSql(useafter);
                  }


              }
          }
          else
          {
              // Without hook SQL, the whole DataSet is saved in one call: on the module's database
              // in a transaction of its own, or on AHelp.
              if (P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["DatabaseName"]) != string.Empty)
              {
                  string oldDatabaseName = CurrentDatabaseName;
                  CurrentDatabaseName = P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["DatabaseName"]);
                  DbHelp h = ReadyDbHelp();
                  try
                  {
                      {
                          h.UpdateDataSetToDb(AData);
                          h.DbTransaction.Commit();
                      }
                  }
                  catch
                  {
                      h.DbTransaction.Rollback();
                      throw;
                  }
                  finally
                  {
                      h.DbConnection.Close();
                      CurrentDatabaseName = oldDatabaseName;
                  }
              }
              else
              {
                  AHelp.UpdateDataSetToDb(AData);
              }
          }

          //记日志
          if (P.OftenFunction.SafeToString(definedata.Tables[0].Rows[0]["AllowLog"]) == "1")
          {
              // Log rows go into the 日志 structure, renamed to n_log, one per row of the snapshot's
              // first table.
              logmetads.Tables[0].TableName = "n_log";

              foreach (DataRow r in orgdata.Tables[0].Rows)
              {
                  DataSet signdata = GetSignData(ABillOperateType, orgdata, r);
                  string pvalue = string.Empty;
                  // Key values are joined with commas, preferring original values so edited and
                  // deleted rows log the key they had; keys A1 and 7 give A1,7. The Substring
                  // drops the trailing comma and needs at least one primary key column.
                  foreach (DataColumn c in orgdata.Tables[0].PrimaryKey)
                  {
                      if (r.HasVersion(DataRowVersion.Original))
                          pvalue = pvalue + r[c, DataRowVersion.Original].ToString() + ",";
                      else
                          pvalue = pvalue + r[c].ToString() + ",";
                  }
                  pvalue = pvalue.Substring(0, pvalue.Length - 1);

                  DataRow logdr = logmetads.Tables[0].NewRow();
                  logdr["流水号"] = Guid.NewGuid().ToString();
                  logdr["用户名称"] = State.GetGlobalValue("UserName");
                  logdr["部门代码"] = userds.Tables[0].Rows[0]["Code"];
                  logdr["部门名称"] = userds.Tables[0].Rows[0]["Name"];
                  logdr["时间"] = DateTime.Now;
                  logdr["工作元素"] = AElementName;
                  logdr["单据"] = name;
                  logdr["备注"] = ADesc;
                  if (System.Web.HttpContext.Current != null)
                      logdr["IP"] = System.Web.HttpContext.Current.Request.UserHostAddress;
                  else
                  {
                      logdr["IP"] = P.OftenFunction.GetIP();
                  }
                  logdr["主键值"] = pvalue;
                  logdr["格式版本"] = "1";
                  // The row's signdata, child rows included, is packed by LogOperate.EncodeLogPack
                  // into 内容 and tagged as format version 1.
                  logdr["内容"] = LogOperate.EncodeLogPack(signdata);

                  logmetads.Tables[0].Rows.Add(logdr);
              }
              // When the log module has its own database, log rows are written there in their own
              // transaction. A failure there is rolled back and not rethrown, so the data already
              // saved stands. Otherwise they are written on AHelp together with the data.
              if (P.OftenFunction.SafeToString(logdefineds.Tables[0].Rows[0]["DatabaseName"]) != string.Empty)
              {
                  string oldDatabaseName = CurrentDatabaseName;
                  CurrentDatabaseName = P.OftenFunction.SafeToString(logdefineds.Tables[0].Rows[0]["DatabaseName"]);
                  DbHelp h = ReadyDbHelp();
                  try
                  {
                      {
                          h.UpdateDataSetToDb(logmetads);
                          h.DbTransaction.Commit();
                      }
                  }
                  catch
                  {
                      h.DbTransaction.Rollback();
                  }
                  finally
                  {
                      h.DbConnection.Close();
                      CurrentDatabaseName = oldDatabaseName;
                  }
              }
              else
              {
                  AHelp.UpdateDataSetToDb(logmetads);
              }
          }
      }
      catch (System.Exception ex)
      {
          // Any failure is written to the save log with its message, stack and Data entries.
          // Errors while writing that log are swallowed, so the original exception is rethrown
          // unchanged.
          try
          {
              WriteLog(GetGlobalValue("UserName").ToString() + " " + AElementName + " " + ABillOperateType.ToString() + " 异常:\r\n[" + ex.Message + "]\r\n调用堆栈:\r\n"+ex.StackTrace);
              foreach ( DictionaryEntry d in ex.Data ) WriteLog ( d.Key.ToString ( ) + ":" + d.Value.ToString ( ) );
          }
          catch ( System.Exception )
          {
          }
          throw;
      }

  }

  /// <summary>
  /// Builds the DataSet for one row of the first table. With a single row the whole DataSet is
  /// copied, every table included. Otherwise the schema is cloned and the row imported with its
  /// state. For each relation whose parent is the first table, its child rows are imported:
  /// original versions for edits and deletes, current versions for adds. Only direct children are
  /// taken; tables not linked to the first table stay empty.
  /// </summary>
  private static DataSet GetSignData(BillOperateType ABillOperateType, DataSet OrgData, DataRow ADataRow)
  {
      DataSet rtn;
      if (OrgData.Tables[0].Rows.Count == 1)
      {
          rtn = OrgData.Copy();
      }
      else
      {
          rtn = OrgData.Clone();
          rtn.Tables[0].ImportRow(ADataRow);
          foreach (DataRelation dr in OrgData.Relations)
          {
              if (dr.ParentTable == OrgData.Tables[0])
              {
                  if (ABillOperateType != BillOperateType.Add)
                  {
                      foreach (DataRow r1 in ADataRow.GetChildRows(dr, DataRowVersion.Original))
                      {
                          rtn.Tables[dr.ChildTable.TableName].ImportRow(r1);
                      }
                  }

                  if (ABillOperateType == BillOperateType.Add)
                  {
                      foreach (DataRow r1 in ADataRow.GetChildRows(dr, DataRowVersion.Current))
                      {
                          rtn.Tables[dr.ChildTable.TableName].ImportRow(r1);
                      }
                  }
              }
          }
      }
      return rtn;
  }

  /// <summary>
  /// Values are GUID strings, so a column marked as a timestamp must accept text.
  /// </summary>
  private static void SetTimeStamp(DataSet AData)
  {
      foreach (DataTable t in AData.Tables)
      {
          foreach (DataColumn c in t.Columns)
              if (P.OftenFunction.SafeToString(c.ExtendedProperties["TimeStamp"]) == "1")
              {
                  foreach (DataRow r in t.Rows)
                  {
                      r[c] = System.Guid.NewGuid().ToString();
                  }

              }
      }
  }
  
  /// <summary>
  /// 得到工作元素的参数数据集的空白记录
  /// </summary>
  /// <param name="AModuleName"></param>
  /// <returns></returns>
  public DataSet GetModuleParamStruct(string AModuleName)
  {
   DataSet rtn=new DataSet ();
   
   // Null or empty names, and names without an n_module row, give an empty DataSet. Bill modules
   // get a fixed Param table with Name and Value string columns; any other module type gets its
   // stored structure.
   if(AModuleName!=string.Empty && AModuleName!=null )
    if((int) GetSqlFun("select count(*) from n_module where Name="+P.StringFunction.SignStr(AModuleName))>0)
   {
    if(GetSqlFun("select MType from n_module where Name="+P.StringFunction.SignStr(AModuleName)).ToString()=="Bill")
    {
     rtn=new DataSet ();
     rtn.Tables.Add("Param");
     rtn.Tables[0].Columns.Add("Name",typeof(string));
     rtn.Tables[0].Columns.Add("Value",typeof(string));
    }
    else
     rtn=GetModuleStructDataSet(AModuleName);
   }
   return rtn;
  }
  
  /// <summary>
  /// 得到当前用户可用的模块定义
  /// </summary>
  /// <returns></returns>
  public DataSet GetCurrentUserElement()
  {
   // Joins the user through n_userrole and n_roleelement to elements whose module exists. The
   // GROUP BY keeps an element granted by several roles only once, and results are ordered by
   // category and display label.
   DataSet rtn=GetDataSet(@"select
          n_element.Category,
          n_element.Name,
          n_element.DisplayLabel
        from
          n_element,
          n_user,
          n_userrole,
          n_roleelement,
          n_module
        where
          n_module.Name = n_element.ModuleName and
          n_element.Name = n_roleelement.ElementName and
          n_user.Name = n_userrole.UserName and
          n_userrole.RoleName = n_roleelement.RoleName and
          n_user.Name = "+P.StringFunction.SignStr(State.GetGlobalValue("UserName").ToString())+" group by n_element.Category,n_element.Name,n_element.DisplayLabel  order by n_element.Category,n_element.DisplayLabel");
   return rtn;
  }

  /// <summary>
  /// 每页记录数
  /// </summary>
  public int PageSize
  {
   get
   {
    // Resolved lazily and kept in FPageSize. The order is the user's own 记录列表.分页大小 setting, then
    // the system option of the same name, then 20. A value that converts to 0 counts as missing at
    // each step.
    if(FPageSize==0)
    {
     int d=P.OftenFunction.SafeToInt(GetCurrentUserConfig("记录列表.分页大小"));
     if(d==0)  
      d=P.OftenFunction.SafeToInt(GetSqlFun("select 值 from 系统选项 where 名称 ='记录列表.分页大小'"));
     if(d==0)
      d=20;
     FPageSize=d;
    }
    return FPageSize;
   }
   set
   {
    // The value is stored for this user as well. Setting 0 makes the next read resolve again; the
    // user setting now holds 0, so the system option or 20 applies.
    FPageSize=value;

    SetCurrentUserConfig("记录列表.分页大小",value);
   }
  }
  
  /// <summary>
  /// 获取数据文件的路径名称
  /// </summary>
  /// <param name="AFileName"></param>
  /// <returns></returns>
  public string GetDataFileName(string AFileName)
  {
   // Data files sit in a DataFile folder under the application base directory.
   return Path.Combine(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory,"DataFile"),AFileName);
  }

  /// <summary>
  /// 得到工作元素可能计算的记录数
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public int GetElementRecordCount(string AName)
  {
   int rtn=0;
   DataTable par=this.GetDataTable("select * from n_element where Name="+P.StringFunction.SignStr(AName));
   // Only elements of module RecordView can be counted; any other module throws. Stored parameters
   // are read over the module's parameter structure. The SQL is wrapped as a subquery aliased
   // RecordCount, e.g. select count(*) from (select * from t) RecordCount, and run on the
   // SelectParam database, where an empty name means the current one.
   if(par.Rows[0]["ModuleName"].ToString()=="RecordView")
   {
    DataSet structUseDs=this.GetModuleParamStruct(par.Rows[0]["ModuleName"].ToString());
    if(par.Rows[0]["Params"]!=DBNull.Value)
    {
     MemoryStream ms=new MemoryStream(par.Rows[0]["Params"] as byte[]);
     structUseDs.ReadXml(ms,XmlReadMode.IgnoreSchema);
    }
    rtn=(int) GetSqlFun(structUseDs.Tables ["SelectParam"].Rows [0]["DatabaseName"].ToString(),"select count(*) from ("+structUseDs.Tables ["SelectParam"].Rows [0]["SQL"].ToString()+") RecordCount");
   }
   else
   {
    throw new Exception("不能计算工作元素"+AName+"的记录");
   }
   return rtn;
  }
  
  /// <summary>
  /// 得到工作元素参数数据集
  /// </summary>
  /// <param name="AName"></param>
  /// <returns></returns>
  public DataSet GetElementParam(string AName)
  {
   // Loads the element row, builds its module's parameter structure and fills it from the Params
   // XML, ignoring any schema there. An element without Params returns the empty structure. The
   // element must exist.
   DataSet par=this.GetDataSet("select * from n_element where Name="+P.StringFunction.SignStr(AName));
   string moduleName=par.Tables [0].Rows[0]["ModuleName"].ToString();
   DataSet structUseDs=this.GetModuleParamStruct(moduleName);
   if(par.Tables [0].Rows[0]["Params"]!=DBNull.Value)
   {
    MemoryStream ms=new MemoryStream(par.Tables [0].Rows[0]["Params"] as byte[]);
    structUseDs.ReadXml(ms,XmlReadMode.IgnoreSchema);
   }
   return structUseDs;
  }

  public object ComputeExpress(string AExpress)
  {
      object rtn;
      DataSet ds = new DataSet();
      // The expression first goes through ConvertSQL. Then the date, time and GUID placeholders
      // become quoted literals, the GUID as 32 upper-case characters without hyphens.
      string s=this.ConvertSQL(AExpress);
      ds.Tables.Add().Columns.Add("column1",typeof(string));
      s=s.Replace("{$$系统日期}",StringFunction.SignStr(DateTime.Today.ToString()));
      s=s.Replace("{$$系统时间}",StringFunction.SignStr(DateTime.Now.ToString()));
      s=s.Replace("{$$GUID}",StringFunction.SignStr(Guid.NewGuid().ToString("N").ToUpper()));

      try
      {
          // DataTable.Compute on a throwaway one-column table evaluates the result. When
          // evaluation fails, the substituted text itself is returned, so callers get either a
          // computed value or a string.
          rtn=ds.Tables [0].Compute(s,"");
      }
      catch(Exception )
      {
          rtn=s;
      }
      return rtn;
  }
 }
}
