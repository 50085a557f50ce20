/*
 * Defines the WorkLog entity as an Entity Framework EntityObject. It holds a date, text and a
 * decimal amount, and links to an issue and to attachments. A static factory, eleven tracked
 * scalar properties and three navigation members make up the class. Every scalar setter calls its
 * Changing hook, then ReportPropertyChanging, then stores the value, then ReportPropertyChanged,
 * then its Changed hook, so the object context sees each edit; only the WorkLogID setter skips
 * equal values. Attachments, Issue and IssueReference hold no fields: each goes through the
 * relationship manager. Issue and IssueReference share the same FK_WorkLog_Issue reference, so a
 * change made through one is visible through the other.
 */
namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="WorkLog")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class WorkLog : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new WorkLog object.
        /// </summary>
        /// <param name="workLogID">Initial value of the WorkLogID property.</param>
        /// <param name="issueID">Initial value of the IssueID property.</param>
        /// <param name="entryDate">Initial value of the EntryDate property.</param>
        /// <param name="detail">Initial value of the Detail property.</param>
        /// <param name="workHours">Initial value of the WorkHours property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="rowGuid">Initial value of the RowGuid property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="modifiedOn">Initial value of the ModifiedOn property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static WorkLog CreateWorkLog(global::System.Int32 workLogID, global::System.Int32 issueID, global::System.DateTime entryDate, global::System.String detail, global::System.Decimal workHours, global::System.Boolean isActive, global::System.Boolean isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn, global::System.Guid userId)
        {
            // Each of the eleven values is set through its property, so the partial hooks and
            // change reports run during construction. A null detail throws at the Detail setter,
            // and the half-built object is never returned. Neither the Issue reference nor
            // Attachments is set here; the new object carries only the IssueID number.
            WorkLog workLog = new WorkLog();
            workLog.WorkLogID = workLogID;
            workLog.IssueID = issueID;
            workLog.EntryDate = entryDate;
            workLog.Detail = detail;
            workLog.WorkHours = workHours;
            workLog.IsActive = isActive;
            workLog.IsDeleted = isDeleted;
            workLog.RowGuid = rowGuid;
            workLog.CreatedOn = createdOn;
            workLog.ModifiedOn = modifiedOn;
            // UserId is a plain Guid. Unlike IssueID, it has no navigation property in this class,
            // so no related user entity is reachable from here.
            workLog.UserId = userId;
            return workLog;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 WorkLogID
        {
            get
            {
                return _WorkLogID;
            }
            set
            {
                // The equality test means re-assigning the current key raises no reports. A
                // different key on an entity the context already tracks is refused by the change
                // tracker at ReportPropertyChanging.
                if (_WorkLogID != value)
                {
                    // The Changing hook runs before the tracker is told, so an implementation
                    // elsewhere in the partial class can throw to stop the change with no state
                    // altered.
                    OnWorkLogIDChanging(value);
                    ReportPropertyChanging("WorkLogID");
                    _WorkLogID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WorkLogID");
                    OnWorkLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _WorkLogID;
        /// <summary>
        /// With no implementing part, these partial hooks have no body, and calls to them do
        /// nothing.
        /// </summary>
        partial void OnWorkLogIDChanging(global::System.Int32 value);
        partial void OnWorkLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IssueID
        {
            get
            {
                return _IssueID;
            }
            set
            {
                // No lookup happens in this setter: any int is accepted, including 0 or a negative
                // value. It also raises its reports even when the value is unchanged.
                OnIssueIDChanging(value);
                ReportPropertyChanging("IssueID");
                _IssueID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IssueID");
                OnIssueIDChanged();
            }
        }
        private global::System.Int32 _IssueID;
        partial void OnIssueIDChanging(global::System.Int32 value);
        partial void OnIssueIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EntryDate
        {
            get
            {
                return _EntryDate;
            }
            set
            {
                OnEntryDateChanging(value);
                ReportPropertyChanging("EntryDate");
                // The date is stored as given, with no trimming of the time of day or time-zone
                // conversion. Two entries made on the same day compare equal only if their times
                // also match.
                _EntryDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EntryDate");
                OnEntryDateChanged();
            }
        }
        private global::System.DateTime _EntryDate;
        partial void OnEntryDateChanging(global::System.DateTime value);
        partial void OnEntryDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Detail
        {
            get
            {
                return _Detail;
            }
            set
            {
                OnDetailChanging(value);
                ReportPropertyChanging("Detail");
                // The false argument makes null throw here, after ReportPropertyChanging has fired
                // but before the Changed report and hook. An empty string is accepted.
                _Detail = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Detail");
                OnDetailChanged();
            }
        }
        private global::System.String _Detail;
        partial void OnDetailChanging(global::System.String value);
        partial void OnDetailChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal WorkHours
        {
            get
            {
                return _WorkHours;
            }
            set
            {
                // No sign or scale check happens here. Values such as 0, -1.5 or 1000 are all
                // stored exactly as given.
                OnWorkHoursChanging(value);
                ReportPropertyChanging("WorkHours");
                _WorkHours = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkHours");
                OnWorkHoursChanged();
            }
        }
        private global::System.Decimal _WorkHours;
        partial void OnWorkHoursChanging(global::System.Decimal value);
        partial void OnWorkHoursChanged();
    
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
                // IsActive and IsDeleted are independent. Nothing here stops both from being true,
                // and setting IsDeleted neither removes the row nor detaches its attachments or
                // issue.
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
                // The Guid is stored as passed. This class never generates one.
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
                // Timestamps are stored as given. No setter here refreshes ModifiedOn when other
                // properties change.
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Like the other non-key setters, this one has no equality test, so assigning the
                // same user still raises both reports.
                OnUserIdChanging(value);
                ReportPropertyChanging("UserId");
                _UserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
                OnUserIdChanged();
            }
        }
        private global::System.Guid _UserId;
        partial void OnUserIdChanging(global::System.Guid value);
        partial void OnUserIdChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Attachment_WorkLog", "Attachment")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Attachment> Attachments
        {
            get
            {
                // Returns the collection that the relationship manager keeps for
                // FK_Attachment_WorkLog. Adding to it or removing from it changes which
                // attachments are linked to this entry.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Attachment>("BugTrackerModel.FK_Attachment_WorkLog", "Attachment");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is passed to
                // InitializeRelatedCollection, which lets the data-contract serializer restore
                // Attachments through this property's DataMember.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Attachment>("BugTrackerModel.FK_Attachment_WorkLog", "Attachment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_WorkLog_Issue", "Issue")]
        public Issue Issue
        {
            get
            {
                // Reads Value from the shared FK_WorkLog_Issue reference. It can be null when the
                // issue has not been loaded or assigned, even though IssueID holds a number.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Issue>("BugTrackerModel.FK_WorkLog_Issue", "Issue").Value;
            }
            // Assigning sets the reference's Value directly. Null therefore clears the link,
            // instead of being ignored as it is in the collection and IssueReference setters.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Issue>("BugTrackerModel.FK_WorkLog_Issue", "Issue").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Issue> IssueReference
        {
            get
            {
                // Returns the EntityReference itself rather than its Value, which gives callers
                // Load and IsLoaded for explicit loading. Browsable(false) keeps it out of
                // design-time property grids.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Issue>("BugTrackerModel.FK_WorkLog_Issue", "Issue");
            }
            set
            {
                // A null value is ignored. A non-null reference goes to
                // InitializeRelatedReference, so a deserialized reference can be attached through
                // this property's DataMember.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Issue>("BugTrackerModel.FK_WorkLog_Issue", "Issue", value);
                }
            }
        }

        #endregion

    }
}
