/*
 * User control code-behind whose empty load handler adds no server-side behavior.
 */
using System;

using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Modules.Shared
{
    public partial class UCSystemRequirement : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
