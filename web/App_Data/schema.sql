-- The project's own schema: every table the code reads or writes, with the keys the code assumes
-- (DbHelp's CommandBuilder, FillDataSetByID and DataTable.Rows.Find need them), and the database
-- code its SQL calls. scripts/db.sh runs it after the SQL Server stand-in's standin.sql, which
-- defines the types datetime and image, isnull, newid, + on text and the schema dbo.
--
-- Names are unquoted, as in the code's SQL (PostgreSQL folds the Latin ones to lower case).
-- Text columns are varchar(n). Where the code implies a length (a LeftB cut, a table variable,
-- a MaxLength in the markup, a fixed code width) n is that length, as SQL Server declared it in
-- GBK bytes; elsewhere n is 255, the width DbHelp.CreateTable gives a string column of unknown
-- size. Flags are varchar(1) holding '1'.

------------------------------------------------------------------------------------------------
-- Platform: users, departments, roles, elements, modules
------------------------------------------------------------------------------------------------

-- Users (ClientBase.Login, 更改密码, 统计人员, SelectUser). Password is plain text.
create table n_user (
  Name varchar(255) not null primary key,
  Password varchar(255),
  DeptCode varchar(12),
  Category varchar(255),
  Enable varchar(1)
);

-- Statistics offices (统计机构): a 12-digit region code; Category 国家/省/市/县/镇街/居村.
create table n_dept (
  Code varchar(12) not null primary key,
  Name varchar(255),
  Category varchar(255)
);

create table n_role (
  Name varchar(255) not null primary key
);

-- 统计人员 adds rows positionally as (UserName, RoleName).
create table n_userrole (
  UserName varchar(255) not null,
  RoleName varchar(255) not null,
  primary key (UserName, RoleName)
);

create table n_roleelement (
  RoleName varchar(255) not null,
  ElementName varchar(255) not null,
  primary key (RoleName, ElementName)
);

-- Work elements: Params holds the element's parameter DataSet as XML.
create table n_element (
  Name varchar(255) not null primary key,
  ModuleName varchar(255),
  Category varchar(255),
  DisplayLabel varchar(255),
  Params image
);

-- Modules: MType 'Bill' for bills; StructDataSet holds the bill's XSD.
create table n_module (
  Name varchar(255) not null primary key,
  MType varchar(255),
  DatabaseName varchar(255),
  StructDataSet image,
  StructChangeTime datetime
);

create table n_ModuleBill (
  Name varchar(255) not null primary key,
  BeforeChangeSQL image,
  AfterChangeSQL image,
  AllowLog varchar(1)
);

create table n_userconfig (
  UserName varchar(255) not null,
  ConfigName varchar(255) not null,
  Content image,
  primary key (UserName, ConfigName)
);

-- Background tasks; 状态 运行中/完成/出现错误, 结果 compressed.
create table n_task (
  流水号 varchar(36) not null primary key,
  任务名称 varchar(255),
  开始时间 datetime,
  结束时间 datetime,
  状态 varchar(255),
  类型 varchar(255),
  发起人 varchar(255),
  结果 image
);

-- Short messages; 接收人 is a comma list of user names, 状态 未读/已读.
create table n_message (
  流水号 varchar(36) not null primary key,
  发送人 varchar(255),
  发送时间 datetime,
  主题 varchar(255),
  接收人 varchar(4000),
  状态 varchar(255),
  内容 image
);

-- Actions offered with a message; 参数 is a BinaryFormatter object[].
create table n_MessageProcess (
  消息流水号 varchar(36) not null,
  处理名称 varchar(255) not null,
  执行工作元素 varchar(255),
  参数 image,
  primary key (消息流水号, 处理名称)
);

-- Change log of bills (module 日志); 内容 is the encoded log pack.
create table n_log (
  流水号 varchar(36) not null primary key,
  用户名称 varchar(255),
  部门代码 varchar(12),
  部门名称 varchar(255),
  时间 datetime,
  工作元素 varchar(255),
  单据 varchar(255),
  备注 varchar(255),
  IP varchar(255),
  主键值 varchar(255),
  格式版本 varchar(255),
  内容 image,
  导出标记 varchar(1)
);

-- Operation log bill (ClientBase.AddOperateLog).
create table 操作日志 (
  流水号 varchar(36) not null primary key,
  用户名称 varchar(255),
  部门代码 varchar(12),
  部门名称 varchar(255),
  时间 datetime,
  工作元素 varchar(255),
  IP varchar(255)
);

-- Files the client downloads (tag.aspx, 数据交换); FullFileName is a relative path.
create table n_sysfile (
  FullFileName varchar(255) not null primary key,
  Content image,
  LastWriteTime datetime,
  Web varchar(1)
);

-- Options, field labels and locks (名称 like '附加字段设置.%', 'tmp_生成核查数据_异步信号量' ...).
create table 系统选项 (
  名称 varchar(255) not null primary key,
  值 varchar(255)
);

-- Themes: colour strings put into bgColor and ColorTranslator.FromHtml.
create table 界面风格 (
  名称 varchar(255) not null primary key,
  显示顺序 int,
  左边背景色 varchar(255),
  左边前景色 varchar(255),
  右边背景色 varchar(255),
  右边前景色 varchar(255),
  下边背景色 varchar(255),
  下边前景色 varchar(255)
);

-- 获取系统文件清单.asmx rewrites it whole.
create table 系统文件清单 (
  文件名称 varchar(255) not null primary key,
  最后修改时间 datetime,
  大小 bigint
);

create table 日志同步参数 (
  流水号 varchar(36) not null primary key,
  本地取日志SQL image,
  远程取日志SQL image,
  发送URL varchar(255),
  项目名称 varchar(255),
  用户名 varchar(255),
  密码 varchar(255)
);

create table 日志导入错误清单 (
  流水号 varchar(36) not null primary key,
  时间 datetime,
  用户 varchar(255),
  单据 varchar(255),
  主键值 varchar(255),
  内容 image,
  错误信息 varchar(4000)
);

-- 代理服务.asmx: services run every 间隔分钟 minutes.
create table 代理服务 (
  流水号 varchar(36) not null primary key,
  激活 varchar(1),
  最后运行时间 datetime,
  间隔分钟 numeric(28,2),
  模块名称 varchar(255)
);

create table 代理服务_日志 (
  服务流水号 varchar(36) not null,
  流水号 varchar(36) not null,
  开始时间 datetime,
  结束时间 datetime,
  状态 varchar(255),
  错误信息 varchar(4000),
  primary key (服务流水号, 流水号)
);

-- Bills 清理规则 (Sql is run as typed) and 信息发布 (notices; 发布内容 is read as bytes).
create table 清理规则 (
  Name varchar(255) not null primary key,
  Category varchar(255),
  DeptCode varchar(12),
  Sql varchar(8000)
);

create table 信息发布 (
  流水号 varchar(36) not null primary key,
  序号 int,
  主题 varchar(255),
  发布内容 image
);

-- Bill 版本历史: a version with its date and notes (the page's two text boxes and memo box).
create table 版本历史 (
  版本号 varchar(255) not null primary key,
  发布日期 datetime,
  说明 varchar(8000)
);

------------------------------------------------------------------------------------------------
-- Audits: table settings, conditions, tasks and their results
------------------------------------------------------------------------------------------------

create table n_TableCheckSetting (
  Name varchar(255) not null primary key,
  TableName varchar(255),
  ElementName varchar(255),
  Term image,
  DisplayLabel varchar(255)
);

-- Conditions; ID is concatenated with text (ParentCode + ID), Category 必改 ..., Columns a comma list.
create table n_check (
  ID varchar(50) not null primary key,
  TableName varchar(255),
  Category varchar(255),
  DisplayLabel varchar(255),
  DeptCode varchar(12),
  Term image,
  BatchTerm image,
  SaveTerm image,
  SaveCheck varchar(1),
  BatchCheck varchar(1),
  Columns varchar(4000)
);

create table n_BatchCheckTask (
  Code varchar(255) not null primary key,
  DisplayLabel varchar(255)
);

create table n_BatchCheckTaskDetail (
  ParentCode varchar(255) not null,
  Code varchar(255) not null,
  CheckTableName varchar(255),
  CheckCategory varchar(255),
  Term image,
  primary key (ParentCode, Code)
);

-- The sizes are those of 审核结果_功能's table variable.
create table 审核结果_主键列表 (
  条件ID varchar(50) not null,
  主键值 varchar(255) not null,
  有备注 varchar(1),
  审核备注 varchar(8000),
  primary key (条件ID, 主键值)
);

create table 审核结果_审核日志 (
  条件ID varchar(50) not null,
  部门代码 varchar(12) not null,
  审核人 varchar(255),
  审核时间 datetime,
  耗时 float,
  取数SQL image,
  主关键字 varchar(255),
  primary key (条件ID, 部门代码)
);

create table 审核结果_提取日志 (
  审核任务代码 varchar(255) not null,
  条件ID varchar(50) not null,
  部门代码 varchar(12) not null,
  提取时间 datetime,
  错误记录数 int,
  提取人 varchar(255),
  耗时 float,
  审核时间 datetime,
  审核部门代码 varchar(12),
  审核人 varchar(255),
  审核耗时 float,
  primary key (审核任务代码, 条件ID, 部门代码)
);

------------------------------------------------------------------------------------------------
-- Summary tables
------------------------------------------------------------------------------------------------

create table 汇总数据源 (
  流水号 varchar(36) not null primary key,
  名称 varchar(255),
  编号 varchar(255),
  取数SQL image
);

-- 类别 is a department-code prefix ({$$部门代码} like isnull(类别,'') + '%').
create table 汇总指标 (
  流水号 varchar(36) not null primary key,
  名称 varchar(255),
  描述 varchar(255),
  数据字段 varchar(4000),
  主栏可用 varchar(1),
  宾栏可用 varchar(1),
  类别 varchar(12)
);

-- The five 表达式 columns hold T-SQL fragments; 统计种类 ''/SUM/COUNT/COUNT DISTINCT/AVG.
create table 汇总指标明细 (
  主表流水号 varchar(36) not null,
  编号 varchar(255) not null,
  级别 int,
  名称 varchar(255),
  代码表达式 image,
  名称表达式 image,
  条件表达式 image,
  分组表达式 image,
  取数表达式 image,
  统计种类 varchar(255),
  primary key (主表流水号, 编号)
);

------------------------------------------------------------------------------------------------
-- Census verification: department registers, units to verify, address rules
------------------------------------------------------------------------------------------------

-- Department registers (部门单位表): 登记机关代码 T/G/M/B/S1/S2/Z/Q, 登记机关级别代码 1-4.
create table 部门单位表 (
  流水号 varchar(36) not null primary key,
  登记机关代码 varchar(2),
  登记机关级别代码 varchar(1),
  登记机关行政区划代码 varchar(12),
  统计时间 datetime,
  单位负责人 varchar(255),
  填表人 varchar(255),
  报出日期 datetime
);

-- Register rows; 生成核查数据 copies them into 核查单位, so shared columns have its sizes.
create table 部门单位表明细 (
  流水号 varchar(36) not null primary key,
  主表流水号 varchar(36),
  部门登记证号 varchar(40),
  组织机构代码 varchar(255),
  单位名称 varchar(255),
  法定代表人 varchar(50),
  详细地址 varchar(255),
  行政区划代码 varchar(12),
  邮政编码 varchar(6),
  联系电话 varchar(50),
  行业代码 varchar(4),
  单位类别代码 varchar(2),
  备注 varchar(255)
);

create table 部门个体户 (
  流水号 varchar(36) not null primary key,
  登记机关代码 varchar(2),
  登记机关行政区划代码 varchar(12)
);

create table 部门个体户明细 (
  流水号 varchar(36) not null primary key,
  主表流水号 varchar(36),
  登记注册号 varchar(40),
  单位名称 varchar(255),
  详细地址 varchar(255),
  行政区划代码 varchar(12),
  联系人 varchar(255),
  联系电话 varchar(50),
  备注 varchar(255)
);

-- Units to verify. 流水号 is a GUID (32 characters from C#, 36 from newid()). 顺序码 is numbered
-- per county by rank(); 合并顺序码 holds the 顺序码 of the unit it is merged into, as text
-- (compared with isnull(合并顺序码,'') = ''). Each 数据来源_ holds a 部门单位表明细.流水号.
-- Sizes follow 单位核查信息补登's input boxes and 生成核查数据's LeftB(50) on 联系电话.
create table 核查单位 (
  流水号 varchar(36) not null primary key,
  行政区划代码 varchar(12),
  顺序码 int,
  合并顺序码 varchar(10),
  组织机构代码 varchar(255),
  临时码 varchar(255),
  单位名称 varchar(255),
  法定代表人 varchar(50),
  详细地址 varchar(255),
  联系电话 varchar(50),
  邮政编码 varchar(6),
  行业代码 varchar(4),
  机构类型 varchar(1),
  单位标识 varchar(1),
  建筑物编码 varchar(50),
  核查情况 varchar(1),
  备注 varchar(255),
  登记注册号_工商 varchar(40),
  登记注册号_民政 varchar(40),
  登记注册号_编制 varchar(40),
  登记注册号_国税 varchar(40),
  登记注册号_地税 varchar(40),
  登记注册号_其他 varchar(40),
  机关级别_统计 varchar(1),
  机关级别_工商 varchar(1),
  机关级别_民政 varchar(1),
  机关级别_编制 varchar(1),
  机关级别_国税 varchar(1),
  机关级别_地税 varchar(1),
  机关级别_质监 varchar(1),
  机关级别_其他 varchar(1),
  数据来源_统计 varchar(36),
  数据来源_工商 varchar(36),
  数据来源_民政 varchar(36),
  数据来源_编制 varchar(36),
  数据来源_国税 varchar(36),
  数据来源_地税 varchar(36),
  数据来源_质监 varchar(36),
  数据来源_其他 varchar(36)
);

create table 核查个体户 (
  流水号 varchar(36) not null primary key,
  登记注册号 varchar(40),
  单位名称 varchar(255),
  详细地址 varchar(255),
  行政区划代码 varchar(12),
  联系人 varchar(255),
  联系电话 varchar(50),
  备注 varchar(255),
  数据来源机关代码 varchar(2),
  部门个体户流水号 varchar(36),
  顺序码 int
);

-- Road names found in the addresses of an office's area (作用区域 = its 部门代码), mapped to
-- standard names by hand.
create table 路名标准对照 (
  作用区域 varchar(12) not null,
  路名 varchar(255) not null,
  标准路名 varchar(255),
  primary key (作用区域, 路名)
);

-- House-number ranges of a standard road and the region code they lie in; 单双号 1 odd, 0 even.
create table 门牌地址代码 (
  流水号 varchar(36) not null primary key,
  作用区域 varchar(12),
  路名 varchar(255),
  起始门牌 int,
  结束门牌 int,
  单双号 int,
  行政区划代码 varchar(12)
);

------------------------------------------------------------------------------------------------
-- Census entry
------------------------------------------------------------------------------------------------

-- Unit census form. 核查顺序码 is joined to the int 核查单位.顺序码.
create table 单位清查表 (
  流水号 varchar(36) not null primary key,
  单位代码 varchar(9),
  专业标识 varchar(255),
  单位名称 varchar(255),
  法定代表人 varchar(50),
  法人性别 varchar(1),
  详细地址 varchar(255),
  行政区划代码 varchar(12),
  联系电话 varchar(50),
  单位类型 varchar(1),
  产业活动单位数 int,
  归属法人单位代码 varchar(9),
  归属法人单位名称 varchar(255),
  归属法人单位地址 varchar(255),
  归属法人行政区划代码 varchar(12),
  主要业务活动1 varchar(255),
  主要业务活动2 varchar(255),
  主要业务活动3 varchar(255),
  行业代码 varchar(4),
  机关级别_工商 varchar(1),
  登记注册号_工商 varchar(40),
  机关级别_编制 varchar(1),
  登记注册号_编制 varchar(40),
  机关级别_民政 varchar(1),
  登记注册号_民政 varchar(40),
  机关级别_国税 varchar(1),
  登记注册号_国税 varchar(40),
  机关级别_地税 varchar(1),
  登记注册号_地税 varchar(40),
  机关级别_其他 varchar(1),
  登记注册号_其他 varchar(40),
  机构类型 varchar(1),
  期末从业人员数 int,
  营业状态 varchar(255),
  执行会计制度类别 varchar(255),
  营业收入 numeric(28,2),
  主营业务收入 numeric(28,2),
  营业利润 numeric(28,2),
  财务支出 numeric(28,2),
  工资福利支出 numeric(28,2),
  固定资产原价 numeric(28,2),
  资质等级单位 varchar(1),
  连锁总店 varchar(1),
  星级等级单位 varchar(1),
  填表人 varchar(255),
  填表人联系电话 varchar(50),
  填表日期 datetime,
  地县附加1 numeric(28,2),
  地县附加2 numeric(28,2),
  地县附加3 numeric(28,2),
  附加标记1 varchar(255),
  附加标记2 varchar(255),
  附加标记3 varchar(255),
  附加标记4 varchar(255),
  附加标记5 varchar(255),
  附加标记6 varchar(255),
  附加选项1 varchar(1),
  附加选项2 varchar(1),
  附加选项3 varchar(1),
  附加选项4 varchar(1),
  附加选项5 varchar(1),
  附加选项6 varchar(1),
  附加选项7 varchar(1),
  附加选项8 varchar(1),
  附加选项9 varchar(1),
  附加选项10 varchar(1),
  附加选项11 varchar(1),
  附加选项12 varchar(1),
  统计局代码 varchar(12),
  年报单位 varchar(1),
  核查顺序码 int
);

-- Establishments under a legal unit, as 产业附表录入 reads and writes them (sizes from its grid);
-- 产业附表 (009) also keeps each one's 单位代码.
create table 单位清查表产业附表 (
  主表流水号 varchar(36) not null,
  序号 int not null,
  单位代码 varchar(9),
  单位名称 varchar(100),
  联系电话 varchar(20),
  详细地址 varchar(80),
  专业代码 varchar(1),
  行政区划代码 varchar(12),
  primary key (主表流水号, 序号)
);

-- Individual-business census form; 行政区划代码 + 清查顺序号 are concatenated as text.
create table 个体户清查表 (
  流水号 varchar(36) not null primary key,
  行政区划代码 varchar(12),
  清查顺序号 varchar(255),
  个体户名称 varchar(255),
  行业大类 varchar(2),
  从业人员 int,
  市场名称 varchar(255),
  市场内经营 varchar(255),
  工商执照 varchar(255),
  税务证书 varchar(255),
  详细地址 varchar(255),
  填表人 varchar(255),
  填表人联系电话 varchar(50),
  填表日期 datetime,
  统计局代码 varchar(12),
  地县附加1 numeric(28,2),
  地县附加2 numeric(28,2),
  地县附加3 numeric(28,2),
  附加标记1 varchar(255),
  附加标记2 varchar(255),
  附加标记3 varchar(255),
  附加标记4 varchar(255),
  附加标记5 varchar(255),
  附加标记6 varchar(255),
  附加选项1 varchar(1),
  附加选项2 varchar(1),
  附加选项3 varchar(1),
  附加选项4 varchar(1),
  附加选项5 varchar(1),
  附加选项6 varchar(1),
  附加选项7 varchar(1),
  附加选项8 varchar(1),
  附加选项9 varchar(1),
  附加选项10 varchar(1),
  附加选项11 varchar(1),
  附加选项12 varchar(1)
);

-- Binding covers of a census area (9-digit 普查区代码) and one row per village under it.
create table 装订封面 (
  普查区代码 varchar(12) not null primary key,
  法人单位数 int,
  产业单位数 int,
  个体户数量 int,
  普查责任人 varchar(255),
  普查指导员 varchar(255),
  审表人 varchar(255)
);

-- Rows are added positionally as (普查区代码, 代码, 普查责任人, 普查指导员, 普查员).
create table 装订封面明细 (
  普查区代码 varchar(12) not null,
  代码 varchar(3) not null,
  普查责任人 varchar(255),
  普查指导员 varchar(255),
  普查员 varchar(100),
  primary key (普查区代码, 代码)
);

-- Units of approving and managing departments; the code only counts and clears them by 部门代码.
create table 审批部门单位 (
  部门代码 varchar(12)
);

create table 管理部门单位 (
  部门代码 varchar(12)
);

------------------------------------------------------------------------------------------------
-- Lookups and census sources
------------------------------------------------------------------------------------------------

-- Region codes: 2-digit province, 4 city, 6 county, 9 town (7th digit 1/2) or street (0/4/5),
-- 12 village or neighbourhood.
create table 行政区划代码表 (
  代码 varchar(12) not null primary key,
  名称 varchar(255)
);

create table 行业代码表 (
  代码 varchar(4) not null primary key,
  名称 varchar(255)
);

-- Legal units of the previous census; 单位清查表 copies from it.
create table 法人单位表 (
  F01法人单位代码 varchar(9) not null primary key,
  F02法人单位名称 varchar(255),
  F03法定代表人 varchar(50),
  F041行政区划代码 varchar(12),
  F042详细地址 varchar(255),
  F052电话号码 varchar(50),
  F061主要业务活动1 varchar(255),
  F062主要业务活动2 varchar(255),
  F063主要业务活动3 varchar(255),
  F064行业代码 varchar(4),
  F071机关级别_工商部门 varchar(1),
  F072机关级别_编制部门 varchar(1),
  F073机关级别_民政部门 varchar(1),
  F074机关级别_其他 varchar(1),
  F075登记注册号_工商部门 varchar(40),
  F076登记注册号_编制部门 varchar(40),
  F077登记注册号_民政部门 varchar(40),
  F078登记注册号_其他 varchar(40),
  F13执行会计制度类型 varchar(255),
  F14机构类型 varchar(1),
  F160产业活动单位数_总计 int,
  F211建筑业资质等级 varchar(255)
);

-- Establishments of the previous census.
create table 产业活动单位表 (
  C01产业活动单位代码 varchar(9) not null primary key,
  C02产业活动单位名称 varchar(255),
  C03法定代表人 varchar(50),
  C041行政区划代码 varchar(12),
  C042详细地址 varchar(255),
  C052电话号码 varchar(50),
  C061主要业务活动1 varchar(255),
  C062主要业务活动2 varchar(255),
  C063主要业务活动3 varchar(255),
  C064行业代码 varchar(4),
  C071机关级别_工商部门 varchar(1),
  C072机关级别_编制部门 varchar(1),
  C073机关级别_民政部门 varchar(1),
  C074机关级别_其他 varchar(1),
  C075登记注册号_工商部门 varchar(40),
  C076登记注册号_编制部门 varchar(40),
  C077登记注册号_民政部门 varchar(40),
  C078登记注册号_其他 varchar(40),
  C14机构类型 varchar(1),
  C251归属法人单位代码 varchar(9),
  C252归属法人单位行政区划代码 varchar(12),
  C253归属法人单位名称 varchar(255),
  C254归属法人单位详细地址 varchar(255)
);

------------------------------------------------------------------------------------------------
-- Address functions (dbo.f_*), used to order, collect and place units by road and house number
------------------------------------------------------------------------------------------------

-- Full-width ASCII forms (！ to ～) and the ideographic space become their half-width forms.
create function dbo.f_全角转半角(s varchar) returns varchar
  language sql immutable strict as $$
  select translate(s,
    '！＂＃＄％＆＇（）＊＋，－．／０１２３４５６７８９：；＜＝＞？＠ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺ［＼］＾＿｀ａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ｛｜｝～　',
    '!"#$%&''()*+,-./0123456789:;<=>?@ABCDEFGHIJKLMNOPQRSTUVWXYZ[\]^_`abcdefghijklmnopqrstuvwxyz{|}~ ')::varchar
$$;

-- The road or street of an address, e.g. 江苏省南京市玄武区中山北路18号 gives 中山北路.
-- The address is taken half-width and without blanks. The administrative areas in front
-- (…省, …市, …区, …县, …镇, …乡, …街道 …; a …小区 is a place, not an area) are dropped; the road
-- is the rest up to the first 大道, 大街, 路, 街, 巷, 弄 or 胡同. Without one, it is the text
-- before the house number (梅园新村18号 gives 梅园新村), else the whole rest. Null when nothing
-- is left.
create function dbo.f_提取路名(addr varchar) returns varchar
  language plpgsql immutable as $$
declare
  s varchar;
  m text[];
begin
  s := regexp_replace(dbo.f_全角转半角(addr), '\s', '', 'g');
  loop
    m := regexp_match(s, '^([^0-9路街巷弄号道]+?(省|自治区|市|自治州|地区|盟|区|县|旗|镇|乡|街道))');
    exit when m is null or m[1] like '%小区';
    s := substr(s, length(m[1]) + 1);
  end loop;
  m := regexp_match(s, '^(.*?(大道|大街|路|街|巷|弄|胡同))');
  if m is null then
    m := regexp_match(s, '^([^0-9]+)[0-9]');
  end if;
  if m is null then
    return nullif(s, '');
  end if;
  return m[1];
end
$$;

-- The house number: the first number after the road (中山路18-1号 gives 18). Null without one.
create function dbo.f_提取门牌号(addr varchar) returns int
  language plpgsql immutable as $$
declare
  s varchar;
  road varchar;
  m text[];
begin
  s := regexp_replace(dbo.f_全角转半角(addr), '\s', '', 'g');
  road := dbo.f_提取路名(addr);
  if road is not null and position(road in s) > 0 then
    s := substr(s, position(road in s) + length(road));
  end if;
  m := regexp_match(s, '([0-9]+)');
  if m is null or length(ltrim(m[1], '0')) > 9 then
    return null;
  end if;
  return m[1]::int;
end
$$;

-- The side of the street, as 门牌地址代码.单双号 holds it: 1 for an odd house number (单号), 0 for
-- an even one (双号). Null without a house number.
create function dbo.f_提取门牌奇偶(addr varchar) returns int
  language sql immutable as $$
  select dbo.f_提取门牌号(addr) % 2
$$;

------------------------------------------------------------------------------------------------
-- p_生成清查底册: the census base register, one row per unit as 核查单位 shows it
------------------------------------------------------------------------------------------------

-- Called as "execute p_生成清查底册 部门代码, 部门类别, 流水号" (核查单位 passes null, null, its key).
-- 部门代码 and 部门类别 limit the units to an office's area by the same rule as 生成清查底册
-- (国家 all, 省/市/县/镇街 the first 2/4/6/9 digits, else the exact code); null means all areas.
-- 流水号 picks one unit; null gives every unit not merged into another.
-- A unit's row is its 核查单位 row with the units merged into it (same county, 合并顺序码 = its
-- 顺序码) taken in: for each registering authority, the source (数据来源_) is the unit's own, else
-- that of the first merged unit that has one; the registration number and authority level are
-- those of that source in 部门单位表明细 / 部门单位表, else the first one stored on the unit or a
-- merged unit.
create function p_生成清查底册(a部门代码 varchar, a部门类别 varchar, a流水号 varchar)
  returns setof 核查单位
  language plpgsql stable as $$
declare
  u 核查单位;
  m 核查单位;
  证号 varchar;
  级别 varchar;
begin
  for u in
    select * from 核查单位
    where
      (a流水号 is null or 流水号 = a流水号) and
      (a流水号 is not null or coalesce(合并顺序码, '') = '') and
      (a部门代码 is null or 行政区划代码 like
        (case a部门类别
           when '国家' then '%'
           when '省' then left(a部门代码, 2) || '%'
           when '市' then left(a部门代码, 4) || '%'
           when '县' then left(a部门代码, 6) || '%'
           when '镇街' then left(a部门代码, 9) || '%'
           else a部门代码
         end))
    order by 行政区划代码, 顺序码, 流水号
  loop
    for m in
      select * from 核查单位
      where
        流水号 <> u.流水号 and
        left(行政区划代码, 6) = left(u.行政区划代码, 6) and
        合并顺序码 = u.顺序码::varchar
      order by 顺序码, 流水号
    loop
      u.数据来源_统计 := coalesce(nullif(u.数据来源_统计, ''), nullif(m.数据来源_统计, ''));
      u.数据来源_工商 := coalesce(nullif(u.数据来源_工商, ''), nullif(m.数据来源_工商, ''));
      u.数据来源_民政 := coalesce(nullif(u.数据来源_民政, ''), nullif(m.数据来源_民政, ''));
      u.数据来源_编制 := coalesce(nullif(u.数据来源_编制, ''), nullif(m.数据来源_编制, ''));
      u.数据来源_国税 := coalesce(nullif(u.数据来源_国税, ''), nullif(m.数据来源_国税, ''));
      u.数据来源_地税 := coalesce(nullif(u.数据来源_地税, ''), nullif(m.数据来源_地税, ''));
      u.数据来源_质监 := coalesce(nullif(u.数据来源_质监, ''), nullif(m.数据来源_质监, ''));
      u.数据来源_其他 := coalesce(nullif(u.数据来源_其他, ''), nullif(m.数据来源_其他, ''));
      u.登记注册号_工商 := coalesce(nullif(u.登记注册号_工商, ''), nullif(m.登记注册号_工商, ''));
      u.登记注册号_民政 := coalesce(nullif(u.登记注册号_民政, ''), nullif(m.登记注册号_民政, ''));
      u.登记注册号_编制 := coalesce(nullif(u.登记注册号_编制, ''), nullif(m.登记注册号_编制, ''));
      u.登记注册号_国税 := coalesce(nullif(u.登记注册号_国税, ''), nullif(m.登记注册号_国税, ''));
      u.登记注册号_地税 := coalesce(nullif(u.登记注册号_地税, ''), nullif(m.登记注册号_地税, ''));
      u.登记注册号_其他 := coalesce(nullif(u.登记注册号_其他, ''), nullif(m.登记注册号_其他, ''));
      u.机关级别_统计 := coalesce(nullif(u.机关级别_统计, ''), nullif(m.机关级别_统计, ''));
      u.机关级别_工商 := coalesce(nullif(u.机关级别_工商, ''), nullif(m.机关级别_工商, ''));
      u.机关级别_民政 := coalesce(nullif(u.机关级别_民政, ''), nullif(m.机关级别_民政, ''));
      u.机关级别_编制 := coalesce(nullif(u.机关级别_编制, ''), nullif(m.机关级别_编制, ''));
      u.机关级别_国税 := coalesce(nullif(u.机关级别_国税, ''), nullif(m.机关级别_国税, ''));
      u.机关级别_地税 := coalesce(nullif(u.机关级别_地税, ''), nullif(m.机关级别_地税, ''));
      u.机关级别_质监 := coalesce(nullif(u.机关级别_质监, ''), nullif(m.机关级别_质监, ''));
      u.机关级别_其他 := coalesce(nullif(u.机关级别_其他, ''), nullif(m.机关级别_其他, ''));
    end loop;

    -- 统计
    select nullif(a.登记机关级别代码, '') into 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_统计;
    u.机关级别_统计 := coalesce(级别, u.机关级别_统计);
    -- 工商
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_工商;
    u.登记注册号_工商 := coalesce(证号, u.登记注册号_工商);
    u.机关级别_工商 := coalesce(级别, u.机关级别_工商);
    -- 民政
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_民政;
    u.登记注册号_民政 := coalesce(证号, u.登记注册号_民政);
    u.机关级别_民政 := coalesce(级别, u.机关级别_民政);
    -- 编制
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_编制;
    u.登记注册号_编制 := coalesce(证号, u.登记注册号_编制);
    u.机关级别_编制 := coalesce(级别, u.机关级别_编制);
    -- 国税
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_国税;
    u.登记注册号_国税 := coalesce(证号, u.登记注册号_国税);
    u.机关级别_国税 := coalesce(级别, u.机关级别_国税);
    -- 地税
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_地税;
    u.登记注册号_地税 := coalesce(证号, u.登记注册号_地税);
    u.机关级别_地税 := coalesce(级别, u.机关级别_地税);
    -- 质监
    select nullif(a.登记机关级别代码, '') into 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_质监;
    u.机关级别_质监 := coalesce(级别, u.机关级别_质监);
    -- 其他
    select nullif(b.部门登记证号, ''), nullif(a.登记机关级别代码, '') into 证号, 级别
    from 部门单位表 a, 部门单位表明细 b
    where a.流水号 = b.主表流水号 and b.流水号 = u.数据来源_其他;
    u.登记注册号_其他 := coalesce(证号, u.登记注册号_其他);
    u.机关级别_其他 := coalesce(级别, u.机关级别_其他);

    return next u;
  end loop;
end
$$;
