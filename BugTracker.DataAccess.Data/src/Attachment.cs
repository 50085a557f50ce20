/*
 * Defines an Entity Framework entity for a stored file attached to a work log. It holds the file's
 * name, content type, length and raw bytes, along with active and deleted flags, a row GUID and
 * creation and modification times. Each scalar setter surrounds its field write with
 * ReportPropertyChanging and ReportPropertyChanged, so the object state tracker and any
 * PropertyChanging or PropertyChanged listeners see the change. WorkLog and WorkLogReference both
 * go through the inherited RelationshipManager with the same relationship and role, so they read
 * and write one shared reference. CreateAttachment builds a detached instance with every
 * non-nullable scalar set. That instance has to be added to a context, for example through
 * BugTrackerEntities.AddToAttachments, before it can be saved.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BugTracker.DataAccess.Data
{
    /// <summary>
    /// Serializable and DataContract make instances serializable. IsReference = true makes the data
    /// contract serializer write an object that is reached more than once as a reference instead of
    /// repeating its contents.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Attachment")]
    public class Attachment : EntityObject
    {
        /// <summary>
        /// Assigns through the public setters rather than the fields, so each value goes through
        /// the same validation and change reporting as a later edit. For example,
        /// CreateAttachment(0, 7, "log.txt", "text/plain", 3, bytes, true, false, g, t, t) gives
        /// WorkLogID 7 and Name "log.txt". The AttachmentID write of 0 equals the field's default,
        /// so the key setter reports no change for it.
        /// </summary>
        public static Attachment CreateAttachment(int attachmentID, int workLogID, string name, string contentType, int contentLength, byte[] contentData, bool isActive, bool isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            Attachment attachment = new Attachment();
            attachment.AttachmentID = attachmentID;
            attachment.WorkLogID = workLogID;
            attachment.Name = name;
            attachment.ContentType = contentType;
            attachment.ContentLength = contentLength;
            attachment.ContentData = contentData;
            attachment.IsActive = isActive;
            attachment.IsDeleted = isDeleted;
            attachment.RowGuid = rowGuid;
            attachment.CreatedOn = createdOn;
            attachment.ModifiedOn = modifiedOn;
            return attachment;
        }
        /// <summary>
        /// Entity key. Unlike the other setters, this one stores and reports only when the value
        /// differs, so reassigning the current ID raises no change notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int AttachmentID
        {
            get
            {
                return _AttachmentID;
            }
            set
            {
                if (_AttachmentID != value)
                {
                    ReportPropertyChanging("AttachmentID");
                    _AttachmentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AttachmentID");
                }
            }
        }
        /// <summary>
        /// Backing fields for the scalar properties. In this class they are written only through
        /// the setters, so every change is reported to the tracker.
        /// </summary>
        private int _AttachmentID;
        private int _WorkLogID;
        private string _Name;
        private string _ContentType;
        private int _ContentLength;
        private byte[] _ContentData;
        private bool _IsActive;
        private bool _IsDeleted;
        private System.Guid _RowGuid;
        private System.DateTime _CreatedOn;
        private System.DateTime _ModifiedOn;
        /// <summary>
        /// Foreign key value of the owning work log. Like the remaining non-key setters, it reports
        /// a change even when the new value equals the old one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int WorkLogID
        {
            get
            {
                return _WorkLogID;
            }
            set
            {
                ReportPropertyChanging("WorkLogID");
                _WorkLogID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WorkLogID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument declares the value non-nullable, matching IsNullable=false on
                // the attribute above.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string ContentType
        {
            get
            {
                return _ContentType;
            }
            set
            {
                ReportPropertyChanging("ContentType");
                _ContentType = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ContentType");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int ContentLength
        {
            get
            {
                return _ContentLength;
            }
            set
            {
                ReportPropertyChanging("ContentLength");
                _ContentLength = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContentLength");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public byte[] ContentData
        {
            get
            {
                // The only getter in this class that passes its field through
                // StructuralObject.GetValidValue instead of returning it directly.
                return StructuralObject.GetValidValue(_ContentData);
            }
            set
            {
                ReportPropertyChanging("ContentData");
                // ContentLength is a separate property and is not updated here. Callers that
                // replace the bytes must set it themselves to keep the two consistent.
                _ContentData = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ContentData");
            }
        }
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
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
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
                // IsDeleted and IsActive are independent flags; nothing in this class keeps them
                // consistent with each other.
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDeleted");
            }
        }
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
                _RowGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RowGuid");
            }
        }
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
                ReportPropertyChanging("CreatedOn");
                _CreatedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedOn");
            }
        }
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
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore leave the related work log out of XML and SOAP serialization,
        /// while DataMember keeps it in data contract serialization. The relationship name and role
        /// strings must match the model's FK_Attachment_WorkLog association exactly.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Attachment_WorkLog", "WorkLog")]
        public WorkLog WorkLog
        {
            get
            {
                // Value is the WorkLog held by the reference. With lazy loading enabled on
                // BugTrackerEntities, it can be fetched from the database on first read.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkLog>("BugTrackerModel.FK_Attachment_WorkLog", "WorkLog").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkLog>("BugTrackerModel.FK_Attachment_WorkLog", "WorkLog").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference object itself, hidden from designers by Browsable(false),
        /// for operations that work on the reference rather than on its Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<WorkLog> WorkLogReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkLog>("BugTrackerModel.FK_Attachment_WorkLog", "WorkLog");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null one is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkLog>("BugTrackerModel.FK_Attachment_WorkLog", "WorkLog", value);
                }
            }
        }
 
        #endregion
    }
}
