using System;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Drawing;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;

namespace BugTacker.Common
{
    public static class CommonRoutines
    {

        /// <summary>
        /// The record types of Shared/FetchImage.ashx: the value passed as its "p1".
        /// </summary>
        public enum ImageAsset
        {
            CompanyType = 1,
            UserType = 2,
            IssueType = 3,
            IssueStatus = 4,
            IssueResolution = 5,
            IssuePriority = 6,
            PlatformType = 7,
            IssueSeverity = 8,
            Company = 9
        }

        #region private fields

        /// <summary>
        /// This is the length in pixels of the longer side of the one-argument thumbnail.
        /// </summary>
        private const int sizeThumb = 69;

        #endregion

        #region public methods

        #region ensure methods

        /// <summary>
        /// convert null to string.empty
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EnsureNotNull(object value)
        {

            // Non-null values use their own ToString.
            if (value == null)
                return string.Empty;
            else
                return value.ToString();

        }

        /// <summary>
        /// ensure string is maxlengthsize
        /// </summary>
        /// <param name="value"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string EnsureMaxLength(string value, int maxLength)
        {

            // Null and empty both come back as empty, so the result is never null.
            if (string.IsNullOrEmpty(value)) return string.Empty;
            if (value.Length == 0) return value;
            // A string of exactly maxLength goes on to Substring, which returns the same text.
            if (value.Length < maxLength) return value;
            return value.Substring(0, maxLength);

        }

        /// <summary>
        /// return guid from string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Guid EnsureGuid(string value)
        {

            if (string.IsNullOrEmpty(value))
                return Guid.Empty;
            else
            {
                Guid result = Guid.Empty;
                // Text that does not parse leaves Guid.Empty, so bad input and no input look the
                // same.
                Guid.TryParse(value, out result);
                return result;
            }

        }

        /// <summary>
        /// return int from a string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int EnsureInt(string value)
        {

            if (string.IsNullOrEmpty(value))
                return 0;
            else
            {
                int result = 0;
                // Unparseable or out-of-range text gives 0, the same as empty input.
                Int32.TryParse(value, out result);
                return result;
            }

        }

        /// <summary>
        /// convert string into decimal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal EnsureDecimal(string value)
        {

            if (string.IsNullOrEmpty(value))
                return new decimal(0);
            else
            {
                decimal result = new decimal(0);
                // Parsing uses the current culture's number format.
                decimal.TryParse(value, out result);
                return result;
            }

        }

        /// <summary>
        /// return datetime from string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime EnsureDateTime(string value)
        {

            if (string.IsNullOrEmpty(value))
                return DateTime.MinValue;
            else
            {
                DateTime result = DateTime.MinValue;
                // A failed parse gives DateTime.MinValue, which callers can test for to mean "no
                // date".
                DateTime.TryParse(value, out result);
                return result;
            }

        }

        /// <summary>
        /// convert an object type into a datatime type
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static DateTime EnsureDateTime(object value)
        {

            if (value == null)
                return DateTime.MinValue;
            else
            {
                DateTime result = DateTime.MinValue;
                // Any object is turned into text and parsed again. A DateTime value goes through
                // its culture-specific string form.
                DateTime.TryParse(value.ToString(), out result);
                return result;
            }

        }

        #endregion

        #region encode methods

        /// <summary>
        /// encode string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Encode(string value)
        {
            // A null input comes back as null, not as an empty string.
            return HttpUtility.HtmlEncode(value);
        }

        /// <summary>
        /// decode string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Decode(string value)
        {
            return HttpUtility.HtmlDecode(value);
        }

        /// <summary>
        /// encode url path item
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string EncodeUrl(string value)
        {
            // Spaces become '+', which suits query values.
            return HttpUtility.UrlEncode(value);
        }

        /// <summary>
        /// decode url path item
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string DecodeUrl(string value)
        {
            return HttpUtility.UrlDecode(value);
        }

        #endregion

        #region url/host methods

        private static string ServerVariables(string name)
        {
            // This needs a live request. Outside one, HttpContext.Current is null and this throws.
            return HttpContext.Current.Request.ServerVariables[name];
        }

        /// <summary>
        /// determine if we are running SSL/HTTPS
        /// </summary>
        /// <returns></returns>
        private static bool IsSSL()
        {
            return HttpContext.Current.Request.IsSecureConnection;
        }

