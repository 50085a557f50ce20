/*
 * The page adds no behavior of its own; its one field holds the user-type detail control.
 */
using BugTracker.WebUX.WebCode;

using BugTracker.WebUX.Admin.Modules.User;

namespace BugTracker.WebUX.Admin.Pages.User
{
    public partial class UserTypeDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
