-- The jobs of the Jet stand-in (Access and Excel files, stubs/JetStandIn).
-- 单位清查表打印 is a record list (记录列表, module RecordView of 06/07) over the sample units of
-- 07_recordview with 打印预览, 打印格式设计 and 导出数据 (导出MDB文件) on; its Params' 打印格式 holds
-- the print format that printdesign (071) takes in or clears. 部门单位表录入 opens the register form
-- 部门单位表 (054) for a new record, whose detail rows come from an uploaded .csv/.xls/.mdb.

------------------------------------------------------------------------------------------------
-- The record list with printing.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('单位清查表打印', 'RecordView', '03.清查数据', '单位清查表打印', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 流水号, 单位代码, 单位名称, 行政区划代码, 期末从业人员数, 营业收入 from 单位清查表</SQL>
    <KeyFields>流水号</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>单位代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>单位名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>期末从业人员数</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>营业收入</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>流水号</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <参数>
    <允许替换>false</允许替换>
    <允许全部删除>false</允许全部删除>
    <允许打印预览>true</允许打印预览>
    <允许打印设计>true</允许打印设计>
    <允许数据导出>true</允许数据导出>
  </参数>
</RecordView>$p$, 'UTF8'));

------------------------------------------------------------------------------------------------
-- The register form 部门单位表 (054): the register (部门单位表) and its rows (部门单位表明细),
-- tied by 主表流水号. A new record gets its key from FillData and the user's area as the
-- registrar's area, which fills a row that names none.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('部门单位表', 'Bill', convert_to($xsd$
<xs:schema id="部门单位表" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="部门单位表" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="部门单位表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default="">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="登记机关代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="2" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="登记机关级别代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="登记机关行政区划代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="统计时间" type="xs:dateTime" minOccurs="0" />
              <xs:element name="单位负责人" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="填表人" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="报出日期" type="xs:dateTime" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="部门单位表明细">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="主表流水号" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="部门登记证号" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="组织机构代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="单位名称" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="法定代表人" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="详细地址" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="行政区划代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="邮政编码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="6" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="联系电话" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="行业代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="4" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="单位类别代码" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="2" /></xs:restriction></xs:simpleType>
              </xs:element>
              <xs:element name="备注" minOccurs="0">
                <xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//部门单位表" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:unique name="部门单位表明细_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//部门单位表明细" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:keyref name="部门单位表_部门单位表明细" refer="Constraint1">
      <xs:selector xpath=".//部门单位表明细" />
      <xs:field xpath="主表流水号" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8'));

insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('部门单位表录入', '部门单位表', '03.清查数据', '部门单位表录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;登记机关行政区划代码&lt;/ColumnName&gt;&lt;Value&gt;{$$部门代码}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('统计', '单位清查表打印'),
  ('统计', '部门单位表录入');
