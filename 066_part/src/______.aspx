<%@ Page Language="C#" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="个体户清查表.aspx.cs" Inherits="LormeMexWeb_www_modules_个体户清查表" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>个体户清查表</title>
    <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
    <script type="text/javascript">
      function 获取行政区划名称()
      {
        callToServer('获取行政区划名称:' + document.getElementById('edt行政区划代码1').value + document.getElementById('edt行政区划代码2').value, '', function(result, context)
        {
          document.getElementById('lbl行政区划名称').innerHTML = result;
        });
      }
      function 验证顺序号()
      {
        var code = document.getElementById('edt行政区划代码1').value + document.getElementById('edt行政区划代码2').value + document.getElementById('edt清查顺序号').value;
        callToServer('验证顺序号:' + code, '', function(result, context)
        {
          if (result == '转到修改')
            __doPostBack('特殊处理', '转到修改:' + code);
        });
      }
      function 获取行业大类名称()
      {
        callToServer('获取行业大类名称:' + document.getElementById('edt行业大类').value, '', function(result, context)
        {
          document.getElementById('lbl行业大类名称').innerHTML = result;
        });
      }
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:Button ID="特殊处理" runat="server" Visible="false" />
    <table width="100%" border="0" cellpadding="2" cellspacing="1">
      <tr><td>流水号:</td><td colspan="3"><cc1:BillLabel ID="BillLabel1" runat="server" FieldName="流水号"></cc1:BillLabel></td></tr>
      <tr>
        <td>行政区划代码:</td>
        <td><asp:TextBox ID="edt行政区划代码1" runat="server" CssClass="input_2d" MaxLength="9" onchange="获取行政区划名称();"></asp:TextBox><asp:TextBox ID="edt行政区划代码2" runat="server" CssClass="input_2d" MaxLength="3" onchange="获取行政区划名称();"></asp:TextBox></td>
        <td colspan="2"><asp:Label ID="lbl行政区划名称" runat="server"></asp:Label></td>
      </tr>
      <tr>
        <td>清查顺序号:</td><td><cc1:BillTextBox ID="edt清查顺序号" runat="server" FieldName="清查顺序号" CssClass="input_2d" onchange="验证顺序号();"></cc1:BillTextBox></td>
        <td>个体户名称:</td><td><cc1:BillTextBox ID="edt个体户名称" runat="server" FieldName="个体户名称" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr>
        <td>详细地址:</td><td><cc1:BillTextBox ID="BillTextBox3" runat="server" FieldName="详细地址" CssClass="input_2d"></cc1:BillTextBox></td>
        <td>从业人员:</td><td><cc1:BillTextBox ID="edt从业人员" runat="server" FieldName="从业人员" CssClass="input_2d_int"></cc1:BillTextBox></td>
      </tr>
      <tr>
        <td>行业大类:</td><td><cc1:BillTextBox ID="edt行业大类" runat="server" FieldName="行业大类" CssClass="input_2d" onchange="获取行业大类名称();"></cc1:BillTextBox></td>
        <td colspan="2"><asp:Label ID="lbl行业大类名称" runat="server"></asp:Label></td>
      </tr>
      <tr>
        <td>市场内经营:</td><td><cc1:BillTextBox ID="edt是否市场" runat="server" FieldName="市场内经营" CssClass="input_2d"></cc1:BillTextBox></td>
        <td>市场名称:</td><td><cc1:BillTextBox ID="BillTextBox9" runat="server" FieldName="市场名称" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr>
        <td>工商执照:</td><td><cc1:BillTextBox ID="edt工商执照" runat="server" FieldName="工商执照" CssClass="input_2d"></cc1:BillTextBox></td>
        <td>税务证书:</td><td><cc1:BillTextBox ID="edt税务证书" runat="server" FieldName="税务证书" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr>
        <td>填表人:</td><td><cc1:BillTextBox ID="BillTextBox54" runat="server" FieldName="填表人" CssClass="input_2d"></cc1:BillTextBox></td>
        <td>填表人联系电话:</td><td><cc1:BillTextBox ID="BillTextBox55" runat="server" FieldName="填表人联系电话" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr>
        <td>填表日期:</td><td colspan="3"><cc1:BillTextBox ID="BillTextBox56" runat="server" FieldName="填表日期" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr id="tr地县附加" runat="server">
        <td id="td地县附加1" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox1" runat="server" FieldName="地县附加1" CssClass="input_2d_int"></cc1:BillTextBox></td>
        <td id="td地县附加2" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox2" runat="server" FieldName="地县附加2" CssClass="input_2d_int"></cc1:BillTextBox></td>
        <td id="td地县附加3" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox32" runat="server" FieldName="地县附加3" CssClass="input_2d_int"></cc1:BillTextBox></td>
        <td>统计局代码:</td><td><cc1:BillTextBox ID="BillTextBox14" runat="server" FieldName="统计局代码" CssClass="input_2d"></cc1:BillTextBox></td>
        <td><asp:CheckBox ID="chk自动保存" runat="server" Text="自动保存" /></td>
      </tr>
      <tr id="tr附加信息1" runat="server">
        <td id="td附加标记1" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox23" runat="server" FieldName="附加标记1" CssClass="input_2d"></cc1:BillTextBox></td>
        <td id="td附加标记2" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox24" runat="server" FieldName="附加标记2" CssClass="input_2d"></cc1:BillTextBox></td>
        <td id="td附加标记3" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox42" runat="server" FieldName="附加标记3" CssClass="input_2d"></cc1:BillTextBox></td>
        <td id="td附加标记4" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox25" runat="server" FieldName="附加标记4" CssClass="input_2d"></cc1:BillTextBox></td>
        <td id="td附加标记5" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox26" runat="server" FieldName="附加标记5" CssClass="input_2d"></cc1:BillTextBox></td>
        <td id="td附加标记6" runat="server"></td><td><cc1:BillTextBox ID="BillTextBox53" runat="server" FieldName="附加标记6" CssClass="input_2d"></cc1:BillTextBox></td>
      </tr>
      <tr id="tr附加信息2" runat="server">
        <td colspan="12">
          <cc1:BillCheckBox ID="BillCheckBox1" runat="server" FieldName="附加选项1" /><cc1:BillCheckBox ID="BillCheckBox2" runat="server" FieldName="附加选项2" />
          <cc1:BillCheckBox ID="BillCheckBox3" runat="server" FieldName="附加选项3" /><cc1:BillCheckBox ID="BillCheckBox4" runat="server" FieldName="附加选项4" />
          <cc1:BillCheckBox ID="BillCheckBox5" runat="server" FieldName="附加选项5" /><cc1:BillCheckBox ID="BillCheckBox6" runat="server" FieldName="附加选项6" />
          <cc1:BillCheckBox ID="BillCheckBox7" runat="server" FieldName="附加选项7" /><cc1:BillCheckBox ID="BillCheckBox8" runat="server" FieldName="附加选项8" />
          <cc1:BillCheckBox ID="BillCheckBox9" runat="server" FieldName="附加选项9" /><cc1:BillCheckBox ID="BillCheckBox10" runat="server" FieldName="附加选项10" />
          <cc1:BillCheckBox ID="BillCheckBox11" runat="server" FieldName="附加选项11" /><cc1:BillCheckBox ID="BillCheckBox12" runat="server" FieldName="附加选项12" />
        </td>
      </tr>
    </table>
    <%-- Declared by the code-behind without a field it names or uses: kept, not shown. --%>
    <cc1:BillDropDownList ID="ddl专业标识" runat="server" Visible="false"></cc1:BillDropDownList>
    <cc1:BillTextBox ID="BillTextBox6" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox4" runat="server" Visible="false"></cc1:BillTextBox>
    <cc1:BillTextBox ID="BillTextBox57" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox58" runat="server" Visible="false"></cc1:BillTextBox>
    <cc1:BillTextBox ID="BillTextBox15" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox16" runat="server" Visible="false"></cc1:BillTextBox>
    <cc1:BillTextBox ID="BillTextBox17" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox18" runat="server" Visible="false"></cc1:BillTextBox>
    <cc1:BillTextBox ID="BillTextBox19" runat="server" Visible="false"></cc1:BillTextBox><cc1:BillTextBox ID="BillTextBox20" runat="server" Visible="false"></cc1:BillTextBox>
    <table border="0" cellpadding="0" cellspacing="1">
      <tr>
        <td><asp:LinkButton ID="LinkButton2" runat="server" CommandName="BillRootLog">日 志</asp:LinkButton></td>
        <td><asp:LinkButton ID="LinkButton3" runat="server" CommandName="BillRootCheck">审 核</asp:LinkButton></td>
        <td><asp:LinkButton ID="btnOk" runat="server" CommandName="BillRootOk">确 定</asp:LinkButton></td>
        <td><asp:LinkButton ID="Linkbutton4" runat="server" CommandName="BillRootCancel">取 消</asp:LinkButton></td>
        <td><asp:LinkButton ID="LinkButton5" runat="server" CommandName="BillRootForceSave">强制保存</asp:LinkButton></td>
      </tr>
    </table>
    </form>
</body>
</html>
