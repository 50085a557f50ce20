/*
 * Master page for the admin area: on each load it redirects to the login path unless the current
 * user is both authenticated and in the "administrator" role.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Admin.Pages.MasterPage
{
    public partial class BlueAdmin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!WebCode.BTSecurity.IsAuthenticated() || !WebCode.BTSecurity.IsInRole("administrator"))
            {
                Response.Redirect(WebCode.BTHttpApplication.AppPaths.Login);
            }
        }
    }
}
