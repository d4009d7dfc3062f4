-- Census entry. 单位清查表 (063's page dwqcb) with its 产业附表 dialog (009), 产业附表录入
-- (010), 个体户清查表 (066), 装订封面 (081, page zdfm) and the department registers 部门单位表 (054) and
-- 部门个体户 (053). 设置年报标志 (051) and its process elements, the region list 行政区划代码维护 and the
-- unit list 单位清查数据查询 are 07_recordview's; the module 部门单位表 and its new-record element
-- 部门单位表录入 are 09_jet's. Each Bill module's StructDataSet is the XSD of its
-- bill DataSet: the master table first, then the detail table keyed as the pages find its rows,
-- with the relation that FillDataSetByID follows. A new record's 流水号 is filled with {$$GUID};
-- the forms' 统计局代码 and the registers' 登记机关行政区划代码 with the user's 部门代码.

------------------------------------------------------------------------------------------------
-- Modules. 产业附表录入 is a page of its own (ModuleBase) without parameters. zdfm's DataSet does not
-- enforce its constraints: when an area code is entered, the page first takes the rows of the grid
-- it showed before (for the empty code every region, whose last three digits repeat) into
-- 装订封面明细 and then shows the area's own sub-areas, whose rows the save writes in their place.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('dwqcb', 'Bill', convert_to($xsd$
<xs:schema id="dwqcb" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="dwqcb" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="单位清查表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="9" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="专业标识" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="法定代表人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="法人性别" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="详细地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位类型" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="产业活动单位数" type="xs:int" minOccurs="0" />
              <xs:element name="归属法人单位代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="9" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="归属法人单位名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="归属法人单位地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="归属法人行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="主要业务活动1" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="主要业务活动2" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="主要业务活动3" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行业代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="4" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_工商" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_工商" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_编制" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_编制" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_民政" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_民政" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_国税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_国税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_地税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_地税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_其他" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_其他" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机构类型" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="期末从业人员数" type="xs:int" minOccurs="0" />
              <xs:element name="营业状态" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="执行会计制度类别" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="营业收入" type="xs:decimal" minOccurs="0" />
              <xs:element name="主营业务收入" type="xs:decimal" minOccurs="0" />
              <xs:element name="营业利润" type="xs:decimal" minOccurs="0" />
              <xs:element name="财务支出" type="xs:decimal" minOccurs="0" />
              <xs:element name="工资福利支出" type="xs:decimal" minOccurs="0" />
              <xs:element name="固定资产原价" type="xs:decimal" minOccurs="0" />
              <xs:element name="资质等级单位" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="连锁总店" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="星级等级单位" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表人联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表日期" type="xs:dateTime" minOccurs="0" />
              <xs:element name="地县附加1" type="xs:decimal" minOccurs="0" />
              <xs:element name="地县附加2" type="xs:decimal" minOccurs="0" />
              <xs:element name="地县附加3" type="xs:decimal" minOccurs="0" />
              <xs:element name="附加标记1" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记2" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记3" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记4" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记5" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记6" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项1" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项2" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项3" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项4" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项5" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项6" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项7" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项8" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项9" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项10" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项11" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项12" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="统计局代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="年报单位" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="核查顺序码" type="xs:int" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="单位清查表产业附表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="主表流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="序号" type="xs:int" />
              <xs:element name="单位代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="9" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="100" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="20" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="详细地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="80" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="专业代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//单位清查表" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:unique name="单位清查表产业附表_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//单位清查表产业附表" />
      <xs:field xpath="主表流水号" />
      <xs:field xpath="序号" />
    </xs:unique>
    <xs:keyref name="单位清查表_单位清查表产业附表" refer="Constraint1">
      <xs:selector xpath=".//单位清查表产业附表" />
      <xs:field xpath="主表流水号" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('个体户清查表', 'Bill', convert_to($xsd$
<xs:schema id="个体户清查表" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="个体户清查表" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="个体户清查表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="清查顺序号" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="个体户名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行业大类" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="2" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="从业人员" type="xs:int" minOccurs="0" />
              <xs:element name="市场名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="市场内经营" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="工商执照" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="税务证书" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="详细地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表人联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="填表日期" type="xs:dateTime" minOccurs="0" />
              <xs:element name="统计局代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="地县附加1" type="xs:decimal" minOccurs="0" />
              <xs:element name="地县附加2" type="xs:decimal" minOccurs="0" />
              <xs:element name="地县附加3" type="xs:decimal" minOccurs="0" />
              <xs:element name="附加标记1" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记2" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记3" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记4" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记5" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加标记6" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项1" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项2" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项3" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项4" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项5" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项6" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项7" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项8" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项9" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项10" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项11" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="附加选项12" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//个体户清查表" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('zdfm', 'Bill', convert_to($xsd$
<xs:schema id="zdfm" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="zdfm" msdata:IsDataSet="true" msdata:EnforceConstraints="False" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="装订封面">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="普查区代码" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="法人单位数" type="xs:int" minOccurs="0" />
              <xs:element name="产业单位数" type="xs:int" minOccurs="0" />
              <xs:element name="个体户数量" type="xs:int" minOccurs="0" />
              <xs:element name="普查责任人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="普查指导员" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="审表人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="装订封面明细">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="普查区代码" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="代码" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="3" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="普查责任人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="普查指导员" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="普查员" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="100" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//装订封面" />
      <xs:field xpath="普查区代码" />
    </xs:unique>
    <xs:unique name="装订封面明细_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//装订封面明细" />
      <xs:field xpath="普查区代码" />
      <xs:field xpath="代码" />
    </xs:unique>
    <xs:keyref name="装订封面_装订封面明细" refer="Constraint1">
      <xs:selector xpath=".//装订封面明细" />
      <xs:field xpath="普查区代码" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('部门个体户', 'Bill', convert_to($xsd$
<xs:schema id="部门个体户" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="部门个体户" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="部门个体户">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记机关代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="2" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记机关行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="部门个体户明细">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="主表流水号" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="详细地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="联系人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="备注" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//部门个体户" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:unique name="部门个体户明细_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//部门个体户明细" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:keyref name="部门个体户_部门个体户明细" refer="Constraint1">
      <xs:selector xpath=".//部门个体户明细" />
      <xs:field xpath="主表流水号" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('产业附表录入', 'Module', null);

------------------------------------------------------------------------------------------------
-- Elements. The forms open new (their pages reload a blank form after each new record) or by key
-- from the lists; 行业代码查询 is the industry list the census form picks codes from
-- (GetSelectElementRecordURL), as it does regions from 07's 行政区划代码维护; 单位清查数据维护 is the
-- list the form's 产业单位列表 link opens when editing.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新增单位清查表', 'dwqcb', '03.清查数据', '单位清查表录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Insert</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;统计局代码&lt;/ColumnName&gt;&lt;Value&gt;{$$部门代码}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改单位清查表', 'dwqcb', null, '修改单位清查表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Update</Value></Param></NewDataSet>', 'UTF8')),
  ('产业附表录入', '产业附表录入', '03.清查数据', '产业附表录入', null),
  ('新增个体户清查表', '个体户清查表', '03.清查数据', '个体户清查表录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>NEW</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;统计局代码&lt;/ColumnName&gt;&lt;Value&gt;{$$部门代码}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改个体户清查表', '个体户清查表', null, '修改个体户清查表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Update</Value></Param></NewDataSet>', 'UTF8')),
  ('新增装订封面', 'zdfm', '03.清查数据', '装订封面录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改装订封面', 'zdfm', null, '修改装订封面', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('修改部门单位表', '部门单位表', null, '修改部门单位表', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>scEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增部门个体户', '部门个体户', '03.清查数据', '部门个体户录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Add</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;登记机关行政区划代码&lt;/ColumnName&gt;&lt;Value&gt;{$$部门代码}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改部门个体户', '部门个体户', null, '修改部门个体户', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Edit</Value></Param></NewDataSet>', 'UTF8')),
  ('行业代码查询', 'RecordView', '02.基础数据\01.代码表', '行业代码查询', convert_to(
'<NewDataSet><SelectParam><SQL>select 代码, 名称 from 行业代码表</SQL><KeyFields>代码</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('单位清查数据维护', 'RecordView', '03.清查数据', '单位清查数据维护', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 单位代码, 单位名称, 单位类型, 归属法人单位代码, 行政区划代码, 统计局代码 from 单位清查表</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>单位代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>单位名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>单位类型</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>归属法人单位代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>统计局代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改单位清查表</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增单位清查表</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('个体户清查数据维护', 'RecordView', '03.清查数据', '个体户清查数据维护', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 行政区划代码, 清查顺序号, 个体户名称, 详细地址 from 个体户清查表</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>清查顺序号</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>个体户名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>详细地址</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改个体户清查表</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增个体户清查表</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('装订封面维护', 'RecordView', '03.清查数据', '装订封面维护', convert_to(
'<NewDataSet><SelectParam><SQL>select 普查区代码, 普查责任人, 普查指导员, 审表人 from 装订封面</SQL><KeyFields>普查区代码</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>普查区代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>普查责任人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>普查指导员</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>审表人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改装订封面</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增装订封面</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('部门单位数据维护', 'RecordView', '03.清查数据', '部门单位表', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 登记机关代码, 登记机关级别代码, 登记机关行政区划代码, 统计时间, 填表人 from 部门单位表</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>登记机关代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>登记机关级别代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>登记机关行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>统计时间</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>填表人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改部门单位表</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>部门单位表录入</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('部门个体户数据维护', 'RecordView', '03.清查数据', '部门个体户', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 登记机关代码, 登记机关行政区划代码 from 部门个体户</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>登记机关代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>登记机关行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改部门个体户</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增部门个体户</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('统计', '新增单位清查表'),
  ('统计', '产业附表录入'),
  ('统计', '新增个体户清查表'),
  ('统计', '新增装订封面'),
  ('统计', '新增部门个体户'),
  ('统计', '行业代码查询'),
  ('统计', '单位清查数据维护'),
  ('统计', '个体户清查数据维护'),
  ('统计', '装订封面维护'),
  ('统计', '部门单位数据维护'),
  ('统计', '部门个体户数据维护');

------------------------------------------------------------------------------------------------
-- The previous census's registers that 检查代码 looks codes up in (not real units; each 单位代码
-- carries its check digit), and a legal unit with establishments (单位类型 2) in 玄武区 whose
-- establishments 产业附表录入 enters.
------------------------------------------------------------------------------------------------
insert into 法人单位表 (F01法人单位代码, F02法人单位名称, F03法定代表人, F041行政区划代码, F042详细地址, F052电话号码, F061主要业务活动1, F062主要业务活动2, F063主要业务活动3, F064行业代码, F14机构类型, F160产业活动单位数_总计) values
  ('720100018', '南京长江路文化传播有限公司', '陈立', '320102001001', '长江路88号', '025-84400101', '文化传播', '广告设计', null, '7221', '1', 1),
  ('720100026', '南京珠江路电子商城有限公司', '周敏', '320102001002', '珠江路256号', '025-84400102', '电子产品零售', null, null, '5211', '1', 2);

insert into 产业活动单位表 (C01产业活动单位代码, C02产业活动单位名称, C041行政区划代码, C042详细地址, C052电话号码, C061主要业务活动1, C062主要业务活动2, C063主要业务活动3, C064行业代码, C251归属法人单位代码, C253归属法人单位名称) values
  ('720200019', '珠江路电子商城第一门店', '320102001002', '珠江路258号', '025-84400103', '电子产品零售', null, null, '5211', '720100026', '南京珠江路电子商城有限公司'),
  ('720200027', '珠江路电子商城第二门店', '320102002001', '北京东路12号', '025-84400104', '电子产品零售', null, null, '5211', '720100026', '南京珠江路电子商城有限公司');

insert into 单位清查表 (流水号, 单位代码, 单位名称, 法定代表人, 详细地址, 行政区划代码, 单位类型, 产业活动单位数, 主要业务活动1, 行业代码, 统计局代码) values
  ('0B4E2C71-9A35-4F1E-8C62-7D15A3E9B420', '720100034', '南京太平北路餐饮管理有限公司', '吴刚', '太平北路20号', '320102002001', '2', 2, '餐饮管理', '7221', '320102000000');
