<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCDefaultMenu.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCDefaultMenu" %>
<ul>
    <li id="homeli" runat="server"><asp:HyperLink ID="homelink" runat="server" NavigateUrl="~/Default.aspx" Text="Home" /></li>
    <li id="loginli" runat="server"><asp:HyperLink ID="loginlink" runat="server" NavigateUrl="~/Login.aspx" Text="Sign in" /></li>
</ul>
