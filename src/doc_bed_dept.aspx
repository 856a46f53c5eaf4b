<%@ Page language="C#" AutoEventWireup="true" CodeFile="dept/doc_bed_dept.aspx.cs" Inherits="doc_bed_dept" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="Footer.ascx" %>
<%@ Register TagPrefix="uc1" TagName="header_visitor" Src="header_visitor.ascx" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
<script type="text/javascript" src="Jsscript\ajax.js" language="javascript"></script>
    <title>Hospital</title>
    <link href="style/corporatestyle.css" type="text/css" rel="stylesheet" />
    <link href="style/corporatestylefriend.css" type="text/css" rel="stylesheet" />
    <link href="style/style.css" type="text/css" rel="StyleSheet" />
    <link href="style/style1.css" type="text/css" rel="StyleSheet" />
    <link href="style/dhtmlwindow.css" rel="stylesheet" type="text/css" />
</head>
<body>
		<form id="Form1" method="post" runat="server">
		<div align="center">
            <uc1:header_visitor ID="Header_visitor1" runat="server" />
						
						
                        <tr>
                            <td align="center" style="height: 30px" runat="server">
                            </td>
                        </tr>
                        <tr>
                            <td align="center" style="height: 16px" runat="server">
                                    <asp:Label ID="lbldept_nm" runat="server" Font-Bold="True" Font-Names="Courier New Baltic" 
                                    Font-Size="16pt" Font-Underline="True" ForeColor="Navy"></asp:Label></td>
                        </tr>
                        <tr>
                            <td align="center" style="height: 16px" runat="server">
                            </td>
                        </tr>
							<TR>
								<TD align="center" runat="server" id="Label6" style="height: 16px"><strong><span style="font-size: 14pt; color: mediumblue; font-family: Courier New Baltic;">Available
                                    Indoor Doctor</span></strong></TD>
							</TR>
							<TR>
								<TD align="center">
                                   <asp:DataGrid ID="dg_indoor" runat="server" AutoGenerateColumns="False" 
                                        AllowPaging="True" Width="100%"  GridLines="None"
                                        OnPageIndexChanged="dg2_paging" PageSize="20">
                                        <ItemStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" 
                                                       Font-Size="8pt" Font-Strikeout="False" Font-Underline="False" />
                                        <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" />
                                        <Columns>
                                            <asp:BoundColumn DataField="did" HeaderText="Doctor ID" Visible="False"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="dname" HeaderText="Doctor Name"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="deptname" HeaderText="Specialization"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="ddegree" HeaderText="Degree"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="exp" HeaderText="Experience(Year)"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="Designation" HeaderText="Designation"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="onleavefrom" HeaderText="Leave(from)"></asp:BoundColumn>
                                            <asp:BoundColumn DataField="onleaveto" HeaderText="Leave(till)"></asp:BoundColumn>
                                        </Columns>
                                        <PagerStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" HorizontalAlign="Right" 
                                            Mode="NumericPages" />
                                    </asp:DataGrid>
									<asp:Label id="lblmsg1" runat="server"
                                        Font-Names="Courier New Baltic" CssClass="fieldname" ForeColor="Red" 
                                        Font-Bold="False" Font-Size="10pt" 
                                        Width="90%"></asp:Label></td>
							</TR>
							<TR>
								<TD align="center" style="height: 21px">
                                    <span style="font-size: 14pt; color: mediumblue; font-family: Courier New Baltic"><strong>
                                        Outdoor Doctor List</strong></span></TD>
							</TR>
							<TR>
								<TD align="center">
									<asp:DataGrid id="dg_outdoor" runat="server" AutoGenerateColumns="False" 
                                        AllowPaging="True"
										    DataKeyField="odid" Font-Size="10"  OnEditCommand="dgdoc_details_edit" Width="100%" GridLines="None" OnPageIndexChanged="dg_paging" PageSize="20">
                                        <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                            Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                            HorizontalAlign="Left" />
                                        <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" HorizontalAlign="Left" />
										<Columns>
											<asp:BoundColumn DataField="docname" HeaderText="Doctor Name">
                                                <ItemStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" 
                                                    Font-Size="8pt" Font-Strikeout="False" Font-Underline="False" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Size="9pt" Font-Strikeout="False" Font-Underline="False" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="deptname" HeaderText="Department">
                                                <ItemStyle Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="docdegree" HeaderText="Degree">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" HorizontalAlign="Left" VerticalAlign="Middle" />
                                                <ItemStyle Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" HorizontalAlign="Left" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="docexp" HeaderText="Experience(Yr)">
                                                <ItemStyle Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="9pt" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                            </asp:BoundColumn>
                                            <asp:BoundColumn DataField="docfees" HeaderText="Fees">
                                                <ItemStyle Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="9pt" Font-Strikeout="False" 
                                                    Font-Underline="False" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="availdate" HeaderText="On Leave">
                                                <ItemStyle Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                                    Font-Underline="False" ForeColor="#FF0066" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" 
                                                    Font-Overline="False" Font-Size="9pt" Font-Strikeout="False" 
                                                    Font-Underline="False" ForeColor="#FF0066" />
                                            </asp:BoundColumn>
                                            <asp:BoundColumn DataField="avail" HeaderText="Availablity" Visible="False">
                                                <ItemStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Size="8pt" Font-Strikeout="False" Font-Underline="False" />
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Size="9pt" Font-Strikeout="False" Font-Underline="False" />
                                            </asp:BoundColumn>
                                            <asp:EditCommandColumn CancelText="Cancel" EditText="View" 
                                                HeaderText="Visting details" UpdateText="Update">
                                                <HeaderStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Bold="False" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                            </asp:EditCommandColumn>
										</Columns>
                                        <PagerStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" HorizontalAlign="Right" 
                                            Mode="NumericPages" />
									</asp:DataGrid></td>
                            </tr>
                            <tr>
                                <td align="center">
                                    <asp:GridView ID="gv_visitDT_existing" runat="server" AutoGenerateColumns="False" 
                                        GridLines="None" PageSize="7" Width="100%">
                                        <Columns>
                                            <asp:BoundField DataField="docname" HeaderText="Doctor Name">
                                                <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" 
                                                    Font-Size="8pt" ForeColor="White" />
                                                <ItemStyle Font-Size="8pt" />
                                            </asp:BoundField>
                                            <asp:BoundField DataField="visingd" HeaderText="Visiting Day">
                                                <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" 
                                                    Font-Size="8pt" ForeColor="White" />
                                                <ItemStyle Font-Size="8pt" />
                                            </asp:BoundField>
                                            <asp:BoundField DataField="first_Vtime" HeaderText="1st Visiting Time(hour)">
                                                <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" 
                                                    Font-Size="8pt" ForeColor="White" />
                                                <ItemStyle Font-Size="8pt" />
                                            </asp:BoundField>
                                            <asp:BoundField DataField="second_Vtime" HeaderText="2nd Visiting Time(hour)">
                                                <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Names="Verdana" 
                                                    Font-Size="8pt" ForeColor="White" />
                                                <ItemStyle Font-Size="8pt" />
                                            </asp:BoundField>
                                        </Columns>
                                    </asp:GridView>
                                    <asp:Label ID="lblmsg3" runat="server" Font-Names="Courier New Baltic" CssClass="fieldname" Font-Bold="False" Font-Size="10pt" 
                                        Width="90%" ForeColor="Red"></asp:Label></td>
                            </tr>
                            <tr>
                                <td align="center" style="height: 18px">
                                </td>
                            </tr>
							<TR>
								<TD align="center"  runat="server" id="Label5" style="height: 21px">
                                    <span style="font-size: 14pt; color: mediumblue; font-family: Courier New Baltic"><strong>
                                        Bed List</strong></span></TD>
							</TR>
                            <tr>
                                <td align="right" runat="server" id="Td1" 
                                    style="height: 21px; padding-right: 15px;">
                                    <asp:Label ID="lblcurrency" runat="server" CssClass="fieldname" Font-Bold="False" 
                                        Font-Names="Courier New Baltic" Font-Size="10pt" ForeColor="#0000C0" 
                                        Width="248px"></asp:Label></td>
                            </tr>
							<TR>
								<TD align="center">
									<asp:DataGrid id="DataGrid3" runat="server" Width="100%" GridLines="None" 
                                        AutoGenerateColumns="False" DESIGNTIMEDRAGDROP="12" 
                                        Font-Size="10pt" Font-Bold="False" Font-Italic="False" Font-Overline="False" 
                                        Font-Strikeout="False" Font-Underline="False" 
                                        OnPageIndexChanged="dg3_paging" PageSize="20" AllowPaging="True">
                                        <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                            Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                            HorizontalAlign="Center" />
                                        <HeaderStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" />
										<Columns>
											<asp:BoundColumn DataField="deptname" HeaderText="Department Name">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                                    HorizontalAlign="Center" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="btype" HeaderText="Bed Type">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                                    HorizontalAlign="Center" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="brate" HeaderText="Admission Charge">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                                    HorizontalAlign="Center" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="perbade" HeaderText="Rate Per Day" ReadOnly="True">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                                    HorizontalAlign="Center" />
                                            </asp:BoundColumn>
											<asp:BoundColumn DataField="avail" HeaderText="Availablity" ReadOnly="True">
                                                <HeaderStyle Font-Bold="True" Font-Italic="False" Font-Overline="False" 
                                                    Font-Strikeout="False" Font-Underline="False" HorizontalAlign="Center" />
                                                <ItemStyle Font-Size="8pt" Font-Bold="False" Font-Italic="False" 
                                                    Font-Overline="False" Font-Strikeout="False" Font-Underline="False" 
                                                    HorizontalAlign="Center" />
                                            </asp:BoundColumn>
										</Columns>
                                        <PagerStyle BackColor="DarkGray" Font-Bold="True" Font-Italic="False" 
                                            Font-Names="Verdana" Font-Overline="False" Font-Size="8pt" Font-Strikeout="False" 
                                            Font-Underline="False" ForeColor="White" HorizontalAlign="Right" 
                                            Mode="NumericPages" PageButtonCount="5" />
									</asp:DataGrid>
									<asp:Label id="lblmsg2" runat="server" Width="90%" Font-Names="Courier New Baltic" 
                                        CssClass="fieldname" ForeColor="Red" Font-Bold="False" Font-Size="10pt"
                                        Height="16px"></asp:Label></TD>
							</TR>
						</TABLE>
					</td>
				</tr>
                <tr>
                    <td style="height: 30px">
                    </td>
                </tr>
			</table>
            <uc1:footer ID="Footer1" runat="server" />
            &nbsp;
</div>
		</form>
	</body>
</HTML>
