<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssueSeverityTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssueSeverityTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue severity types" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssueSeverityTypeList.ascx" TagPrefix="uc" TagName="UCIssueSeverityTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue severity types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssueSeverityTypeList ID="UCIssueSeverityTypeList1" runat="server" /></asp:Content>
