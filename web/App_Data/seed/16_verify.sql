-- Verification (核查). 生成核查数据 (045) merges the department registers (部门单位表 /
-- 部门单位表明细 of 15_census and 09_jet, 部门个体户 / 部门个体户明细) of a county into 核查单位 and 核查个体户;
-- 生成清查底册 (001) renumbers them; 整理地址信息 (026) collects their roads into 路名标准对照, where a
-- road gets its standard name by hand (list 路名标准对照维护); 门牌地址代码 (055) holds the house-number
-- ranges of a standard road with their region code, which 核查数据区划自动划定 (035) gives the units;
-- 核查数据整理 (036) merges new units into the ones they repeat; 核查单位 (034) shows one unit with its
-- register rows; 单位核查情况录入 (015) edits units by 顺序码 (its elements 合并核查单位 and
-- 核查单位行政区划手工划定 leave only the merge or the region column open); 单位核查信息补登 (014) adds
-- units by hand (核查情况 9, new). 重置清查底册缓冲 (005) and 重置部门核查情况缓冲 (006) clear their
-- 系统选项 keys. The county's jobs belong to the role 统计-县级.

------------------------------------------------------------------------------------------------
-- Modules. 核查单位, 门牌地址代码 and 路名标准对照 are bills of their one table (路名标准对照 has no page
-- and opens in frmCommonBill); the others are pages of their own.
------------------------------------------------------------------------------------------------
insert into n_module (Name, MType, StructDataSet) values
  ('生成核查数据', 'Module', null),
  ('生成清查底册', 'Module', null),
  ('重置清查底册缓冲', 'Module', null),
  ('重置部门核查情况缓冲', 'Module', null),
  ('整理地址信息', 'Module', null),
  ('核查数据区划自动划定', 'Module', null),
  ('核查数据整理', 'Module', null),
  ('单位核查情况录入', 'Module', null),
  ('单位核查信息补登', 'Module', null),
  ('核查单位', 'Bill', convert_to($xsd$
<xs:schema id="核查单位" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="核查单位" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="核查单位">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="顺序码" type="xs:int" minOccurs="0" />
              <xs:element name="合并顺序码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="10" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="组织机构代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="临时码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位名称" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="法定代表人" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="详细地址" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="联系电话" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="邮政编码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="6" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="行业代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="4" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机构类型" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="单位标识" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="建筑物编码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="50" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="核查情况" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="备注" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_工商" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_民政" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_编制" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_国税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_地税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="登记注册号_其他" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="40" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_统计" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_工商" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_民政" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_编制" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_国税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_地税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_质监" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="机关级别_其他" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="1" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_统计" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_工商" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_民政" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_编制" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_国税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_地税" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_质监" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="数据来源_其他" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//核查单位" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('门牌地址代码', 'Bill', convert_to($xsd$
<xs:schema id="门牌地址代码" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="门牌地址代码" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="门牌地址代码">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="流水号" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="36" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="作用区域" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="路名" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="起始门牌" type="xs:int" minOccurs="0" />
              <xs:element name="结束门牌" type="xs:int" minOccurs="0" />
              <xs:element name="单双号" type="xs:int" minOccurs="0" />
              <xs:element name="行政区划代码" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//门牌地址代码" />
      <xs:field xpath="流水号" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8')),
  ('路名标准对照', 'Bill', convert_to($xsd$
<xs:schema id="路名标准对照" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
  <xs:element name="路名标准对照" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">
    <xs:complexType>
      <xs:choice minOccurs="0" maxOccurs="unbounded">
        <xs:element name="路名标准对照">
          <xs:complexType>
            <xs:sequence>
              <xs:element name="作用区域" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="12" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="路名" default=""><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
              <xs:element name="标准路名" minOccurs="0"><xs:simpleType><xs:restriction base="xs:string"><xs:maxLength value="255" /></xs:restriction></xs:simpleType></xs:element>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:choice>
    </xs:complexType>
    <xs:unique name="Constraint1" msdata:PrimaryKey="true">
      <xs:selector xpath=".//路名标准对照" />
      <xs:field xpath="作用区域" />
      <xs:field xpath="路名" />
    </xs:unique>
  </xs:element>
</xs:schema>
$xsd$, 'UTF8'));

------------------------------------------------------------------------------------------------
-- Elements. 核查单位维护 is the county's unit list that 核查单位 links to (法定代表人, merged units)
-- with the processes over the selected units; 修改核查单位 opens one unit. A new 门牌地址代码 rule
-- belongs to the user's office (作用区域, which 035 reads).
------------------------------------------------------------------------------------------------
insert into n_element (Name, ModuleName, Category, DisplayLabel, Params) values
  ('生成核查数据', '生成核查数据', '06.数据核查', '生成核查数据', null),
  ('生成清查底册', '生成清查底册', '06.数据核查', '生成清查底册', null),
  ('重置清查底册缓冲', '重置清查底册缓冲', '06.数据核查', '重置清查底册缓冲', null),
  ('重置部门核查情况缓冲', '重置部门核查情况缓冲', '06.数据核查', '重置部门核查情况缓冲', null),
  ('整理地址信息', '整理地址信息', '06.数据核查\01.地址', '整理地址信息', null),
  ('核查数据区划自动划定', '核查数据区划自动划定', '06.数据核查\01.地址', '核查数据区划自动划定', null),
  ('核查数据整理', '核查数据整理', '06.数据核查', '核查数据整理', null),
  ('单位核查情况录入', '单位核查情况录入', '06.数据核查', '单位核查情况录入', null),
  ('合并核查单位', '单位核查情况录入', '06.数据核查', '合并核查单位', null),
  ('核查单位行政区划手工划定', '单位核查情况录入', '06.数据核查\01.地址', '核查单位行政区划手工划定', null),
  ('单位核查信息补登', '单位核查信息补登', '06.数据核查', '单位核查信息补登', null),
  ('修改核查单位', '核查单位', null, '修改核查单位', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('新增门牌地址代码', '门牌地址代码', '06.数据核查\01.地址', '门牌地址代码录入', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bNew</Value></Param><Param><Name>FillData</Name><Value>&lt;FillParam xmlns="http://tempuri.org/FillParam.xsd"&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;流水号&lt;/ColumnName&gt;&lt;Value&gt;{$$GUID}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;ParamFill&gt;&lt;ColumnName&gt;作用区域&lt;/ColumnName&gt;&lt;Value&gt;{$$部门代码}&lt;/Value&gt;&lt;/ParamFill&gt;'
|| '&lt;/FillParam&gt;</Value></Param></NewDataSet>', 'UTF8')),
  ('修改门牌地址代码', '门牌地址代码', null, '修改门牌地址代码', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('修改路名标准对照', '路名标准对照', null, '修改路名标准对照', convert_to(
'<NewDataSet><Param><Name>BillOperateStyle</Name><Value>bEdit</Value></Param></NewDataSet>', 'UTF8')),
  ('核查单位维护', 'RecordView', '06.数据核查', '核查单位', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 流水号, 顺序码, 合并顺序码, 单位名称, 组织机构代码, 法定代表人, 详细地址, 行政区划代码, 核查情况 from 核查单位 where left(行政区划代码, 6) = left({$$部门代码}, 6)</SQL>
    <KeyFields>流水号</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>顺序码</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>合并顺序码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>单位名称</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>组织机构代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>法定代表人</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>详细地址</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>核查情况</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>
  <Process>
    <OrderNo>1</OrderNo>
    <DisplayLabel>修改</DisplayLabel>
    <ElementName>修改核查单位</ElementName>
    <NeedKeyValue>true</NeedKeyValue>
    <NeedDetailData>false</NeedDetailData>
  </Process>
  <Process>
    <OrderNo>2</OrderNo>
    <DisplayLabel>核查情况录入</DisplayLabel>
    <ElementName>单位核查情况录入</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>true</NeedDetailData>
  </Process>
  <Process>
    <OrderNo>3</OrderNo>
    <DisplayLabel>合并</DisplayLabel>
    <ElementName>合并核查单位</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>true</NeedDetailData>
  </Process>
  <Process>
    <OrderNo>4</OrderNo>
    <DisplayLabel>区划手工划定</DisplayLabel>
    <ElementName>核查单位行政区划手工划定</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>true</NeedDetailData>
  </Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('门牌地址代码维护', 'RecordView', '06.数据核查\01.地址', '门牌地址代码', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 流水号, 路名, 起始门牌, 结束门牌, 单双号, 行政区划代码 from 门牌地址代码 where 作用区域 = {$$部门代码}</SQL>
    <KeyFields>流水号</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>路名</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>起始门牌</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>结束门牌</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>单双号</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>行政区划代码</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>流水号</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>
  <Process>
    <OrderNo>1</OrderNo>
    <DisplayLabel>修改</DisplayLabel>
    <ElementName>修改门牌地址代码</ElementName>
    <NeedKeyValue>true</NeedKeyValue>
    <NeedDetailData>false</NeedDetailData>
  </Process>
  <Process>
    <OrderNo>2</OrderNo>
    <DisplayLabel>新增</DisplayLabel>
    <ElementName>新增门牌地址代码</ElementName>
    <NeedKeyValue>false</NeedKeyValue>
    <NeedDetailData>false</NeedDetailData>
  </Process>
  <参数 />
</RecordView>$p$, 'UTF8')),
  ('路名标准对照维护', 'RecordView', '06.数据核查\01.地址', '路名标准对照', convert_to($p$<RecordView>
  <SelectParam>
    <SQL>select 作用区域, 路名, 标准路名 from 路名标准对照 where 作用区域 = {$$部门代码}</SQL>
    <KeyFields>作用区域,路名</KeyFields>
    <AllowPage>true</AllowPage>
  </SelectParam>
  <取数指标><名称>路名</名称><显示>true</显示><排序方式>升序</排序方式></取数指标>
  <取数指标><名称>标准路名</名称><显示>true</显示><排序方式>没有</排序方式></取数指标>
  <取数指标><名称>作用区域</名称><显示>false</显示><排序方式>没有</排序方式></取数指标>
  <Process>
    <OrderNo>1</OrderNo>
    <DisplayLabel>修改</DisplayLabel>
    <ElementName>修改路名标准对照</ElementName>
    <NeedKeyValue>true</NeedKeyValue>
    <NeedDetailData>false</NeedDetailData>
  </Process>
  <参数 />
</RecordView>$p$, 'UTF8'));

insert into n_roleelement (RoleName, ElementName) values
  ('统计-县级', '生成核查数据'),
  ('统计-县级', '生成清查底册'),
  ('统计-县级', '重置清查底册缓冲'),
  ('统计-县级', '重置部门核查情况缓冲'),
  ('统计-县级', '整理地址信息'),
  ('统计-县级', '核查数据区划自动划定'),
  ('统计-县级', '核查数据整理'),
  ('统计-县级', '单位核查情况录入'),
  ('统计-县级', '合并核查单位'),
  ('统计-县级', '核查单位行政区划手工划定'),
  ('统计-县级', '单位核查信息补登'),
  ('统计-县级', '新增门牌地址代码'),
  ('统计-县级', '核查单位维护'),
  ('统计-县级', '门牌地址代码维护'),
  ('统计-县级', '路名标准对照维护');

------------------------------------------------------------------------------------------------
-- The county 六合区 (320116), whose registers no other seed touches, with its office and user
-- liuhe / liuhe (县 level), and its regions.
------------------------------------------------------------------------------------------------
insert into n_dept (Code, Name, Category) values
  ('320116000000', '六合区统计局', '县');

insert into n_user (Name, Password, DeptCode, Category, Enable) values
  ('liuhe', 'liuhe', '320116000000', 'T', '1');

insert into n_userrole (UserName, RoleName) values
  ('liuhe', '公共'),
  ('liuhe', '专业公共'),
  ('liuhe', '统计'),
  ('liuhe', '统计-县级');

insert into 行政区划代码表 (代码, 名称) values
  ('320116000000', '六合区'),
  ('320116001000', '雄州街道'),
  ('320116001001', '龙津社区'),
  ('320116001002', '园林社区');

------------------------------------------------------------------------------------------------
-- The county's department registers (sample rows, not real units). 工商 (G) and 民政 (M) list the
-- same machine works by its organisation code (民政 under another name); 统计 (T) lists it by name
-- only; 工商 lists a bookshop too. 工商's register of individual businesses lists two shops.
------------------------------------------------------------------------------------------------
insert into 部门单位表 (流水号, 登记机关代码, 登记机关级别代码, 登记机关行政区划代码) values
  ('V16-G', 'G', '3', '320116000000'),
  ('V16-M', 'M', '2', '320116000000'),
  ('V16-T', 'T', '3', '320116000000');

insert into 部门单位表明细 (流水号, 主表流水号, 部门登记证号, 组织机构代码, 单位名称, 法定代表人, 详细地址, 行政区划代码, 邮政编码, 联系电话, 行业代码, 单位类别代码, 备注) values
  ('V16-G1', 'V16-G', '320116000012345', '130000011', '六合机械厂', '王一', '六合区龙津路8号', '320116000000', '211500', '025-57100001', '3411', '03', null),
  ('V16-G2', 'V16-G', '320116000067890', '130000029', '雄州书店', '李二', '六合区雄州街道园林路12号', '320116001002', '211500', '025-57100003', '5243', '03', null),
  ('V16-M1', 'V16-M', 'MZ0001', '130000011', '六合区机械厂', null, '龙津路8号', '320116000000', null, '025-57100002', null, null, null),
  ('V16-T1', 'V16-T', null, null, '六合机械厂', null, null, null, null, null, null, null, null);

insert into 部门个体户 (流水号, 登记机关代码, 登记机关行政区划代码) values
  ('V16-GT', 'G', '320116000000');

insert into 部门个体户明细 (流水号, 主表流水号, 登记注册号, 单位名称, 详细地址, 行政区划代码, 联系人, 联系电话, 备注) values
  ('V16-GT1', 'V16-GT', '320116600000001', '张记面馆', '六合区龙津路3号', '320116000000', '张三', '025-57100011', null),
  ('V16-GT2', 'V16-GT', '320116600000002', '李记杂货', '六合区园林路5号', '320116001002', '李四', '025-57100012', null);
