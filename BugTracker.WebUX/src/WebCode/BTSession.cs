#region Using Directives

using System.Collections.Generic;
using System.Web;

#endregion // Using Directives

namespace BugTracker.WebUX.WebCode
{
    /// <summary>
    /// Wrapper class for all session items.
    /// </summary>
    public class BTSession
    {
        #region NORMALIZATION SESSIONS

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public static byte[] Image
        {
            get 
            { 
                // The cast throws if the session slot holds an object that is not a byte array; a
                // missing slot returns null.
                return (byte[]) HttpContext.Current.Session[BTHttpApplication.Constants.PREVIEW_IMG_KEY]; 
            }
            set 
            {
                HttpContext.Current.Session[BTHttpApplication.Constants.PREVIEW_IMG_KEY] = value; 
            }
        }

        /// <summary>
        /// Gets or sets the posted file.
        /// </summary>
        /// <value>The posted file.</value>
        public static HttpPostedFile PostedFile
        {
            get
            {
                // A missing slot returns null.
                return (HttpPostedFile)HttpContext.Current.Session[BTHttpApplication.Constants.POSTED_FILE_KEY];
            }
            set
            {
                HttpContext.Current.Session[BTHttpApplication.Constants.POSTED_FILE_KEY] = value;
            }
        }

        /// <summary>
        /// Gets or sets the project ID.
        /// </summary>
        /// <value>The project ID, or 0 when none is stored.</value>
        public static int? ProjectID
        {
            get 
            {
                // A missing slot returns null, which the cast keeps as an empty nullable.
                // An empty value is reported as 0, never as null, so callers cannot tell "no
                // project chosen" from an id of 0.
                return (int?)HttpContext.Current.Session[BTHttpApplication.Constants.PROJECT_KEY] ?? 0; 
            }
            set 
            { 
                HttpContext.Current.Session[BTHttpApplication.Constants.PROJECT_KEY] = value; 
            }
        }

        #endregion NORMALIZATION SESSIONS    
    }
}
