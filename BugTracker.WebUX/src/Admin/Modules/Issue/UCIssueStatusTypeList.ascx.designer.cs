namespace BugTracker.WebUX.Admin.Modules.Issue
{
    public partial class UCIssueStatusTypeList
    {
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::BugTracker.BTGridView.BTGridView ModelBTGridView;
        protected global::System.Web.UI.WebControls.Label AddLabel;
        protected global::System.Web.UI.WebControls.ImageButton AddImageButton;
    }
}
