<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PlatformTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.PlatformTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Platform types" %>
<%@ Register Src="~/Admin/Modules/Project/UCPlatformTypeList.ascx" TagPrefix="uc" TagName="UCPlatformTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Platform types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCPlatformTypeList ID="UCPlatformTypeList1" runat="server" /></asp:Content>
