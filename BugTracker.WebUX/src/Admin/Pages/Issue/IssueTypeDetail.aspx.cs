/*
 * Hosts the issue type detail user control; the page itself does nothing when it loads.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using BugTracker.WebUX.Admin.Modules.Issue;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueTypeDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
