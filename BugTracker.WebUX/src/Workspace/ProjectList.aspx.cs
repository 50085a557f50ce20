/*
 * Secure page, via BaseSecurePage, that holds the project list control.
 */
using System;

using BugTracker.WebUX.Workspace.Modules;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Workspace
{
	public partial class ProjectList : BaseSecurePage
	{
		/// <summary>
		/// Empty; the page adds no load logic.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{

		}
	}
}
