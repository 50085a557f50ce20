/*
 * Empty page code-behind; its UCVersionList control does all the work.
 */
using System;

namespace BugTracker.WebUX.Admin.Pages.Project
{
    public partial class VersionList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
