<%@ Page language="C#" AutoEventWireup="true" CodeFile="home.aspx.cs" Inherits="home" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="Footer.ascx" %>
<%@ Register TagPrefix="uc1" TagName="header_visitor" Src="header_visitor.ascx" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Hospital</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
    <div align="center">
        <uc1:header_visitor ID="Header_visitor1" runat="server" />
                <tr>
                    <td align="center">
                        <asp:DataGrid ID="dg_hospital" runat="server" AutoGenerateColumns="False" DataKeyField="hid"
                            Width="100%" GridLines="None" OnSelectedIndexChanged="dg_hospital_select">
                            <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" Font-Size="8pt" ForeColor="White" />
                            <ItemStyle Font-Size="8pt" />
                            <Columns>
                                <asp:BoundColumn DataField="hname" HeaderText="Hospital"></asp:BoundColumn>
                                <asp:BoundColumn DataField="currency" HeaderText="Currency"></asp:BoundColumn>
                                <asp:ButtonColumn CommandName="Select" Text="Select"></asp:ButtonColumn>
                            </Columns>
                        </asp:DataGrid>
                        <asp:Label ID="lblmsg" runat="server" ForeColor="Red" Font-Size="10pt"></asp:Label></td>
                </tr>
                <tr>
                    <td align="center">
                        <asp:DataGrid ID="dg_dept" runat="server" AutoGenerateColumns="False" Width="100%" GridLines="None">
                            <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" Font-Size="8pt" ForeColor="White" />
                            <ItemStyle Font-Size="8pt" />
                            <Columns>
                                <asp:TemplateColumn HeaderText="Department">
                                    <ItemTemplate>
                                        <a href='doc_bed_dept.aspx?name=<%# HttpUtility.UrlEncode(Eval("deptname").ToString()) %>'><%# HttpUtility.HtmlEncode(Eval("deptname").ToString()) %></a>
                                    </ItemTemplate>
                                </asp:TemplateColumn>
                            </Columns>
                        </asp:DataGrid></td>
                </tr>
            </table>
        </td>
    </tr>
</table>
        <uc1:footer ID="Footer1" runat="server" />
    </div>
    </form>
</body>
</html>
