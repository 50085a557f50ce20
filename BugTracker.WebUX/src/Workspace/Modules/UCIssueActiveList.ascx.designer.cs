namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCIssueActiveList
    {
        protected global::BugTracker.BTGridView.BTGridView ModelBTGridView;
    }
}
