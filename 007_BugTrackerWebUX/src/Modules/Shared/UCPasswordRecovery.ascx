<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UCPasswordRecovery.ascx.cs" Inherits="BugTracker.WebUX.Modules.Shared.UCPasswordRecovery" %>
<script runat="server">
    // Mono's SmtpClient ignores deliveryMethod and specifiedPickupDirectory in system.net/mailSettings/smtp: deliver to that folder here.
    void PasswordRecovery1_SendingMail(object sender, MailMessageEventArgs e)
    {
        var smtp = (System.Net.Configuration.SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp");
        var folder = System.IO.Directory.CreateDirectory(Server.MapPath(smtp.SpecifiedPickupDirectory.PickupDirectoryLocation)).FullName;
        new System.Net.Mail.SmtpClient { DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = folder }.Send(e.Message);
        e.Cancel = true;
    }
</script>
<asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnSendingMail="PasswordRecovery1_SendingMail">
    <MailDefinition Subject="BugTracker password" />
</asp:PasswordRecovery>
