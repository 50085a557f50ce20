<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BuildList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.BuildList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Builds" %>
<%@ Register Src="~/Admin/Modules/Project/UCBuildList.ascx" TagPrefix="uc" TagName="UCBuildList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Builds</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCBuildList ID="UCBuildList1" runat="server" /></asp:Content>
