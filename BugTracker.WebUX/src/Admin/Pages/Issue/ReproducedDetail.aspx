<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReproducedDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.ReproducedDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Reproduced" %>
<%@ Register Src="~/Admin/Modules/Issue/UCReproducedDetail.ascx" TagPrefix="uc" TagName="UCReproducedDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Reproduced</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCReproducedDetail ID="UCReproducedDetail1" runat="server" /></asp:Content>
