-- Audits. Which tables can be audited (表审核设置, n_TableCheckSetting, with the browse
-- element of each), the conditions (审核条件, n_check), the tasks (审核任务, n_BatchCheckTask with
-- its detail rows), the batch audit per table (数据成批审核) and the audit-result processes
-- (审核结果_功能 over 审核结果_主键列表, 审核结果_提取日志, 审核结果_审核日志).
-- BatchCheck takes a task code; 数据成批审核 hands it a table name, so each auditable table has a
-- task of its own name that takes all its conditions.

------------------------------------------------------------------------------------------------
-- Modules. The three bills are edited in their own pages (050, 018, 017); 审核任务's details
-- hang on its master by ParentCode.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('表审核设置', 'Bill', convert_to($xsd$
<xs:schema id="表审核设置" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="表审核设置" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_TableCheckSetting">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Name" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="TableName" type="xs:string" minOccurs="0" />
              <xs:element name="ElementName" type="xs:string" minOccurs="0" />
              <xs:element name="Term" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_TableCheckSetting" />
      <xs:field xpath="Name" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('审核条件', 'Bill', convert_to($xsd$
<xs:schema id="审核条件" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="审核条件" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_check">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="ID" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="50" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="TableName" type="xs:string" minOccurs="0" />
              <xs:element name="Category" type="xs:string" minOccurs="0" />
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
              <xs:element name="DeptCode" type="xs:string" minOccurs="0" />
              <xs:element name="Term" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="BatchTerm" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="SaveTerm" type="xs:base64Binary" minOccurs="0" />
              <xs:element name="SaveCheck" type="xs:string" minOccurs="0" />
              <xs:element name="BatchCheck" type="xs:string" minOccurs="0" />
              <xs:element name="Columns" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_check" />
      <xs:field xpath="ID" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('审核任务', 'Bill', convert_to($xsd$
<xs:schema id="审核任务" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="审核任务" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="n_BatchCheckTask">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="Code" default="">
                <xs:simpleType>
                  <xs:restriction base="xs:string">
                    <xs:maxLength value="255" />
                  </xs:restriction>
                </xs:simpleType>
              </xs:element>
              <xs:element name="DisplayLabel" type="xs:string" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name="n_BatchCheckTaskDetail">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="ParentCode" type="xs:string" />
              <xs:element name="Code" type="xs:string" />
              <xs:element name="CheckTableName" type="xs:string" minOccurs="0" />
              <xs:element name="CheckCategory" type="xs:string" minOccurs="0" />
              <xs:element name="Term" type="xs:base64Binary" minOccurs="0" />
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_BatchCheckTask" />
      <xs:field xpath="Code" />
    </xs:unique>
    <xs:unique name="n_BatchCheckTaskDetail_Constraint1" msdata:ConstraintName="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//n_BatchCheckTaskDetail" />
      <xs:field xpath="ParentCode" />
      <xs:field xpath="Code" />
    </xs:unique>
    <xs:keyref name="n_BatchCheckTask_n_BatchCheckTaskDetail" refer="Constraint1" msdata:UpdateRule="Cascade" msdata:DeleteRule="Cascade">
      <xs:selector xpath=".//n_BatchCheckTaskDetail" />
      <xs:field xpath="ParentCode" />
    </xs:keyref>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('数据成批审核', 'Module', null),
  ('审核结果_功能', 'Module', null);

------------------------------------------------------------------------------------------------
-- Auditable tables and their conditions. 行业代码表 (08) is browsed in 行业代码列表 and its 必改 rule
-- is audited in batches too. 单位清查表 is browsed in 单位清查数据查询 (07); its conditions hit the
-- sample units of 07: revenue above 100 (万元) per person (2 units), fewer than 10 persons (4 units),
-- and a negative number of persons (none). The export line names the unit ({$column} of the row).
------------------------------------------------------------------------------------------------
update n_TableCheckSetting set ElementName = '行业代码列表', DisplayLabel = '{$代码} {$名称}' where Name = '行业代码表';
update n_check set BatchCheck = '1' where ID = '行业代码位数';

insert into n_TableCheckSetting (Name, TableName, ElementName, DisplayLabel) values
  ('单位清查表', '单位清查表', '单位清查数据查询', '{$单位代码} {$单位名称}');

insert into n_check (ID, TableName, Category, DisplayLabel, BatchTerm, SaveCheck, BatchCheck, Columns) values
  ('单位清查人均收入', '单位清查表', '核实', '人均营业收入超过100万元', convert_to('营业收入 > 期末从业人员数 * 100', 'UTF8'), '0', '1', '期末从业人员数,营业收入'),
  ('单位清查人数过少', '单位清查表', '核实', '期末从业人员不足10人', convert_to('期末从业人员数 < 10', 'UTF8'), '0', '1', '期末从业人员数'),
  ('单位清查人数为负', '单位清查表', '必改', '期末从业人员数不能为负', convert_to('期末从业人员数 < 0', 'UTF8'), '0', '1', '期末从业人员数');

-- Tasks: 单位清查核实 takes the two 核实 conditions of 单位清查表; the tasks named after a table
-- take all of its conditions (数据成批审核).
insert into n_BatchCheckTask (Code, DisplayLabel) values
  ('单位清查核实', '单位清查表核实性审核'),
  ('单位清查表', '单位清查表全部审核条件'),
  ('行业代码表', '行业代码表全部审核条件');

insert into n_BatchCheckTaskDetail (ParentCode, Code, CheckTableName, CheckCategory, Term) values
  ('单位清查核实', '001', '单位清查表', '核实', null),
  ('单位清查表', '001', '单位清查表', null, null),
  ('行业代码表', '001', '行业代码表', null, null);

------------------------------------------------------------------------------------------------
-- Elements of the bills: new and change; 执行审核任务 runs the task it is opened with, 单条审核
-- opens the condition's table filtered by it.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('新增表审核设置', '表审核设置', '05.数据审核', '新增表审核设置', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改表审核设置', '表审核设置', null, '修改表审核设置', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增审核条件', '审核条件', '05.数据审核', '新增审核条件', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改审核条件', '审核条件', null, '修改审核条件', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('单条审核', '审核条件', null, '单条审核', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bLock</Value></Param></NewDataSet>', 'UTF8')),
  ('新增审核任务', '审核任务', '05.数据审核', '新增审核任务', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param></NewDataSet>', 'UTF8')),
  ('修改审核任务', '审核任务', null, '修改审核任务', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('执行审核任务', '审核任务', null, '执行审核任务', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bLock</Value></Param></NewDataSet>', 'UTF8')),
  ('数据成批审核', '数据成批审核', '05.数据审核', '数据成批审核', null),
  -- The processes of 审核结果_功能 (019), each by the name its page switches on.
  ('打开审核任务结果', '审核结果_功能', null, '打开审核任务结果', null),
  ('查看审核结果明细', '审核结果_功能', null, '查看审核结果明细', null),
  ('集中查看审核结果明细', '审核结果_功能', null, '集中查看审核结果明细', null),
  ('审核全部条件', '审核结果_功能', null, '审核全部条件', null),
  ('审核选中条件', '审核结果_功能', null, '审核选中条件', null),
  ('提取全部条件', '审核结果_功能', null, '提取全部条件', null),
  ('提取选中条件', '审核结果_功能', null, '提取选中条件', null);

------------------------------------------------------------------------------------------------
-- Lists (记录列表). 审核结果浏览 shows each condition of each task (key 审核任务代码 + 条件ID, as
-- 审核结果_功能 selects them) with the count its last extraction found for the user's department;
-- 填写审核备注 shows the stored audit hits, whose remarks 成批替换 writes.
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('表审核设置列表', 'RecordView', '05.数据审核', '表审核设置', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select Name, TableName, ElementName, DisplayLabel from n_TableCheckSetting</SQL>
    <KeyFields>Name</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>Name</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>TableName</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>ElementName</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>DisplayLabel</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <Process><OrderNo>1</OrderNo><DisplayLabel>修改</DisplayLabel><ElementName>修改表审核设置</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>2</OrderNo><DisplayLabel>新增</DisplayLabel><ElementName>新增表审核设置</ElementName><NeedKeyValue>false</NeedKeyValue></Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('审核条件列表', 'RecordView', '05.数据审核', '审核条件', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select ID, TableName, Category, DisplayLabel, SaveCheck, BatchCheck, Columns from n_check</SQL>
    <KeyFields>ID</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>TableName</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>ID</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>Category</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>DisplayLabel</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>SaveCheck</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>BatchCheck</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>Columns</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <Process><OrderNo>1</OrderNo><DisplayLabel>修改</DisplayLabel><ElementName>修改审核条件</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>2</OrderNo><DisplayLabel>审核</DisplayLabel><ElementName>单条审核</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>3</OrderNo><DisplayLabel>新增</DisplayLabel><ElementName>新增审核条件</ElementName><NeedKeyValue>false</NeedKeyValue></Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('审核任务列表', 'RecordView', '05.数据审核', '审核任务', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select Code, DisplayLabel from n_BatchCheckTask</SQL>
    <KeyFields>Code</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>Code</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>DisplayLabel</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <Process><OrderNo>1</OrderNo><DisplayLabel>修改</DisplayLabel><ElementName>修改审核任务</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>2</OrderNo><DisplayLabel>执行</DisplayLabel><ElementName>执行审核任务</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>3</OrderNo><DisplayLabel>审核结果</DisplayLabel><ElementName>打开审核任务结果</ElementName><NeedKeyValue>true</NeedKeyValue></Process>
  <Process><OrderNo>4</OrderNo><DisplayLabel>新增</DisplayLabel><ElementName>新增审核任务</ElementName><NeedKeyValue>false</NeedKeyValue></Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('审核结果浏览', 'RecordView', '05.数据审核', '审核结果', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select
  c.ParentCode as 审核任务代码,
  t.DisplayLabel as 审核任务,
  a.ID as 条件ID,
  a.TableName as 表名,
  a.Category as 类别,
  a.DisplayLabel as 审核条件,
  r.错误记录数,
  r.提取时间,
  r.审核时间,
  r.审核人
from
  n_check a inner join n_BatchCheckTaskDetail c on c.CheckTableName = a.TableName and (c.CheckCategory is null or c.CheckCategory = '' or a.Category = c.CheckCategory)
            inner join n_BatchCheckTask t on t.Code = c.ParentCode
            left join 审核结果_提取日志 r on r.审核任务代码 = c.ParentCode and r.条件ID = a.ID and r.部门代码 = {$$部门代码}
where
  a.DeptCode is null or {$$部门代码} like a.DeptCode + '%'</SQL>
    <KeyFields>审核任务代码,条件ID</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>审核任务代码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>审核任务</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>表名</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>条件ID</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>类别</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>审核条件</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>错误记录数</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>提取时间</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>审核时间</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>审核人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <Process><OrderNo>1</OrderNo><DisplayLabel>明细</DisplayLabel><ElementName>查看审核结果明细</ElementName><NeedKeyValue>true</NeedKeyValue><KeyFields>审核任务代码,条件ID</KeyFields></Process>
  <Process><OrderNo>2</OrderNo><DisplayLabel>备注</DisplayLabel><ElementName>填写审核备注</ElementName><NeedKeyValue>true</NeedKeyValue><Caption>{$审核条件} 的审核备注</Caption><Term>条件ID = '{$条件ID}'</Term></Process>
  <Process><OrderNo>3</OrderNo><DisplayLabel>审核全部条件</DisplayLabel><ElementName>审核全部条件</ElementName><NeedKeyValue>false</NeedKeyValue><NeedDetailData>true</NeedDetailData></Process>
  <Process><OrderNo>4</OrderNo><DisplayLabel>审核选中条件</DisplayLabel><ElementName>审核选中条件</ElementName><NeedKeyValue>false</NeedKeyValue><NeedDetailData>true</NeedDetailData></Process>
  <Process><OrderNo>5</OrderNo><DisplayLabel>提取全部条件</DisplayLabel><ElementName>提取全部条件</ElementName><NeedKeyValue>false</NeedKeyValue><NeedDetailData>true</NeedDetailData></Process>
  <Process><OrderNo>6</OrderNo><DisplayLabel>提取选中条件</DisplayLabel><ElementName>提取选中条件</ElementName><NeedKeyValue>false</NeedKeyValue><NeedDetailData>true</NeedDetailData></Process>
  <Process><OrderNo>7</OrderNo><DisplayLabel>集中查看明细</DisplayLabel><ElementName>集中查看审核结果明细</ElementName><NeedKeyValue>false</NeedKeyValue><NeedDetailData>true</NeedDetailData></Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('填写审核备注', 'RecordView', null, '审核备注', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select a.条件ID, b.DisplayLabel as 审核条件, a.主键值, a.有备注, a.审核备注 from 审核结果_主键列表 a inner join n_check b on b.ID = a.条件ID</SQL>
    <KeyFields>条件ID,主键值</KeyFields>
    <AllowPage>true</AllowPage>
    <UpdateTableName>审核结果_主键列表</UpdateTableName>
  </SelectParam>
  <取数指标><名称>审核条件</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>主键值</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>有备注</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>审核备注</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>条件ID</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <参数>
    <允许替换>true</允许替换>
    <允许全部删除>false</允许全部删除>
    <允许打印预览>false</允许打印预览>
    <允许打印设计>false</允许打印设计>
    <允许数据导出>true</允许数据导出>
  </参数>
  <允许替换指标><名称>有备注</名称></允许替换指标>
  <允许替换指标><名称>审核备注</名称></允许替换指标>
</RecordView>$p$, 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('系统管理', '表审核设置列表'),
  ('系统管理', '新增表审核设置'),
  ('系统管理', '审核条件列表'),
  ('系统管理', '新增审核条件'),
  ('统计', '审核任务列表'),
  ('系统管理', '新增审核任务'),
  ('统计', '数据成批审核'),
  ('统计', '审核结果浏览');
