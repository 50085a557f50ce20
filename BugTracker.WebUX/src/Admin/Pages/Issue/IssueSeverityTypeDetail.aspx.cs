/*
 * Page that declares the issue severity type detail user control. Its load handler is empty, so
 * the page's code adds nothing beyond the control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;
using BugTracker.WebUX.Admin.Modules.Issue;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
	public class IssueSeverityTypeDetail : System.Web.UI.Page
	{
		protected UCIssueSeverityTypeDetail UCIssueSeverityTypeDetail1;
		
		protected void Page_Load(object sender, EventArgs e)
		{
			
		}
	}
}
