<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserTypeList.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.User.UserTypeList" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="User types" %>
<%@ Register Src="~/Admin/Modules/User/UCUserTypeList.ascx" TagPrefix="uc" TagName="UCUserTypeList" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">User types</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCUserTypeList ID="UCUserTypeList1" runat="server" /></asp:Content>
