/*
 * Page derived from BaseSecurePage that declares the issue detail user control. Its own load
 * handler is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BugTracker.WebUX.WebCode;
using BugTracker.WebUX.Workspace.Modules;

namespace BugTracker.WebUX.Workspace
{
    public class IssueDetail : BaseSecurePage
    {
        protected UCIssueDetail UCIssueDetail1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
