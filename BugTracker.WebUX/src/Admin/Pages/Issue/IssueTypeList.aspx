<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue types" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueTypeList.ascx" TagPrefix="uc" TagName="UCIssueTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueTypeList ID="UCIssueTypeList1" runat="server" /></asp:Content>
