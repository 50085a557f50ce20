/*
 * Empty page code-behind; its UCCompanyDetail control does all the work.
 */
using System;

namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
