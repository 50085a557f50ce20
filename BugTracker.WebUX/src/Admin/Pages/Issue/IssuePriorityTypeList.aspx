<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssuePriorityTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssuePriorityTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue priority types" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssuePriorityTypeList.ascx" TagPrefix="uc" TagName="UCIssuePriorityTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue priority types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssuePriorityTypeList ID="UCIssuePriorityTypeList1" runat="server" /></asp:Content>
