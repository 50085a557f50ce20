<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueStatusTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueStatusTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue status type" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueStatusTypeDetail.ascx" TagPrefix="uc" TagName="UCIssueStatusTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue status type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueStatusTypeDetail ID="UCIssueStatusTypeDetail1" runat="server" /></asp:Content>
