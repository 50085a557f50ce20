using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BugTracker.WebUX.Modules.Shared
{
    /// <summary>
    /// Wraps the standard PasswordRecovery control, which handles the whole recovery flow.
    /// </summary>
    public class UCPasswordRecovery : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.PasswordRecovery PasswordRecovery1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
