<%@ Page language="c#" CodeBehind="Default.aspx.cs" AutoEventWireup="true" Inherits="LormeMex.Web.WebForm1" %>
<HTML>
  <HEAD>
  </HEAD>
  <body>
    <form id="Form1" method="post" runat="server">
      <asp:DataList id="dltProjectList" runat="server" RepeatColumns="4" RepeatDirection="Horizontal">
        <ItemTemplate>
          <TABLE>
            <TR>
              <TD align="center">
                <asp:ImageButton id="ImageButton1" runat="server" ImageUrl="Image/project.gif" CommandName="Select11" CommandArgument='<%# DataBinder.Eval(Container, "DataItem.Name") %>'></asp:ImageButton></TD>
                                  </TR>
                                  <TR>
                                    <TD align="center">
                                      <asp:LinkButton id="LinkButton1" runat="server" CssClass="1" CommandArgument='<%# DataBinder.Eval(Container, "DataItem.Name") %>' Text='<%# DataBinder.Eval(Container, "DataItem.DisplayLabel") %>'></asp:LinkButton></TD>
            </TR>
          </TABLE>
        </ItemTemplate>
      </asp:DataList>
    </form>
  </body>
</HTML>