        /// <summary>
        /// retrieve host
        /// </summary>
        /// <returns></returns>
        public static string GetHost()
        {
            string retVal = string.Empty;

            // The scheme follows the current request, so links built from this match how the page
            // was reached.
            if (!IsSSL())
            {
                retVal = "http://";
            }
            else
            {
                retVal = "https://";
            }

            // HTTP_HOST includes any non-default port sent by the client.
            retVal += ServerVariables("HTTP_HOST");

            return retVal;
        }

        #endregion

        /// <summary>
        /// select a drop down by its item value
        /// </summary>
        /// <param name="dropDown"></param>
        /// <param name="value"></param>
        public static void DropDownSelectByValue(DropDownList dropDown, object value)
        {
            // When no item has this value, FindByValue gives null and IndexOf gives -1, which
            // clears the selection. A null value throws on ToString.
            dropDown.SelectedIndex = dropDown.Items.IndexOf(dropDown.Items.FindByValue(value.ToString()));
        }

        /// <summary>
        /// retrieve the pagename from context
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string GetPageName(HttpContext context)
        {

            // Only the last path segment is kept. For example, "/a/b/page.aspx" gives "page.aspx".
            return Path.GetFileName(context.Request.Path);

        }

        public static void RegisterScript(System.Web.UI.Page page, string script)
        {

            //detrmine if page is not null
            if (page != null)
            {

                //retrieve a reference to the pages script mgr
                System.Web.UI.ClientScriptManager clientScript = page.ClientScript;

                //determine if we have a reference to the script manager
                if (clientScript != null)
                {

                    // The page type and the script path together form the registration key, so one
                    // path is emitted once per page type.
                    Type csType = page.GetType();

                    //determine if the script is already registered
                    if (!clientScript.IsStartupScriptRegistered(csType, script))
                    {

                        //register script include
                        clientScript.RegisterClientScriptInclude(csType, script,
                                GetHost() +
                                script);

                    }

                }

            }

        }

        /// <summary>
        /// Three files are registered under the given folder, in this order. Each one is skipped if
        /// it was already registered for the page.
        /// </summary>
        public static void RegisterJQuery(System.Web.UI.Page page, string path)
        {

            RegisterScript(
                page,
                path + "jquery-1.4.1.min.js"
            );

            RegisterScript(
                page,
                path + "jquery-1.4.1.js"
            );

            RegisterScript(
                page,
                path + "jquery-1.4.1-vsdoc.js"
            );

        }

        /// <summary>
        /// determine if posted file is accepted image file
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool IsImageFileExtension(this HttpPostedFile file)
        {

            // The extension is lowercased before matching, so upper-case names also pass. Only the
            // file name is checked, not the content.
            return new
                    Regex(@"\.(jpg|jpeg|png|bmp|gif)$").IsMatch(Path.GetExtension(file.FileName).ToLower());

        }

        /// <summary>
        /// get the byte[] from the stream
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] GetBytesFromStream(Stream stream)
        {

            // The whole stream is read in one call into a buffer sized from Length. The stream
            // must be seekable, and it is closed afterwards.
            byte[] imageData = new byte[stream.Length];
            stream.Read(imageData, 0, Convert.ToInt32(stream.Length));
            stream.Close();

            return imageData;

        }

        /// <summary>
        /// retrieve the inputstream byte[] from a httppostedFile
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static byte[] GetBytesFromPostedFile(
                                HttpPostedFile file)
        {

            // A null file gives null rather than an empty array.
            if (file == null) return null;

            // The posted file's input stream is closed after reading, so it cannot be read again
            // later in the request.
            byte[] imageData = new byte[file.InputStream.Length];
            file.InputStream.Read(imageData, 0, Convert.ToInt32(file.InputStream.Length));
            file.InputStream.Close();

            return imageData;

        }

