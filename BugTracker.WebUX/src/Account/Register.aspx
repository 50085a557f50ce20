<%@ Page Title="Register" Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="BugTracker.WebUX.Account.Register" %>
<%@ Register Src="~/Modules/Shared/UCDefaultMenu.ascx" TagPrefix="uc" TagName="UCDefaultMenu" %>
<%@ Register Src="~/Modules/Shared/UCRegister.ascx" TagPrefix="uc" TagName="UCRegister" %>
<asp:Content ID="MenuContent" ContentPlaceHolderID="menu" runat="server">
    <uc:UCDefaultMenu ID="UCDefaultMenu1" runat="server" />
</asp:Content>
<asp:Content ID="MainContent" ContentPlaceHolderID="main" runat="server">
    <uc:UCRegister ID="UCRegister1" runat="server" />
</asp:Content>
