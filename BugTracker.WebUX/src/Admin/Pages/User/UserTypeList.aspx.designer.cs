namespace BugTracker.WebUX.Admin.Pages.User
{
    public partial class UserTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.User.UCUserTypeList UCUserTypeList1;
    }
}
