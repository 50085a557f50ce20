<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CategoryList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.CategoryList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Categories" %>
<%@ Register Src="~/Admin/Modules/Issue/UCCategoryList.ascx" TagPrefix="uc" TagName="UCCategoryList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Categories</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCategoryList ID="UCCategoryList1" runat="server" /></asp:Content>
