<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CompanyList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.Company.CompanyList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="Companies" %>
<%@ Register Src="~/Admin/Modules/Company/UCCompanyList.ascx" TagPrefix="uc" TagName="UCCompanyList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">Companies</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCCompanyList ID="UCCompanyList1" runat="server" /></asp:Content>
