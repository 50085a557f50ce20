namespace BugTracker.WebUX
{
    public partial class Login
    {
        protected global::BugTracker.WebUX.Modules.Shared.UCSystemRequirement UCSystemRequirement1;
        protected global::BugTracker.WebUX.Modules.Shared.UCLogin UCLogin1;
        protected global::BugTracker.WebUX.Modules.Shared.UCGeneralInformation UCGeneralInformation1;
        protected global::BugTracker.WebUX.Modules.Shared.UCDefaultMenu UCDefaultMenu1;
    }
}
