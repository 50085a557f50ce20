/*
 * Secured page hosting UCProjectDetail; BaseSecurePage does the access check, and Page_Load adds
 * nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Workspace
{
    public partial class ProjectDetail : WebCode.BaseSecurePage 
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
