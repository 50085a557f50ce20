<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Company.CompanyTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Company type" %>
<%@ Register Src="~/Admin/Modules/Company/UCCompanyTypeDetail.ascx" TagPrefix="uc" TagName="UCCompanyTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Company type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCompanyTypeDetail ID="UCCompanyTypeDetail1" runat="server" /></asp:Content>
