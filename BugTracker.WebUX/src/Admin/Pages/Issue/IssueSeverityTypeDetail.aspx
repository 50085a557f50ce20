<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueSeverityTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueSeverityTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue severity type" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueSeverityTypeDetail.ascx" TagPrefix="uc" TagName="UCIssueSeverityTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue severity type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueSeverityTypeDetail ID="UCIssueSeverityTypeDetail1" runat="server" /></asp:Content>
