<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueDetail.aspx.cs" Inherits="BugTracker.WebUX.Workspace.IssueDetail" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Issue" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCIssueDetail.ascx" TagPrefix="uc" TagName="UCIssueDetail" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCIssueDetail ID="UCIssueDetail1" runat="server" /></asp:Content>
