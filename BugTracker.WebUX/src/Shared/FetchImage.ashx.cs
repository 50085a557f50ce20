/*
 * HTTP handler that returns the image stored for one record, chosen by the query values p1 (which
 * kind of record) and p2 (its id). Each ImageAsset kind maps to the service that owns that record
 * type, and the LoadImageById result is written as the response body. When either value parses to
 * 0, a default PNG from the site is sent instead. Any exception is swallowed, so the client gets
 * whatever was already written.
 */
using System;
using System.Web;
using Unity;
using BugTacker.Common;
using BugTracker.WebUX.WebCode;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessLogic.BTUser;

namespace BugTracker.WebUX.Shared
{
    public class FetchImage : IHttpHandler
    {
        #region Constants

        /// <summary>
        /// App-relative path; MapPath turns it into a file path for WriteFile.
        /// </summary>
        const string defaultImgUrl = "~/Shared/Images/nopic.png";
        
        #endregion
        
        #region IHttpHandler Members

        public void ProcessRequest(HttpContext context)
        {
            try
            {
                // "p1" Indicates the type of entity we are trying to populate
                string qsType = context.Request.QueryString["p1"];
                // "p2" Indictates the actual ID key
                string qsId = context.Request.QueryString["p2"];

                // Both strings must be present; a request missing either one gets an empty
                // response, not the default image.
                if (!string.IsNullOrEmpty(qsType) & !string.IsNullOrEmpty(qsId))
                {
                    int type = 0;
                    int id = 0;

                    // TryParse leaves 0 on failure, so p1=abc&p2=7 is treated like p1=0 and
                    // reaches the default-image branch.
                    int.TryParse(qsType, out type);
                    int.TryParse(qsId, out id);

                    if (type != 0 & id != 0)
                    {
                        byte[] buffer = null;
                        // A type value with no matching case leaves buffer null, and nothing is
                        // written.
                        switch (type)
                        {
                            case (int)CommonRoutines.ImageAsset.CompanyType:
                                buffer = Global.IoC.Container.Resolve<ICompanyTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.UserType:
                                buffer = Global.IoC.Container.Resolve<IUserTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.IssueType:
                                buffer = Global.IoC.Container.Resolve<IIssueTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.IssueStatus:
                                buffer = Global.IoC.Container.Resolve<IIssueStatusTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.IssueResolution:
                                buffer = Global.IoC.Container.Resolve<IIssueResolutionTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.IssuePriority:
                                buffer = Global.IoC.Container.Resolve<IIssuePriorityTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.PlatformType:
                                buffer = Global.IoC.Container.Resolve<IPlatformTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.IssueSeverity:
                                buffer = Global.IoC.Container.Resolve<IIssueSeverityTypeService>().LoadImageById(id);
                                break;

                            case (int)CommonRoutines.ImageAsset.Company:
                                buffer = Global.IoC.Container.Resolve<ICompanyService>().LoadImageById(id);
                                break;
                        }
                        // Every stored image is sent as image/jpeg regardless of its actual
                        // format; a null buffer (no image for that id) produces an empty response.
                        if (buffer != null)
                        {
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

        /// <summary>
        /// Returning false tells ASP.NET not to reuse this handler instance for another request.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }
        
        #endregion
    }
}
