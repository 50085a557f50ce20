<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCAdminSideMenu.ascx.cs" Inherits="BugTracker.WebUX.Admin.Shared.UCAdminSideMenu" %>
<asp:Menu ID="adminMenu" runat="server">
  <Items>
    <asp:MenuItem Text="Company types" NavigateUrl="~/Admin/Pages/Company/CompanyTypeList.aspx" />
    <asp:MenuItem Text="Companies" NavigateUrl="~/Admin/Pages/Company/CompanyList.aspx" />
    <asp:MenuItem Text="User types" NavigateUrl="~/Admin/Pages/User/UserTypeList.aspx" />
    <asp:MenuItem Text="Issue types" NavigateUrl="~/Admin/Pages/Issue/IssueTypeList.aspx" />
    <asp:MenuItem Text="Issue statuses" NavigateUrl="~/Admin/Pages/Issue/IssueStatusTypeList.aspx" />
    <asp:MenuItem Text="Issue resolutions" NavigateUrl="~/Admin/Pages/Issue/IssueResolutionTypeList.aspx" />
    <asp:MenuItem Text="Issue priorities" NavigateUrl="~/Admin/Pages/Issue/IssuePriorityTypeList.aspx" />
    <asp:MenuItem Text="Issue severities" NavigateUrl="~/Admin/Pages/Issue/IssueSeverityTypeList.aspx" />
    <asp:MenuItem Text="Categories" NavigateUrl="~/Admin/Pages/Issue/CategoryList.aspx" />
    <asp:MenuItem Text="Reproduced" NavigateUrl="~/Admin/Pages/Issue/ReproducedList.aspx" />
    <asp:MenuItem Text="Platform types" NavigateUrl="~/Admin/Pages/Project/PlatformTypeList.aspx" />
    <asp:MenuItem Text="Versions" NavigateUrl="~/Admin/Pages/Project/VersionList.aspx" />
    <asp:MenuItem Text="Builds" NavigateUrl="~/Admin/Pages/Project/BuildList.aspx" />
  </Items>
</asp:Menu>
