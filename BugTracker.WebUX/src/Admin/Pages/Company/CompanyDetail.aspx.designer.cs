namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Company.UCCompanyDetail UCCompanyDetail1;
    }
}
