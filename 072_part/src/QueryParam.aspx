<%@ Page Language="C#" AutoEventWireup="false" CompilerOptions="/d:_MyTrace"  CodeBehind="QueryParam.aspx.cs" Inherits="记录列表.QueryParam"
  EnableEventValidation="false" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head runat="server">
  <title>条件定义</title>
  <base target="_self" />
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />

  <style type="text/css">
    .myTitle
    {
      height: 25px;
      background-color: #8593c1;
      color: white;
      font-weight: bold;
      font-size: 11pt;
      font-family: 宋体;
      text-align: center;
      border-color: white #8D8D8D #8D8D8D white;
    }
    #dtlTerm .leftBracket, #dtlTerm .rightBracket, #dtlTerm .Operator, #dtlTerm .Logic
    {
      width: 70px;
    }
  </style>
  <script type="text/javascript">
    // 增加新条件: the new condition's name goes in edtTermName; none given, nothing is posted
    function btnAddTerm_click()
    {
      var AValue = window.prompt('请输入新条件的名称:', '');
      if (AValue == null)
        return false;
      document.getElementById('edtTermName').value = AValue;
      return true;
    }

    // 当前条件改名: the new name goes in edtTermName (the page keeps the name when it is taken or unchanged)
    function btnRename_click()
    {
      var AValue = window.prompt('请输入条件的新名称:', document.getElementById('edtTermName').value);
      if (AValue != null)
        document.getElementById('edtTermName').value = AValue;
    }

    // 删除当前条件: the page deletes the condition it shows; nothing to set
    function btnDeleteTerm_click()
    {
    }

    // A chosen column is "显示　排序方式　名称" (√/×, 　/↑/↓, full-width spaces between, as EncodeValue
    // writes it); a column moved to the chosen ones is shown and not sorted. edtSelectedValues takes
    // the chosen columns joined by commas.
    function btnToRight_onclick()
    {
      var AAll = document.getElementById('lsbAllColumn');
      var ASelected = document.getElementById('lsbSelectedColumn');
      for (var i = 0; i < AAll.options.length; i++)
        if (AAll.options[i].selected)
        {
          var AValue = '√\u3000\u3000\u3000' + AAll.options[i].value;
          ASelected.options.add(new Option(AValue, AValue));
          AAll.remove(i--);
        }
      SetSelectedValues();
    }

    function btnToLeft_onclick()
    {
      var AAll = document.getElementById('lsbAllColumn');
      var ASelected = document.getElementById('lsbSelectedColumn');
      for (var i = 0; i < ASelected.options.length; i++)
        if (ASelected.options[i].selected)
        {
          var AName = ASelected.options[i].value.substring(4);
          AAll.options.add(new Option(AName, AName));
          ASelected.remove(i--);
        }
      SetSelectedValues();
    }

    function SetSelectedValues()
    {
      var ASelected = document.getElementById('lsbSelectedColumn');
      var AValues = [];
      for (var i = 0; i < ASelected.options.length; i++)
        AValues.push(ASelected.options[i].value);
      document.getElementById('edtSelectedValues').value = AValues.join(',');
    }
  </script>
