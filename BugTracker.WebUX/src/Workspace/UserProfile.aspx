<%@ Page Title="User profile" Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="UserProfile.aspx.cs" Inherits="BugTracker.WebUX.Workspace.UserProfile" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCUserProfile.ascx" TagPrefix="uc" TagName="UCUserProfile" %>
<asp:Content ID="MenuContent" ContentPlaceHolderID="menu" runat="server">
    <uc:UCWorkspaceMenu runat="server" />
</asp:Content>
<asp:Content ID="MainContent" ContentPlaceHolderID="main" runat="server">
    <uc:UCUserProfile ID="UCUserProfile1" runat="server" />
</asp:Content>