        /// <summary>
        /// create a thumb image for the file
        /// </summary>
        /// <param name="fullsize"></param>
        /// <returns></returns>
        public static byte[] MakeThumb(byte[] fullsize)
        {

            // Image.FromStream throws when the bytes are not a readable image format.
            Image fullsizeImage = Image.FromStream(
                                    new MemoryStream(fullsize)
                                );

            int imgWidth = 0;
            int imgHeight = 0;

            // The longer side becomes sizeThumb and the other side is scaled in proportion. For
            // example, a 300x600 source gives imgHeight 69 and imgWidth 34 after 34.5 rounds to
            // even.
            if (fullsizeImage.Height > fullsizeImage.Width)
            {
                imgHeight = sizeThumb;
                imgWidth = Convert.ToInt32(
                                    fullsizeImage.Width * ((double)sizeThumb / fullsizeImage.Height));
            }
            else
            {
                imgWidth = sizeThumb;
                imgHeight = Convert.ToInt32(
                                    fullsizeImage.Height * ((double)sizeThumb / fullsizeImage.Width));
            }

            Image thumbImage =
                fullsizeImage.GetThumbnailImage(
                                    imgWidth,
                                    imgHeight,
                                    null,
                                    IntPtr.Zero
                        );

            MemoryStream ms = new MemoryStream();
            thumbImage.Save(ms, ImageFormat.Jpeg);

            return ms.ToArray();

        }

        public static byte[] MakeThumb(byte[] fullsize, int newwidth, int newheight)
        {

            Image fullsizeImage = Image.FromStream(
                                    new MemoryStream(fullsize)
                                );

            // Each ratio is how many source pixels map to one target pixel on that axis. The
            // smaller ratio decides the crop, so the target aspect is kept and the centre of the
            // source is used. For example, 800x600 into 100x100 gives heightRatio 6 and
            // widthRatio 8. The else branch then takes a 600x600 area starting at X = 100.
            Double heightRatio = (double)fullsizeImage.Height / newheight;
            Double widthRatio = (double)fullsizeImage.Width / newwidth;

            Rectangle rect = new Rectangle();

            if (heightRatio == widthRatio)
            {
                rect.Width = fullsizeImage.Width;
                rect.Height = fullsizeImage.Height;
                rect.X = 0;
                rect.Y = 0;
            }
            else if (heightRatio > widthRatio)
            {
                rect.Width = fullsizeImage.Width;
                rect.Height = Convert.ToInt32(newheight * widthRatio);
                rect.X = 0;
                // Integer division centres the crop. An odd leftover drops its extra pixel on the
                // bottom side.
                rect.Y = (fullsizeImage.Height - rect.Height) / 2;
            }
            else
            {
                rect.Width = Convert.ToInt32(newwidth * heightRatio);
                rect.Height = fullsizeImage.Height;
                rect.X = (fullsizeImage.Width - rect.Width) / 2;
                rect.Y = 0;
            }

            // The whole target rectangle is filled from rect, so the output is always exactly
            // newwidth by newheight, even when that means upscaling.
            Image thumbImage = new Bitmap(newwidth, newheight);

            Graphics g = Graphics.FromImage(thumbImage);
            g.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(fullsizeImage,
                            new Rectangle(0, 0, newwidth, newheight),
                            rect,
                            GraphicsUnit.Pixel);

            MemoryStream ms = new MemoryStream();
            thumbImage.Save(ms, ImageFormat.Png);

            return ms.ToArray();

        }

        /// <summary>
        /// resize an image with a maxwidth
        /// </summary>
        /// <param name="fullsize"></param>
        /// <param name="maxwidth"></param>
        /// <returns></returns>
        public static byte[] MakeThumb(byte[] fullsize, int maxwidth)
        {

            Image fullsizeImage = Image.FromStream(
                                    new MemoryStream(fullsize)
                                );

            // Images at or under maxwidth are returned as the same input array, unchanged and not
            // re-encoded. Callers may get back either JPEG bytes or the original format.
            if (fullsizeImage.Width > maxwidth)
            {

                double fullWidth = fullsizeImage.Width;
                // Height is divided by the same factor so the aspect is kept. For example,
                // 1000x500 with maxwidth 250 gives aspect 4 and newHeight 125.
                double aspect = fullWidth / maxwidth;
                int newHeight = Convert.ToInt32(fullsizeImage.Height / aspect);

                Image thumbImage = new Bitmap(fullsizeImage, maxwidth, newHeight);

                MemoryStream ms = new MemoryStream();
                thumbImage.Save(ms, ImageFormat.Jpeg);

                return ms.ToArray();

            }
            else
            {

                return fullsize;

            }

        }

        /// <summary>
        /// return an image from a byte[]
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Image MakeImage(byte[] value)
        {

            MemoryStream ms = new MemoryStream(value);
            // The stream is left open because GDI+ needs it for the whole life of the returned
            // Image.
            return Image.FromStream(ms);

        }

        #endregion

    }

}
