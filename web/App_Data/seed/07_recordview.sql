-- Record browser 记录列表 (module RecordView, 074) and the elements that open it.
--
-- n_module.StructDataSet of RecordView is the XSD of an element's Params: ClientBase.GetElementParam
-- reads it (GetModuleParamStruct) and then the element's Params XML into it. Its tables and columns
-- are the ones the page reads:
--   SelectParam   SQL, KeyFields (comma list), AllowPage, DatabaseName, PreSQL, PreWebService, UpdateTableName
--   取数指标      名称, 显示, 排序方式 (升序/降序/没有): the columns shown, in order, and the sort
--   Process       OrderNo, DisplayLabel, ElementName, NeedKeyValue (a link on each row; else a menu item),
--                 NeedDetailData (the menu item posts back and hands on the SQL and the selected keys),
--                 KeyFields, Caption, Term ({$column} is the row's value), VisibleCondition
--   CategoryTree  Allow, SQL (value path, label path; levels split by \), FilterField
--   参数          允许替换, 允许全部删除, 允许打印预览, 允许打印设计, 允许数据导出, 悬停提示指标, 悬停提示内容
--   打印格式      内容 (the stored print format), 最后修改时间 (printdesign shows and sets it)
--   允许替换指标  名称: the columns 成批替换 may change
-- 06_start.sql seeds the module with SelectParam alone; here it gets all the tables the page reads.
------------------------------------------------------------------------------------------------
update n_module set StructDataSet = convert_to($xsd$<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="RecordView" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="RecordView" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="SelectParam">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="SQL" type="xs:string" minOccurs="0" />
              <xs:element name="KeyFields" type="xs:string" minOccurs="0" />
              <xs:element name="AllowPage" type="xs:boolean" minOccurs="0" />
              <xs:element name="DatabaseName" type="xs:string" minOccurs="0" />
              <xs:element name="PreSQL" type="xs:string" minOccurs="0" />
              <xs:element name="PreWebService" type="xs:string" minOccurs="0" />
              <xs:element name="UpdateTableName" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="取数指标">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="名称" type="xs:string" minOccurs="0" />
              <xs:element name="显示" type="xs:boolean" minOccurs="0" />
              <xs:element name="排序方式" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="Process">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="OrderNo" type="xs:int" minOccurs="0" />
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
              <xs:element name="ElementName" type="xs:string" minOccurs="0" />
              <xs:element name="NeedKeyValue" type="xs:boolean" minOccurs="0" />
              <xs:element name="NeedDetailData" type="xs:boolean" minOccurs="0" />
              <xs:element name="KeyFields" type="xs:string" minOccurs="0" />
              <xs:element name="Caption" type="xs:string" minOccurs="0" />
              <xs:element name="Term" type="xs:string" minOccurs="0" />
              <xs:element name="VisibleCondition" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="CategoryTree">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Allow" type="xs:boolean" minOccurs="0" />
              <xs:element name="SQL" type="xs:string" minOccurs="0" />
              <xs:element name="FilterField" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="参数">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="允许替换" type="xs:boolean" minOccurs="0" />
              <xs:element name="允许全部删除" type="xs:boolean" minOccurs="0" />
              <xs:element name="允许打印预览" type="xs:boolean" minOccurs="0" />
              <xs:element name="允许打印设计" type="xs:boolean" minOccurs="0" />
              <xs:element name="允许数据导出" type="xs:boolean" minOccurs="0" />
              <xs:element name="悬停提示指标" type="xs:string" minOccurs="0" />
              <xs:element name="悬停提示内容" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="打印格式">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="内容" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="最后修改时间" type="xs:dateTime" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="允许替换指标">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="名称" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>$xsd$, 'UTF8')
where Name = 'RecordView';

-- 设置年报标志 (051): a process of 单位清查数据查询; its element name says whether it sets or clears.
insert into n_module (Name, MType, StructDataSet) values
  ('设置年报标志', 'Module', null);

------------------------------------------------------------------------------------------------
-- Elements. 行政区划代码维护 is the region list that the census form picks codes from
-- (GetSelectElementRecordURL); 单位清查数据查询 browses the unit census forms with a region tree,
-- a link from each unit to its region and two processes over the selected units.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('行政区划代码维护', 'RecordView', '02.基础数据\01.代码表', '行政区划代码维护', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 代码, 名称 from 行政区划代码表</SQL>
    <KeyFields>代码</KeyFields>
    <AllowPage>true</AllowPage>
    <UpdateTableName>行政区划代码表</UpdateTableName>
  </SelectParam>
  <参数>
    <允许替换>true</允许替换>
    <允许全部删除>true</允许全部删除>
    <允许打印预览>false</允许打印预览>
    <允许打印设计>false</允许打印设计>
    <允许数据导出>true</允许数据导出>
  </参数>
  <允许替换指标><名称>名称</名称></允许替换指标>
</RecordView>$p$, 'UTF8')),
  ('单位清查数据查询', 'RecordView', '03.清查数据', '单位清查数据查询', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 流水号, 单位代码, 单位名称, 行政区划代码, 行业代码, 期末从业人员数, 营业收入, 年报单位 from 单位清查表</SQL>
    <KeyFields>流水号</KeyFields>
    <AllowPage>true</AllowPage>
    <UpdateTableName>单位清查表</UpdateTableName>
  </SelectParam>
  <取数指标><名称>单位代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>单位名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>行业代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>期末从业人员数</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>营业收入</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>年报单位</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>流水号</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <Process>
    <OrderNo>1</OrderNo>
    <DisplayLabel>所在区划</DisplayLabel>
    <ElementName>行政区划代码维护</ElementName>
    <NeedKeyValue>true</NeedKeyValue>
    <NeedDetailData>false</NeedDetailData>
    <Caption>{$单位名称} 所在的行政区划</Caption>
    <Term>代码 = '{$行政区划代码}'</Term>
  </Process>
  <Process>
    <OrderNo>2</OrderNo>
    <DisplayLabel>设为年报单位</DisplayLabel>
    <ElementName>选中年报标志</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>true</NeedDetailData>
  </Process>
  <Process>
    <OrderNo>3</OrderNo>
    <DisplayLabel>取消年报单位</DisplayLabel>
    <ElementName>取消年报标志</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>true</NeedDetailData>
  </Process>
  <CategoryTree>
    <Allow>true</Allow>
    <SQL>select left(代码, 9) as 区划, 名称 from 行政区划代码表 where 代码 like '320102___000' and 代码 &lt;&gt; '320102000000' order by 代码</SQL>
    <FilterField>行政区划代码</FilterField>
  </CategoryTree>
  <参数>
    <允许替换>true</允许替换>
    <允许全部删除>true</允许全部删除>
    <允许打印预览>false</允许打印预览>
    <允许打印设计>false</允许打印设计>
    <允许数据导出>true</允许数据导出>
    <悬停提示指标>单位名称</悬停提示指标>
    <悬停提示内容>单位代码：{$单位代码}
行政区划代码：{$行政区划代码}</悬停提示内容>
  </参数>
  <允许替换指标><名称>行业代码</名称></允许替换指标>
  <允许替换指标><名称>期末从业人员数</名称></允许替换指标>
  <允许替换指标><名称>年报单位</名称></允许替换指标>
</RecordView>$p$, 'UTF8')),
  -- Processes of 单位清查数据查询: opened with the list's SQL and selected keys, not from the menu.
  ('选中年报标志', '设置年报标志', '03.清查数据', '设为年报单位', null),
  ('取消年报标志', '设置年报标志', '03.清查数据', '取消年报单位', null);

