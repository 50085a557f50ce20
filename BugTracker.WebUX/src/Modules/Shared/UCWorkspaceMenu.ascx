<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCWorkspaceMenu.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCWorkspaceMenu" %>
<ul class="menu">
    <li id="dashboardli" runat="server"><asp:HyperLink ID="dashboardlink" runat="server" NavigateUrl="~/Workspace/DashBoard.aspx" Text="Dashboard" /></li>
    <li id="profileli" runat="server"><asp:HyperLink ID="profilelink" runat="server" NavigateUrl="~/Workspace/UserProfile.aspx" Text="Profile" /></li>
    <li id="projectli" runat="server"><asp:HyperLink ID="projectlink" runat="server" NavigateUrl="~/Workspace/ProjectList.aspx" Text="Projects" /></li>
    <li id="issueli" runat="server"><asp:HyperLink ID="issuelink" runat="server" NavigateUrl="~/Workspace/IssueList.aspx" Text="Issues" /></li>
    <li id="worklogli" runat="server"><asp:HyperLink ID="workloglink" runat="server" NavigateUrl="~/Workspace/WorkLogList.aspx" Text="Work log" /></li>
    <li id="reportedbyli" runat="server"><asp:HyperLink ID="reportedbylink" runat="server" NavigateUrl="~/Workspace/ReportedByList.aspx" Text="Reported by" /></li>
    <li id="changepwdli" runat="server"><asp:HyperLink ID="changepwdlink" runat="server" NavigateUrl="~/Account/ChangePassword.aspx" Text="Change password" /></li>
    <li><asp:HyperLink ID="adminlink" runat="server" NavigateUrl="~/Admin/Pages/Company/CompanyTypeList.aspx" Text="Administration" /></li>
</ul>
