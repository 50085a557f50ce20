/*
 * Defines the Issue entity for an Entity Framework object-context model and maps it to the entity
 * type of the same name in BugTrackerModel. Scalar properties keep their values in private backing
 * fields. Each write goes through StructuralObject.SetValidValue, between ReportPropertyChanging
 * and ReportPropertyChanged, so the change tracker sees the old value before it is replaced and
 * the new value after. Relationship properties have no fields of their own: each one asks the
 * entity's RelationshipManager for a reference or a collection by association name and role name.
 * CreateIssue builds a new instance by assigning every non-nullable scalar through those same
 * setters, and leaves the three nullable scalars and all relationships unset.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// Serializable allows binary serialization. DataContract with IsReference = true makes the
    /// data-contract serializer write each Issue once and refer back to it after that, so a graph
    /// that reaches the same Issue twice, or loops back to it through a related collection, neither
    /// duplicates it nor recurses without end.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "BugTrackerModel", Name = "Issue")]
    [DataContractAttribute(IsReference = true)]
    public class Issue : EntityObject
    {
        /// <summary>
        /// Builds an Issue that no context tracks yet, from every non-nullable scalar value;
        /// ReportedOn, ResolvedOn and UserId stay null and no related entity is set. Every value
        /// goes through the public setter, so the same checks apply as for later edits: for
        /// example, passing null for name, description or comments makes SetValidValue throw, and
        /// no Issue is returned.
        /// </summary>
        public static Issue CreateIssue(int issueID, int categoryID, string name, string description, int issueTypeID, int issuePriorityTypeID, int issueStatusTypeID, int issueAssigneeID, int projectID, string comments, int issueSeverityTypeID, int issueResolutionTypeID, int reproducedID, int reportedByID, bool isActive, bool isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            Issue issue = new Issue();
            // IssueID is the only setter with an equality guard. With issueID 0 the field keeps
            // its default 0 and no change is reported; with issueID 7 a change is reported and 7
            // is stored.
            issue.IssueID = issueID;
            issue.CategoryID = categoryID;
            issue.Name = name;
            issue.Description = description;
            issue.IssueTypeID = issueTypeID;
            issue.IssuePriorityTypeID = issuePriorityTypeID;
            issue.IssueStatusTypeID = issueStatusTypeID;
            issue.IssueAssigneeID = issueAssigneeID;
            issue.ProjectID = projectID;
            // Comments cannot be null, like Name and Description, so a caller with nothing to
            // record must still pass a non-null string.
            issue.Comments = comments;
            issue.IssueSeverityTypeID = issueSeverityTypeID;
            issue.IssueResolutionTypeID = issueResolutionTypeID;
            issue.ReproducedID = reproducedID;
            issue.ReportedByID = reportedByID;
            issue.IsActive = isActive;
            issue.IsDeleted = isDeleted;
            // RowGuid, CreatedOn and ModifiedOn are stored exactly as passed; nothing in this
            // class generates a GUID or stamps a time, so the caller chooses these values.
            issue.RowGuid = rowGuid;
            issue.CreatedOn = createdOn;
            issue.ModifiedOn = modifiedOn;
            return issue;
        }
        /// <summary>
        /// EntityKeyProperty = true makes IssueID the entity key; every other scalar in this class
        /// is marked false. The key is what identifies this object to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueID
        {
            get
            {
                return this._IssueID;
            }
            set
            {
                // Only the key setter compares first. Assigning the value it already holds
                // therefore raises no changing or changed notification for the key, while every
                // other setter reports even a repeated value.
                if (this._IssueID != value)
                {
                    // Changing must be reported before the field is written, so the tracker can
                    // capture the original value; Changed is reported after the write, so it can
                    // read the new one. Every setter below keeps this order.
                    this.ReportPropertyChanging("IssueID");
                    // For a non-nullable int, SetValidValue returns the value as passed.
                    this._IssueID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IssueID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. The getter returns it directly, with no conversion.
        /// </summary>
        private int _IssueID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                // No equality check guards this write, unlike IssueID, so setting CategoryID to
                // its current value still goes through change reporting.
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }
        /// <summary>
        /// Holds the category id. No code in this class copies it to or from the Category
        /// navigation property below.
        /// </summary>
        private int _CategoryID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument marks the string as non-nullable, so SetValidValue throws on
                // null instead of storing it. The throw happens after ReportPropertyChanging has
                // run and before the field and ReportPropertyChanged are reached.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Null only on an Issue created with new that was never given a name; any value that
        /// reaches this field through the property is non-null.
        /// </summary>
        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                // Same non-null rule as Name: a null description throws inside SetValidValue
                // before the field is written.
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueTypeID
        {
            get
            {
                return this._IssueTypeID;
            }
            set
            {
                this.ReportPropertyChanging("IssueTypeID");
                // Stores the raw type id. The IssueType navigation property further down reaches
                // the related entity through a separate relationship lookup, not through this
                // field.
                this._IssueTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueTypeID");
            }
        }
        private int _IssueTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssuePriorityTypeID
        {
            get
            {
                return this._IssuePriorityTypeID;
            }
            set
            {
                this.ReportPropertyChanging("IssuePriorityTypeID");
                // Id that pairs with the IssuePriorityType navigation property; the two are read
                // and written independently in this class.
                this._IssuePriorityTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssuePriorityTypeID");
            }
        }
        private int _IssuePriorityTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueStatusTypeID
        {
            get
            {
                return this._IssueStatusTypeID;
            }
            set
            {
                this.ReportPropertyChanging("IssueStatusTypeID");
                // Id that pairs with the IssueStatusType navigation property; the setter checks no
                // range or existence, so any int is accepted.
                this._IssueStatusTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueStatusTypeID");
            }
        }
        private int _IssueStatusTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueAssigneeID
        {
            get
            {
                return this._IssueAssigneeID;
            }
            set
            {
                this.ReportPropertyChanging("IssueAssigneeID");
                // This class has no navigation property for the assignee, only this id, so the
                // related record can't be reached from an Issue alone.
                this._IssueAssigneeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueAssigneeID");
            }
        }
        private int _IssueAssigneeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ProjectID
        {
            get
            {
                return this._ProjectID;
            }
            set
            {
                this.ReportPropertyChanging("ProjectID");
                // Id that pairs with the Project navigation property; as with the other ids, a new
                // value is stored without checking that a matching project exists.
                this._ProjectID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProjectID");
            }
        }
        private int _ProjectID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public string Comments
        {
            get
            {
                return this._Comments;
            }
            set
            {
                this.ReportPropertyChanging("Comments");
                // Comments is the third of the three string properties. All three pass false to
                // SetValidValue, so none of them accepts null.
                this._Comments = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Comments");
            }
        }
        private string _Comments;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueSeverityTypeID
        {
            get
            {
                return this._IssueSeverityTypeID;
            }
            set
            {
                this.ReportPropertyChanging("IssueSeverityTypeID");
                // Id that pairs with the IssueSeverityType navigation property; reported and
                // stored on every assignment.
                this._IssueSeverityTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueSeverityTypeID");
            }
        }
        private int _IssueSeverityTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int IssueResolutionTypeID
        {
            get
            {
                return this._IssueResolutionTypeID;
            }
            set
            {
                this.ReportPropertyChanging("IssueResolutionTypeID");
                // Id that pairs with the IssueResolutionType navigation property. It is
                // non-nullable, so CreateIssue requires a resolution id even for an issue that is
                // still open.
                this._IssueResolutionTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IssueResolutionTypeID");
            }
        }
        private int _IssueResolutionTypeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ReproducedID
        {
            get
            {
                return this._ReproducedID;
            }
            set
            {
                this.ReportPropertyChanging("ReproducedID");
                // Id that pairs with the Reproduced navigation property; stored as given, with no
                // range check.
                this._ReproducedID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReproducedID");
            }
        }
        private int _ReproducedID;
        /// <summary>
        /// IsNullable = true matches the Nullable&lt;DateTime&gt; type, so null is accepted and
        /// stored. CreateIssue takes no parameter for it, so a new issue starts with a null
        /// ReportedOn.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ReportedOn
        {
            get
            {
                return this._ReportedOn;
            }
            set
            {
                this.ReportPropertyChanging("ReportedOn");
                // The Nullable<DateTime> overload of SetValidValue accepts null, unlike the string
                // overload used with false above.
                this._ReportedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportedOn");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ReportedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int ReportedByID
        {
            get
            {
                return this._ReportedByID;
            }
            set
            {
                this.ReportPropertyChanging("ReportedByID");
                // Id that pairs with the ReportedBy navigation property; the two are read and
                // written independently here.
                this._ReportedByID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportedByID");
            }
        }
        private int _ReportedByID;
        /// <summary>
        /// Nullable like ReportedOn, and likewise left null by CreateIssue. No code here ties it to
        /// IssueStatusTypeID or IssueResolutionTypeID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ResolvedOn
        {
            get
            {
                return this._ResolvedOn;
            }
            set
            {
                this.ReportPropertyChanging("ResolvedOn");
                this._ResolvedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ResolvedOn");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ResolvedOn;
        /// <summary>
        /// The class enforces no rule between IsActive and IsDeleted: both true, both false or
        /// either mix is accepted and stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                this.ReportPropertyChanging("IsActive");
                this._IsActive = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
        /// <summary>
        /// Setting IsDeleted only changes this flag; nothing in this class removes the entity from
        /// its context or hides it from queries.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {
                this.ReportPropertyChanging("IsDeleted");
                this._IsDeleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsDeleted");
            }
        }
        private bool _IsDeleted;
        /// <summary>
        /// A non-key Guid value; IssueID, not this property, identifies the entity to the context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Guid RowGuid
        {
            get
            {
                return this._RowGuid;
            }
            set
            {
                this.ReportPropertyChanging("RowGuid");
                this._RowGuid = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RowGuid");
            }
        }
        private global::System.Guid _RowGuid;
        /// <summary>
        /// CreatedOn changes only when a caller assigns it, and the setter allows it to be
        /// reassigned after creation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                this.ReportPropertyChanging("CreatedOn");
                this._CreatedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedOn");
            }
        }
        private global::System.DateTime _CreatedOn;
        /// <summary>
        /// ModifiedOn is not updated when another property changes; a caller that wants a current
        /// modification time must assign it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedOn");
                this._ModifiedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModifiedOn");
            }
        }
        private global::System.DateTime _ModifiedOn;
        /// <summary>
        /// CreateIssue takes no parameter for this property, so a new issue keeps a null UserId
        /// until one is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this.ReportPropertyChanging("UserId");
                this._UserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserId");
            }
        }
        private Nullable<global::System.Guid> _UserId;
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related entity out of XML and SOAP serialization,
        /// while DataMember still includes it in data-contract serialization. The getter fetches
        /// the EntityReference for association FK_Issue_Category with target role Category and
        /// returns its Value.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_Category", "Category")]
        public Category Category
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("BugTrackerModel.FK_Issue_Category", "Category").Value;
            }
            // Assigning Value changes the association through the relationship manager; this
            // setter does not write the CategoryID field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("BugTrackerModel.FK_Issue_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can use members such as Load or IsLoaded
        /// on it; Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Category> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("BugTrackerModel.FK_Issue_Category", "Category");
            }
            set
            {
                // A null reference is ignored, so assigning null leaves the current reference in
                // place. A non-null one goes to InitializeRelatedReference, which is also the
                // route data-contract deserialization uses, since this property is a DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("BugTrackerModel.FK_Issue_Category", "Category", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as Category, looked up by the association FK_Issue_IssuePriorityType. The
        /// association and role names are matched as strings at run time, so a spelling that
        /// differs from the model fails only when the property is used.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_IssuePriorityType", "IssuePriorityType")]
        public IssuePriorityType IssuePriorityType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuePriorityType>("BugTrackerModel.FK_Issue_IssuePriorityType", "IssuePriorityType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuePriorityType>("BugTrackerModel.FK_Issue_IssuePriorityType", "IssuePriorityType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the priority association, with the same null-ignoring setter as
        /// CategoryReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssuePriorityType> IssuePriorityTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssuePriorityType>("BugTrackerModel.FK_Issue_IssuePriorityType", "IssuePriorityType");
            }
            set
            {
                // A null value is skipped rather than clearing the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssuePriorityType>("BugTrackerModel.FK_Issue_IssuePriorityType", "IssuePriorityType", value);
                }
            }
        }
        /// <summary>
        /// Resolution navigation property; it reads and writes the Value of the
        /// FK_Issue_IssueResolutionType reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_IssueResolutionType", "IssueResolutionType")]
        public IssueResolutionType IssueResolutionType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueResolutionType>("BugTrackerModel.FK_Issue_IssueResolutionType", "IssueResolutionType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueResolutionType>("BugTrackerModel.FK_Issue_IssueResolutionType", "IssueResolutionType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the resolution association, used to load or inspect the
        /// relationship without going through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssueResolutionType> IssueResolutionTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueResolutionType>("BugTrackerModel.FK_Issue_IssueResolutionType", "IssueResolutionType");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueResolutionType>("BugTrackerModel.FK_Issue_IssueResolutionType", "IssueResolutionType", value);
                }
            }
        }
        /// <summary>
        /// Severity navigation property; it reads and writes the Value of the
        /// FK_Issue_IssueSeverityType reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_IssueSeverityType", "IssueSeverityType")]
        public IssueSeverityType IssueSeverityType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueSeverityType>("BugTrackerModel.FK_Issue_IssueSeverityType", "IssueSeverityType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueSeverityType>("BugTrackerModel.FK_Issue_IssueSeverityType", "IssueSeverityType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the severity association; hidden from designers, but still
        /// serialized as a data member.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssueSeverityType> IssueSeverityTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueSeverityType>("BugTrackerModel.FK_Issue_IssueSeverityType", "IssueSeverityType");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueSeverityType>("BugTrackerModel.FK_Issue_IssueSeverityType", "IssueSeverityType", value);
                }
            }
        }
        /// <summary>
        /// Status navigation property; it reads and writes the Value of the
        /// FK_Issue_IssueStatusType reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_IssueStatusType", "IssueStatusType")]
        public IssueStatusType IssueStatusType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatusType>("BugTrackerModel.FK_Issue_IssueStatusType", "IssueStatusType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatusType>("BugTrackerModel.FK_Issue_IssueStatusType", "IssueStatusType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the status association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssueStatusType> IssueStatusTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueStatusType>("BugTrackerModel.FK_Issue_IssueStatusType", "IssueStatusType");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueStatusType>("BugTrackerModel.FK_Issue_IssueStatusType", "IssueStatusType", value);
                }
            }
        }
        /// <summary>
        /// Type navigation property; it reads and writes the Value of the FK_Issue_IssueType
        /// reference, whose role name is IssueType.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_IssueType", "IssueType")]
        public IssueType IssueType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueType>("BugTrackerModel.FK_Issue_IssueType", "IssueType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueType>("BugTrackerModel.FK_Issue_IssueType", "IssueType").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the type association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IssueType> IssueTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IssueType>("BugTrackerModel.FK_Issue_IssueType", "IssueType");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IssueType>("BugTrackerModel.FK_Issue_IssueType", "IssueType", value);
                }
            }
        }
        /// <summary>
        /// Project navigation property; it reads and writes the Value of the FK_Issue_Project
        /// reference. Assigning it does not write the ProjectID field of this class.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_Project", "Project")]
        public Project Project
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("BugTrackerModel.FK_Issue_Project", "Project").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("BugTrackerModel.FK_Issue_Project", "Project").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the project association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Project> ProjectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Project>("BugTrackerModel.FK_Issue_Project", "Project");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Project>("BugTrackerModel.FK_Issue_Project", "Project", value);
                }
            }
        }
        /// <summary>
        /// Reporter navigation property; it reads and writes the Value of the FK_Issue_ReportedBy
        /// reference. The ReportedBy type is named the same as its role.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_ReportedBy", "ReportedBy")]
        public ReportedBy ReportedBy
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportedBy>("BugTrackerModel.FK_Issue_ReportedBy", "ReportedBy").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportedBy>("BugTrackerModel.FK_Issue_ReportedBy", "ReportedBy").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the reporter association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ReportedBy> ReportedByReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ReportedBy>("BugTrackerModel.FK_Issue_ReportedBy", "ReportedBy");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ReportedBy>("BugTrackerModel.FK_Issue_ReportedBy", "ReportedBy", value);
                }
            }
        }
        /// <summary>
        /// Reproduced navigation property; it reads and writes the Value of the FK_Issue_Reproduced
        /// reference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_Reproduced", "Reproduced")]
        public Reproduced Reproduced
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reproduced>("BugTrackerModel.FK_Issue_Reproduced", "Reproduced").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reproduced>("BugTrackerModel.FK_Issue_Reproduced", "Reproduced").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the Reproduced association.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Reproduced> ReproducedReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Reproduced>("BugTrackerModel.FK_Issue_Reproduced", "Reproduced");
            }
            set
            {
                // A null value is skipped; a non-null one initializes the reference through the
                // relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Reproduced>("BugTrackerModel.FK_Issue_Reproduced", "Reproduced", value);
                }
            }
        }
        /// <summary>
        /// Unlike the single references above, this association yields an EntityCollection of
        /// WorkLog objects. Adding to it or removing from it changes the relationship through the
        /// same relationship manager.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_WorkLog_Issue", "WorkLog")]
        public EntityCollection<WorkLog> WorkLogs
        {
            get
            {
                // Each call asks the relationship manager for the collection by association name
                // and role, so callers get the same EntityCollection that the context tracks.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkLog>("BugTrackerModel.FK_WorkLog_Issue", "WorkLog");
            }
            set
            {
                // Null is ignored, as in the reference setters. A non-null collection goes to
                // InitializeRelatedCollection, the route data-contract deserialization uses to
                // restore the list.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkLog>("BugTrackerModel.FK_WorkLog_Issue", "WorkLog", value);
                }
            }
        }
    }
}
