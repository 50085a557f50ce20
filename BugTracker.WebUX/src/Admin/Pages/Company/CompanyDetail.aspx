<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Company.CompanyDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Company" %>
<%@ Register Src="~/Admin/Modules/Company/UCCompanyDetail.ascx" TagPrefix="uc" TagName="UCCompanyDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Company</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCompanyDetail ID="UCCompanyDetail1" runat="server" /></asp:Content>
