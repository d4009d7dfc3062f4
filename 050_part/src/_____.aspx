<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="表审核设置.aspx.cs" Inherits="LormeMexWeb_www_modules_表审核设置" %>
<%@ Register Assembly="LormeMex.WebBase" Namespace="LormeMex.WebBase.WebControls" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>表审核设置</title>
  <link href="../../../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body scroll="no">
  <form id="form1" runat="server" defaultfocus="BillTextBox1">
    <div id="divMain">
      <div id="divTop" class="myTitle">
        表审核设置
      </div>
      <div id="divContent">
        <fieldset>
          <div>
            <label for="BillTextBox1">
              名称：</label>
            <cc1:BillTextBox ID="BillTextBox1" runat="server" CssClass="input_2d" FieldName="Name"></cc1:BillTextBox>
          </div>
          <div>
            <label for="BillTextBox2">
              表名：</label>
            <cc1:BillTextBox ID="BillTextBox2" runat="server" CssClass="input_2d" FieldName="TableName"></cc1:BillTextBox>
          </div>
          <div>
            <label for="BillTextBox3">
              工作元素：</label>
            <cc1:BillTextBox ID="BillTextBox3" runat="server" CssClass="input_2d" FieldName="ElementName"></cc1:BillTextBox>
          </div>
          <div>
            <label for="mem条件" id="lbl条件">
              录入时审核附加条件：</label>
            <cc1:BillMemoBox ID="mem条件" runat="server" FieldName="Term" Wrap="False"></cc1:BillMemoBox>
          </div>
          <div>
            <label for="mem显示文本" id="lbl显示文本">
              审核结果导出显示文本(采用{$字段名称}的方式来引用字段值)：</label>
            <cc1:BillTextBox ID="mem显示文本" runat="server" FieldName="DisplayLabel" TextMode="MultiLine"></cc1:BillTextBox>
          </div>
        </fieldset>
      </div>
      <div id="divBottom">
        <div id="divButtons">
          <div id="divOk">
            <asp:LinkButton ID="btnOk" runat="server" CommandName="BillRootOk" CssClass="button">确 定</asp:LinkButton></div>
          <div id="divCancel">
            <asp:LinkButton ID="btnCancel" runat="server" CssClass="button" CommandName="BillRootCancel">取 消</asp:LinkButton></div>
        </div>
      </div>
    </div>
  </form>
</body>
</html>
