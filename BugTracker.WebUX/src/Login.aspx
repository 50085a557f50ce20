<%@ Page Title="Login" Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="BugTracker.WebUX.Login" %>
<%@ Register Src="~/Modules/Shared/UCDefaultMenu.ascx" TagPrefix="uc" TagName="UCDefaultMenu" %>
<%@ Register Src="~/Modules/Shared/UCLogin.ascx" TagPrefix="uc" TagName="UCLogin" %>
<%@ Register Src="~/Modules/Shared/UCSystemRequirement.ascx" TagPrefix="uc" TagName="UCSystemRequirement" %>
<%@ Register Src="~/Modules/Shared/UCGeneralInformation.ascx" TagPrefix="uc" TagName="UCGeneralInformation" %>
<asp:Content ID="MenuContent" ContentPlaceHolderID="menu" runat="server">
    <uc:UCDefaultMenu ID="UCDefaultMenu1" runat="server" />
</asp:Content>
<asp:Content ID="MainContent" ContentPlaceHolderID="main" runat="server">
    <uc:UCLogin ID="UCLogin1" runat="server" />
    <uc:UCSystemRequirement ID="UCSystemRequirement1" runat="server" />
    <uc:UCGeneralInformation ID="UCGeneralInformation1" runat="server" />
</asp:Content>
