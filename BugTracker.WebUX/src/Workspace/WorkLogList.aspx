<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WorkLogList.aspx.cs" Inherits="BugTracker.WebUX.Workspace.WorkLogList" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Work log" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCWorkLogList.ascx" TagPrefix="uc" TagName="UCWorkLogList" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCWorkLogList ID="UCWorkLogList1" runat="server" /></asp:Content>
