namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCIssueDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label CategoryLabel;
        protected global::System.Web.UI.WebControls.DropDownList CategoryDropDown;
        protected global::System.Web.UI.WebControls.Label NameLabel;
        protected global::System.Web.UI.WebControls.TextBox NameTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator NameValidator;
        protected global::System.Web.UI.WebControls.Label DescriptionLabel;
        protected global::System.Web.UI.WebControls.TextBox DescriptionTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator DescriptionValidator;
        protected global::System.Web.UI.WebControls.Label IssueTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueTypeDropDown;
        protected global::System.Web.UI.WebControls.ImageButton AddIssueTypeImage;
        protected global::System.Web.UI.WebControls.Label IssuePriorityTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssuePriorityTypeDropDown;
        protected global::System.Web.UI.WebControls.Label IssueStatusLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueStatusDropDown;
        protected global::System.Web.UI.WebControls.Label IssueAssigneeLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueAssigneeDropDown;
        protected global::System.Web.UI.WebControls.Label ProjectLabel;
        protected global::System.Web.UI.WebControls.DropDownList ProjectDropDown;
        protected global::System.Web.UI.WebControls.Label IssueSeverityTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueSeverityTypeDropDown;
        protected global::System.Web.UI.WebControls.Label IssueResolutionTypeLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueResolutionTypeDropDown;
        protected global::System.Web.UI.WebControls.Label ReproducedLabel;
        protected global::System.Web.UI.WebControls.DropDownList ReproducedDropDown;
        protected global::System.Web.UI.WebControls.Label ReportedOnLabel;
        protected global::System.Web.UI.WebControls.TextBox ReportedOnTextBox;
        protected global::System.Web.UI.WebControls.ImageButton ReportedOnImageButton;
        protected global::AjaxControlToolkit.CalendarExtender ReportedOnCalendarExtender;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReportedOnValidator;
        protected global::System.Web.UI.WebControls.Label ReportedByLabel;
        protected global::System.Web.UI.WebControls.DropDownList ReportedByDropDown;
        protected global::System.Web.UI.WebControls.Label ResolvedOnLabel;
        protected global::System.Web.UI.WebControls.TextBox ResolvedOnTextBox;
        protected global::System.Web.UI.WebControls.ImageButton ResolvedOnImageButton;
        protected global::AjaxControlToolkit.CalendarExtender ResolvedOnCalendarExtender;
        protected global::System.Web.UI.WebControls.Label CommentLabel;
        protected global::System.Web.UI.WebControls.TextBox CommentTextBox;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PopupPanel;
        protected global::System.Web.UI.WebControls.Panel TitlePanel;
        protected global::System.Web.UI.WebControls.Button CancelButton;
        protected global::System.Web.UI.WebControls.Button OkButton;
    }
}
