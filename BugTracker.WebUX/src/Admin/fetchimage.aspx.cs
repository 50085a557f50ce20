/*
 * Streams the image stored for a record, chosen by the p1 type and p2 id query values, and falls
 * back to a default picture. Only the company-type asset is handled here.
 */
using System;
using System.Web;
using System.Web.UI;
using Unity;
using BugTracker.WebUX.WebCode;
using BugTacker.Common;
using BugTracker.BusinessLogic.Company;

namespace BugTracker.WebUX.Admin
{
    public partial class fetchimage : System.Web.UI.Page
    {
        #region Constants

        const string defaultImgUrl = "~/Shared/Images/nopic.png";
        
        #endregion
        
        #region Event Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            HttpContext context = HttpContext.Current;

            // Any exception is swallowed by the empty catch, leaving only what was already written
            // to the response.
            try
            {
                string qsType = context.Request.QueryString["p1"];
                string qsId = context.Request.QueryString["p2"];

                // The non-short-circuit & evaluates both checks. If either value is missing or
                // empty, the response stays empty. If either parses to 0 (such as p1=abc), the
                // default PNG is sent. An unknown type or a null buffer writes nothing.
                if (!string.IsNullOrEmpty(qsType) & !string.IsNullOrEmpty(qsId))
                {
                    int type = 0;
                    int id = 0;

                    int.TryParse(qsType, out type);
                    int.TryParse(qsId, out id);

                    if (type != 0 & id != 0)
                    {
                        byte[] buffer = null;
                        switch (type)
                        {
                            case (int)CommonRoutines.ImageAsset.CompanyType:
                                ICompanyTypeService ctservice = Global.IoC.Container.Resolve<ICompanyTypeService>();
                                buffer = ctservice.LoadImageById(id);
                                break;
                        }
                        if (buffer != null)
                        {
                            // The bytes are labeled image/jpeg whatever format they were stored
                            // in.
                            context.Response.ContentType = "image/jpeg";
                            context.Response.BinaryWrite(buffer);
                            context.Response.Flush();
                        }
                    }
                    else
                    {
                        // If we get this far just return the default image
                        string defaultImgPath = context.Server.MapPath(defaultImgUrl);
                        context.Response.ContentType = "image/png";
                        context.Response.WriteFile(defaultImgPath);
                        context.Response.Flush();
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
