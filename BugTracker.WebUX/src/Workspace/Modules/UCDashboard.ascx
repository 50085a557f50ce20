<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCDashboard.ascx.cs" Inherits="BugTracker.WebUX.Workspace.Modules.UCDashboard" %>
<%@ Register Src="~/Workspace/Modules/UCIssueActiveList.ascx" TagPrefix="uc" TagName="UCIssueActiveList" %>
<%@ Register Src="~/Workspace/Modules/UCIssueResolved.ascx" TagPrefix="uc" TagName="UCIssueResolved" %>
<uc:UCIssueActiveList ID="UCIssueActiveList1" runat="server" />
<uc:UCIssueResolved ID="UCIssueResolved1" runat="server" />
