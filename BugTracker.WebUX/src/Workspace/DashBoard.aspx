<%@ Page Language="C#" AutoEventWireup="true" Inherits="BugTracker.WebUX.WebCode.BaseSecurePage" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Dashboard" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Modules/Shared/UCOptions.ascx" TagPrefix="uc" TagName="UCOptions" %>
<%@ Register Src="~/Workspace/Modules/UCDashboard.ascx" TagPrefix="uc" TagName="UCDashboard" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server">
<uc:UCOptions ID="UCOptions1" runat="server" />
<uc:UCDashboard ID="UCDashboard1" runat="server" />
</asp:Content>
