<%@ Page language="c#" Codebehind="tag.aspx.cs" AutoEventWireup="true" Inherits="LormeMex.Web.Run.LormeMexWeb.www.Main.tag" %>
<HTML>
  <body>
    <form id="Form1" method="post" runat="server">
      <table id="tabMain" class="a9" cellSpacing="0" cellPadding="0" width="100%" border="0" runat="server">
        <tr>
          <td width="159">
                        <asp:HyperLink id="HyperLink1" runat="server" ImageUrl="~/Image/comLogo.gif" NavigateUrl="http://www.vendor.example" Target="_blank">HyperLink</asp:HyperLink></td>
          <td align="right">
            <asp:HyperLink id="hl支持论坛" runat="server" NavigateUrl="http://www.vendor.example" Target="_blank">支持论坛</asp:HyperLink>
            <asp:Label id="Label1" runat="server" ForeColor="DarkGray"> | </asp:Label>
            <asp:HyperLink id="hl联系我们" runat="server" NavigateUrl="http://www.vendor.example" Target="_blank">联系我们</asp:HyperLink>
             <asp:Label id="Label2" runat="server" ForeColor="DarkGray"> | </asp:Label>
                   <asp:LinkButton id="hl关于" runat="server" OnClick="hl关于_Click">关于</asp:LinkButton>

          </td>
        </tr>
      </table>
    </form>
  </body>
</HTML>
