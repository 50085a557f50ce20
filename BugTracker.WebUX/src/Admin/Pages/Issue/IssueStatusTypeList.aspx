<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueStatusTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueStatusTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue status types" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueStatusTypeList.ascx" TagPrefix="uc" TagName="UCIssueStatusTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue status types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueStatusTypeList ID="UCIssueStatusTypeList1" runat="server" /></asp:Content>
