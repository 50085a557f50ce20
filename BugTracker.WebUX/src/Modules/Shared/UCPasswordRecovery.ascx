<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCPasswordRecovery.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCPasswordRecovery" %>
<asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnSendingMail="PasswordRecovery1_SendingMail">
    <MailDefinition Subject="BugTracker password" />
</asp:PasswordRecovery>
