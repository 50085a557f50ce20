<%@ Page Title="BugTracker" Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="BugTracker.WebUX.Default" %>
<%@ Register Src="~/Modules/Shared/UCDefaultMenu.ascx" TagPrefix="uc" TagName="UCDefaultMenu" %>
<%@ Register Src="~/Modules/Shared/UCGeneralInformation.ascx" TagPrefix="uc" TagName="UCGeneralInformation" %>
<asp:Content ContentPlaceHolderID="menu" runat="server">
    <uc:UCDefaultMenu ID="UCDefaultMenu1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <uc:UCGeneralInformation ID="UCGeneralInformation1" runat="server" />
    <p><asp:HyperLink ID="loginLink" runat="server" NavigateUrl="~/Login.aspx" Text="Sign in to your workspace" /></p>
</asp:Content>
