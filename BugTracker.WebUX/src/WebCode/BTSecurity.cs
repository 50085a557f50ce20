using System.Web;
using System.Web.Security;
using System.Web.UI;
using BugTracker.BusinessEntities.Entities.BTUser;

namespace BugTracker.WebUX.WebCode
{
	public sealed class BTSecurity
	{
		#region public static string GetUserId()
		/// <summary>
		/// Assumes a logged-in user. Membership.GetUser() returns null for anonymous requests, and
		/// this line would then throw.
		/// </summary>
		public static string GetUserId()
		{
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
		/// <summary>
		/// Returns false when there is no principal, for example early in the pipeline.
		/// </summary>
		public static bool IsAuthenticated()
		{
			if(System.Web.HttpContext.Current.User == null) return false;
			else if(System.Web.HttpContext.Current.User.Identity.IsAuthenticated) return true;
			else return false;
		}
		#endregion

		#region public static bool IsInRole(string role)
		/// <summary>
		/// Returns false, without throwing, when no principal is attached to the request.
		/// </summary>
		public static bool IsInRole(string role)
		{
			if (System.Web.HttpContext.Current.User != null)
			{
				if (System.Web.HttpContext.Current.User.IsInRole(role)) return true;
				else return false;
			}
			else return false;
		}
		#endregion
	}
}
