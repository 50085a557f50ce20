namespace BugTracker.WebUX.Workspace
{
    public partial class UserProfile
    {
        protected global::BugTracker.WebUX.Workspace.Modules.UCUserProfile UCUserProfile1;
    }
}
