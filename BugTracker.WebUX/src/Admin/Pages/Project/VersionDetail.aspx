<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="VersionDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.VersionDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Version" %>
<%@ Register Src="~/Admin/Modules/Project/UCVersionDetail.ascx" TagPrefix="uc" TagName="UCVersionDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Version</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCVersionDetail ID="UCVersionDetail1" runat="server" /></asp:Content>
