<%@ Page Language="C#" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" AutoEventWireup="true" CodeBehind="Error.aspx.cs" Inherits="BugTracker.WebUX.Error" %>
<%@ Register Src="~/Modules/Shared/UCDefaultMenu.ascx" TagPrefix="uc" TagName="UCDefaultMenu" %>
<%@ Register Src="~/Workspace/Modules/UCError.ascx" TagPrefix="uc" TagName="UCError" %>
<asp:Content ContentPlaceHolderID="menu" runat="server">
    <uc:UCDefaultMenu ID="UCDefaultMenu1" runat="server" />
</asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server">
    <uc:UCError ID="UCError1" runat="server" />
</asp:Content>
