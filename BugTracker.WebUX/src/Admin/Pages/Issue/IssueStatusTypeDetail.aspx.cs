/*
 * The page adds no behavior of its own; its one field holds the status-type detail control.
 */
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Admin.Modules.Issue;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueStatusTypeDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
