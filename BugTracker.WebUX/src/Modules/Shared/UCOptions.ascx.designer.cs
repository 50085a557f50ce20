namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCOptions
    {
        protected global::System.Web.UI.WebControls.DropDownList ProjectDropDown;
    }
}
