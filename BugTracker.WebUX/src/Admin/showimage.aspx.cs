/*
 * Streams an image held in session state straight to the browser. The bytes are read under the
 * session key "GRIDVIEW_IMG_KEY". When nothing is stored there, the page writes no image.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace BugTracker.WebUX.Admin
{
    public partial class showimage : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;
            // Retrieve the image
            byte[] img = context.Session["GRIDVIEW_IMG_KEY"] as byte[];

            // Send it to the browser
            if (img != null)
            {
                // The content type must be set before the bytes are written, so the browser treats
                // the response as an image.
                context.Response.ContentType = "image/jpg";
                context.Response.BinaryWrite(img);
                context.Response.Flush();
            }
        }
    }
}
