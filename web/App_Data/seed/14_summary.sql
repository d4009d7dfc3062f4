-- Summary tables: 汇总表 (040) runs a summary element's definition over a data source
-- (汇总数据源, 039) with 主栏 and 宾栏 indicators (汇总指标, 038); 汇总表_ParamSetting (041) and
-- Common/StatReportDefine.aspx (077) define it; 附加汇总表 (057) keeps user-defined summary elements
-- under category (附加汇总表).

------------------------------------------------------------------------------------------------
-- Modules. 汇总表's StructDataSet is the XSD of a summary element's Params, as 040, 041 and 主栏设置
-- (008) read them:
--   参数             报表名称, 左上标注, 右上标注, 预处理SQL, 附加条件, 数据源流水号, 表式 (StatReport
--                    layout XML, P.StatReport.Data.ReportSerializerInterface)
--   主栏             序号 (key), 汇总指标流水号, 起始级别; its 主栏指标设置 (数据字段=实际字段) and
--                    主栏明细启用设置 (主栏序号, 明细编号, 启用) by the relations 主栏_主栏指标设置 and
--                    主栏_主栏明细启用设置
--   宾栏             序号 (key), 汇总指标流水号; its 宾栏指标设置 by the relation 宾栏_宾栏指标设置
-- 汇总数据源 and 汇总指标 are bills over their tables (汇总指标 with its detail lines); 附加汇总表 is
-- a bill over n_element.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('汇总表', 'Module', convert_to($xsd$<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="汇总表" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="汇总表" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="参数">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="报表名称" type="xs:string" minOccurs="0" />
              <xs:element name="左上标注" type="xs:string" minOccurs="0" />
              <xs:element name="右上标注" type="xs:string" minOccurs="0" />
              <xs:element name="预处理SQL" type="xs:string" minOccurs="0" />
              <xs:element name="附加条件" type="xs:string" minOccurs="0" />
              <xs:element name="数据源流水号" type="xs:string" minOccurs="0" />
              <xs:element name="表式" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="主栏">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="序号" type="xs:string" />
              <xs:element name="汇总指标流水号" type="xs:string" minOccurs="0" />
              <xs:element name="起始级别" type="xs:int" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="主栏指标设置">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="序号" type="xs:string" minOccurs="0" />
              <xs:element name="数据字段" type="xs:string" minOccurs="0" />
              <xs:element name="实际字段" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="主栏明细启用设置">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="主栏序号" type="xs:string" minOccurs="0" />
              <xs:element name="明细编号" type="xs:string" minOccurs="0" />
              <xs:element name="启用" type="xs:boolean" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="宾栏">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="序号" type="xs:string" />
              <xs:element name="汇总指标流水号" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="宾栏指标设置">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="序号" type="xs:string" minOccurs="0" />
              <xs:element name="数据字段" type="xs:string" minOccurs="0" />
              <xs:element name="实际字段" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="主栏_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//主栏" />
      <xs:field xpath="序号" />
    </xs:unique>
    <xs:unique name="宾栏_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//宾栏" />
      <xs:field xpath="序号" />
    </xs:unique>
    <xs:keyref name="主栏_主栏指标设置" refer="主栏_Constraint1">
      <xs:selector xpath=".//主栏指标设置" />
      <xs:field xpath="序号" />
    </xs:keyref>
    <xs:keyref name="主栏_主栏明细启用设置" refer="主栏_Constraint1">
      <xs:selector xpath=".//主栏明细启用设置" />
      <xs:field xpath="主栏序号" />
    </xs:keyref>
    <xs:keyref name="宾栏_宾栏指标设置" refer="宾栏_Constraint1">
      <xs:selector xpath=".//宾栏指标设置" />
      <xs:field xpath="序号" />
    </xs:keyref>
  </xs:element>
</xs:schema>$xsd$, 'UTF8')),
  ('汇总数据源', 'Bill', convert_to($xsd$<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="汇总数据源" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="汇总数据源" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="汇总数据源">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" type="xs:string" default="" />
              <xs:element name="名称" type="xs:string" minOccurs="0" />
              <xs:element name="编号" type="xs:string" minOccurs="0" />
              <xs:element name="取数SQL" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//汇总数据源" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>$xsd$, 'UTF8')),
  ('汇总指标', 'Bill', convert_to($xsd$<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="汇总指标" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="汇总指标" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="汇总指标">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" type="xs:string" default="" />
              <xs:element name="名称" type="xs:string" minOccurs="0" />
              <xs:element name="描述" type="xs:string" minOccurs="0" />
              <xs:element name="数据字段" type="xs:string" minOccurs="0" />
              <xs:element name="主栏可用" type="xs:string" minOccurs="0" />
              <xs:element name="宾栏可用" type="xs:string" minOccurs="0" />
              <xs:element name="类别" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="汇总指标明细">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="主表流水号" type="xs:string" />
              <xs:element name="编号" type="xs:string" />
              <xs:element name="级别" type="xs:int" minOccurs="0" />
              <xs:element name="名称" type="xs:string" minOccurs="0" />
              <xs:element name="代码表达式" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="名称表达式" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="条件表达式" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="分组表达式" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="取数表达式" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="统计种类" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//汇总指标" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:unique name="汇总指标明细_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//汇总指标明细" />
      <xs:field xpath="主表流水号" />
      <xs:field xpath="编号" />
    </xs:unique>
    <xs:keyref name="汇总指标_汇总指标明细" refer="Constraint1">
      <xs:selector xpath=".//汇总指标明细" />
      <xs:field xpath="主表流水号" />
    </xs:keyref>
  </xs:element>
</xs:schema>$xsd$, 'UTF8')),
  ('附加汇总表', 'Bill', convert_to($xsd$<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="附加汇总表" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="附加汇总表" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_element">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" type="xs:string" default="" />
              <xs:element name="ModuleName" type="xs:string" minOccurs="0" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
              <xs:element name="Params" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_element" />
      <xs:field xpath="Name" />
    </xs:unique>
  </xs:element>
</xs:schema>$xsd$, 'UTF8'));

insert into n_ModuleBill (Name, AllowLog) values
  ('汇总数据源', '0'),
  ('汇总指标', '0'),
  ('附加汇总表', '0');

------------------------------------------------------------------------------------------------
-- Sample units of 江宁区 (320115) for the summary tables: not real units, in codes no other seed
-- uses, so the summaries' counts are the seed's. 东山街道 5 units, 秣陵街道 4, 湖熟镇 3; 8 of them
-- with 营业收入 above 0; 421 employed.
------------------------------------------------------------------------------------------------
insert into 行政区划代码表 (代码, 名称) values
  ('320115000000', '江宁区'),
  ('320115001000', '东山街道'),
  ('320115001001', '东山社区'),
  ('320115001002', '上坊社区'),
  ('320115002000', '秣陵街道'),
  ('320115002001', '秣陵社区'),
  ('320115100000', '湖熟镇'),
  ('320115100201', '湖熟村');

insert into 单位清查表 (流水号, 单位代码, 单位名称, 行政区划代码, 行业代码, 期末从业人员数, 营业收入, 统计局代码) values
  ('BE4C2AFF-3581-4510-87F7-9868D8FC088B', '720000011', '东山百货商店', '320115001001', '5211', 45, 3200.00, '320115000000'),
  ('9C911367-D66A-4D6D-97AA-0544958A1911', '720000022', '东山软件有限公司', '320115001001', '6510', 60, 5100.00, '320115000000'),
  ('6ED28E07-AF26-4F70-8E74-9D161FA4ACD2', '720000033', '东山中心小学', '320115001002', '8221', 80, null, '320115000000'),
  ('A4FBA893-698D-4F00-8807-82287064438D', '720000044', '上坊律师事务所', '320115001002', '7221', 12, 450.00, '320115000000'),
  ('819C337B-403B-419B-AE1C-438CECE1565A', '720000055', '东山宾馆', '320115001001', '6110', 35, 0.00, '320115000000'),
  ('FE397C33-2CCD-4D75-A48C-BAE2F7703138', '720000066', '秣陵便利店', '320115002001', '5211', 5, 180.00, '320115000000'),
  ('9D17304D-D7EF-4F0D-8133-AD265DAF353D', '720000077', '秣陵信息技术有限公司', '320115002001', '6510', 28, 2100.00, '320115000000'),
  ('7AED07B2-BC5E-4FFB-944A-AABF5E2DAFD3', '720000088', '秣陵小学', '320115002001', '8221', 55, null, '320115000000'),
  ('E76E68F5-6B18-495C-8AE8-70CCF1831344', '720000099', '秣陵酒店有限公司', '320115002001', '6110', 40, 2600.00, '320115000000'),
  ('6808126F-6BB4-4F0D-9258-43C6701C5A6F', '720000101', '湖熟农家旅馆', '320115100201', '6110', 7, 120.00, '320115000000'),
  ('A56B2C82-E2B8-4401-A715-B3DADD97F633', '720000112', '湖熟法律服务所', '320115100201', '7221', 6, 90.00, '320115000000'),
  ('7F872CA3-AF63-4425-9965-DF51FCF75EA2', '720000123', '湖熟中心小学', '320115100201', '8221', 48, null, '320115000000');

------------------------------------------------------------------------------------------------
-- A data source over the unit census forms, with the name of each unit's street or town, and
-- two indicators: 按街道乡镇 (主栏: 合计, then one line per street/town) and 单位情况 (宾栏: 单位数
-- COUNT, 从业人员 SUM, 有营业收入单位数 a conditional SUM).
------------------------------------------------------------------------------------------------
insert into 汇总数据源 (流水号, 名称, 编号, 取数SQL) values
  ('F16C3199-E0FC-4838-BA48-237F10FF7CBA', '单位清查数据', '01', convert_to($sql$select a.单位代码, a.单位名称, a.行政区划代码, a.行业代码, a.期末从业人员数, a.营业收入, a.统计局代码, isnull(b.名称, '') as 街道名称
from 单位清查表 a left join 行政区划代码表 b on b.代码 = left(a.行政区划代码, 9) + '000'$sql$, 'UTF8'));

insert into 汇总指标 (流水号, 名称, 描述, 数据字段, 主栏可用, 宾栏可用, 类别) values
  ('1E89D1D5-152F-409B-8B3C-EECCA0A519C2', '按街道乡镇', '合计及各街道、乡镇', null, '1', '0', null),
  ('715AD164-87BB-4ACC-B00F-33564EEBD8B9', '单位情况', '单位数、从业人员、有营业收入的单位数', null, '0', '1', null);

insert into 汇总指标明细 (主表流水号, 编号, 级别, 名称, 代码表达式, 名称表达式, 条件表达式, 分组表达式, 取数表达式, 统计种类) values
  ('1E89D1D5-152F-409B-8B3C-EECCA0A519C2', '001', 0, '合计', convert_to($e$'00'$e$, 'UTF8'), convert_to($e$'合计'$e$, 'UTF8'), null, null, null, 'SUM'),
  ('1E89D1D5-152F-409B-8B3C-EECCA0A519C2', '002', 1, '街道乡镇', convert_to('left(行政区划代码, 9)', 'UTF8'), convert_to('max(街道名称)', 'UTF8'), null, convert_to('left(行政区划代码, 9)', 'UTF8'), null, 'SUM'),
  ('715AD164-87BB-4ACC-B00F-33564EEBD8B9', '001', 0, '单位数', null, null, null, null, null, 'COUNT'),
  ('715AD164-87BB-4ACC-B00F-33564EEBD8B9', '002', 0, '从业人员', null, null, null, null, convert_to('期末从业人员数', 'UTF8'), 'SUM'),
  ('715AD164-87BB-4ACC-B00F-33564EEBD8B9', '003', 0, '有营业收入单位数', null, null, convert_to('营业收入 > 0', 'UTF8'), null, null, 'SUM');

------------------------------------------------------------------------------------------------
-- Elements. The definitions (汇总数据源维护, 汇总指标维护: record lists with their bills) are the
-- administrator's; 汇总表_ParamSetting lets a user edit 预处理SQL only with 汇总数据源维护. The
-- summary 分街道单位情况 and the list of user-defined summaries (附加汇总表维护, with 打开附加汇总表,
-- 修改附加汇总表, 新增附加汇总表) are the statisticians'.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新增汇总数据源', '汇总数据源', null, '新增汇总数据源', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改汇总数据源', '汇总数据源', null, '修改汇总数据源', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增汇总指标', '汇总指标', null, '新增汇总指标', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改汇总指标', '汇总指标', null, '修改汇总指标', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增附加汇总表', '附加汇总表', null, '新增附加汇总表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改附加汇总表', '附加汇总表', null, '修改附加汇总表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('打开附加汇总表', '附加汇总表', null, '打开附加汇总表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bLock</Value></Param></NewDataSet>', 'UTF8')),
  ('汇总数据源维护', 'RecordView', '05.汇总\01.定义', '汇总数据源', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 编号, 名称 from 汇总数据源</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>编号</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改汇总数据源</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增汇总数据源</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('汇总指标维护', 'RecordView', '05.汇总\01.定义', '汇总指标', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 名称, 描述, 主栏可用, 宾栏可用 from 汇总指标</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>名称</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>描述</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>主栏可用</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>宾栏可用</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改汇总指标</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增汇总指标</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('附加汇总表维护', 'RecordView', '05.汇总', '附加汇总表', convert_to(
'<NewDataSet><SelectParam><SQL>select Name, DisplayLabel, Category from n_element where Category like ''(附加汇总表)%''</SQL><KeyFields>Name</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>DisplayLabel</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>打开附加汇总表</ElementName><DisplayLabel>打开</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>修改附加汇总表</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>3</OrderNo><ElementName>新增附加汇总表</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('分街道单位情况', '汇总表', '05.汇总', '江宁区分街道单位情况', convert_to(
'<汇总表><参数><报表名称>江宁区分街道单位情况</报表名称><左上标注>单位：个、人</左上标注><右上标注></右上标注><预处理SQL></预处理SQL>'
|| '<附加条件>行政区划代码 like ''320115%''</附加条件><数据源流水号>F16C3199-E0FC-4838-BA48-237F10FF7CBA</数据源流水号>'
|| '<表式>&lt;ReportSerializerInterface&gt;&lt;FixColumn&gt;1&lt;/FixColumn&gt;&lt;TitleHeight&gt;-1&lt;/TitleHeight&gt;&lt;TitleIncludeHeight&gt;2&lt;/TitleIncludeHeight&gt;&lt;TitleRowHeight&gt;6&lt;/TitleRowHeight&gt;&lt;TitleRowHeightDetail /&gt;'
|| '&lt;TitleTitleNodes&gt;&lt;Node&gt;&lt;Name&gt;T0&lt;/Name&gt;&lt;Text&gt;项目&lt;/Text&gt;&lt;Nodes /&gt;&lt;/Node&gt;&lt;Node&gt;&lt;Name&gt;T1&lt;/Name&gt;&lt;Text&gt;单位情况&lt;/Text&gt;&lt;Nodes&gt;'
|| '&lt;Node&gt;&lt;Name&gt;T2&lt;/Name&gt;&lt;Text&gt;单位数&lt;/Text&gt;&lt;Nodes /&gt;&lt;/Node&gt;&lt;Node&gt;&lt;Name&gt;T3&lt;/Name&gt;&lt;Text&gt;从业人员&lt;/Text&gt;&lt;Nodes /&gt;&lt;/Node&gt;&lt;Node&gt;&lt;Name&gt;T4&lt;/Name&gt;&lt;Text&gt;有营业收入单位数&lt;/Text&gt;&lt;Nodes /&gt;&lt;/Node&gt;'
|| '&lt;/Nodes&gt;&lt;/Node&gt;&lt;/TitleTitleNodes&gt;&lt;TitleIncludeNodes /&gt;&lt;TitleColumns&gt;'
|| '&lt;Column&gt;&lt;ColumnIndex&gt;0&lt;/ColumnIndex&gt;&lt;Align&gt;NotSet&lt;/Align&gt;&lt;DisplayFormat /&gt;&lt;Width&gt;40&lt;/Width&gt;&lt;AllowClick&gt;false&lt;/AllowClick&gt;&lt;/Column&gt;'
|| '&lt;Column&gt;&lt;ColumnIndex&gt;1&lt;/ColumnIndex&gt;&lt;Align&gt;NotSet&lt;/Align&gt;&lt;DisplayFormat /&gt;&lt;Width&gt;19&lt;/Width&gt;&lt;AllowClick&gt;false&lt;/AllowClick&gt;&lt;/Column&gt;'
|| '&lt;Column&gt;&lt;ColumnIndex&gt;2&lt;/ColumnIndex&gt;&lt;Align&gt;NotSet&lt;/Align&gt;&lt;DisplayFormat /&gt;&lt;Width&gt;19&lt;/Width&gt;&lt;AllowClick&gt;false&lt;/AllowClick&gt;&lt;/Column&gt;'
|| '&lt;Column&gt;&lt;ColumnIndex&gt;3&lt;/ColumnIndex&gt;&lt;Align&gt;NotSet&lt;/Align&gt;&lt;DisplayFormat /&gt;&lt;Width&gt;19&lt;/Width&gt;&lt;AllowClick&gt;false&lt;/AllowClick&gt;&lt;/Column&gt;'
|| '&lt;/TitleColumns&gt;&lt;/ReportSerializerInterface&gt;</表式></参数>'
|| '<主栏><序号>001</序号><汇总指标流水号>1E89D1D5-152F-409B-8B3C-EECCA0A519C2</汇总指标流水号><起始级别>0</起始级别></主栏>'
|| '<宾栏><序号>001</序号><汇总指标流水号>715AD164-87BB-4ACC-B00F-33564EEBD8B9</汇总指标流水号></宾栏></汇总表>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '汇总数据源维护'),
  ('系统管理', '汇总指标维护'),
  ('统计', '附加汇总表维护'),
  ('统计', '分街道单位情况');
