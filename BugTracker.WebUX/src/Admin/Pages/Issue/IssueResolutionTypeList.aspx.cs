/*
 * Hosts UCIssueResolutionTypeList and adds no logic; the empty Page_Load leaves listing, paging
 * and deleting to that control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace BugTracker.WebUX.Admin.Pages.Issue
{
    public partial class IssueResolutionTypeList : System.Web.UI.Page
    {
        #region Method

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
