namespace BugTracker.WebUX.Workspace
{
	public partial class ProjectList
	{
		protected global::BugTracker.WebUX.Workspace.Modules.UCProjectList UCProjectList1;
	}
}
