<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportedByDetail.aspx.cs" Inherits="BugTracker.WebUX.Workspace.ReportedByDetail" MasterPageFile="~/Styles/Blue/MasterPages/Blue.Master" Title="Reported by" %>
<%@ Register Src="~/Modules/Shared/UCWorkspaceMenu.ascx" TagPrefix="uc" TagName="UCWorkspaceMenu" %>
<%@ Register Src="~/Workspace/Modules/UCReportedByDetail.ascx" TagPrefix="uc" TagName="UCReportedByDetail" %>
<asp:Content ContentPlaceHolderID="menu" runat="server"><uc:UCWorkspaceMenu runat="server" /></asp:Content>
<asp:Content ContentPlaceHolderID="main" runat="server"><uc:UCReportedByDetail ID="UCReportedByDetail1" runat="server" /></asp:Content>
