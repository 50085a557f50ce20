namespace BugTracker.WebUX.Workspace.Modules
{
    public partial class UCWorkLogDetail
    {
        protected global::BugTracker.InfoBox.InfoBox MessageInfoBox;
        protected global::BugTracker.InfoBox.InfoBox ActionInfoBox;
        protected global::System.Web.UI.WebControls.Label IssueLabel;
        protected global::System.Web.UI.WebControls.DropDownList IssueDropDown;
        protected global::System.Web.UI.WebControls.Label EntryDateLabel;
        protected global::System.Web.UI.WebControls.TextBox EntryDateTextBox;
        protected global::System.Web.UI.WebControls.ImageButton EntryDateImageButton;
        protected global::AjaxControlToolkit.CalendarExtender EntryDateCalendarExtender;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator EntryDateValidator;
        protected global::System.Web.UI.WebControls.Label DetailLabel;
        protected global::System.Web.UI.WebControls.TextBox DetailTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator DetailValidator;
        protected global::System.Web.UI.WebControls.Label WorkHoursLabel;
        protected global::System.Web.UI.WebControls.TextBox WorkHoursTextBox;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator WorkHoursValidator;
        protected global::System.Web.UI.WebControls.CompareValidator WorkHoursCompareValidator;
        protected global::System.Web.UI.WebControls.Label ActiveLabel;
        protected global::System.Web.UI.WebControls.CheckBox IsActiveCheckBox;
        protected global::BugTracker.WebUX.Admin.Modules.Shared.UCButtonPanel ButtonPanel;
        protected global::System.Web.UI.WebControls.ValidationSummary worklogValidationSummary;
    }
}
