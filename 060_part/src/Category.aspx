<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Category.aspx.cs" Inherits="LormeMexWeb_www_Main_Category" %>

<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
  <title>无标题页</title>
  <link href="../css/main.css" type="text/css" rel="stylesheet" />
</head>
<body>
  <form id="form1" runat="server">
    <div>
      <asp:DataList ID="ddlMain" runat="server" ShowFooter="False" ShowHeader="False" RepeatColumns="7"
                    OnItemDataBound="ddlMain_ItemDataBound" OnItemCommand="ddlMain_ItemCommand">
        <ItemTemplate>
          <div>
          <table>
            <tr>
              <td width="10">
              </td>
              <td>
                <table>
                  <tr>
                    <td align="center">
                      <asp:ImageButton ID="ibImage" runat="server" CommandName="Select11"
                                       CommandArgument='<%# DataBinder.Eval(Container, "DataItem.Key") %>' /></td>
                  </tr>
                  <tr>
                    <td height="5">
                    </td>
                  </tr>
                  <tr>
                    <td align="center">
                      <asp:LinkButton ID="btnButton" runat="server" CssClass="1"
                                      CommandArgument='<%# DataBinder.Eval(Container, "DataItem.Key") %>'
                                      Text='<%# Server.HtmlEncode(Convert.ToString(DataBinder.Eval(Container, "DataItem.DisplayLabel"))) %>'
                                      ForeColor='<%# System.Drawing.ColorTranslator.FromHtml(Session["Content.前景色"].ToString()) %>' /></td>
                  </tr>
                </table>
              </td>
              <td width="10">
              </td>
            </tr>
          </table>
          </div>
        </ItemTemplate>
      </asp:DataList>
  </form>
</body>
</html>
