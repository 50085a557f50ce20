/*
 * Provides the Entity Framework ObjectContext for BugTrackerModel, through which the entity sets
 * are queried and new entities are queued for insert. Every constructor names the same container,
 * BugTrackerEntities, and turns lazy loading on, so navigation properties on the entities can load
 * related rows on first access. Each ObjectSet property creates its set on first use and caches it
 * in a private field for the life of the context. The AddTo methods place a new entity into the
 * named entity set, and the insert happens when the inherited SaveChanges runs.
 */
namespace BugTracker.DataAccess.Data
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    /// <summary>
    /// Owns the change tracker and connection for one unit of work. An entity that is tracked by
    /// one context cannot be added to or attached to another at the same time.
    /// </summary>
    public class BugTrackerEntities : ObjectContext
    {
        /// <summary>
        /// The name= form looks up the connection string called BugTrackerEntities in the
        /// application configuration file. The second argument is the default container, which
        /// resolves unqualified entity set names such as "Attachments".
        /// </summary>
        public BugTrackerEntities()
            : base("name=BugTrackerEntities", "BugTrackerEntities")
        {
            // Set in every constructor. Without it, navigation properties such as
            // Attachment.WorkLog return only what is already loaded instead of querying for the
            // related row.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes a caller-supplied entity connection string instead of the configured name, and
        /// uses the same default container.
        /// </summary>
        public BugTrackerEntities(string connectionString)
            : base(connectionString, "BugTrackerEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Builds the context over an EntityConnection supplied by the caller rather than one
        /// created from a connection string.
        /// </summary>
        public BugTrackerEntities(EntityConnection connection)
            : base(connection, "BugTrackerEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #region ObjectSet Properties
    
        /// <summary>
        /// Query root and tracked set for attachments. The ?? pattern creates the ObjectSet on the
        /// first read and returns the cached one afterwards, so repeated reads within one context
        /// give the same instance. The string passed to CreateObjectSet is the entity set name in
        /// the BugTrackerEntities container and must match the model.
        /// </summary>
        public ObjectSet<Attachment> Attachments
        {
            get { return _Attachments  ?? (_Attachments = CreateObjectSet<Attachment>("Attachments")); }
        }
        /// <summary>
        /// Null until Attachments is first read. Each of the following set properties repeats this
        /// pattern of a private field plus a lazy getter.
        /// </summary>
        private ObjectSet<Attachment> _Attachments;
    
        public ObjectSet<BTUser> BTUsers
        {
            get { return _BTUsers  ?? (_BTUsers = CreateObjectSet<BTUser>("BTUsers")); }
        }
        private ObjectSet<BTUser> _BTUsers;
    
        public ObjectSet<Build> Builds
        {
            get { return _Builds  ?? (_Builds = CreateObjectSet<Build>("Builds")); }
        }
        private ObjectSet<Build> _Builds;
    
        public ObjectSet<Category> Categories
        {
            get { return _Categories  ?? (_Categories = CreateObjectSet<Category>("Categories")); }
        }
        private ObjectSet<Category> _Categories;
    
        public ObjectSet<Company> Companies
        {
            get { return _Companies  ?? (_Companies = CreateObjectSet<Company>("Companies")); }
        }
        private ObjectSet<Company> _Companies;
    
        public ObjectSet<CompanyType> CompanyTypes
        {
            get { return _CompanyTypes  ?? (_CompanyTypes = CreateObjectSet<CompanyType>("CompanyTypes")); }
        }
        private ObjectSet<CompanyType> _CompanyTypes;
    
        public ObjectSet<IssuePriorityType> IssuePriorityTypes
        {
            get { return _IssuePriorityTypes  ?? (_IssuePriorityTypes = CreateObjectSet<IssuePriorityType>("IssuePriorityTypes")); }
        }
        private ObjectSet<IssuePriorityType> _IssuePriorityTypes;
    
        public ObjectSet<IssueResolutionType> IssueResolutionTypes
        {
            get { return _IssueResolutionTypes  ?? (_IssueResolutionTypes = CreateObjectSet<IssueResolutionType>("IssueResolutionTypes")); }
        }
        private ObjectSet<IssueResolutionType> _IssueResolutionTypes;
    
        public ObjectSet<IssueSeverityType> IssueSeverityTypes
        {
            get { return _IssueSeverityTypes  ?? (_IssueSeverityTypes = CreateObjectSet<IssueSeverityType>("IssueSeverityTypes")); }
        }
        private ObjectSet<IssueSeverityType> _IssueSeverityTypes;
    
        public ObjectSet<IssueStatusType> IssueStatusTypes
        {
            get { return _IssueStatusTypes  ?? (_IssueStatusTypes = CreateObjectSet<IssueStatusType>("IssueStatusTypes")); }
        }
        private ObjectSet<IssueStatusType> _IssueStatusTypes;
    
        public ObjectSet<IssueType> IssueTypes
        {
            get { return _IssueTypes  ?? (_IssueTypes = CreateObjectSet<IssueType>("IssueTypes")); }
        }
        private ObjectSet<IssueType> _IssueTypes;
    
        public ObjectSet<PlatformType> PlatformTypes
        {
            get { return _PlatformTypes  ?? (_PlatformTypes = CreateObjectSet<PlatformType>("PlatformTypes")); }
        }
        private ObjectSet<PlatformType> _PlatformTypes;
    
        /// <summary>
        /// ReportedBies and Reproduceds use the model's entity set names exactly as written.
        /// Renaming a string here without changing the model and the matching AddTo string would
        /// leave CreateObjectSet looking for a set the container does not have.
        /// </summary>
        public ObjectSet<ReportedBy> ReportedBies
        {
            get { return _ReportedBies  ?? (_ReportedBies = CreateObjectSet<ReportedBy>("ReportedBies")); }
        }
        private ObjectSet<ReportedBy> _ReportedBies;
    
        public ObjectSet<Reproduced> Reproduceds
        {
            get { return _Reproduceds  ?? (_Reproduceds = CreateObjectSet<Reproduced>("Reproduceds")); }
        }
        private ObjectSet<Reproduced> _Reproduceds;
    
        public ObjectSet<UserType> UserTypes
        {
            get { return _UserTypes  ?? (_UserTypes = CreateObjectSet<UserType>("UserTypes")); }
        }
        private ObjectSet<UserType> _UserTypes;
    
        public ObjectSet<Version> Versions
        {
            get { return _Versions  ?? (_Versions = CreateObjectSet<Version>("Versions")); }
        }
        private ObjectSet<Version> _Versions;
    
        public ObjectSet<Project> Projects
        {
            get { return _Projects  ?? (_Projects = CreateObjectSet<Project>("Projects")); }
        }
        private ObjectSet<Project> _Projects;
    
        public ObjectSet<Issue> Issues
        {
            get { return _Issues  ?? (_Issues = CreateObjectSet<Issue>("Issues")); }
        }
        private ObjectSet<Issue> _Issues;
    
        public ObjectSet<Language> Languages
        {
            get { return _Languages  ?? (_Languages = CreateObjectSet<Language>("Languages")); }
        }
        private ObjectSet<Language> _Languages;
    
        public ObjectSet<Setting> Settings
        {
            get { return _Settings  ?? (_Settings = CreateObjectSet<Setting>("Settings")); }
        }
        private ObjectSet<Setting> _Settings;
    
        public ObjectSet<Verb> Verbs
        {
            get { return _Verbs  ?? (_Verbs = CreateObjectSet<Verb>("Verbs")); }
        }
        private ObjectSet<Verb> _Verbs;
    
        public ObjectSet<WorkLog> WorkLogs
        {
            get { return _WorkLogs  ?? (_WorkLogs = CreateObjectSet<WorkLog>("WorkLogs")); }
        }
        private ObjectSet<WorkLog> _WorkLogs;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Adds the attachment to the Attachments entity set and starts tracking it in the Added
        /// state; nothing is written until SaveChanges. The set name string repeats the one used by
        /// the Attachments property, and the two must agree.
        /// </summary>
        public void AddToAttachments(Attachment attachment)
        {
            base.AddObject("Attachments", attachment);
        }
    
        /// <summary>
        /// The remaining AddTo methods follow the same shape: each passes its entity to AddObject
        /// with the set name that matches its ObjectSet property.
        /// </summary>
        public void AddToBTUsers(BTUser bTUser)
        {
            base.AddObject("BTUsers", bTUser);
        }
    
        public void AddToBuilds(Build build)
        {
            base.AddObject("Builds", build);
        }
    
        public void AddToCategories(Category category)
        {
            base.AddObject("Categories", category);
        }
    
        public void AddToCompanies(Company company)
        {
            base.AddObject("Companies", company);
        }
    
        public void AddToCompanyTypes(CompanyType companyType)
        {
            base.AddObject("CompanyTypes", companyType);
        }
    
        public void AddToIssuePriorityTypes(IssuePriorityType issuePriorityType)
        {
            base.AddObject("IssuePriorityTypes", issuePriorityType);
        }
    
        public void AddToIssueResolutionTypes(IssueResolutionType issueResolutionType)
        {
            base.AddObject("IssueResolutionTypes", issueResolutionType);
        }
    
        public void AddToIssueSeverityTypes(IssueSeverityType issueSeverityType)
        {
            base.AddObject("IssueSeverityTypes", issueSeverityType);
        }
    
        public void AddToIssueStatusTypes(IssueStatusType issueStatusType)
        {
            base.AddObject("IssueStatusTypes", issueStatusType);
        }
    
        public void AddToIssueTypes(IssueType issueType)
        {
            base.AddObject("IssueTypes", issueType);
        }
    
        public void AddToPlatformTypes(PlatformType platformType)
        {
            base.AddObject("PlatformTypes", platformType);
        }
    
        public void AddToReportedBies(ReportedBy reportedBy)
        {
            base.AddObject("ReportedBies", reportedBy);
        }
    
        public void AddToReproduceds(Reproduced reproduced)
        {
            base.AddObject("Reproduceds", reproduced);
        }
    
        public void AddToUserTypes(UserType userType)
        {
            base.AddObject("UserTypes", userType);
        }
    
        public void AddToVersions(Version version)
        {
            base.AddObject("Versions", version);
        }
    
        public void AddToProjects(Project project)
        {
            base.AddObject("Projects", project);
        }
    
        public void AddToIssues(Issue issue)
        {
            base.AddObject("Issues", issue);
        }
    
        public void AddToLanguages(Language language)
        {
            base.AddObject("Languages", language);
        }
    
        public void AddToSettings(Setting setting)
        {
            base.AddObject("Settings", setting);
        }
    
        public void AddToVerbs(Verb verb)
        {
            base.AddObject("Verbs", verb);
        }
    
        /// <summary>
        /// Work logs are the targets of Attachment.WorkLogID and of the FK_Attachment_WorkLog
        /// relationship.
        /// </summary>
        public void AddToWorkLogs(WorkLog workLog)
        {
            base.AddObject("WorkLogs", workLog);
        }

        #endregion
    }
}
