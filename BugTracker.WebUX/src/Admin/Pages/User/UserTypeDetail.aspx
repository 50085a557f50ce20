<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserTypeDetail.aspx.cs" Inherits="BugTracker.WebUX.Admin.Pages.User.UserTypeDetail" MasterPageFile="~/Admin/Pages/MasterPage/BlueAdmin.master" Title="User type" %>
<%@ Register Src="~/Admin/Modules/User/UCUserTypeDetail.ascx" TagPrefix="uc" TagName="UCUserTypeDetail" %>
<asp:Content ContentPlaceHolderID="heading" runat="server">User type</asp:Content>
<asp:Content ContentPlaceHolderID="content" runat="server"><uc:UCUserTypeDetail ID="UCUserTypeDetail1" runat="server" /></asp:Content>
