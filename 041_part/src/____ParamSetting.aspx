<%@ Page Language="C#" CodeBehind="汇总表_ParamSetting.aspx.cs" Inherits="LormeMexWeb_www_modules__common_汇总表_汇总表_ParamSetting" MaintainScrollPositionOnPostBack="true" %>

<%@ Register Assembly="P" Namespace="P.StatReport.Web" TagPrefix="cc1" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>汇总表的附加属性</title>
  <base target="_self">
  </base>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
    <table cellpadding="0" cellspacing="5" border="0" width="100%" height="100%">
      <tr>
        <td nowrap>
          报表名称:</td>
        <td width="100%">
          <asp:TextBox ID="edt报表名称" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox></td>
      </tr>
      <tr>
        <td nowrap>
          左上标注:</td>
        <td width="100%">
          <asp:TextBox ID="edt左上标注" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox></td>
      </tr>
      <tr>
        <td nowrap>
          右上标注:</td>
        <td width="100%">
          <asp:TextBox ID="edt右上标注" runat="server" CssClass="input_2d" Width="100%"></asp:TextBox></td>
      </tr>
      <tr>
        <td nowrap="nowrap">
          预处理SQL:</td>
        <td>
          <asp:TextBox ID="edt预处理SQL" runat="server" CssClass="input_2d" Height="84px" TextMode="MultiLine" Width="100%" Wrap="False"></asp:TextBox></td>
      </tr>
      <tr>
        <td nowrap="nowrap">
          数据源:</td>
        <td >
          <asp:DropDownList ID="ddl数据源" runat="server" Width="100%">
          </asp:DropDownList></td>
      </tr>
      <tr>
        <td nowrap="nowrap">
          附加条件:</td>
        <td>
          <asp:TextBox ID="edt附加条件" runat="server" CssClass="input_2d" Height="84px" TextMode="MultiLine" Width="100%" Wrap="False"></asp:TextBox></td>
      </tr>
            <tr>
        <td nowrap="noWrap" align="center">
          <asp:LinkButton ID="btnTitle" runat="server" OnClick="btnTitle_Click">表头</asp:LinkButton>:<br />
          (<asp:LinkButton ID="btn复制表头" runat="server" OnClick="btn复制表头_Click">复制</asp:LinkButton>
          <asp:LinkButton ID="btn粘帖" runat="server" OnClick="btn粘帖_Click">粘帖</asp:LinkButton>)
        
  
          </td>
        <td height=200>
          <cc1:Report ID="rep表式" runat="server" Height="100%" Width="100%">
            <TitleParam IncludeHeight="2" DefaultColumnWidth="15" RowHeight="6" Height="-1" />
          </cc1:Report>
        </td>
      </tr>
      <tr>
        <td>
          分组:</td>
        <td>
          <table cellpadding="0" cellspacing="5" border="0" width="100%" height="100%">
            <tr>
              <td>
                主栏分组定义:<asp:LinkButton ID="btnAdd主栏" runat="server" OnClick="btnAdd主栏_Click">增加</asp:LinkButton></td>
              <td>
                宾栏分组定义:<asp:LinkButton ID="btnAdd宾栏" runat="server" OnClick="btnAdd宾栏_Click">增加</asp:LinkButton></td>
            </tr>
            <tr>
              <td style="overflow: auto">
                <asp:GridView ID="dbg主栏" runat="server" AutoGenerateColumns="False" CellPadding="3" Style="word-break: keep-all;"
                  BackColor="White" BorderColor="#CCCCCC" BorderStyle="None" BorderWidth="1px"
                  OnRowDataBound="dbg主栏_RowDataBound" OnRowDeleting="dbg主栏_RowDeleting" OnRowCancelingEdit="dbg主栏_RowCancelingEdit"
                  OnRowEditing="dbg主栏_RowEditing" OnRowUpdating="dbg主栏_RowUpdating">
                  <FooterStyle BackColor="White" ForeColor="#000066" />
                  <Columns>
                    <asp:CommandField ShowDeleteButton="True" ShowEditButton="True" />
                    <asp:TemplateField HeaderText="序号">
                      <EditItemTemplate>
                        <asp:TextBox ID="edt序号" runat="server" CssClass="input_2d" Text='<%# Bind("序号") %>'></asp:TextBox>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="Label1" runat="server" Text='<%# Bind("序号") %>'></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="汇总指标">
                      <EditItemTemplate>
                        <asp:DropDownList ID="ddl汇总指标" runat="server" AutoPostBack="True" CssClass="input_2d" DataTextField="名称"
                          DataValueField="流水号" OnSelectedIndexChanged="ddl汇总指标_SelectedIndexChanged">
                        </asp:DropDownList>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="lbl汇总指标" runat="server"></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="字段对应">
                      <EditItemTemplate>
                        <asp:TextBox ID="edt字段对应" runat="server" CssClass="input_2d" Height="90px" TextMode="MultiLine" Width="243px" Wrap="False"></asp:TextBox>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="lbl字段对应" runat="server"></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="起始级别">
                      <EditItemTemplate>
                        <asp:TextBox ID="edt起始级别" runat="server" CssClass="input_2d_int" Width="41px" Text='<%# Bind("起始级别") %>'></asp:TextBox>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="Label2" runat="server" Text='<%# Bind("起始级别") %>'></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="明细启用设置">
                      <EditItemTemplate>
                        <asp:GridView ID="dbg启用设置" runat="server" AutoGenerateColumns="False" Font-Names="宋体" Font-Size="9pt"
                          Style="white-space:nowrap;word-break: keep-all;">
                          <Columns>
                            <asp:TemplateField HeaderText="编号">
                              <EditItemTemplate>
                                <asp:TextBox ID="TextBox1" runat="server" Text='<%# Bind("编号") %>'></asp:TextBox>
                              </EditItemTemplate>
                              <ItemTemplate>
                                <asp:Label ID="lbl编号" runat="server" Text='<%# Bind("编号") %>'></asp:Label>
                              </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="名称">
                              <EditItemTemplate>
                                <asp:TextBox ID="TextBox2" runat="server" Text='<%# Bind("名称") %>'></asp:TextBox>
                              </EditItemTemplate>
                              <ItemTemplate>
                                <asp:Label ID="Label1" runat="server" Style="white-space:nowrap;word-break: keep-all;" Text='<%# Bind("名称") %>'></asp:Label>
                              </ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="启用">
                              <EditItemTemplate>
                                <asp:CheckBox ID="CheckBox1" runat="server" Checked='<%# Bind("启用") %>' />
                              </EditItemTemplate>
                              <ItemTemplate>
                                <asp:CheckBox ID="chk启用" runat="server" Checked='<%# Bind("启用") %>' />
                              </ItemTemplate>
                            </asp:TemplateField>
                          </Columns>
                        </asp:GridView>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:GridView ID="dbg启用设置" runat="server" AutoGenerateColumns="False" Font-Names="宋体" Font-Size="9pt"
                          Style="white-space:nowrap;word-break: keep-all;">
                          <Columns>
                            <asp:BoundField DataField="编号" HeaderText="编号" />
                            <asp:TemplateField HeaderText="名称">
                              <EditItemTemplate>
                                <asp:TextBox ID="TextBox1" runat="server" Text='<%# Bind("名称") %>'></asp:TextBox>
                              </EditItemTemplate>
                              <ItemTemplate>
                                <asp:Label ID="Label1" runat="server" Style="white-space:nowrap;word-break: keep-all;" Text='<%# Bind("名称") %>'></asp:Label>
                              </ItemTemplate>
                            </asp:TemplateField>
                            <asp:CheckBoxField DataField="启用" HeaderText="启用" ReadOnly="True" Text="启用" />
                          </Columns>
                        </asp:GridView>
                      </ItemTemplate>
                    </asp:TemplateField>
                  </Columns>
                  <RowStyle ForeColor="#000066" />
                  <SelectedRowStyle BackColor="#669999" Font-Bold="True" ForeColor="White" />
                  <PagerStyle BackColor="White" ForeColor="#000066" HorizontalAlign="Left" />
                  <HeaderStyle BackColor="#006699" Font-Bold="True" ForeColor="White" />
                </asp:GridView>
              </td>
              <td style="overflow: auto">
                <asp:GridView ID="dbg宾栏" runat="server" AutoGenerateColumns="False" CellPadding="3" Style="word-break: keep-all;"
                  BackColor="White" BorderColor="#CCCCCC" BorderStyle="None" BorderWidth="1px"
                  OnRowDataBound="dbg宾栏_RowDataBound" OnRowCancelingEdit="dbg宾栏_RowCancelingEdit" OnRowDeleting="dbg宾栏_RowDeleting"
                  OnRowEditing="dbg宾栏_RowEditing" OnRowUpdating="dbg宾栏_RowUpdating">
                  <FooterStyle BackColor="White" ForeColor="#000066" />
                  <Columns>
                    <asp:CommandField ShowDeleteButton="True" ShowEditButton="True" />
                    <asp:TemplateField HeaderText="序号">
                      <EditItemTemplate>
                        <asp:TextBox ID="edt序号" runat="server" CssClass="input_2d" Text='<%# Bind("序号") %>'></asp:TextBox>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="Label1" runat="server" Text='<%# Bind("序号") %>'></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="汇总指标">
                      <EditItemTemplate>
                        <asp:DropDownList ID="ddl汇总指标" runat="server" AutoPostBack="True" CssClass="input_2d" DataTextField="名称"
                          DataValueField="流水号" OnSelectedIndexChanged="ddl汇总指标_SelectedIndexChanged1">
                        </asp:DropDownList>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="lbl汇总指标" runat="server"></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="字段对应">
                      <EditItemTemplate>
                        <asp:TextBox ID="edt字段对应" runat="server" CssClass="input_2d" Height="90px" TextMode="MultiLine" Width="243px" Wrap="False"></asp:TextBox>
                      </EditItemTemplate>
                      <ItemTemplate>
                        <asp:Label ID="lbl字段对应" runat="server"></asp:Label>
                      </ItemTemplate>
                    </asp:TemplateField>
                  </Columns>
                  <RowStyle ForeColor="#000066" />
                  <SelectedRowStyle BackColor="#669999" Font-Bold="True" ForeColor="White" />
                  <PagerStyle BackColor="White" ForeColor="#000066" HorizontalAlign="Left" />
                  <HeaderStyle BackColor="#006699" Font-Bold="True" ForeColor="White" />
                </asp:GridView>
              </td>
            </tr>
          </table>
        </td>
      </tr>
      <tr>
        <td colspan="2" align="center">
          <table cellpadding="0" cellspacing="0" border="0">
            <tr>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnOk" runat="server" CssClass="1" CommandName="BillRootOk" OnClick="btnOk_Click">确 定</asp:LinkButton></td>
              <td width="10">
              </td>
              <td align="center" width="55" background="..\..\..\image\button.gif">
                <asp:LinkButton ID="btnCancel" runat="server" CssClass="1" CommandName="BillRootCancel" OnClick="btnCancel_Click">取 消</asp:LinkButton></td>
            </tr>
          </table>
        </td>
      </tr>
    </table>
  </form>
</body>
</html>
