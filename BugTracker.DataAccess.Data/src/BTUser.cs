/*
 * Defines an Entity Framework entity for a bug-tracker user, mapped to BugTrackerModel.BTUser and
 * marked for both binary and data-contract serialization. CreateBTUser builds a detached instance
 * by assigning each required value through its property setter, so creation runs the same checks
 * as later edits. Every setter wraps the write in ReportPropertyChanging and
 * ReportPropertyChanged, which lets an attached context record the original value and mark the
 * property modified. Values pass through StructuralObject.SetValidValue, which enforces the
 * nullability declared in the mapping attribute for the string properties. Only the key setter
 * skips unchanged values.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// Entity for the BTUsers set. It has no navigation properties, so unlike Attachment it needs
    /// no XmlIgnore or SoapIgnore attributes.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="BugTrackerModel", Name="BTUser")]
    public class BTUser : EntityObject
    {
        /// <summary>
        /// Covers only the non-nullable properties. WorkPhone, MobilePhone, Email and Detail stay
        /// null until set. A null firstName or lastName throws in its setter.
        /// </summary>
        public static BTUser CreateBTUser(int bTUserID, global::System.Guid userId, string firstName, string lastName, bool isActive, bool isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            // The setters run in this order, so a null lastName throws after FirstName has already
            // been written, and the caller gets no instance back.
            BTUser bTUser = new BTUser();
            bTUser.BTUserID = bTUserID;
            bTUser.UserId = userId;
            bTUser.FirstName = firstName;
            bTUser.LastName = lastName;
            bTUser.IsActive = isActive;
            bTUser.IsDeleted = isDeleted;
            bTUser.RowGuid = rowGuid;
            bTUser.CreatedOn = createdOn;
            bTUser.ModifiedOn = modifiedOn;
            return bTUser;
        }
        /// <summary>
        /// BTUserID is the only property flagged EntityKeyProperty=true, so it alone decides which
        /// tracked entity an attached BTUser is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int BTUserID
        {
            get
            {
                return _BTUserID;
            }
            set
            {
                // Equal keys are skipped, so assigning the current ID to a tracked user does not
                // trip Entity Framework's rejection of key changes.
                if (_BTUserID != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker can capture the old value first; writing the field outside
                    // this pair leaves the edit unrecorded.
                    ReportPropertyChanging("BTUserID");
                    // For an int there is no null to reject, so any value is stored, including 0.
                    _BTUserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BTUserID");
                }
            }
        }
        private int _BTUserID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // UserId is a separate Guid column. Only the int BTUserID is the entity key the
                // context tracks by.
                ReportPropertyChanging("UserId");
                // Being a non-nullable Guid, UserId always holds a value; the setter accepts any
                // Guid, including the default one.
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Guid _UserId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                ReportPropertyChanging("FirstName");
                // Non-nullable: a null value throws ConstraintException.
                _FirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                ReportPropertyChanging("LastName");
                // Same rule as FirstName: null is rejected with a ConstraintException, while an
                // empty string is accepted and stored.
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
            }
        }
        private string _LastName;
        /// <summary>
        /// IsNullable=true here and true in SetValidValue must agree with the model. Together they
        /// let null through, and it is saved as NULL.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                ReportPropertyChanging("WorkPhone");
                // Passing true means null is stored as is, with no exception.
                _WorkPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkPhone");
            }
        }
        private string _WorkPhone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MobilePhone
        {
            get
            {
                return _MobilePhone;
            }
            set
            {
                ReportPropertyChanging("MobilePhone");
                _MobilePhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MobilePhone");
            }
        }
        private string _MobilePhone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                // The setter checks nothing about the content of Email, so any string or null is
                // stored as given.
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _Email;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Detail
        {
            get
            {
                return _Detail;
            }
            set
            {
                ReportPropertyChanging("Detail");
                // No length or content check happens here; whatever string is assigned, or null,
                // is kept until save.
                _Detail = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Detail");
            }
        }
        private string _Detail;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // As in every non-key setter, notification fires even for an unchanged value, so
                // the entity is marked modified on any assignment.
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        private bool _IsActive;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                // IsDeleted is set independently of IsActive, and neither setter adjusts the
                // other, so a user can be both deleted and active unless callers keep the two
                // consistent.
                _IsDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDeleted");
            }
        }
        private bool _IsDeleted;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid RowGuid
        {
            get
            {
                return _RowGuid;
            }
            set
            {
                ReportPropertyChanging("RowGuid");
                // RowGuid is stored as passed and never generated here; a new user needs a fresh
                // Guid from the caller.
                _RowGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RowGuid");
            }
        }
        private global::System.Guid _RowGuid;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                // Neither timestamp is set automatically anywhere in this class; callers must
                // assign both.
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
        private global::System.DateTime _CreatedOn;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ModifiedOn
        {
            get
            {
                return _ModifiedOn;
            }
            set
            {
                ReportPropertyChanging("ModifiedOn");
                // ModifiedOn is not refreshed when other properties change, so an edit keeps its
                // old ModifiedOn unless the caller assigns a new one before saving.
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
            }
        }
        private global::System.DateTime _ModifiedOn;
    }
}
