/*
 * Hosts the reported-by detail control; the page itself adds no logic.
 */
using System;

namespace BugTracker.WebUX.Workspace
{
    public partial class ReportedByDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
