<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VersionList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.VersionList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Versions" %>
<%@ Register Src="~/Admin/Modules/Project/UCVersionList.ascx" TagPrefix="uc" TagName="UCVersionList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Versions</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCVersionList ID="UCVersionList1" runat="server" /></asp:Content>
