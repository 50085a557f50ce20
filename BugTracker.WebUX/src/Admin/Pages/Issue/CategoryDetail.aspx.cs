using System;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    /// <summary>
    /// Code behind class for category detail page
    /// </summary>
    public partial class CategoryDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
