<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CategoryDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.CategoryDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Category" %>
<%@ Register Src="~/Admin/Modules/Issue/UCCategoryDetail.ascx" TagPrefix="uc" TagName="UCCategoryDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Category</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCategoryDetail ID="UCCategoryDetail1" runat="server" /></asp:Content>
