<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCAdminTopMenu.ascx.cs" Inherits="BugTracker.WebUX.Admin.Shared.UCAdminTopMenu" %>
<ul>
  <li><asp:HyperLink ID="dashboardlink" runat="server" NavigateUrl="~/Workspace/DashBoard.aspx" Text="Workspace" /></li>
  <li><asp:HyperLink ID="homelink" runat="server" NavigateUrl="~/Default.aspx" Text="Home" /></li>
</ul>
