namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyTypeDetail
    {
        protected global::BugTracker.WebUX.Admin.Modules.Company.UCCompanyTypeDetail UCCompanyTypeDetail1;
    }
}
