/*
 * Defines the Version entity as an Entity Framework EntityObject, with a static factory, seven
 * tracked scalar properties and a Projects collection. The factory builds an instance by passing
 * each value through its property setter. Every scalar setter wraps the store in change reports,
 * so the object context tracks edits. Each setter calls its Changing partial hook, then
 * ReportPropertyChanging, then stores the value, then ReportPropertyChanged, then its Changed
 * hook, in that order. Projects holds no field: it reads and attaches related rows through the
 * relationship manager. The data-contract attribute keeps object references, so graphs with back
 * links between versions and projects can round-trip.
 */
namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Version")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Version : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Version object.
        /// </summary>
        /// <param name="versionID">Initial value of the VersionID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="rowGuid">Initial value of the RowGuid property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="modifiedOn">Initial value of the ModifiedOn property.</param>
        public static Version CreateVersion(global::System.Int32 versionID, global::System.String name, global::System.Boolean isActive, global::System.Boolean isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            // Values go through the public setters rather than the fields, so each assignment runs
            // the partial hooks and change reports. A null name throws at the Name setter, and the
            // half-built object is never returned. Projects is not set here and starts as whatever
            // the relationship manager supplies.
            Version version = new Version();
            version.VersionID = versionID;
            version.Name = name;
            version.IsActive = isActive;
            version.IsDeleted = isDeleted;
            version.RowGuid = rowGuid;
            version.CreatedOn = createdOn;
            version.ModifiedOn = modifiedOn;
            return version;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                // Only the key setter skips equal values. Assigning the current ID raises no
                // reports, so re-setting a tracked entity's own key does nothing. A different
                // value on an entity the context already tracks is refused by the change tracker
                // at ReportPropertyChanging.
                if (_VersionID != value)
                {
                    // The Changing hook runs before the tracker is told. A hook implemented in
                    // another part of this partial class can therefore throw to veto the change
                    // before any state moves.
                    OnVersionIDChanging(value);
                    ReportPropertyChanging("VersionID");
                    // For an int, SetValidValue returns the value unchanged; the call only keeps
                    // the same shape as the other setters.
                    _VersionID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VersionID");
                    OnVersionIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _VersionID;
        /// <summary>
        /// Partial hooks. When no other part of the class implements them, they have no body and
        /// calls to them do nothing.
        /// </summary>
        partial void OnVersionIDChanging(global::System.Int32 value);
        partial void OnVersionIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike VersionID, this setter has no equality test. Assigning the current name
                // still runs both hooks and both reports.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument marks the value as non-nullable, so a null name throws here.
                // By then ReportPropertyChanging has already fired, but the Changed report and
                // hook are skipped. An empty string passes; only null is rejected.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // IsActive and IsDeleted are separate flags with no rule tying them together, so
                // both can be true at once.
                OnIsActiveChanging(value);
                ReportPropertyChanging("IsActive");
                _IsActive = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
                OnIsActiveChanged();
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                OnIsDeletedChanging(value);
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDeleted");
                OnIsDeletedChanged();
            }
        }
        private global::System.Boolean _IsDeleted;
        partial void OnIsDeletedChanging(global::System.Boolean value);
        partial void OnIsDeletedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid RowGuid
        {
            get
            {
                return _RowGuid;
            }
            set
            {
                OnRowGuidChanging(value);
                ReportPropertyChanging("RowGuid");
                // The Guid is stored exactly as passed. No value is generated here if the caller
                // supplies none.
                _RowGuid = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RowGuid");
                OnRowGuidChanged();
            }
        }
        private global::System.Guid _RowGuid;
        partial void OnRowGuidChanging(global::System.Guid value);
        partial void OnRowGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                OnCreatedOnChanging(value);
                ReportPropertyChanging("CreatedOn");
                // CreatedOn and ModifiedOn are stored as given, with no kind or range conversion.
                // No setter in this class updates ModifiedOn when another property changes.
                _CreatedOn = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
                OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                OnModifiedOnChanging(value);
                ReportPropertyChanging("ModifiedOn");
                _ModifiedOn = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
                OnModifiedOnChanged();
            }
        }
        private global::System.DateTime _ModifiedOn;
        partial void OnModifiedOnChanging(global::System.DateTime value);
        partial void OnModifiedOnChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_ProjectVersion", "Project")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Project> Projects
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Project>("BugTrackerModel.FK_Project_ProjectVersion", "Project");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. A non-null
                // collection goes to InitializeRelatedCollection, which lets the data-contract
                // serializer restore Projects through this property's DataMember.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Project>("BugTrackerModel.FK_Project_ProjectVersion", "Project", value);
                }
            }
        }

        #endregion

    }
}
