/*
 * Static helpers for the current membership user and for the principal on the current request.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using BugTracker.BusinessEntities.Entities.BTUser;

namespace BugTracker.WebUX.WebCode
{
	public sealed class BTSecurity
	{
		#region public static string GetUserId()
		public static string GetUserId()
		{
			// Membership.GetUser() returns null when no user is signed in, so these two helpers
			// need an authenticated request.
			return Membership.GetUser().ProviderUserKey.ToString();
		}
		#endregion

		#region public static string GetUserName()
		public static string GetUserName()
		{
			return Membership.GetUser().UserName;
		}
		#endregion

		#region public static bool IsAuthenticated()
		public static bool IsAuthenticated()
		{
			// With no principal on the context, the user counts as not authenticated.
			if(HttpContext.Current.User == null) return false;
			return HttpContext.Current.User.Identity.IsAuthenticated;
		}
		#endregion

		#region public static bool IsInRole(string role)
		public static bool IsInRole(string role)
		{
			// With no principal, every role check returns false.
			if (HttpContext.Current.User != null)
			{
				return HttpContext.Current.User.IsInRole(role);
			}
			else return false;
		}
		#endregion
	}
}
