<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectList.aspx.cs" Inherits="BugTracker.WebUX.Workspace.ProjectList" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Projects" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCProjectList.ascx" TagPrefix="uc" TagName="UCProjectList" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCProjectList ID="UCProjectList1" runat="server" /></asp:Content>
