<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReproducedList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Issue.ReproducedList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Reproduced" %>
<%@ Register Src="~/Admin/Modules/Issue/UCReproducedList.ascx" TagPrefix="uc" TagName="UCReproducedList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Reproduced</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCReproducedList ID="UCReproducedList1" runat="server" /></asp:Content>
