/*
 * This page has no logic of its own; the UCReportedByList control it hosts provides its content.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Workspace
{
    public partial class ReportedByList : System.Web.UI.Page 

    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
        
    }
}
