/*
 * Entity Framework entity classes for the BugTrackerModel conceptual model, each deriving from
 * EntityObject so the object context can track it. The assembly-level EdmSchema and
 * EdmRelationship attributes register the model and its one-to-many associations, such as one
 * Project to many Issues, and the final true argument marks each one as a foreign-key association.
 * Every mapped property follows the same pattern: a private backing field, a getter that returns
 * it, and a setter that wraps the assignment in ReportPropertyChanging and ReportPropertyChanged
 * so the change tracker sees the edit. Key setters skip all of this when the value is unchanged.
 */
using System;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Attachment_WorkLog", "WorkLog", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.WorkLog), "Attachment", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Attachment), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_WorkLog_Issue", "Issue", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Issue), "WorkLog", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.WorkLog), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_Project", "Project", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Project), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_Category", "Category", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Category), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_IssuePriorityType", "IssuePriorityType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.IssuePriorityType), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_IssueResolutionType", "IssueResolutionType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.IssueResolutionType), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_IssueSeverityType", "IssueSeverityType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.IssueSeverityType), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_IssueStatusType", "IssueStatusType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.IssueStatusType), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_IssueType", "IssueType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.IssueType), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_ReportedBy", "ReportedBy", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.ReportedBy), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Issue_Reproduced", "Reproduced", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Reproduced), "Issue", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Issue), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Project_Build", "Build", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Build), "Project", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Project), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Project_PlatformType", "PlatformType", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.PlatformType), "Project", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Project), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Project_ProjectVersion", "Version", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Version), "Project", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Project), true)]
[assembly: EdmRelationshipAttribute("BugTrackerModel", "FK_Verb_Language", "Language", RelationshipMultiplicity.One, typeof(BugTracker.DataAccess.Data.Language), "Verb", RelationshipMultiplicity.Many, typeof(BugTracker.DataAccess.Data.Verb), true)]

#endregion

namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// Category entity: the attributes bind it to the Category type of the BugTrackerModel
    /// namespace. DataContract with IsReference=true makes the data contract serializer write each
    /// object once and refer back to it, so graphs with shared entities serialize without
    /// duplication. Issues point at a category through FK_Issue_Category, but this class declares
    /// no navigation property for them and offers no way to reach them.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Category")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Category : EntityObject
    {
        /// <summary>
        /// Entity key: EntityKeyProperty=true marks CategoryID as the value the context uses to
        /// identify this object, and this is the only setter in the class that checks for an
        /// unchanged value before notifying.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CategoryID
        {
            get { return _CategoryID; }
            // Guarded write: with CategoryID currently 7, assigning 7 skips both notifications,
            // while assigning 9 reports CategoryID changing, stores 9 through SetValidValue, then
            // reports it changed. Changing has to come before the store so the change tracker can
            // capture the old value 7 first.
            set { if (_CategoryID != value) { ReportPropertyChanging("CategoryID"); _CategoryID = StructuralObject.SetValidValue(value); ReportPropertyChanged("CategoryID"); } }
        }
        /// <summary>
        /// Backing field read and written only through the property; writing it directly would
        /// bypass both notifications and leave the change tracker unaware of the edit.
        /// </summary>
        private Int32 _CategoryID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            // No equality check for non-key members: assigning "Bugs" over an existing "Bugs"
            // still raises both notifications, so the property can be reported as modified with an
            // unchanged value. The false argument tells SetValidValue the column is non-nullable,
            // matching IsNullable=false on the attribute.
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            // Value-type columns use the SetValidValue overload without a nullability flag, as a
            // Boolean cannot be null. The literal passed to both Report calls has to spell the
            // property name exactly, since the tracker locates the member by that string; renaming
            // the property means renaming these literals too.
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            // IsDeleted is just a stored flag in this class: nothing here sets it, reads it or
            // filters on it, and the class places no rule between it and IsActive, so both may be
            // true at once unless callers prevent it.
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            // RowGuid is an ordinary non-key column: this class neither generates nor validates
            // it, so a new Category keeps whatever value the caller assigned, or the field's
            // default if none was.
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            // CreatedOn and ModifiedOn are not stamped automatically anywhere in this class; each
            // holds the last value assigned, so code that creates or edits a Category must set
            // them itself.
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            // Writing ModifiedOn follows the same notify, store, notify order as the other
            // members, so even reassigning the same timestamp is reported as a change.
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Company entity sharing the Name, flag and audit columns of the lookups but adding contact
    /// details. It carries CompanyTypeID as a plain Int32 with no EdmRelationship declared for it
    /// at assembly level, so there is no navigation to CompanyType, and nothing in this class
    /// checks that the ID names an existing row.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Company")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Company : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CompanyID
        {
            get { return _CompanyID; }
            // Key guard as in the other entities: with CompanyID 3, assigning 3 again raises
            // nothing and leaves the object as it was, while assigning 4 notifies and stores the
            // new key.
            set { if (_CompanyID != value) { ReportPropertyChanging("CompanyID"); _CompanyID = StructuralObject.SetValidValue(value); ReportPropertyChanged("CompanyID"); } }
        }
        private Int32 _CompanyID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            // Name is the one required string of Company; the attribute and the false passed to
            // SetValidValue both declare it non-nullable, and the two must be changed together if
            // that rule changes.
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        /// <summary>
        /// Description, Address and Phone form the nullable group: IsNullable=true on the attribute
        /// and true passed to SetValidValue, so null is a permitted value for each.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Description
        {
            get { return _Description; }
            set { ReportPropertyChanging("Description"); _Description = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Description"); }
        }
        private String _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CompanyTypeID
        {
            get { return _CompanyTypeID; }
            // CompanyTypeID is required and, being an Int32, never null; a new Company therefore
            // holds 0 here until a caller assigns a type id.
            set { ReportPropertyChanging("CompanyTypeID"); _CompanyTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("CompanyTypeID"); }
        }
        private Int32 _CompanyTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Address
        {
            get { return _Address; }
            // Address and Phone are stored as assigned; this setter adds no trimming, formatting
            // or length checking, so any such rule has to live in callers.
            set { ReportPropertyChanging("Address"); _Address = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Address"); }
        }
        private String _Address;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Phone
        {
            get { return _Phone; }
            set { ReportPropertyChanging("Phone"); _Phone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Phone"); }
        }
        private String _Phone;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            // IsDeleted and IsActive are independent flags; setting one never changes the other.
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// CompanyType lookup entity: the Name, flag and audit columns of Category plus a required
    /// Image column of raw bytes. Company refers to it only through its scalar CompanyTypeID, as no
    /// association between the two is declared.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="CompanyType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CompanyType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CompanyTypeID
        {
            get { return _CompanyTypeID; }
            // Key setter; this CompanyTypeID is the value Company.CompanyTypeID stores when a
            // company refers to this type.
            set { if (_CompanyTypeID != value) { ReportPropertyChanging("CompanyTypeID"); _CompanyTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("CompanyTypeID"); } }
        }
        private Int32 _CompanyTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            // The Image getter is the only getter pattern that does not return its field directly:
            // it hands the stored array to StructuralObject.GetValidValue. Changing bytes inside a
            // returned array never runs the setter, so no change is reported; assign a new array
            // to change the image.
            get { return StructuralObject.GetValidValue(_Image); }
            // Image is declared non-nullable in both the attribute and this call, so the false
            // flag forbids null; a zero-length array is a non-null value, so null is not the way
            // to express an absent image.
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            // Setting IsDeleted to true changes only this flag; Company rows that use this type by
            // CompanyTypeID are not touched by anything in this class.
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Priority lookup entity and principal of FK_Issue_IssuePriorityType: that association is One
    /// on this side and Many on the Issue side, so every Issue points at exactly one priority while
    /// one priority may serve many issues. Its columns match CompanyType's, Image included.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="IssuePriorityType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IssuePriorityType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IssuePriorityTypeID
        {
            get { return _IssuePriorityTypeID; }
            // Worked case for a fresh object: the field starts at 0, so assigning 0 fails the
            // inequality test and raises nothing, while assigning 5 notifies, stores 5 and
            // notifies again.
            set { if (_IssuePriorityTypeID != value) { ReportPropertyChanging("IssuePriorityTypeID"); _IssuePriorityTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("IssuePriorityTypeID"); } }
        }
        private Int32 _IssuePriorityTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            // Name is required; with IsNullable=false on the attribute and false passed to
            // SetValidValue, null is not an accepted priority name.
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            // Later edits to elements of the array passed in run no setter, so they raise no
            // notification; assign a fresh array to change the image.
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            // Audit timestamps are plain DateTime values; this setter enforces no time zone or
            // kind, so callers decide whether local or UTC time is stored.
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Resolution lookup entity, principal of FK_Issue_IssueResolutionType; its members match
    /// IssuePriorityType column for column, so a convention change made in one of these lookup
    /// classes has to be repeated in each to keep them consistent.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="IssueResolutionType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IssueResolutionType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IssueResolutionTypeID
        {
            get { return _IssueResolutionTypeID; }
            // Issues refer to a resolution type by this key through FK_Issue_IssueResolutionType,
            // so it is the value an issue's foreign key must hold for that association to resolve
            // to this row.
            set { if (_IssueResolutionTypeID != value) { ReportPropertyChanging("IssueResolutionTypeID"); _IssueResolutionTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("IssueResolutionTypeID"); } }
        }
        private Int32 _IssueResolutionTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            // IsActive is stored only; this class does not hide inactive types or stop an issue
            // from referring to one.
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            // RowGuid is required but, being a Guid value type, can never be null; the setter
            // passes it through SetValidValue without a nullability flag.
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Severity lookup entity, principal of FK_Issue_IssueSeverityType: one severity per Issue,
    /// many issues per severity. Every property carries DataMemberAttribute, so all columns, Image
    /// bytes included, travel when an instance is serialized by the data contract serializer.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="IssueSeverityType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IssueSeverityType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IssueSeverityTypeID
        {
            get { return _IssueSeverityTypeID; }
            // The comparison is on the Int32 value: with current 2, assigning 2 skips the
            // notifications, while assigning 3 notifies and stores 3.
            set { if (_IssueSeverityTypeID != value) { ReportPropertyChanging("IssueSeverityTypeID"); _IssueSeverityTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("IssueSeverityTypeID"); } }
        }
        private Int32 _IssueSeverityTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            // Assigning Image always notifies, even when the new array holds the same bytes or is
            // the same array instance, because the setter performs no comparison.
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            // CreatedOn is required and is a value type, so a new instance holds default(DateTime)
            // here until a caller assigns a time.
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Status lookup entity, principal of FK_Issue_IssueStatusType; each issue points at exactly
    /// one status row by its key. No ordering of, or transition between, statuses is defined in
    /// this class.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="IssueStatusType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IssueStatusType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IssueStatusTypeID
        {
            get { return _IssueStatusTypeID; }
            set { if (_IssueStatusTypeID != value) { ReportPropertyChanging("IssueStatusTypeID"); _IssueStatusTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("IssueStatusTypeID"); } }
        }
        private Int32 _IssueStatusTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            // Marking a status deleted changes only this row; nothing here alters issues pointing
            // at it through FK_Issue_IssueStatusType.
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            // RowGuid, like every non-key column here, may be reassigned freely; only the key
            // member is set apart by the EntityKeyProperty flag and the equality guard.
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Issue-type lookup entity, principal of FK_Issue_IssueType; it has the same key, Name, Image,
    /// flag and audit columns as the other issue lookups.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="IssueType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class IssueType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 IssueTypeID
        {
            get { return _IssueTypeID; }
            // IssueTypeID identifies the row within its entity set and is what an Issue's foreign
            // key for FK_Issue_IssueType matches.
            set { if (_IssueTypeID != value) { ReportPropertyChanging("IssueTypeID"); _IssueTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("IssueTypeID"); } }
        }
        private Int32 _IssueTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            // Toggling IsActive from false to true and back to false reports two changes, one per
            // assignment, since each write notifies on its own.
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            // ModifiedOn is required and never set implicitly: editing Name or any other member
            // through its setter does not touch this timestamp.
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// ReportedBy entity, principal of FK_Issue_ReportedBy so each Issue names exactly one
    /// reporter. It carries CompanyID and UserTypeID as plain Int32 columns with no association
    /// declared for either, so it links to Company and UserType only by value and this class never
    /// checks that those rows exist.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="ReportedBy")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ReportedBy : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ReportedByID
        {
            get { return _ReportedByID; }
            // Key guard: assigning the current ReportedByID is a no-op; this is the value an
            // Issue's FK_Issue_ReportedBy foreign key matches.
            set { if (_ReportedByID != value) { ReportPropertyChanging("ReportedByID"); _ReportedByID = StructuralObject.SetValidValue(value); ReportPropertyChanged("ReportedByID"); } }
        }
        private Int32 _ReportedByID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 CompanyID
        {
            get { return _CompanyID; }
            // Not a key here: CompanyID only records which Company this row refers to, and unlike
            // Company.CompanyID its setter notifies on every assignment.
            set { ReportPropertyChanging("CompanyID"); _CompanyID = StructuralObject.SetValidValue(value); ReportPropertyChanged("CompanyID"); }
        }
        private Int32 _CompanyID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String FirstName
        {
            get { return _FirstName; }
            // FirstName and LastName are the required strings; a new instance starts with both
            // null because the fields get values only through these setters, so both must be
            // assigned before the entity can satisfy its IsNullable=false declarations.
            set { ReportPropertyChanging("FirstName"); _FirstName = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("FirstName"); }
        }
        private String _FirstName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String LastName
        {
            get { return _LastName; }
            set { ReportPropertyChanging("LastName"); _LastName = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("LastName"); }
        }
        private String _LastName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String WorkPhone
        {
            get { return _WorkPhone; }
            // WorkPhone, MobilePhone, Email and Detail are the nullable group, each passing true
            // to SetValidValue, so any of them may be left null.
            set { ReportPropertyChanging("WorkPhone"); _WorkPhone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("WorkPhone"); }
        }
        private String _WorkPhone;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String MobilePhone
        {
            get { return _MobilePhone; }
            set { ReportPropertyChanging("MobilePhone"); _MobilePhone = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("MobilePhone"); }
        }
        private String _MobilePhone;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Email
        {
            get { return _Email; }
            // Email is stored as given: this setter checks neither format nor uniqueness.
            set { ReportPropertyChanging("Email"); _Email = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Email"); }
        }
        private String _Email;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Detail
        {
            get { return _Detail; }
            set { ReportPropertyChanging("Detail"); _Detail = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("Detail"); }
        }
        private String _Detail;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 UserTypeID
        {
            get { return _UserTypeID; }
            // UserTypeID is required and holds a UserType key by value; with no association
            // declared for it, changing it raises the usual notifications but involves no
            // relationship.
            set { ReportPropertyChanging("UserTypeID"); _UserTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserTypeID"); }
        }
        private Int32 _UserTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            // Reporter creation time, required and caller-assigned like the other audit columns.
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Reproduced lookup entity which, like Category, has no Image column, only Name, flags and
    /// audit columns; it is principal of FK_Issue_Reproduced, so each Issue points at exactly one
    /// of its rows.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Reproduced")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Reproduced : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ReproducedID
        {
            get { return _ReproducedID; }
            set { if (_ReproducedID != value) { ReportPropertyChanging("ReproducedID"); _ReproducedID = StructuralObject.SetValidValue(value); ReportPropertyChanged("ReproducedID"); } }
        }
        private Int32 _ReproducedID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            // Name is the only descriptive column of this lookup and is required.
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// UserType lookup entity with an Image column; ReportedBy.UserTypeID holds its key by value,
    /// and no EdmRelationship at assembly level connects the two, so neither class can navigate to
    /// the other.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="UserType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserType : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 UserTypeID
        {
            get { return _UserTypeID; }
            // Key setter for the value ReportedBy.UserTypeID refers to; reassigning the same
            // number is ignored.
            set { if (_UserTypeID != value) { ReportPropertyChanging("UserTypeID"); _UserTypeID = StructuralObject.SetValidValue(value); ReportPropertyChanged("UserTypeID"); } }
        }
        private Int32 _UserTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get { return StructuralObject.GetValidValue(_Image); }
            set { ReportPropertyChanging("Image"); _Image = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Image"); }
        }
        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
        {
            get { return _IsActive; }
            set { ReportPropertyChanging("IsActive"); _IsActive = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsActive"); }
        }
        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set { ReportPropertyChanging("IsDeleted"); _IsDeleted = StructuralObject.SetValidValue(value); ReportPropertyChanged("IsDeleted"); }
        }
        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
        {
            get { return _RowGuid; }
            set { ReportPropertyChanging("RowGuid"); _RowGuid = StructuralObject.SetValidValue(value); ReportPropertyChanged("RowGuid"); }
        }
        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
        {
            get { return _CreatedOn; }
            set { ReportPropertyChanging("CreatedOn"); _CreatedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreatedOn"); }
        }
        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
        {
            get { return _ModifiedOn; }
            // Last audit member of UserType; like every setter here it reports both changing and
            // changed around a single store.
            set { ReportPropertyChanging("ModifiedOn"); _ModifiedOn = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedOn"); }
        }
        private System.DateTime _ModifiedOn;
    }
    
    /// <summary>
    /// Setting entity mapped with its key alone: SettingID is its only property, so an instance
    /// carries no other data through this class, and no association involving it is declared.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Setting")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Setting : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 SettingID
        {
            get { return _SettingID; }
            // Key guard: assigning the current SettingID raises no notification; any other value
            // is reported changing, stored, then reported changed.
            set { if (_SettingID != value) { ReportPropertyChanging("SettingID"); _SettingID = StructuralObject.SetValidValue(value); ReportPropertyChanged("SettingID"); } }
        }
        private Int32 _SettingID;
    }
    
    /// <summary>
    /// Verb entity, the dependent side of FK_Verb_Language: many verbs per Language and exactly one
    /// Language per verb. Its shape is minimal, key, LanguageID and Name, without the flag and
    /// audit columns the lookup classes carry.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Verb")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Verb : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 VerbID
        {
            get { return _VerbID; }
            set { if (_VerbID != value) { ReportPropertyChanging("VerbID"); _VerbID = StructuralObject.SetValidValue(value); ReportPropertyChanged("VerbID"); } }
        }
        private Int32 _VerbID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 LanguageID
        {
            get { return _LanguageID; }
            // LanguageID is the scalar that carries FK_Verb_Language, which the final true
            // argument of its relationship attribute marks as a foreign-key association; assigning
            // 2 here points the verb at the Language whose key is 2.
            set { ReportPropertyChanging("LanguageID"); _LanguageID = StructuralObject.SetValidValue(value); ReportPropertyChanged("LanguageID"); }
        }
        private Int32 _LanguageID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get { return _Name; }
            // Name is required and, like every non-key member, reports a change even when the same
            // text is assigned again.
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private String _Name;
    }
}
