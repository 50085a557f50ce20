<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProjectDetail.aspx.cs" Inherits="BugTracker.WebUX.Workspace.ProjectDetail" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Project" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCProjectDetail.ascx" TagPrefix="uc" TagName="UCProjectDetail" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCProjectDetail ID="UCProjectDetail1" runat="server" /></asp:Content>
