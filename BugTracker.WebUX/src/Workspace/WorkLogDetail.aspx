<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkLogDetail.aspx.cs" Inherits="BugTracker.WebUX.Workspace.WorkLogDetail" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Work log entry" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCWorkLogDetail.ascx" TagPrefix="uc" TagName="UCWorkLogDetail" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCWorkLogDetail ID="UCWorkLogDetail1" runat="server" /></asp:Content>
