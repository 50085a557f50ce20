/*
 * Hosts the platform type detail control; the page itself adds no logic.
 */
using System;

namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class PlatformTypeDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
