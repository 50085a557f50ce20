<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportedByList.aspx.cs" Inherits="BugTracker.WebUX.Workspace.ReportedByList" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Reported by" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCReportedByList.ascx" TagPrefix="uc" TagName="UCReportedByList" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCReportedByList ID="UCReportedByList1" runat="server" /></asp:Content>
