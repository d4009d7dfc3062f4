-- Administration pages. 工作元素 (elements and their module parameter editors), 统计机构
-- (offices, n_dept), 统计人员 (users, n_user with their n_userrole rows), 版本历史 and 信息发布
-- (plain bills), 清理规则 (stored cleanup SQL) and the labels of the census forms' extra fields
-- (附加字段设置, 地县附加字段设置, kept in 系统选项). Each page is reached from the menu, directly
-- or through a list (记录列表, module RecordView of 06/07) whose rows open the page for a record.

------------------------------------------------------------------------------------------------
-- 工作元素 is 06_start's Bill over n_element: its XSD gains the key (Name, default "" for a new
-- element), which GetBillRecord fills an existing element by.
------------------------------------------------------------------------------------------------
update n_module set StructDataSet = convert_to($xsd$
<xs:schema id="工作元素" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="工作元素" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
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
</xs:schema>
$xsd$, 'UTF8')
where Name = '工作元素';

update n_element set Category = '03.系统管理\01.工作元素' where Name = '新建工作元素';

------------------------------------------------------------------------------------------------
-- Modules. 外部链接 is a Module whose parameters (table 参数, column URL) its editor
-- 外部链接_ParamSetting (004) edits; its page (004) takes the user to that URL. The bills'
-- StructDataSet is the XSD of their tables: 统计人员 holds the user and its roles (n_userrole,
-- related by UserName), which the page rebuilds on every save.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('外部链接', 'Module', convert_to($xsd$
<xs:schema id="外部链接" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="外部链接" msdata:IsDataSet="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="参数">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="URL" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('附加字段设置', 'Module', null),
  ('地县附加字段设置', 'Module', null),
  ('统计机构', 'Bill', convert_to($xsd$
<xs:schema id="统计机构" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="统计机构" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_dept">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Code" type="xs:string" default="" />
              <xs:element name="Name" type="xs:string" minOccurs="0" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_dept" />
      <xs:field xpath="Code" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('统计人员', 'Bill', convert_to($xsd$
<xs:schema id="统计人员" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="统计人员" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_user">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" type="xs:string" default="" />
              <xs:element name="Password" type="xs:string" minOccurs="0" />
              <xs:element name="DeptCode" type="xs:string" minOccurs="0" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
              <xs:element name="Enable" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="n_userrole">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="UserName" type="xs:string" />
              <xs:element name="RoleName" type="xs:string" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_user" />
      <xs:field xpath="Name" />
    </xs:unique>
    <xs:unique name="n_userrole_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_userrole" />
      <xs:field xpath="UserName" />
      <xs:field xpath="RoleName" />
    </xs:unique>
    <xs:keyref name="n_user_n_userrole" refer="Constraint1">
      <xs:selector xpath=".//n_userrole" />
      <xs:field xpath="UserName" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('版本历史', 'Bill', convert_to($xsd$
<xs:schema id="版本历史" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="版本历史" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="版本历史">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="版本号" type="xs:string" default="" />
              <xs:element name="发布日期" type="xs:dateTime" minOccurs="0" />
              <xs:element name="说明" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//版本历史" />
      <xs:field xpath="版本号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('信息发布', 'Bill', convert_to($xsd$
<xs:schema id="信息发布" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="信息发布" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="信息发布">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" type="xs:string" default="" />
              <xs:element name="序号" type="xs:int" minOccurs="0" />
              <xs:element name="主题" type="xs:string" minOccurs="0" />
              <xs:element name="发布内容" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//信息发布" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('清理规则', 'Bill', convert_to($xsd$
<xs:schema id="清理规则" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="清理规则" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="清理规则">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" type="xs:string" default="" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
              <xs:element name="DeptCode" type="xs:string" minOccurs="0" />
              <xs:element name="Sql" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//清理规则" />
      <xs:field xpath="Name" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8'));

insert into n_ModuleBill (Name, AllowLog) values
  ('统计机构', '0'),
  ('统计人员', '0'),
  ('版本历史', '0'),
  ('信息发布', '0'),
  ('清理规则', '0');

------------------------------------------------------------------------------------------------
-- The bills' elements: a new record (BillOperateStyle bNew), an existing one (bEdit, opened from
-- a list row with its key), 信息发布's published view (显示单据) and 清理规则's run (执行清理规则
-- runs the rule's SQL as it opens). 信息发布's key is filled with a GUID (FillData).
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('修改工作元素', '工作元素', null, '修改工作元素', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增统计机构', '统计机构', '03.系统管理\02.统计机构', '新增统计机构', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改统计机构', '统计机构', null, '修改统计机构', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增统计人员', '统计人员', '03.系统管理\03.统计人员', '新增统计人员', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改统计人员', '统计人员', null, '修改统计人员', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增版本历史', '版本历史', '03.系统管理\04.版本历史', '新增版本历史', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改版本历史', '版本历史', null, '修改版本历史', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增信息发布', '信息发布', '03.系统管理\05.信息发布', '新增信息发布', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改信息发布', '信息发布', null, '修改信息发布', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('显示信息发布', '信息发布', null, '显示信息发布', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>显示单据</Value></Param></NewDataSet>', 'UTF8')),
  ('新增清理规则', '清理规则', '03.系统管理\06.清理规则', '新增清理规则', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改清理规则', '清理规则', null, '修改清理规则', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('执行清理规则', '清理规则', null, '执行清理规则', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bLock</Value></Param></NewDataSet>', 'UTF8')),
  ('附加字段设置', '附加字段设置', '03.系统管理\07.附加字段', '附加字段设置', null),
  ('地县附加字段设置', '地县附加字段设置', '03.系统管理\07.附加字段', '地县附加字段设置', null);

-- A 外部链接 element: the site file 关于 writes (06_start's n_sysfile row).
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('版本说明', '外部链接', '03.系统管理\04.版本历史', '版本说明', convert_to(
'<外部链接><参数><URL>/Doc/版本说明.txt</URL></参数></外部链接>', 'UTF8'));

------------------------------------------------------------------------------------------------
-- The lists (记录列表). 统计机构维护 is also the office picker of 统计人员
-- (GetSelectElementRecordURL): opened with S=1, a double-clicked row hands back its Code.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('工作元素维护', 'RecordView', '03.系统管理\01.工作元素', '工作元素', convert_to(
'<NewDataSet><SelectParam><SQL>select Name, DisplayLabel, Category, ModuleName from n_element</SQL><KeyFields>Name</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>DisplayLabel</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>ModuleName</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改工作元素</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新建工作元素</ElementName><DisplayLabel>新建</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('统计机构维护', 'RecordView', '03.系统管理\02.统计机构', '统计机构', convert_to(
'<NewDataSet><SelectParam><SQL>select Code, Name, Category from n_dept</SQL><KeyFields>Code</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Code</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>Name</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改统计机构</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增统计机构</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('统计人员维护', 'RecordView', '03.系统管理\03.统计人员', '统计人员', convert_to(
'<NewDataSet><SelectParam><SQL>select Name, DeptCode, Category, Enable from n_user</SQL><KeyFields>Name</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>DeptCode</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>Enable</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改统计人员</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增统计人员</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('版本历史列表', 'RecordView', '03.系统管理\04.版本历史', '版本历史', convert_to(
'<NewDataSet><SelectParam><SQL>select 版本号, 发布日期, 说明 from 版本历史</SQL><KeyFields>版本号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>版本号</名称><显示>true</显示><排序方式>降序</排序方式></取数指标><取数指标><名称>发布日期</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>说明</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改版本历史</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增版本历史</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('信息发布列表', 'RecordView', '03.系统管理\05.信息发布', '信息发布', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 序号, 主题 from 信息发布</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>序号</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>主题</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>显示信息发布</ElementName><DisplayLabel>显示</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>修改信息发布</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>3</OrderNo><ElementName>新增信息发布</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('清理规则列表', 'RecordView', '03.系统管理\06.清理规则', '清理规则', convert_to(
'<NewDataSet><SelectParam><SQL>select Name, Category, DeptCode from 清理规则</SQL><KeyFields>Name</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>DeptCode</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>执行清理规则</ElementName><DisplayLabel>执行</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>修改清理规则</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>3</OrderNo><ElementName>新增清理规则</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '工作元素维护'),
  ('系统管理', '统计机构维护'),
  ('系统管理', '新增统计机构'),
  ('系统管理', '统计人员维护'),
  ('系统管理', '新增统计人员'),
  ('系统管理', '版本历史列表'),
  ('系统管理', '新增版本历史'),
  ('系统管理', '信息发布列表'),
  ('系统管理', '新增信息发布'),
  ('系统管理', '清理规则列表'),
  ('系统管理', '新增清理规则'),
  ('系统管理', '附加字段设置'),
  ('系统管理', '地县附加字段设置'),
  ('系统管理', '版本说明');
