/*
 * Defines the Build entity, a named record with active and deleted flags, a row GUID, and creation
 * and modification times. It also exposes the collection of projects linked to it through
 * FK_Project_Build. Scalar setters report each write to the change tracker before and after
 * storing it, and the Projects collection is owned by the inherited RelationshipManager.
 * CreateBuild produces a detached instance, which is stored once it is passed to
 * BugTrackerEntities.AddToBuilds and saved.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BugTracker.DataAccess.Data
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Build")]
    public class Build : EntityObject
    {
        /// <summary>
        /// Sets every non-nullable scalar through the setters. For example, CreateBuild(0, "1.0",
        /// true, false, g, t, t) sets Name to "1.0" and both timestamps to t. The BuildID write of
        /// 0 matches the field's default, so it reports no change.
        /// </summary>
        public static Build CreateBuild(int buildID, string name, bool isActive, bool isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            Build build = new Build();
            build.BuildID = buildID;
            build.Name = name;
            build.IsActive = isActive;
            build.IsDeleted = isDeleted;
            build.RowGuid = rowGuid;
            build.CreatedOn = createdOn;
            build.ModifiedOn = modifiedOn;
            return build;
        }
        /// <summary>
        /// Entity key. Only a differing value is stored and reported, unlike the other setters,
        /// which report every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int BuildID
        {
            get
            {
                return _BuildID;
            }
            set
            {
                if (_BuildID != value)
                {
                    ReportPropertyChanging("BuildID");
                    _BuildID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BuildID");
                }
            }
        }
        private int _BuildID;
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
                // The false argument marks Name as non-nullable, in line with IsNullable=false on
                // the attribute.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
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
                // IsDeleted is set independently of IsActive; the class does not tie the two flags
                // together.
                ReportPropertyChanging("IsDeleted");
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
                _ModifiedOn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedOn");
            }
        }
        private global::System.DateTime _ModifiedOn;

        #region Navigation Properties
    
        /// <summary>
        /// Projects that point at this build through FK_Project_Build. XmlIgnore and SoapIgnore
        /// keep the collection out of XML and SOAP output, while DataMember keeps it for data
        /// contract serialization. There, IsReference on the class writes a repeated object as a
        /// reference.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_Build", "Project")]
        public EntityCollection<Project> Projects
        {
            get
            {
                // Returns the collection the RelationshipManager holds for this relationship and
                // role. Adding a Project to it links that project to this build in the tracker.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Project>("BugTrackerModel.FK_Project_Build", "Project");
            }
            set
            {
                // A null assignment is ignored, so it never clears the relationship. A non-null
                // collection is passed to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Project>("BugTrackerModel.FK_Project_Build", "Project", value);
                }
            }
        }

        #endregion
    }
}
