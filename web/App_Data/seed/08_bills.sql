-- Bills (frmCommonBill), the change log (日志), background tasks (任务) and messages
-- (短消息). Element parameters are the Params DataSet XML each page reads (a Bill module's
-- table Param(Name, Value): BillOperateStyle, FillData ...); a module's StructDataSet is the XSD
-- of its bill DataSet: the master table first, then its detail tables with their relations.

------------------------------------------------------------------------------------------------
-- Bill modules. 行业代码表 has no page of its own, so WebClient opens it in Common/frmCommonBill.aspx;
-- its changes are logged (AllowLog) and its AfterChangeSQL trims the saved name. 日志 holds the
-- n_log rows that SaveData writes and 日志 (028) shows; 短消息 a message with its processes;
-- 任务 (012) loads its n_task row itself.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('行业代码表', 'Bill', convert_to($xsd$
<xs:schema id="行业代码表" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="行业代码表" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="行业代码表">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="代码" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="4" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="名称" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//行业代码表" />
      <xs:field xpath="代码" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('日志', 'Bill', convert_to($xsd$
<xs:schema id="日志" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="日志" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_log">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="36" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="用户名称" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="部门代码" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="12" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="部门名称" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="时间" type="xs:dateTime" minOccurs="0" />
              <xs:element name="工作元素" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="单据" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="备注" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="IP" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="主键值" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="格式版本" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="内容" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="导出标记" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="1" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_log" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('短消息', 'Bill', convert_to($xsd$
<xs:schema id="短消息" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="短消息" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_message">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="36" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="发送人" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="发送时间" type="xs:dateTime" minOccurs="0" />
              <xs:element name="主题" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="接收人" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="4000" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="状态" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="内容" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="n_MessageProcess">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="消息流水号">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="36" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="处理名称">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="执行工作元素" minOccurs="0">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="参数" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_message" />
      <xs:field xpath="流水号" />
    </xs:unique>
    <xs:unique name="n_MessageProcess_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_MessageProcess" />
      <xs:field xpath="消息流水号" />
      <xs:field xpath="处理名称" />
    </xs:unique>
    <xs:keyref name="n_message_n_MessageProcess" refer="Constraint1">
      <xs:selector xpath=".//n_MessageProcess" />
      <xs:field xpath="消息流水号" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('任务', 'Bill', null);

insert into n_ModuleBill (Name, BeforeChangeSQL, AfterChangeSQL, AllowLog) values
  ('行业代码表', null, convert_to('update 行业代码表 set 名称 = ltrim(rtrim(名称)) where 代码 = {$$主键值}', 'UTF8'), '1');

------------------------------------------------------------------------------------------------
-- Save check of 行业代码表 (BillBase.OnSaveQuery): a 必改 rule refuses the save while its term
-- matches the record.
------------------------------------------------------------------------------------------------
insert into n_TableCheckSetting (Name, TableName, DisplayLabel) values
  ('行业代码表', '行业代码表', '行业代码表');

insert into n_check (ID, TableName, Category, DisplayLabel, Term, SaveCheck, Columns) values
  ('行业代码位数', '行业代码表', '必改', '行业代码应为2位或4位', convert_to('len(代码) <> 2 and len(代码) <> 4', 'UTF8'), '1', '代码');

------------------------------------------------------------------------------------------------
-- Elements of the bills, the log, the tasks and the messages.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新增行业代码', '行业代码表', '02.基础数据\01.代码表', '新增行业代码', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改行业代码', '行业代码表', null, '修改行业代码', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('删除行业代码', '行业代码表', null, '删除行业代码', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bDel</Value></Param></NewDataSet>', 'UTF8')),
  ('日志明细', '日志', null, '日志明细', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bLock</Value></Param></NewDataSet>', 'UTF8')),
  ('查看任务', '任务', null, '查看任务', null),
  ('阅读短消息', '短消息', null, '阅读短消息', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>View</Value></Param></NewDataSet>', 'UTF8')),
  ('发送短消息', '短消息', '04.消息与任务', '发送短消息', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>Append</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;发送人&lt;/ColumnName&gt;&lt;Value&gt;{$$UserName}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;发送时间&lt;/ColumnName&gt;&lt;Value&gt;{$$系统时间}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;状态&lt;/ColumnName&gt;&lt;Value&gt;''未读''&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8'));

-- Lists (记录列表, module RecordView): SelectParam's SQL with its key fields, Process the elements
-- a row (NeedKeyValue) or the menu opens. 日志查看 is what a bill's 日志 button opens, with the
-- bill and key as its RecordBrowserParam's 条件; each log row opens 日志明细. The module RecordView
-- and the XSD of its Params (SelectParam, 取数指标, Process, 参数 ...) are 06_start's and 07_recordview's.
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('行业代码列表', 'RecordView', '02.基础数据\01.代码表', '行业代码', convert_to(
'<NewDataSet><SelectParam><SQL>select 代码, 名称 from 行业代码表</SQL><KeyFields>代码</KeyFields><AllowPage>true</AllowPage><UpdateTableName>行业代码表</UpdateTableName></SelectParam>'
|| '<取数指标><名称>代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标><取数指标><名称>名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改行业代码</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增行业代码</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<Process><OrderNo>3</OrderNo><ElementName>删除行业代码</ElementName><DisplayLabel>删除</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('日志查看', 'RecordView', null, '日志查看', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 时间, 用户名称, 部门名称, 工作元素, 单据, 主键值, 备注 from n_log</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>时间</名称><显示>true</显示><排序方式>降序</排序方式></取数指标><取数指标><名称>用户名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>部门名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>工作元素</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>单据</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>主键值</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>备注</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>日志明细</ElementName><DisplayLabel>明细</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('我的短消息', 'RecordView', '04.消息与任务', '短消息', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 主题, 发送人, 发送时间, 状态 from n_message where '','' + 接收人 + '','' like ''%,'' + {$$UserName} + '',%''</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>主题</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>发送人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>发送时间</名称><显示>true</显示><排序方式>降序</排序方式></取数指标><取数指标><名称>状态</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>阅读短消息</ElementName><DisplayLabel>阅读</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>发送短消息</ElementName><DisplayLabel>发送短消息</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8')),
  ('我的任务', 'RecordView', '04.消息与任务', '后台任务', convert_to(
'<NewDataSet><SelectParam><SQL>select 流水号, 任务名称, 类型, 状态, 开始时间, 结束时间 from n_task where 发起人 = {$$UserName}</SQL><KeyFields>流水号</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>任务名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>类型</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>状态</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>开始时间</名称><显示>true</显示><排序方式>降序</排序方式></取数指标><取数指标><名称>结束时间</名称><显示>true</显示><排序方式>没有</排序方式></取数指标><取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>查看任务</ElementName><DisplayLabel>查看</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '行业代码列表'),
  ('公共', '我的短消息'),
  ('公共', '我的任务'),
  ('系统管理', '新增行业代码'),
  ('公共', '发送短消息');

------------------------------------------------------------------------------------------------
-- 角色: a Bill module with a detail table and no page of its own, so its elements open in
-- Common/frmCommonBill.aspx, which edits the role's elements (n_roleelement) in a grid. The new
-- role's Name defaults to '' as the key its detail rows take until the save sets it.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('角色', 'Bill', convert_to($xsd$
<xs:schema id="角色" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="角色" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_role">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="n_roleelement">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="RoleName">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="ElementName">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_role" />
      <xs:field xpath="Name" />
    </xs:unique>
    <xs:unique name="n_roleelement_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_roleelement" />
      <xs:field xpath="RoleName" />
      <xs:field xpath="ElementName" />
    </xs:unique>
    <xs:keyref name="n_role_n_roleelement" refer="Constraint1">
      <xs:selector xpath=".//n_roleelement" />
      <xs:field xpath="RoleName" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8'));

insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新增角色', '角色', '03.系统管理\08.角色', '新增角色', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改角色', '角色', null, '修改角色', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('角色维护', 'RecordView', '03.系统管理\08.角色', '角色', convert_to(
'<NewDataSet><SelectParam><SQL>select Name from n_role</SQL><KeyFields>Name</KeyFields><AllowPage>true</AllowPage></SelectParam>'
|| '<取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>'
|| '<Process><OrderNo>1</OrderNo><ElementName>修改角色</ElementName><DisplayLabel>修改</DisplayLabel><NeedKeyValue>true</NeedKeyValue></Process>'
|| '<Process><OrderNo>2</OrderNo><ElementName>新增角色</ElementName><DisplayLabel>新增</DisplayLabel><NeedKeyValue>false</NeedKeyValue></Process>'
|| '<参数 /></NewDataSet>', 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '角色维护'),
  ('系统管理', '新增角色');
