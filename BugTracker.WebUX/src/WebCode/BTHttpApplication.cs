using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using BugTacker.Common;

namespace BugTracker.WebUX.WebCode
{
    /// <summary>
    /// The purpose of this class is to provide application wide URL's and constants,
    /// this helps with reteiving these from one central location as well as maintenance
    /// because I have used this implementation, it makes is possible to change 
    /// URL's very quickly for the entire application
    /// </summary>
    public class BTHttpApplication
    {
        /// <summary>
        /// http wide application paths
        /// </summary>
        public static class AppPaths
        {
            /// <summary>
            /// Gets the absolute URL to the root of the application.
            /// </summary>
            public static String Root
            {
                get
                {    
                    // This is the only entry that is computed, not a fixed app-relative path.
                    return  CommonRoutines.GetHost();
                }
            }
            public static String Login
            {
                // Paths starting with "~" are application-relative and must be resolved, for
                // example by Response.Redirect or ResolveUrl, before a browser can use them.
                get { return "~/Login.aspx"; }
            }
            public static String FetchImageHandler
            {
                // List controls add query parameters to this handler to pick the image kind and
                // the ID.
                get { return "~/Shared/FetchImage.ashx"; }
            }
            public static String FetchSessionImageHandler
            {
                get { return "~/Shared/FetchSessionImage.ashx"; }
            }
            public static String FetchGridViewSessionImageHandler
            {
                get { return "~/Shared/FetchGridViewSessionImage.ashx"; }
            }

            /// <summary>
            /// Company Type List
            /// </summary>
            public static String CompanyTypeList
            {
                get { return "~/Admin/Pages/Company/CompanyTypeList.aspx"; }
            }

            /// <summary>
            /// Company Type Detail
            /// </summary>
            public static String CompanyTypeDetail
            {
                get { return "~/Admin/Pages/Company/CompanyTypeDetail.aspx"; }
            }
            /// <summary>
            /// User Type List
            /// </summary>
            public static String UserTypeList
            {
                get { return "~/Admin/Pages/User/UserTypeList.aspx"; }
            }
            /// <summary>
            /// User Type Detail
            /// </summary>
            public static String UserTypeDetail
            {
                get { return "~/Admin/Pages/User/UserTypeDetail.aspx"; }
            }
            /// <summary>
            /// The default is inactive; false gives "ico_gv_inactive_bullet.png" and true gives
            /// "ico_gv_active_bullet.png".
            /// </summary>
            public static String GetActiveImage(Boolean isActive=false)
            {
                string _img = "~/Styles/Blue/Images/ico_gv_{0}active_bullet.png";
                // The "{0}" in the file name takes an empty string or "in", so both image files
                // must exist.
                string _switch = (isActive) ? "" : "in";
               
                return String.Format(_img, _switch);
            }

