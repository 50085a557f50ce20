<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueResolutionTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueResolutionTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue resolution type" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueResolutionTypeDetail.ascx" TagPrefix="uc" TagName="UCIssueResolutionTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue resolution type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueResolutionTypeDetail ID="UCIssueResolutionTypeDetail1" runat="server" /></asp:Content>
