namespace BugTracker.WebUX.Admin.Pages.User
{
    public partial class UserTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.User.UCUserTypeDetail UCUserTypeDetail1;
    }
}
