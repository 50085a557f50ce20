/*
 * Serves the image bytes that BTSession.Image holds for the current user. IRequiresSessionState is
 * needed because without it the handler gets no session and could not reach that image. When no
 * image is stored, the response is left empty.
 */
using System.Web;
using System.Web.SessionState;
using BugTracker.WebUX.WebCode;

namespace BugTracker.WebUX.Shared
{
    /// <summary>
    /// Sends the image held in the session to the browser
    /// </summary>
    public class FetchSessionImage : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            // Retrieve the image
            byte[] img =  BTSession.Image;

            // Send it to the browser
            if (img != null)
            {
                context.Response.ContentType = "image/jpg";
                context.Response.BinaryWrite(img);
                context.Response.Flush();
            }
        }

        /// <summary>
        /// Returning false makes ASP.NET build a new handler instance for every request rather than
        /// reuse one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
