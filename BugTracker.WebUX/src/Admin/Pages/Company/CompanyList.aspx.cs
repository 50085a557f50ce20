/*
 * Hosts the company list user control; the page's own load handler is empty, so all behavior lives
 * in that control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
