namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyTypeList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Company.UCCompanyTypeList UCCompanyTypeList1;
    }
}
