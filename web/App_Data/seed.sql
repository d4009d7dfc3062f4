-- The base seed: what the program needs to run from the start. scripts/db.sh runs it after
-- schema.sql. Later sections add the n_module / n_ModuleBill / n_element / n_roleelement rows of
-- the jobs, each under its own heading.

------------------------------------------------------------------------------------------------
-- Offices (n_dept): one chain of 12-digit region codes, one office per level.
-- Scope follows the level as a code prefix: 国家 all, 省 2 digits, 市 4, 县 6, 镇街 9.
-- 统计机构 derives the level of the codes below 国家 the same way (…0000000000 省, …00000000 市,
-- …000000 县, …000 镇街).
------------------------------------------------------------------------------------------------
insert into n_dept (Code, Name, Category) values
  ('000000000000', '国家统计局', '国家'),
  ('320000000000', '江苏省统计局', '省'),
  ('320100000000', '南京市统计局', '市'),
  ('320102000000', '玄武区统计局', '县'),
  ('320102001000', '新街口街道统计站', '镇街');

------------------------------------------------------------------------------------------------
-- Roles (n_role). 统计人员 gives each user 公共, its category, 专业公共 (for the departmental
-- categories) and its category with the level of its office (…-省级/-市级/-县级/-镇级).
-- 系统管理 holds the administration elements.
------------------------------------------------------------------------------------------------
insert into n_role (Name) values
  ('系统管理'),
  ('公共'),
  ('专业公共'),
  ('统计'),
  ('统计-省级'),
  ('统计-市级'),
  ('统计-县级'),
  ('统计-镇级');

------------------------------------------------------------------------------------------------
-- Users (n_user, plain-text passwords) and their roles (n_userrole).
--   admin / admin    the administrator, at 国家 level so every area is in scope, with every role.
--   county / county  a statistics user of the county office 玄武区统计局 (320102000000).
------------------------------------------------------------------------------------------------
insert into n_user (Name, Password, DeptCode, Category, Enable) values
  ('admin', 'admin', '000000000000', 'T', '1'),
  ('county', 'county', '320102000000', 'T', '1');

insert into n_userrole (UserName, RoleName)
  select 'admin', Name from n_role;

insert into n_userrole (UserName, RoleName) values
  ('county', '公共'),
  ('county', '专业公共'),
  ('county', '统计'),
  ('county', '统计-县级');

------------------------------------------------------------------------------------------------
-- Theme 缺省, used when a user has chosen none (left menu, content pages, bottom bar).
------------------------------------------------------------------------------------------------
insert into 界面风格 (名称, 显示顺序, 左边背景色, 左边前景色, 右边背景色, 右边前景色, 下边背景色, 下边前景色) values
  ('缺省', 1, '#EEF3FA', '#000000', '#FFFFFF', '#000000', '#D6E4F5', '#003366');

------------------------------------------------------------------------------------------------
-- Options (系统选项): the record list's page size (the code falls back to 20 without it).
------------------------------------------------------------------------------------------------
insert into 系统选项 (名称, 值) values
  ('记录列表.分页大小', '20');

------------------------------------------------------------------------------------------------
-- Region codes (行政区划代码表) of the offices' areas and a few areas below them: towns have 1 or
-- 2 as 7th digit (乡镇), streets 0, 4 or 5 (街道); 12-digit codes are neighbourhoods and villages.
-- Sample rows for running the jobs, not an official list.
------------------------------------------------------------------------------------------------
insert into 行政区划代码表 (代码, 名称) values
  ('320000000000', '江苏省'),
  ('320100000000', '南京市'),
  ('320102000000', '玄武区'),
  ('320102001000', '新街口街道'),
  ('320102001001', '中山路社区'),
  ('320102001002', '洪武路社区'),
  ('320102002000', '梅园新村街道'),
  ('320102002001', '大悲巷社区'),
  ('320102100000', '孝陵卫镇'),
  ('320102100201', '钟灵村');

------------------------------------------------------------------------------------------------
-- Industry codes (行业代码表): a few divisions and classes.
------------------------------------------------------------------------------------------------
insert into 行业代码表 (代码, 名称) values
  ('52', '零售业'),
  ('5211', '百货零售'),
  ('61', '住宿业'),
  ('6110', '旅游饭店'),
  ('65', '软件和信息技术服务业'),
  ('6510', '软件开发'),
  ('72', '商务服务业'),
  ('7221', '律师及相关法律服务'),
  ('82', '教育'),
  ('8221', '普通小学教育');
