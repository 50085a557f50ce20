using System;
using System.Web;
using System.Web.Configuration;
using BugTracker.BusinessLogic;
using BugTracker.BusinessLogic.Attachments;
using BugTracker.BusinessLogic.BTUser;
using BugTracker.BusinessLogic.Company;
using BugTracker.BusinessLogic.Issue;
using BugTracker.BusinessLogic.Project;
using BugTracker.BusinessLogic.ReportedBy;
using BugTracker.BusinessLogic.WorkLog;
using BugTracker.DataAccess.Data;
using Unity;
using Unity.Injection;

namespace BugTracker.WebUX.WebCode {
    /// <summary>
    /// .Bootstrap the client Web application connection.  This bootstrap procedure is specific to the entire WebUX project and is for the WebUX Client
    ///		IoC Container.
    /// </summary>
    public class IoCBootstrap {
        /// <summary>
        /// Stays null until Configure assigns it. If Configure throws before the container is
        /// created, it is never set.
        /// </summary>
        private IUnityContainer container = null;

        /// <summary>
        ///  Initializes a new instance of the <see cref="IoCBootstrap"/> class.
        /// </summary>
        public IoCBootstrap() {
            // Only ApplicationException is rewrapped. Any other exception from Configure, such as
            // one caused by a missing configuration entry, leaves the constructor unchanged.
            try {
                Configure();
            } catch (ApplicationException) {
                throw new ApplicationException("IoCBootstrap");
            }
        }

        /// <summary>
        /// A property that gets and sets the IUnityContainer Object
        /// </summary>
        /// <returns>IUnityContainer</returns>
        public IUnityContainer Container {
            get {
                return container;
            }
            set {
                container = value;
            }
        }


        /// <summary>
        /// This method sets up the mappings for the Unity Container.
        /// </summary>
        private void Configure() {
            // This setting holds the name of a connection string entry, not the connection string
            // itself.
            var connectionName = WebConfigurationManager.AppSettings["LocalConnection"];
            // ConnectionStrings returns null for an unknown name, so a wrong or missing entry
            // throws a NullReferenceException here rather than an ApplicationException.
            string localConn = WebConfigurationManager.ConnectionStrings[connectionName].ConnectionString;

            container = new UnityContainer();

            // Each service the container builds gets a context of its own (an ObjectContext is not safe
            // across threads), built on the configured connection: EF6 refuses a change once the metadata is loaded.
            container.RegisterType<BugTrackerEntities>(new InjectionConstructor(localConn));

            // Register all mappings
            container.RegisterType<IAttachmentMapper, AttachmentMapper>();
            container.RegisterType<IUserTypeMapper, UserTypeMapper>();
            container.RegisterType<IBTUserMapper, BTUserMapper>();
            container.RegisterType<ICompanyTypeMapper, CompanyTypeMapper>();
            container.RegisterType<ICompanyMapper, CompanyMapper>();
            container.RegisterType<IPlatformTypeMapper, PlatformTypeMapper>();
            container.RegisterType<IIssuePriorityTypeMapper, IssuePriorityTypeMapper>();
            container.RegisterType<IIssueResolutionTypeMapper, IssueResolutionTypeMapper>();
            container.RegisterType<IIssueSeverityTypeMapper, IssueSeverityTypeMapper>();
            container.RegisterType<IIssueStatusTypeMapper, IssueStatusTypeMapper>();
            container.RegisterType<IIssueTypeMapper, IssueTypeMapper>();
            container.RegisterType<IIssueMapper, IssueMapper>();
            container.RegisterType<IProjectMapper, ProjectMapper>();
            container.RegisterType<IBuildMapper, BuildMapper>();
            container.RegisterType<IVersionMapper, VersionMapper>();
            container.RegisterType<ICategoryMapper, CategoryMapper>();
            container.RegisterType<IReproducedMapper, ReproducedMapper>();
            container.RegisterType<IReportedByMapper, ReportedByMapper>();
            // Every mapper must be registered before the service registrations below, because each
            // of those resolves its mapper at once.
            container.RegisterType<IWorkLogMapper, WorkLogMapper>();

            // Register all dependencies
            container.RegisterType<IAttachmentService, AttachmentService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IAttachmentMapper>()));

            // The mapper is resolved once, when Configure runs, not at each Resolve of the
            // service. Every UserTypeService the container builds therefore gets this same mapper
            // instance and a new context, and the other services follow the same pattern.
            container.RegisterType<IUserTypeService, UserTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IUserTypeMapper>()));

            container.RegisterType<IBTUserService, BTUserService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IBTUserMapper>()));

            container.RegisterType<ICompanyTypeService, CompanyTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<ICompanyTypeMapper>()));

            container.RegisterType<ICompanyService, CompanyService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<ICompanyMapper>()));

            container.RegisterType<IPlatformTypeService, PlatformTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IPlatformTypeMapper>()));

            container.RegisterType<IIssuePriorityTypeService, IssuePriorityTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssuePriorityTypeMapper>()));

            container.RegisterType<IIssueResolutionTypeService, IssueResolutionTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssueResolutionTypeMapper>()));

            container.RegisterType<IIssueSeverityTypeService, IssueSeverityTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssueSeverityTypeMapper>()));

            container.RegisterType<IIssueStatusTypeService, IssueStatusTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssueStatusTypeMapper>()));

            container.RegisterType<IIssueTypeService, IssueTypeService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssueTypeMapper>()));

            container.RegisterType<IIssueService, IssueService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IIssueMapper>()));

            container.RegisterType<IProjectService, ProjectService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IProjectMapper>()));

            container.RegisterType<IBuildService, BuildService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IBuildMapper>()));

            container.RegisterType<IVersionService, VersionService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IVersionMapper>()));

            container.RegisterType<ICategoryService, CategoryService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<ICategoryMapper>()));

            container.RegisterType<IReproducedService, ReproducedService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IReproducedMapper>()));

            container.RegisterType<IReportedByService, ReportedByService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IReportedByMapper>()));

            container.RegisterType<IWorkLogService, WorkLogService>(
                new InjectionConstructor(typeof(BugTrackerEntities), container.Resolve<IWorkLogMapper>()));
        }
    }
}
