<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="IssuePriorityTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.IssuePriorityTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Issue priority type" %>
<%@ Register Src="~/Admin/Modules/Issue/UCIssuePriorityTypeDetail.ascx" TagPrefix="uc" TagName="UCIssuePriorityTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Issue priority type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCIssuePriorityTypeDetail ID="UCIssuePriorityTypeDetail1" runat="server" /></asp:Content>
