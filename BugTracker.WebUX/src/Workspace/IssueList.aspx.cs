/*
 * Page derived from BaseSecurePage that declares the issue list user control. Its load handler is
 * empty, so the page adds no code of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Workspace.Modules;

namespace BugTracker.WebUX.Workspace
{
    public class IssueList : BaseSecurePage
    {
        protected UCIssueList UCIssueList1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
