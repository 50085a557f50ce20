/*
 * User control that runs no code of its own when loaded.
 */
using System;

namespace BugTracker.WebUX.Modules.Shared
{
	public partial class UCGeneralInformation : System.Web.UI.UserControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
		}
	}
}
