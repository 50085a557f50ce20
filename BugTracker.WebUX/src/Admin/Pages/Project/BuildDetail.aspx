<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BuildDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Project.BuildDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Build" %>
<%@ Register Src="~/Admin/Modules/Project/UCBuildDetail.ascx" TagPrefix="uc" TagName="UCBuildDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Build</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCBuildDetail ID="UCBuildDetail1" runat="server" /></asp:Content>
