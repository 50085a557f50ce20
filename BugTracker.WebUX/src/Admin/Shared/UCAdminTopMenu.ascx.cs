using System.Web.UI;

namespace BugTracker.WebUX.Admin.Shared
{
    public partial class UCAdminTopMenu : UserControl
    {
    }
}
