<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Company.CompanyTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Company types" %>
<%@ Register Src="~/Admin/Modules/Company/UCCompanyTypeList.ascx" TagPrefix="uc" TagName="UCCompanyTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Company types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCompanyTypeList ID="UCCompanyTypeList1" runat="server" /></asp:Content>
