/*
 * Code-behind for the login view control; its login status and view need no server-side handling.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCLoginView : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
