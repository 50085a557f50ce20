namespace BugTracker.WebUX.Admin.Pages.Company
{
    public partial class CompanyList
    {
        protected global::BugTracker.WebUX.Admin.Modules.Company.UCCompanyList UCCompanyList1;
    }
}
