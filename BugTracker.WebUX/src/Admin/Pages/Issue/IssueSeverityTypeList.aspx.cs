/*
 * Page that holds the issue severity type list control.
 */
using System;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
	public partial class IssueSeverityTypeList : System.Web.UI.Page
	{
		/// <summary>
		/// Empty, so the page adds no load behavior.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
