/*
 * Wraps the PasswordRecovery control and takes over sending of its recovery mail. The message is
 * written as a file into the pickup folder configured under system.net/mailSettings/smtp.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Modules.Shared
{
    public class UCPasswordRecovery : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.PasswordRecovery PasswordRecovery1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        // Mono's SmtpClient ignores deliveryMethod and specifiedPickupDirectory in system.net/mailSettings/smtp: deliver to that folder here.
        protected void PasswordRecovery1_SendingMail(object sender, MailMessageEventArgs e)
        {
            // The configured pickup location is treated as an application-relative path and mapped
            // to a physical one.
            var smtp = (System.Net.Configuration.SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            // CreateDirectory creates the folder when it is missing and returns the existing one
            // otherwise.
            var folder = System.IO.Directory.CreateDirectory(Server.MapPath(smtp.SpecifiedPickupDirectory.PickupDirectoryLocation)).FullName;
            new System.Net.Mail.SmtpClient { DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.SpecifiedPickupDirectory, PickupDirectoryLocation = folder }.Send(e.Message);
            // Cancelling stops the control from sending the message again itself.
            e.Cancel = true;
        }
    }
}
