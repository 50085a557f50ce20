<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue type" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueTypeDetail.ascx" TagPrefix="uc" TagName="UCIssueTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueTypeDetail ID="UCIssueTypeDetail1" runat="server" /></asp:Content>
