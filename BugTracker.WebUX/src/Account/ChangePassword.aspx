<%@ Page Title="Change password" Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="BugTracker.WebUX.Account.ChangePassword" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<asp:Content ID="MenuContent" ContentPlaceHolderID="menu" runat="server">
    <uc:UCWorkspaceMenu runat="server" />
</asp:Content>
<asp:Content ID="MainContent" ContentPlaceHolderID="main" runat="server">
    <asp:ChangePassword ID="ChangePassword1" runat="server" />
</asp:Content>
