/*
 * Hosts the reproduced-issue list user control; the page's own load handler is empty, so all
 * behavior lives in that control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class ReproducedList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
