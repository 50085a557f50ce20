<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueResolutionTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueResolutionTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue resolution types" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueResolutionTypeList.ascx" TagPrefix="uc" TagName="UCIssueResolutionTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue resolution types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueResolutionTypeList ID="UCIssueResolutionTypeList1" runat="server" /></asp:Content>
