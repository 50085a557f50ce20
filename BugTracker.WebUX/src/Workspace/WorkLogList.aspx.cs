/*
 * Hosts the work log list control; the page itself adds no logic.
 */
using System;

namespace BugTracker.WebUX.Workspace
{
    public partial class WorkLogList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
