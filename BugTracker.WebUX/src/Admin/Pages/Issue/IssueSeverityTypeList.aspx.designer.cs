namespace BugTracker.WebUX.Admin.Pages.Issue
{
	public partial class IssueSeverityTypeList
	{
		protected global::BugTracker.WebUX.Admin.Modules.Issue.UCIssueSeverityTypeList UCIssueSeverityTypeList1;
	}
}
