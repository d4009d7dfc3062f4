-- Log import and synchronisation, and the web services. 日志导入 replays an uploaded
-- log file; 日志同步参数设置 edits the one 日志同步参数 row that 日志同步服务 reads to exchange logs
-- with another site's webservice.asmx (ExchangeLog). The services (NovaWebService) live in project
-- _common (modules/_common/<module>/<module>.asmx): 代理服务 runs the due 代理服务 rows' module
-- services, 测试的服务 is such a module, 获取系统文件清单 lists the site's files into 系统文件清单.

------------------------------------------------------------------------------------------------
-- Modules and the administrator's elements.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('日志导入', 'Module', null),
  ('日志同步参数设置', 'Module', null),
  ('日志同步服务', 'Module', null),
  ('测试的服务', 'Module', null),
  ('代理服务', 'Module', null),
  ('获取系统文件清单', 'Module', null);

insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('日志导入', '日志导入', '03.系统管理\日志同步', '日志导入', null),
  ('日志同步参数设置', '日志同步参数设置', '03.系统管理\日志同步', '日志同步参数设置', null),
  ('日志同步服务', '日志同步服务', '03.系统管理\日志同步', '日志同步服务', null);

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '日志导入'),
  ('系统管理', '日志同步参数设置'),
  ('系统管理', '日志同步服务');

------------------------------------------------------------------------------------------------
-- 日志同步参数: the logs not yet sent go out, the other site's not yet sent come back, oldest
-- first. The other site is this machine's (scripts/start.sh's default port) project teldarel2,
-- the second database of App_Data/Project.config; 日志同步参数设置 changes it.
------------------------------------------------------------------------------------------------
insert into 日志同步参数 (流水号, 本地取日志SQL, 远程取日志SQL, 发送URL, 项目名称, 用户名, 密码) values
  ('日志同步参数', convert_to('select * from n_log where isnull(导出标记, '''') <> ''1'' order by 时间', 'UTF8'),
   convert_to('select * from n_log where isnull(导出标记, '''') <> ''1'' order by 时间', 'UTF8'),
   'http://localhost:8080/webservice.asmx', 'teldarel2', 'admin', 'admin');

------------------------------------------------------------------------------------------------
-- Project _common (same database): 代理服务 logs in with the account web.config names, and runs
-- 测试的服务 once a minute.
------------------------------------------------------------------------------------------------
insert into n_user (Name, Password, DeptCode, Category, Enable) values
  ('<user>', '<password>', '000000000000', 'T', '1');

insert into 代理服务 (流水号, 激活, 最后运行时间, 间隔分钟, 模块名称) values
  ('测试的服务', '1', null, 1, '测试的服务');