            /// <summary>
            /// Issue Type List
            /// </summary>
            public static String IssueTypeList
            {
                get { return "~/Admin/Pages/Issue/IssueTypeList.aspx"; }
            }
            /// <summary>
            /// Issue Type Detail
            /// </summary>
            public static String IssueTypeDetail
            {
                get { return "~/Admin/Pages/Issue/IssueTypeDetail.aspx"; }
            }
            /// <summary>
            /// Issue Status List
            /// </summary>
            public static String IssueStatusTypeList
            {
                get { return "~/Admin/Pages/Issue/IssueStatusTypeList.aspx"; }
            }
            /// <summary>
            /// Issue Status Detail
            /// </summary>
            public static String IssueStatusTypeDetail
            {
                get { return "~/Admin/Pages/Issue/IssueStatusTypeDetail.aspx"; }
            }
            /// <summary>
            /// Issue Resolution List
            /// </summary>
            public static String IssueResolutionTypeList
            {
                get { return "~/Admin/Pages/Issue/IssueResolutionTypeList.aspx"; }
            }
            /// <summary>
            /// Issue Resolution Detail
            /// </summary>
            public static String IssueResolutionTypeDetail
            {
                get { return "~/Admin/Pages/Issue/IssueResolutionTypeDetail.aspx"; }
            }
            /// <summary>
            /// Issue Priority List
            /// </summary>
            public static String IssuePriorityTypeList
            {
                get { return "~/Admin/Pages/Issue/IssuePriorityTypeList.aspx"; }
            }
            /// <summary>
            /// Issue Priority Detail
            /// </summary>
            public static String IssuePriorityTypeDetail
            {
                get { return "~/Admin/Pages/Issue/IssuePriorityTypeDetail.aspx"; }
            }
            /// <summary>
            /// PlatformType List
            /// </summary>
            public static String PlatformTypeList
            {
                get { return "~/Admin/Pages/Project/PlatformTypeList.aspx"; }
            }
            /// <summary>
            /// PlatformType Detail
            /// </summary>
            public static String PlatformTypeDetail
            {
                get { return "~/Admin/Pages/Project/PlatformTypeDetail.aspx"; }
            }
            /// <summary>
            /// Company List
            /// </summary>
            public static String CompanyList
            {
                get { return "~/Admin/Pages/Company/CompanyList.aspx"; }
            }
            /// <summary>
            /// Company Detail
            /// </summary>
            public static String CompanyDetail
            {
                get { return "~/Admin/Pages/Company/CompanyDetail.aspx"; }
            }
            /// <summary>
            /// Project List
            /// </summary>
            public static String ProjectList
            {
                // Project and issue pages live under Workspace, not under the Admin pages area.
                get { return "~/Workspace/ProjectList.aspx"; }
            }
            /// <summary>
            /// Project Detail
            /// </summary>
            public static String ProjectDetail
            {
                get { return "~/Workspace/ProjectDetail.aspx"; }
            }
            /// <summary>
            /// DashBoard
            /// </summary>
            public static String DashBoard
            {
                get { return "~/Workspace/DashBoard.aspx"; }
            }
            /// <summary>
            /// User Profile
            /// </summary>
            public static String UserProfile
            {
                get { return "~/Workspace/UserProfile.aspx"; }
            }
            /// <summary>
            /// Issue List 
            /// </summary>
            public static String IssueList
            {
                get { return "~/Workspace/IssueList.aspx"; }
            }
            /// <summary>
            /// Issue Detail
            /// </summary>
            public static String IssueDetail
            {
                get { return "~/Workspace/IssueDetail.aspx"; }
            }
            /// <summary>
            /// Issue Severity List
            /// </summary>
            public static String IssueSeverityTypeList
            {
                get { return "~/Admin/Pages/Issue/IssueSeverityTypeList.aspx"; }
            }
            /// <summary>
            /// Issue Severity Detail
            /// </summary>
            public static String IssueSeverityTypeDetail
            {
                get
                {
                    return "~/Admin/Pages/Issue/IssueSeverityTypeDetail.aspx";
                }
            }
            /// <summary>
            /// Category List
            /// </summary>
            public static String CategoryList
            {
                get
                {
                    return "~/Admin/Pages/Issue/CategoryList.aspx";
                }
            }
            /// <summary>
            /// Category Detail
            /// </summary>
            public static String CategoryDetail
            {
                get
                {
                    return "~/Admin/Pages/Issue/CategoryDetail.aspx";
                }
            }
            /// <summary>
            /// Version List
            /// </summary>
            public static String VersionList
            {
                get
                {
                    return "~/Admin/Pages/Project/VersionList.aspx";
                }
            }
            /// <summary>
            /// Version Detail
            /// </summary>
            public static String VersionDetail
            {
                get
                {
                    return "~/Admin/Pages/Project/VersionDetail.aspx";
                }
            }
            /// <summary>
            /// Build List
            /// </summary>
            public static String BuildList
            {
                get
                {
                    return "~/Admin/Pages/Project/BuildList.aspx";
                }
            }
            /// <summary>
            /// Build Detail
            /// </summary>
            public static String BuildDetail
            {
                get {
                    return "~/Admin/Pages/Project/BuildDetail.aspx"; 
                }
            }
            /// <summary>
            /// Reproduced List
            /// </summary>
            public static String ReproducedList
            {
                get { return "~/Admin/Pages/Issue/ReproducedList.aspx"; }
            }
            /// <summary>
            /// Reproduced Detail
            /// </summary>
            public static String ReproducedDetail
            {
                get { return "~/Admin/Pages/Issue/ReproducedDetail.aspx"; }
            }
            /// <summary>
            /// ReportedBy List
            /// </summary>
            public static String ReportedByList
            {
                get { return "~/Workspace/ReportedByList.aspx"; }
            }
            /// <summary>
            /// ReportedBy Detail
            /// </summary>
            public static String ReportedByDetail
            {
                get {
                    return "~/Workspace/ReportedByDetail.aspx"; 
                }
            }
            /// <summary>
            /// WorkLog List
            /// </summary>
            public static String WorkLogList
            {
                get { return "~/Workspace/WorkLogList.aspx"; }
            }
            /// <summary>
            /// WorkLog Detail
            /// </summary>
            public static String WorkLogDetail
            {
                get
                {
                    return "~/Workspace/WorkLogDetail.aspx";
                }
            }
        }
        
        /// <summary>
        /// application and Database wide constants
        /// </summary>
        public static class Constants
        {
            //---Muti Part Form key
            public const string PREVIEW_IMG_KEY = "PREVIEW_IMG_KEY";
            /// <summary>
            /// These keys are shared between pages and handlers, so a renamed value breaks every
            /// reader still using the old text.
            /// </summary>
            public const string GRIDVIEW_IMG_KEY = "GRIDVIEW_IMG_KEY";
            public const string ENTITY_KEY = "ENTITY_KEY";
            public const string PRIMARY_KEY = "PRIMARY_KEY";
            public const string ACTION_MODE_KEY = "ACTION_MODE_KEY";
            public const string POSTED_FILE_KEY = "POSTED_FILE_KEY";
            public const string PROJECT_KEY = "PROJECT_KEY";
            /// <summary>
            /// used for cross culture data parsing
            /// </summary>
            public const string DATETIME_FORMAT = "dd-MMM-yyyy";
        }
        /// <summary>
        /// Query parameter names must match what the target pages read; detail pages differ in
        /// which one they expect.
        /// </summary>
        public static class UrlParam
        {
            public const string IMAGE_ID = "imageid";
            /// <summary>
            /// Appended straight after a handler path; it already begins with "?", so the path must
            /// not carry its own query.
            /// </summary>
            public const string FETCH_FORMAT = "?p1={0}&p2={1}";
            public const string BTUSER_ID = "btuserid";
            public const string PROJECT_ID = "projectid";
            public const string ISSUE_ID = "issueid";
            /// <summary>
            /// Used by the category list as the key parameter for its detail page.
            /// </summary>
            public const string GENERIC_ID = "id";
        }
        /// <summary>
        /// All members are static; an instance carries no state.
        /// </summary>
        public BTHttpApplication()
        {
          
        }
    }
}
