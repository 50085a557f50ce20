<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueList.aspx.cs" Inherits="BugTracker.WebUX.Workspace.IssueList" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Issues" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCIssueList.ascx" TagPrefix="uc" TagName="UCIssueList" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCIssueList ID="UCIssueList1" runat="server" /></asp:Content>