-- 代理服务列表 lists the module services 代理服务 runs (12_logsync's 代理服务 rows); before it reads
-- them, its PreWebService calls 测试的服务 at modules/<project folder>/测试的服务/测试的服务.asmx.
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('代理服务列表', 'RecordView', '03.系统管理\日志同步', '代理服务', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 流水号, 模块名称, 激活, 间隔分钟, 最后运行时间 from 代理服务</SQL>
    <KeyFields>流水号</KeyFields>
    <AllowPage>true</AllowPage>
    <PreWebService>测试的服务</PreWebService>
  </SelectParam>
  <参数 />
</RecordView>$p$, 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('统计', '行政区划代码维护'),
  ('统计', '单位清查数据查询'),
  ('系统管理', '代理服务列表');

------------------------------------------------------------------------------------------------
-- Sample unit census forms (单位清查表) of 玄武区 to browse: not real units. 单位代码 carries its
-- check digit.
------------------------------------------------------------------------------------------------
insert into 单位清查表 (流水号, 单位代码, 单位名称, 行政区划代码, 行业代码, 期末从业人员数, 营业收入, 统计局代码) values
  ('3AC9E287-2777-565C-B9CD-B3F2D53E4E8C', '710000371', '南京新街口百货有限公司', '320102001001', '5211', 312, 128000.00, '320102000000'),
  ('E6B46F62-65A3-56E1-AC2F-0808E5AAADB8', '710000742', '南京中山路软件开发有限公司', '320102001001', '6510', 86, 5600.50, '320102000000'),
  ('4C91CD23-E164-5F72-A5BA-92EC4AD117B1', '710001112', '洪武路律师事务所', '320102001002', '7221', 24, 980.00, '320102000000'),
  ('7A63BABC-0271-54D4-A7CD-81012992E14C', '710001489', '玄武区第一实验小学', '320102001002', '8221', 95, null, '320102000000'),
  ('EDE955AF-B98C-5136-8E88-941A0FED2E8F', '71000185X', '梅园新村酒店管理有限公司', '320102002001', '6110', 140, 7350.00, '320102000000'),
  ('A5BCEC36-5F64-5DFA-B6FC-292112E4E944', '71000222X', '大悲巷便利店', '320102002001', '5211', 6, 210.30, '320102000000'),
  ('65EF036B-AD5D-595C-BB4F-44411D0EDC28', '710002596', '钟灵村农家旅馆', '320102100201', '6110', 9, 160.00, '320102000000'),
  ('436CAA6D-EBA0-5ADC-A9EB-17228D02DE07', '710002967', '孝陵卫信息技术有限公司', '320102100201', '6510', 52, 3100.00, '320102000000'),
  ('916D46B7-C146-5A4B-A7B3-8A95E1E080DD', '710003337', '新街口商务咨询有限公司', '320102001001', '7221', 18, 640.00, '320102000000'),
  ('4B68B974-61D7-5813-B964-5F6CF1EC93E3', '710003708', '中山东路小学', '320102001001', '8221', 88, null, '320102000000'),
  ('47FE3500-D18B-5051-B0CF-D8B556D303A4', '710004073', '玄武湖宾馆', '320102002001', '6110', 120, 6400.00, '320102000000'),
  ('A9387F33-E5DE-53EC-BBE7-ECAC3E7C7F9D', '710004444', '洪武北路百货商店', '320102001002', '5211', 15, 720.00, '320102000000'),
  ('EF1076CC-77F3-50A0-9A1E-D5FC7E9D22D6', '710004815', '梅园软件科技有限公司', '320102002001', '6510', 40, 2800.00, '320102000000'),
  ('95217D64-AEA0-5F5E-9217-1BB294F86F2E', '710005180', '钟灵律师事务所', '320102100201', '7221', 11, 330.00, '320102000000'),
  ('97C1E4F1-6356-59ED-9E75-C8B0742A94D6', '710005551', '孝陵卫中心小学', '320102100201', '8221', 76, null, '320102000000'),
  ('CDA94938-82EC-523C-89CF-63A699AF5C60', '710005922', '大悲巷酒店有限公司', '320102002001', '6110', 33, 1500.00, '320102000000'),
  ('99FCA3DB-80BD-5740-9630-442D25F49D66', '710006298', '新街口数码零售有限公司', '320102001001', '5211', 27, 4100.00, '320102000000'),
  ('5224A2CD-7DDC-525F-8C32-1986A644E406', '710006669', '中山路信息服务有限公司', '320102001001', '6510', 64, 3900.00, '320102000000'),
  ('B2F86919-E55F-586D-AED0-6329FDC9B10F', '710007039', '梅园新村商务服务中心', '320102002001', '7221', 13, 420.00, '320102000000'),
  ('B977677F-30BB-5407-926E-A32802AF565C', '71000740X', '钟灵村便民超市', '320102100201', '5211', 4, 95.00, '320102000000'),
  ('F4B41C2D-5E61-5F7E-B1E6-7052666FEEB5', '710007776', '洪武路小学', '320102001002', '8221', 70, null, '320102000000'),
  ('BF8AE4C0-13D8-5F10-A103-0EAA8F66EEFB', '710008146', '孝陵卫饭店', '320102100201', '6110', 22, 870.00, '320102000000'),
  ('2442D52C-6DC5-507C-BF1C-CD4B06B51438', '710008517', '玄武区软件园管理有限公司', '320102002001', '6510', 31, 2250.00, '320102000000'),
  ('F52F4EDE-FCE1-5B7A-962D-FA789CC6A56F', '710008883', '新街口法律服务所', '320102001001', '7221', 8, 150.00, '320102000000');
