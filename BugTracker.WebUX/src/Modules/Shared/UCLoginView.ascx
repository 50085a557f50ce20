<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCLoginView.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCLoginView" %>
<div class="loginview">
    <asp:LoginView ID="LoginView1" runat="server">
        <AnonymousTemplate>Not signed in</AnonymousTemplate>
        <LoggedInTemplate>Signed in as <asp:LoginName runat="server" /></LoggedInTemplate>
    </asp:LoginView>
    <asp:LoginStatus ID="LoginStatus1" runat="server" LogoutAction="Redirect" LogoutPageUrl="~/Default.aspx" />
</div>
