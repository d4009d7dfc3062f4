<%@ Page Language="C#" Debug="true" AutoEventWireup="true" CodeBehind="RecordView.aspx.cs" Inherits="LormeMexWeb_www_modules__common_记录列表_记录列表" EnableEventValidation="false" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>记录列表</title>
  <base target="_self">
  </base>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
  <script type="text/javascript">
    // A row's check box adds its key value to hd选择, the comma list of the chosen rows, or takes it out.
    function Check_onclick(chk, value)
    {
      var hd = document.getElementById('hd选择');
      var keys = hd.value == '' ? [] : hd.value.split(',');
      for (var i = keys.length - 1; i >= 0; i--)
        if (keys[i] == value)
          keys.splice(i, 1);
      if (chk.checked)
        keys.push(value);
      hd.value = keys.join(',');
    }
  </script>
</head>
<body topmargin="0" leftmargin="0" bottommargin="0" rightmargin="0" bgcolor="buttonface"
  scroll="no">
  <form id="Form1" runat="server" atomicselection="false">
  <table width="100%" height="100%" cellpadding="0" cellspacing="0">
    <tr>
      <td>
        <table width="100%" height="100%" cellpadding="0" cellspacing="0">
          <tr>
            <td id="thElementName" runat="server" valign="middle" enableviewstate="true" style="font-weight: bold;
              color: orangered; word-break: keep-all" height="20" class="GridTitle">
            </td>
          </tr>
          <tr>
            <td valign="top">
              <div>
                    <div style="float: left">
                      <asp:DropDownList ID="ddlColumnName" runat="server" CssClass="a9">
                      </asp:DropDownList>
                      <asp:DropDownList ID="cmbOperator" runat="server">
                        <asp:ListItem></asp:ListItem>
                        <asp:ListItem>等于</asp:ListItem>
                        <asp:ListItem>不等于</asp:ListItem>
                        <asp:ListItem>大于</asp:ListItem>
                        <asp:ListItem>大于等于</asp:ListItem>
                        <asp:ListItem>小于</asp:ListItem>
                        <asp:ListItem>小于等于</asp:ListItem>
                        <asp:ListItem>前缀</asp:ListItem>
                        <asp:ListItem>非前缀</asp:ListItem>
                        <asp:ListItem>后缀</asp:ListItem>
                        <asp:ListItem>非后缀</asp:ListItem>
                        <asp:ListItem>包含</asp:ListItem>
                        <asp:ListItem>全包含</asp:ListItem>
                        <asp:ListItem>不包含</asp:ListItem>
                        <asp:ListItem>在列表</asp:ListItem>
                        <asp:ListItem>不在列表</asp:ListItem>
                        <asp:ListItem>为空</asp:ListItem>
                        <asp:ListItem>不为空</asp:ListItem>
                      </asp:DropDownList>
                      <asp:TextBox ID="edtFilter" runat="server" Width="150px" CssClass="input_2d" EnableTheming="True"
                        onkeydown="if(event.keyCode==13) __doPostBack('btnRefresh','');" Height="100%"></asp:TextBox><input
                          id="btnList" type="button" value="..." language="javascript" onclick="return btnList_onclick()" />
                    </div>
                    <div style="float: left">
                      <asp:DropDownList ID="ddl限定选中" runat="server">
                        <asp:ListItem>所有</asp:ListItem>
                        <asp:ListItem>选中</asp:ListItem>
                        <asp:ListItem>不选中</asp:ListItem>
                      </asp:DropDownList>
                      <asp:LinkButton ID="btnSearch" runat="server">刷新</asp:LinkButton></div>
                    <div style="float: right; word-break: keep-all">
                      &nbsp;模板：
                      <asp:DropDownList ID="ddlTermList" runat="server" AutoPostBack="True" OnSelectedIndexChanged="ddlTermList_SelectedIndexChanged">
                      </asp:DropDownList>
                      <asp:LinkButton ID="btnQueryParam" runat="server" EnableViewState="False" OnClientClick="
                          var aval = window.showModalDialog('QueryParam.aspx?temp='+Math.random(),
                                                            '' ,
                                                            'dialogHeight:550px;dialogWidth:680px;center: yes;resizable:yes;scroll:yes;'
                                                           );
                          if( aval == true )
                          { 
                            return true;
                          }
                          else
                          {
                            return false;
                          }">设置</asp:LinkButton>
                    </div>
              </div>
              <div style="width: 100%; height: 100%; position: relative; overflow: auto">
                <asp:GridView ID="dbgData" runat="server" Style="word-break: keep-all; position: absolute"
                  EnableViewState="False" BorderStyle="None" BackColor="White" BorderColor="Silver"
                  CellPadding="3" Font-Names="宋体" Font-Size="9pt" AllowSorting="True" AutoGenerateColumns="False"
                  ShowFooter="True" OnRowDataBound="dbgData_RowDataBound" OnSorting="dbgData_Sorting">
                  <AlternatingRowStyle BackColor="WhiteSmoke" />
                  <HeaderStyle HorizontalAlign="Center" ForeColor="DimGray" BackColor="#AAAADD" />
                  <Columns>
                    <asp:TemplateField HeaderText="序号">
                      <EditItemTemplate>
                        <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
                      </EditItemTemplate>
                      <ItemStyle HorizontalAlign="Right" />
                    </asp:TemplateField>
                    <asp:TemplateField>
                      <ItemStyle Wrap="False" />
                    </asp:TemplateField>
                    <asp:TemplateField>
                      <HeaderTemplate>
                      </HeaderTemplate>
                      <ItemTemplate>
                        <input id="chk选择" runat="server" type="checkbox" />
                      </ItemTemplate>
                      <HeaderStyle CssClass="td选择" />
                    </asp:TemplateField>
                  </Columns>
                </asp:GridView>
              </div>
            </td>
            <td valign="top" id="tdCategory" runat="server" bgcolor="white" style="border-left: darkgray 5px solid"
              language="javascript" onresize="return tdCategory_onresize()">
              <div style="width: 100%; height: 100%; position: absolute; overflow:auto">
                <asp:TreeView ID="trvCategory" runat="server" ShowLines="True" Target="content" Font-Names="宋体"
                  Font-Size="9pt" CollapseImageToolTip="" ExpandDepth="1" ExpandImageToolTip="" PathSeparator="&#92;"
                  OnSelectedNodeChanged="trvCategory_SelectedNodeChanged" OnTreeNodePopulate="trvCategory_TreeNodePopulate">
                  <LeafNodeStyle HorizontalPadding="6px" ImageUrl="~/Image/element.gif" />
                  <HoverNodeStyle CssClass="3" Font-Underline="True" />
                  <ParentNodeStyle Font-Bold="False" />
                  <SelectedNodeStyle Font-Underline="False" BackColor="Highlight" CssClass="white" Font-Bold="False" />
                  <NodeStyle Font-Names="宋体" Font-Size="9pt" HorizontalPadding="5px" ImageUrl="~/Image/category.gif" CssClass="1" />
                </asp:TreeView>
              </div>
            </td>
          </tr>
          <tr>
            <td>
              <div style="float: left">
                <asp:Menu ID="meuProcess" runat="server" Orientation="Horizontal" BackColor="WhiteSmoke"
                  OnMenuItemClick="meuProcess_MenuItemClick">
                  <LevelMenuItemStyles>
                    <asp:MenuItemStyle Font-Underline="False" />
                  </LevelMenuItemStyles>
                  <DynamicHoverStyle BackColor="White" ForeColor="Black" />
                  <StaticHoverStyle BackColor="White" ForeColor="#404040" />
                  <StaticMenuStyle BackColor="Transparent" VerticalPadding="4px" />
                </asp:Menu>
              </div>
              <div style="float: left">
                <asp:Label ID="lblRecordCount" runat="server" EnableViewState="False" ForeColor="#0000C0">记录总数:1000条</asp:Label><asp:Label ID="lblPageCount" runat="server" EnableViewState="False" ForeColor="#0000C0">共89页</asp:Label><asp:Label ID="lbl选中" runat="server" EnableViewState="False" ForeColor="#0000C0">选中0条</asp:Label>
                <asp:LinkButton ID="btnPageSize" runat="server" OnClientClick="var AValue=window.prompt('请输入页大小:',hidPageSize.value);if(AValue==null) return false; else { hidPageSize.value = AValue;}"
                  ForeColor="#0000C0" OnClick="btnPageSize_Click">每页100条记录</asp:LinkButton>
                <asp:LinkButton ID="btnUpPage" runat="server" EnableViewState="False" CommandName="Up" CssClass="3" OnClick="PageIndexChangeEvent">上一页</asp:LinkButton><asp:LinkButton ID="btnDownPage" runat="server" EnableViewState="False" CommandName="Down" CssClass="3" OnClick="PageIndexChangeEvent">下一页</asp:LinkButton><asp:TextBox ID="edtPageIndex" runat="server" CssClass="input_2d_num" Width="40px" Text="1"></asp:TextBox><asp:LinkButton ID="btnJumpPage" runat="server" CommandName="Jump" EnableViewState="False" OnClick="PageIndexChangeEvent">跳转</asp:LinkButton>
              </div>
              <div style="float: left">
                <asp:Menu ID="menMain" runat="server" Orientation="Horizontal" BackColor="WhiteSmoke"
                  EnableViewState="False" StaticEnableDefaultPopOutImage="False" OnMenuItemClick="menMain_MenuItemClick">
                  <DynamicItemTemplate>
                    &nbsp;
                    <asp:Label ID="Label2" runat="server" ForeColor="Black" Text='<%# Eval("Text") %>'></asp:Label>&nbsp;
                  </DynamicItemTemplate>
                  <LevelMenuItemStyles>
                    <asp:MenuItemStyle Font-Underline="False" />
                    <asp:MenuItemStyle Font-Underline="False" />
                  </LevelMenuItemStyles>
                  <DynamicMenuStyle BorderStyle="Outset" BorderWidth="1px" BorderColor="Gray" BackColor="WhiteSmoke" />
                  <DynamicMenuItemStyle Font-Size="9pt" BorderStyle="Solid" BorderWidth="1px" BorderColor="WhiteSmoke"
                    ItemSpacing="2px" ForeColor="Black" />
                  <DynamicHoverStyle BackColor="White" ForeColor="Black" BorderColor="#D9D9FF" BorderStyle="Dotted"
                    BorderWidth="1px" />
                  <StaticHoverStyle BackColor="White" ForeColor="#404040" />
                  <StaticMenuStyle BackColor="Transparent" VerticalPadding="4px" />
                  <Items>
                    <asp:MenuItem Text="成批替换" Value="成批替换"></asp:MenuItem>
                    <asp:MenuItem Text="删除全部记录" Value="删除全部记录"></asp:MenuItem>
                    <asp:MenuItem Text="打印预览" Value="打印预览"></asp:MenuItem>
                    <asp:MenuItem Text="打印格式设计" Value="打印格式设计"></asp:MenuItem>
                    <asp:MenuItem Text="导出数据" Value="导出数据">
                      <asp:MenuItem Text="导出Excel文件" Value="导出Excel文件"></asp:MenuItem>
                      <asp:MenuItem Text="导出CSV文件" Value="导出CSV文件"></asp:MenuItem>
                      <asp:MenuItem Text="导出CSV文件(无标题)" Value="导出CSV文件(无标题)"></asp:MenuItem>
                      <asp:MenuItem Text="导出MDB文件" Value="导出MDB文件"></asp:MenuItem>
                    </asp:MenuItem>
                  </Items>
                  <StaticMenuItemStyle CssClass="3" />
                </asp:Menu>
              </div>
            </td>
            <td align="right" nowrap="noWrap">
              <asp:HiddenField ID="hd选择" runat="server" />
              <asp:HiddenField ID="hdLeftWidth" runat="server" />
              <input id="hidPageSize" runat="server" type="hidden" enableviewstate="true" />
              <asp:Label ID="lbl耗时" runat="server" ForeColor="#404040"></asp:Label>
            </td>
          </tr>
        </table>
      </td>
    </tr>
  </table>
  </form>
</body>
</html>
