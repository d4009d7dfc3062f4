-- The data tools: 查询分析器, 数据管理, 文本数据导入, 成批更新, 清空业务数据 and 数据交换,
-- for the administrators (role 系统管理). Each module's StructDataSet is the XSD of its element
-- parameters, which the pages read as Params (tables and columns as the code names them); the
-- elements work over the previous census's 法人单位表 / 产业活动单位表 and the business tables
-- 清空业务数据 clears. Sample rows lie in the sample county 329901 (样例县), which no other seed
-- uses; 设置数据处理地 takes an administrator there, so that 清空业务数据 clears only its data.

------------------------------------------------------------------------------------------------
-- Modules. 查询分析器 and 清空业务数据 take no parameters.
--   数据管理      能管理的表(名称): the tables it lists; without rows, every table of the Bill modules.
--                 Its editor takes only tables of Bill modules.
--   文本数据导入  参数(表名, 数据范围, 禁止调整格式): the table, the rows it counts and clears (a where
--                 term) and whether the user may not choose and order the file's fields;
--                 指标设置(名称, 类别, 值, 注释): one row per column of the table, keyed by 名称 (the page
--                 finds each column's 注释 there); 类别 自动赋值 (值 is text with {$$...} globals,
--                 {$$系统日期}, {$$GUID}) or 参数指标 (值 an expression whose value the user may change)
--                 takes the column out of the file's fields.
--   成批更新      参数(表名, 条件); 指标列表(序号, 名称, 说明, 类别, 值): 名称 a column of the table, 说明 the
--                 file's field for it, 类别 链接字段 / 更新字段 / 定值字段 (值 is SQL).
--   数据交换      Option(ExchangeType ExportDisk / ImportDisk / OtherSystem, SourceProjectName,
--                 ExportStruct: a DataSet's XML with its schema, one table per exported table holding
--                 its key columns); ExportTableList(TableName, ExportType AllData / SpecifyRows /
--                 EmptyData, ExportDataSQL); ImportTableList(TableName, DestTableName, ImportType
--                 ClearData / RefreshData / AppendData, RefreshTableStruct, BeforeSQL, AfterSQL) with
--                 its ImportVerify rows (relation ImportTableList_ImportVerify). The lists are keyed by
--                 TableName, as the page finds their rows by it.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('查询分析器', 'Module', null),
  ('清空业务数据', 'Module', null),
  ('数据管理', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="数据管理" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="数据管理" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="能管理的表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="名称" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>', 'UTF8')),
  ('文本数据导入', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="文本数据导入" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="文本数据导入" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="参数">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="表名" type="xs:string" minOccurs="0" />
              <xs:element name="数据范围" type="xs:string" minOccurs="0" />
              <xs:element name="禁止调整格式" type="xs:boolean" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="指标设置">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="名称" type="xs:string" />
              <xs:element name="类别" type="xs:string" minOccurs="0" />
              <xs:element name="值" type="xs:string" minOccurs="0" />
              <xs:element name="注释" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="指标设置_PK" msdata:PrimaryKey="true">
      <xs:selector xpath=".//指标设置" />
      <xs:field xpath="名称" />
    </xs:unique>
  </xs:element>
</xs:schema>', 'UTF8')),
  ('成批更新', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="成批更新" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="成批更新" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="参数">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="表名" type="xs:string" minOccurs="0" />
              <xs:element name="条件" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="指标列表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="序号" type="xs:int" minOccurs="0" />
              <xs:element name="名称" type="xs:string" minOccurs="0" />
              <xs:element name="说明" type="xs:string" minOccurs="0" />
              <xs:element name="类别" type="xs:string" minOccurs="0" />
              <xs:element name="值" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>', 'UTF8')),
  ('数据交换', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="数据交换" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="数据交换" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="Option">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="ExchangeType" type="xs:string" minOccurs="0" />
              <xs:element name="SourceProjectName" type="xs:string" minOccurs="0" />
              <xs:element name="ExportStruct" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="ExportTableList">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="TableName" type="xs:string" />
              <xs:element name="ExportType" type="xs:string" minOccurs="0" />
              <xs:element name="ExportDataSQL" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="ImportTableList">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="TableName" type="xs:string" />
              <xs:element name="DestTableName" type="xs:string" minOccurs="0" />
              <xs:element name="ImportType" type="xs:string" minOccurs="0" />
              <xs:element name="RefreshTableStruct" type="xs:boolean" minOccurs="0" />
              <xs:element name="BeforeSQL" type="xs:string" minOccurs="0" />
              <xs:element name="AfterSQL" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="ImportVerify">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="TableName" type="xs:string" />
              <xs:element name="Name" type="xs:string" />
              <xs:element name="SourceKeySQL" type="xs:string" minOccurs="0" />
              <xs:element name="DestConflictSQL" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="ExportTableList_PK" msdata:PrimaryKey="true">
      <xs:selector xpath=".//ExportTableList" />
      <xs:field xpath="TableName" />
    </xs:unique>
    <xs:unique name="ImportTableList_PK" msdata:PrimaryKey="true">
      <xs:selector xpath=".//ImportTableList" />
      <xs:field xpath="TableName" />
    </xs:unique>
    <xs:keyref name="ImportTableList_ImportVerify" refer="ImportTableList_PK">
      <xs:selector xpath=".//ImportVerify" />
      <xs:field xpath="TableName" />
    </xs:keyref>
  </xs:element>
</xs:schema>', 'UTF8'));

-- The unit lists of approving and managing departments are Bill modules of their own, as the other
-- business tables 清空业务数据 clears (单位清查表, 个体户清查表, 装订封面) are tables of Bill modules; so
-- 数据管理 may manage them. No element opens them.
insert into n_module (Name, MType, StructDataSet)
select Name, 'Bill', convert_to(replace(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="{表}" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="{表}" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="{表}">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="部门代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>', '{表}', Name), 'UTF8')
from (values ('审批部门单位'), ('管理部门单位')) as Bill(Name);

------------------------------------------------------------------------------------------------
-- Elements, under 系统管理\数据工具.
--   数据管理          the department unit lists.
--   导入产业活动单位  a text file of establishments into 产业活动单位表, within the sample county;
--                     the region is asked (参数指标, the office's code to begin with), 机构类型 is
--                     given (自动赋值).
--   成批更新法人单位  names and telephone numbers of the sample county's legal units, by unit code.
--   导出法人单位数据 / 导入法人单位数据  a package of the sample county's legal units and
--                     establishments, and its import (same keys are overwritten / kept).
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('查询分析器', '查询分析器', '03.系统管理\数据工具', '查询分析器', null),
  ('清空业务数据', '清空业务数据', '03.系统管理\数据工具', '清空业务数据', null),
  ('数据管理', '数据管理', '03.系统管理\数据工具', '数据管理', convert_to(
'<数据管理>
  <能管理的表><名称>审批部门单位</名称></能管理的表>
  <能管理的表><名称>管理部门单位</名称></能管理的表>
</数据管理>', 'UTF8')),
  ('导入产业活动单位', '文本数据导入', '03.系统管理\数据工具', '导入产业活动单位', convert_to(
'<文本数据导入>
  <参数><表名>产业活动单位表</表名><数据范围>C041行政区划代码 like ''329901%''</数据范围></参数>
  <指标设置><名称>C01产业活动单位代码</名称><类别>导入字段</类别><注释>产业活动单位代码</注释></指标设置>
  <指标设置><名称>C02产业活动单位名称</名称><类别>导入字段</类别><注释>产业活动单位名称</注释></指标设置>
  <指标设置><名称>C03法定代表人</名称><类别>导入字段</类别><注释>法定代表人</注释></指标设置>
  <指标设置><名称>C041行政区划代码</名称><类别>参数指标</类别><值>{$$部门代码}</值><注释>行政区划代码</注释></指标设置>
  <指标设置><名称>C042详细地址</名称><类别>导入字段</类别><注释>详细地址</注释></指标设置>
  <指标设置><名称>C052电话号码</名称><类别>导入字段</类别><注释>电话号码</注释></指标设置>
  <指标设置><名称>C061主要业务活动1</名称><类别>导入字段</类别><注释>主要业务活动1</注释></指标设置>
  <指标设置><名称>C062主要业务活动2</名称><类别>导入字段</类别><注释>主要业务活动2</注释></指标设置>
  <指标设置><名称>C063主要业务活动3</名称><类别>导入字段</类别><注释>主要业务活动3</注释></指标设置>
  <指标设置><名称>C064行业代码</名称><类别>导入字段</类别><注释>行业代码</注释></指标设置>
  <指标设置><名称>C071机关级别_工商部门</名称><类别>导入字段</类别><注释>机关级别(工商部门)</注释></指标设置>
  <指标设置><名称>C072机关级别_编制部门</名称><类别>导入字段</类别><注释>机关级别(编制部门)</注释></指标设置>
  <指标设置><名称>C073机关级别_民政部门</名称><类别>导入字段</类别><注释>机关级别(民政部门)</注释></指标设置>
  <指标设置><名称>C074机关级别_其他</名称><类别>导入字段</类别><注释>机关级别(其他)</注释></指标设置>
  <指标设置><名称>C075登记注册号_工商部门</名称><类别>导入字段</类别><注释>登记注册号(工商部门)</注释></指标设置>
  <指标设置><名称>C076登记注册号_编制部门</名称><类别>导入字段</类别><注释>登记注册号(编制部门)</注释></指标设置>
  <指标设置><名称>C077登记注册号_民政部门</名称><类别>导入字段</类别><注释>登记注册号(民政部门)</注释></指标设置>
  <指标设置><名称>C078登记注册号_其他</名称><类别>导入字段</类别><注释>登记注册号(其他)</注释></指标设置>
  <指标设置><名称>C14机构类型</名称><类别>自动赋值</类别><值>1</值><注释>机构类型</注释></指标设置>
  <指标设置><名称>C251归属法人单位代码</名称><类别>导入字段</类别><注释>归属法人单位代码</注释></指标设置>
  <指标设置><名称>C252归属法人单位行政区划代码</名称><类别>导入字段</类别><注释>归属法人单位行政区划代码</注释></指标设置>
  <指标设置><名称>C253归属法人单位名称</名称><类别>导入字段</类别><注释>归属法人单位名称</注释></指标设置>
  <指标设置><名称>C254归属法人单位详细地址</名称><类别>导入字段</类别><注释>归属法人单位详细地址</注释></指标设置>
</文本数据导入>', 'UTF8')),
  ('成批更新法人单位', '成批更新', '03.系统管理\数据工具', '成批更新法人单位', convert_to(
'<成批更新>
  <参数><表名>法人单位表</表名><条件>F041行政区划代码 like ''329901%''</条件></参数>
  <指标列表><序号>1</序号><名称>F01法人单位代码</名称><说明>单位代码</说明><类别>链接字段</类别></指标列表>
  <指标列表><序号>2</序号><名称>F02法人单位名称</名称><说明>单位名称</说明><类别>更新字段</类别></指标列表>
  <指标列表><序号>3</序号><名称>F052电话号码</名称><说明>电话号码</说明><类别>更新字段</类别></指标列表>
</成批更新>', 'UTF8')),
  ('导出法人单位数据', '数据交换', '03.系统管理\数据工具', '导出法人单位数据', convert_to(
'<数据交换>
  <Option>
    <ExchangeType>ExportDisk</ExchangeType>
    <ExportStruct>&lt;导出结构&gt;
  &lt;xs:schema id="导出结构" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata"&gt;
    &lt;xs:element name="导出结构" msdata:IsDataSet="true"&gt;
      &lt;xs:complexType&gt;
        &lt;xs:choice minOccurs="0" maxOccurs="unbounded"&gt;
          &lt;xs:element name="法人单位表"&gt;
            &lt;xs:complexType&gt;
              &lt;xs:sequence&gt;
                &lt;xs:element name="F01法人单位代码" type="xs:string" minOccurs="0" /&gt;
              &lt;/xs:sequence&gt;
            &lt;/xs:complexType&gt;
          &lt;/xs:element&gt;
          &lt;xs:element name="产业活动单位表"&gt;
            &lt;xs:complexType&gt;
              &lt;xs:sequence&gt;
                &lt;xs:element name="C01产业活动单位代码" type="xs:string" minOccurs="0" /&gt;
              &lt;/xs:sequence&gt;
            &lt;/xs:complexType&gt;
          &lt;/xs:element&gt;
        &lt;/xs:choice&gt;
      &lt;/xs:complexType&gt;
    &lt;/xs:element&gt;
  &lt;/xs:schema&gt;
&lt;/导出结构&gt;</ExportStruct>
  </Option>
  <ExportTableList><TableName>法人单位表</TableName><ExportType>AllData</ExportType><ExportDataSQL>select * from 法人单位表 where F041行政区划代码 like ''329901%''</ExportDataSQL></ExportTableList>
  <ExportTableList><TableName>产业活动单位表</TableName><ExportType>AllData</ExportType><ExportDataSQL>select * from 产业活动单位表 where C041行政区划代码 like ''329901%''</ExportDataSQL></ExportTableList>
</数据交换>', 'UTF8')),
  ('导入法人单位数据', '数据交换', '03.系统管理\数据工具', '导入法人单位数据', convert_to(
'<数据交换>
  <Option><ExchangeType>ImportDisk</ExchangeType></Option>
  <ImportTableList><TableName>法人单位表</TableName><DestTableName>法人单位表</DestTableName><ImportType>RefreshData</ImportType><RefreshTableStruct>false</RefreshTableStruct></ImportTableList>
  <ImportTableList><TableName>产业活动单位表</TableName><DestTableName>产业活动单位表</DestTableName><ImportType>AppendData</ImportType><RefreshTableStruct>false</RefreshTableStruct></ImportTableList>
</数据交换>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '查询分析器'),
  ('系统管理', '清空业务数据'),
  ('系统管理', '数据管理'),
  ('系统管理', '导入产业活动单位'),
  ('系统管理', '成批更新法人单位'),
  ('系统管理', '导出法人单位数据'),
  ('系统管理', '导入法人单位数据');

------------------------------------------------------------------------------------------------
-- The sample county's office (a 县 under 江苏省) and its data.
------------------------------------------------------------------------------------------------
insert into n_dept (Code, Name, Category) values
  ('329901000000', '样例县统计局', '县');

-- Legal units of the previous census (查询分析器, 成批更新, 数据交换).
insert into 法人单位表 (F01法人单位代码, F02法人单位名称, F03法定代表人, F041行政区划代码, F042详细地址, F052电话号码, F061主要业务活动1, F064行业代码, F14机构类型, F160产业活动单位数_总计) values
  ('329901001', '样例软件有限公司', '张明', '329901001001', '样例县城关镇工业路1号', '0510-1234501', '软件开发', '6510', '1', 1),
  ('329901002', '样例百货有限公司', '李华', '329901001002', '样例县城关镇人民路8号', '0510-1234502', '百货零售', '5211', '1', 2),
  ('329901003', '样例宾馆', '王芳', '329901002001', '样例县青山镇湖滨路3号', '0510-1234503', '住宿服务', '6110', '1', 1);

-- The business data 清空业务数据 counts and clears in the county's scope.
insert into 单位清查表 (流水号, 单位代码, 单位名称, 行政区划代码, 统计局代码) values
  ('11000000-0000-0000-0000-000000000001', '329901001', '样例软件有限公司', '329901001001', '329901000000'),
  ('11000000-0000-0000-0000-000000000002', '329901002', '样例百货有限公司', '329901001002', '329901000000');

insert into 个体户清查表 (流水号, 行政区划代码, 清查顺序号, 详细地址, 统计局代码) values
  ('11000000-0000-0000-0000-000000000101', '329901001001', '0001', '样例县城关镇人民路10号', '329901000000'),
  ('11000000-0000-0000-0000-000000000102', '329901002001', '0001', '样例县青山镇湖滨路5号', '329901000000');

insert into 装订封面 (普查区代码, 法人单位数, 产业单位数, 个体户数量, 普查责任人, 普查指导员, 审表人) values
  ('329901001', 2, 3, 1, '赵刚', '钱军', '孙丽'),
  ('329901002', 1, 1, 1, '周强', '吴敏', '郑洁');

insert into 装订封面明细 (普查区代码, 代码, 普查责任人, 普查指导员, 普查员) values
  ('329901001', '001', '赵刚', '钱军', '冯涛'),
  ('329901002', '001', '周强', '吴敏', '陈静');

insert into 审批部门单位 (部门代码) values
  ('329901000000'),
  ('329901001000');

insert into 管理部门单位 (部门代码) values
  ('329901000000'),
  ('329901002000');
