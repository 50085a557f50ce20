<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PlatformTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.PlatformTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Platform type" %>
<%@ Register Src="~/Admin/Modules/Project/UCPlatformTypeDetail.ascx" TagPrefix="uc" TagName="UCPlatformTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Platform type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCPlatformTypeDetail ID="UCPlatformTypeDetail1" runat="server" /></asp:Content>
