-- The program's start: the login element, the welcome page, the account pages, a
-- record-count element for the welcome list, a second theme and a site file for 关于.
-- XML in image columns (n_module.StructDataSet, n_element.Params) is UTF-8 text, as
-- ClientBase reads it through a MemoryStream.

------------------------------------------------------------------------------------------------
-- Modules. StructDataSet of a non-Bill module is the XSD of its element parameters
-- (ClientBase.GetModuleParamStruct reads it with ReadXmlSchema, then an element's Params with
-- ReadXml(IgnoreSchema)): 欢迎 lists element names in table 工作元素, RecordView takes its SQL
-- from SelectParam (GetElementRecordCount counts that SQL).
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('登录', 'Module', null),
  ('更改密码', 'Module', null),
  ('设置数据处理地', 'Module', null),
  ('欢迎', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="欢迎" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="欢迎" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="工作元素">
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
  ('RecordView', 'Module', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="RecordView" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="RecordView" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="SelectParam">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="SQL" type="xs:string" minOccurs="0" />
              <xs:element name="KeyFields" type="xs:string" minOccurs="0" />
              <xs:element name="DatabaseName" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>', 'UTF8'));

------------------------------------------------------------------------------------------------
-- Elements. The menu (Main/left.aspx) groups them by Category, a backslash path whose words may
-- carry an "NN." ordering prefix; 欢迎 has none, so it is a root node and the first page the
-- content frame opens. 登录 is run before anyone is logged in (Default.aspx), so no role lists it.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('登录', '登录', '', '登录', null),
  ('欢迎', '欢迎', '', '欢迎', convert_to(
'<欢迎>
  <工作元素>
    <名称>行政区划代码</名称>
  </工作元素>
</欢迎>', 'UTF8')),
  ('更改密码', '更改密码', '01.个人设置', '更改密码', null),
  ('设置数据处理地', '设置数据处理地', '01.个人设置', '设置数据处理地', null),
  ('行政区划代码', 'RecordView', '02.基础数据\01.代码表', '行政区划代码', convert_to(
'<RecordView>
  <SelectParam>
    <SQL>select 代码, 名称 from 行政区划代码表</SQL>
    <KeyFields>代码</KeyFields>
    <AllowPage>true</AllowPage>
    <DatabaseName></DatabaseName>
  </SelectParam>
  <参数 />
</RecordView>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('公共', '欢迎'),
  ('公共', '更改密码'),
  ('公共', '设置数据处理地'),
  ('公共', '行政区划代码');

------------------------------------------------------------------------------------------------
-- A second theme for the theme menu (left.aspx).
------------------------------------------------------------------------------------------------
insert into 界面风格 (名称, 显示顺序, 左边背景色, 左边前景色, 右边背景色, 右边前景色, 下边背景色, 下边前景色) values
  ('银灰', 2, '#F0F0F0', '#333333', '#FAFAFA', '#333333', '#C0C0C0', '#000000');

------------------------------------------------------------------------------------------------
-- A site file that tag.aspx's 关于 writes into the site (Web='1'); Content is compressed as
-- P.OftenFunction.CompressBytes makes it (a zip with one entry), here the UTF-8 text
-- "基本单位清查 版本说明\n".
------------------------------------------------------------------------------------------------
insert into n_sysfile (FullFileName, Content, LastWriteTime, Web) values
  ('Doc/版本说明.txt', decode('504b0304140000000800675f8e5dfc3a1f012300000020000000030000004e65777b3a7fd7b3396b9ef64e7db2b7f7d98ed667f3972a3cefec000abd58bfe5d98c3e2e00504b01021400140000000800675f8e5dfc3a1f0123000000200000000300000000000000000000000000000000004e6577504b0506000000000100010031000000440000000000', 'hex'), '2024-01-01 00:00:00', '1');

------------------------------------------------------------------------------------------------
-- 新建工作元素: the element editor (工作元素, a Bill over n_element) opened for a new element; it
-- opens a module's parameter editor such as 欢迎_ParamSetting. The bill's StructDataSet is the
-- XSD of its table; Param BillOperateStyle bNew makes BillBase start a new record.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('工作元素', 'Bill', convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema id="工作元素" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="工作元素" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_element">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" type="xs:string" minOccurs="0" />
              <xs:element name="ModuleName" type="xs:string" minOccurs="0" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
              <xs:element name="Params" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>', 'UTF8'));

insert into n_ModuleBill (Name, AllowLog) values
  ('工作元素', '0');

insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新建工作元素', '工作元素', '03.系统管理', '新建工作元素', convert_to(
'<NewDataSet>
  <Param>
    <Name>BillOperateStyle</Name>
    <Value>bNew</Value>
  </Param>
</NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '新建工作元素');