</head>
<body bottommargin="0" leftmargin="0" rightmargin="0" scroll="no" topmargin="0">
  <form id="Form1" runat="server">
  <table border="0" cellpadding="0" cellspacing="0" bordercolorlight="white" bordercolordark="#cccccc"
    id="Table2" width="100%" height="100%">
    <tr>
      <td id="tdElementName" class='myTitle' valign="middle" enableviewstate="false" runat="server">
      </td>
    </tr>
    <tr>
      <td bgcolor="WhiteSmoke" height="24px">
        条件名称:
        <asp:DropDownList ID="ddlTermList" AutoPostBack="true"
          OnSelectedIndexChanged="ddlTermList_SelectedIndexChanged" runat="server">
        </asp:DropDownList>
        <asp:LinkButton ID="btnAddNewTerm" runat="server" OnClick="btnAddNewTerm_Click"
          OnClientClick="return btnAddTerm_click()">增加新条件</asp:LinkButton>
        <asp:LinkButton ID="btnDeleteCurrentTerm" runat="server"
          OnClick="btnDeleteCurrentTerm_Click" OnClientClick="btnDeleteTerm_click();">删除当前条件</asp:LinkButton>
        <asp:LinkButton ID="btnRename" OnClientClick="btnRename_click();" runat="server"
          OnClick="btnRename_Click">当前条件改名</asp:LinkButton>
        <asp:LinkButton ID="btnCopy" runat="server" OnClick="btnCopy_Click">复制当前</asp:LinkButton>
        <asp:LinkButton ID="btnPaster" runat="server" OnClick="btnPaster_Click">粘贴到当前</asp:LinkButton>
        <asp:LinkButton ID="btnCopyAll" runat="server" OnClick="btnCopyAll_Click">复制所有</asp:LinkButton>
        <asp:LinkButton ID="btnPasteAll" runat="server" OnClick="btnPasteAll_Click">粘帖所有</asp:LinkButton>
        <input id="edtTermName" type="hidden" runat="server" />
        <asp:LinkButton ID="btnExpressColumn" runat="server" OnClick="btnExpressColumn_Click">计算列定义</asp:LinkButton>
        <table border='1' cellpadding="0" cellspacing="0" class="Grid" width='100%' >
          <tr>
            <th width="5%">
              <asp:LinkButton ID="btnAddTerm" runat="server" OnClick="btnAddTerm_Click">增加条件</asp:LinkButton>
              <asp:LinkButton ID="btnDeleteTerm" runat="server" OnClick="btnDeleteTerm_Click">减少条件</asp:LinkButton>
              插入到第<asp:TextBox ID="edt行号" runat="server" CssClass="input_2d_int"
                Text="1" Width="42px"></asp:TextBox>行<asp:LinkButton ID="btnInsertTerm" runat="server" OnClick="btnInsertTerm_Click">插入条件</asp:LinkButton>
            </th>
            <th width="15%">
              左括号
            </th>
            <th width="20%">
              指标
            </th>
            <th width="15%">
              运算符
            </th>
            <th width="15%">
              值
            </th>
            <th width="5%">
            </th>
            <th width="15%">
              右括号
            </th>
            <th width="15%">
              逻辑
            </th>
          </tr>
          <asp:Repeater ID="dtlTerm" runat="server" OnItemDataBound="dtlTerm_OnItemDataBound">
            <ItemTemplate>
              <tr>
                <td>
                  <asp:DropDownList ID="cmbLeftBracket" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.左括号") %>'
                    Width="100%">
                    <asp:ListItem Text=""></asp:ListItem>
                    <asp:ListItem>(</asp:ListItem>
                    <asp:ListItem>((</asp:ListItem>
                    <asp:ListItem>(((</asp:ListItem>
                    <asp:ListItem>((((</asp:ListItem>
                    <asp:ListItem>(((((</asp:ListItem>
                    <asp:ListItem>((((((</asp:ListItem>
                  </asp:DropDownList></td>
                <td>
                  <asp:DropDownList ID="cmbColumnName" runat="server" DataSource='<%# ColumnList %>' SelectedValue='<%# DataBinder.Eval(Container, "DataItem.指标") %>'
                    DataMember="指标列表" DataTextField="名称" DataValueField="名称" Width="100%">
                  </asp:DropDownList>
                </td>
                <td>
                  <asp:DropDownList ID="cmbOperator" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.运算符") %>'
                    Width="100%">
                    <asp:ListItem Text=""></asp:ListItem>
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
                  </asp:DropDownList></td>
                <td>
                  <asp:TextBox ID="edtValue" runat="server" Text='<%# DataBinder.Eval(Container, "DataItem.值") %>'
                    Width="200px"></asp:TextBox>
                </td>
                <td>
                  <input type="button" value="..." id="btnList" runat="server" />
                </td>
                <td>
                  <asp:DropDownList ID="cmbRightBracket" runat="server"
                    SelectedValue='<%# DataBinder.Eval(Container, "DataItem.右括号") %>'
                    Width="100%">
                    <asp:ListItem Text=""></asp:ListItem>
                    <asp:ListItem>)</asp:ListItem>
                    <asp:ListItem>))</asp:ListItem>
                    <asp:ListItem>)))</asp:ListItem>
                    <asp:ListItem>))))</asp:ListItem>
                    <asp:ListItem>)))))</asp:ListItem>
                    <asp:ListItem>))))))</asp:ListItem>
                  </asp:DropDownList></td>
                <td>
                  <asp:DropDownList ID="cmbLogic" runat="server" SelectedValue='<%# DataBinder.Eval(Container, "DataItem.逻辑") %>'
                    Width="100%">
                    <asp:ListItem>并且</asp:ListItem>
                    <asp:ListItem>或者</asp:ListItem>
                  </asp:DropDownList></td>
              </tr>
            </ItemTemplate>
          </asp:Repeater>
        </table>
        <input type="hidden" runat="server" id="edtSelectedValues" enableviewstate="true" />
        <table border="0" width="50%">
          <tr>
            <td width="45%">
              <asp:ListBox ID="lsbAllColumn" runat="server" Width="100%" Height="100%"
                SelectionMode="Multiple" ondblclick="btnToRight_onclick()" 
                EnableViewState="false"></asp:ListBox>
            </td>
            <td width="10%" align="center">
            </td>
            <td width="45%">
              <asp:ListBox ID="lsbSelectedColumn" runat="server" Width="100%"
                Height="100%" SelectionMode="Multiple" ondblclick="btnToLeft_onclick()" 
                EnableViewState="false"></asp:ListBox>
            </td>
          </tr>
        </table>
        <table>
          <tr>
            <td align="center" width="55" background="..\..\..\image\button.gif">
              <asp:LinkButton ID="btnOk" runat="server" CssClass="1"
                OnClick="btnOk_Click" EnableViewState="false">确 定</asp:LinkButton></td>
            <td width="10">
            </td>
            <td align="center" width="55" background="..\..\..\image\button.gif">
              <asp:LinkButton ID="btnCancel" runat="server" CssClass="1"
                OnClientClick="window.close();window.returnValue=false;" EnableViewState="false">取 消</asp:LinkButton></td>
          </tr>
        </table>
      </td>
    </tr>
  </table>
  </form>
</body>
</html>
