/*
 * Code-behind for the page that hosts the issue status type list control; it does no work of its
 * own.
 */
namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueStatusTypeList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
    }
}
