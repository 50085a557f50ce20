#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BugTracker.DataAccess.Data
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Language")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Language : EntityObject
    {
        /// <summary>
        /// Create a new Language object.
        /// </summary>
        /// <param name="languageID">Initial value of the LanguageID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Language CreateLanguage(global::System.Int32 languageID, global::System.String name)
        {
            Language language = new Language();
            language.LanguageID = languageID;
            language.Name = name;
            return language;
        }

        private Int32 _LanguageID;

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 LanguageID
        {
            get
            {
                return _LanguageID;
            }
            set
            {
                if (_LanguageID != value)
                {
                    ReportPropertyChanging("LanguageID");
                    _LanguageID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LanguageID");
                }
            }
        }

        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Verb_Language", "Verb")]
        public EntityCollection<Verb> Verbs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Verb>("BugTrackerModel.FK_Verb_Language", "Verb");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Verb>("BugTrackerModel.FK_Verb_Language", "Verb", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="PlatformType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PlatformType : EntityObject
    {
        /// <summary>
        /// Create a new PlatformType object.
        /// </summary>
        /// <param name="platformTypeID">Initial value of the PlatformTypeID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static PlatformType CreatePlatformType(global::System.Int32 platformTypeID, global::System.String name, global::System.Byte[] image, global::System.Boolean isActive, global::System.Boolean isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            PlatformType platformType = new PlatformType();
            platformType.PlatformTypeID = platformTypeID;
            platformType.Name = name;
            platformType.Image = image;
            platformType.IsActive = isActive;
            platformType.IsDeleted = isDeleted;
            platformType.RowGuid = rowGuid;
            platformType.CreatedOn = createdOn;
            platformType.ModifiedOn = modifiedOn;
            return platformType;
        }

        private Int32 _PlatformTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 PlatformTypeID
        {
            get
            {
                return _PlatformTypeID;
            }
            set
            {
                if (_PlatformTypeID != value)
                {
                    ReportPropertyChanging("PlatformTypeID");
                    _PlatformTypeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlatformTypeID");
                }
            }
        }

        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private Byte[] _Image;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Byte[] Image
        {
            get
            {
                return StructuralObject.GetValidValue(_Image);
            }
            set
            {
                ReportPropertyChanging("Image");
                _Image = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Image");
            }
        }

        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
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

        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDeleted");
            }
        }

        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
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

        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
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

        private System.DateTime _ModifiedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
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
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_PlatformType", "Project")]
        public EntityCollection<Project> Projects
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Project>("BugTrackerModel.FK_Project_PlatformType", "Project");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Project>("BugTrackerModel.FK_Project_PlatformType", "Project", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BugTrackerModel", Name="Project")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Project : EntityObject
    {
        /// <summary>
        /// Create a new Project object.
        /// </summary>
        /// <param name="projectID">Initial value of the ProjectID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="platformTypeID">Initial value of the PlatformTypeID property.</param>
        /// <param name="projectManagerID">Initial value of the ProjectManagerID property.</param>
        /// <param name="versionID">Initial value of the VersionID property.</param>
        /// <param name="buildID">Initial value of the BuildID property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="isDeleted">Initial value of the IsDeleted property.</param>
        /// <param name="rowGuid">Initial value of the RowGuid property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="modifiedOn">Initial value of the ModifiedOn property.</param>
        public static Project CreateProject(global::System.Int32 projectID, global::System.String name, global::System.String description, global::System.Int32 platformTypeID, global::System.Int32 projectManagerID, global::System.Int32 versionID, global::System.Int32 buildID, global::System.Boolean isActive, global::System.Boolean isDeleted, global::System.Guid rowGuid, global::System.DateTime createdOn, global::System.DateTime modifiedOn)
        {
            Project project = new Project();
            project.ProjectID = projectID;
            project.Name = name;
            project.Description = description;
            project.PlatformTypeID = platformTypeID;
            project.ProjectManagerID = projectManagerID;
            project.VersionID = versionID;
            project.BuildID = buildID;
            project.IsActive = isActive;
            project.IsDeleted = isDeleted;
            project.RowGuid = rowGuid;
            project.CreatedOn = createdOn;
            project.ModifiedOn = modifiedOn;
            return project;
        }

        private Int32 _ProjectID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ProjectID
        {
            get
            {
                return _ProjectID;
            }
            set
            {
                if (_ProjectID != value)
                {
                    ReportPropertyChanging("ProjectID");
                    _ProjectID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProjectID");
                }
            }
        }

        private String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        private String _Description;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }

        private Int32 _PlatformTypeID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 PlatformTypeID
        {
            get
            {
                return _PlatformTypeID;
            }
            set
            {
                ReportPropertyChanging("PlatformTypeID");
                _PlatformTypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlatformTypeID");
            }
        }

        private Int32 _ProjectManagerID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 ProjectManagerID
        {
            get
            {
                return _ProjectManagerID;
            }
            set
            {
                ReportPropertyChanging("ProjectManagerID");
                _ProjectManagerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectManagerID");
            }
        }

        private Int32 _VersionID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                ReportPropertyChanging("VersionID");
                _VersionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VersionID");
            }
        }

        private Int32 _BuildID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 BuildID
        {
            get
            {
                return _BuildID;
            }
            set
            {
                ReportPropertyChanging("BuildID");
                _BuildID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BuildID");
            }
        }

        private Boolean _IsActive;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsActive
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

        private Boolean _IsDeleted;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                ReportPropertyChanging("IsDeleted");
                _IsDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsDeleted");
            }
        }

        private System.Guid _RowGuid;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.Guid RowGuid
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

        private System.DateTime _CreatedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreatedOn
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

        private System.DateTime _ModifiedOn;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ModifiedOn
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
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_Build", "Build")]
        public Build Build
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Build>("BugTrackerModel.FK_Project_Build", "Build").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Build>("BugTrackerModel.FK_Project_Build", "Build").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Build> BuildReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Build>("BugTrackerModel.FK_Project_Build", "Build");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Build>("BugTrackerModel.FK_Project_Build", "Build", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_PlatformType", "PlatformType")]
        public PlatformType PlatformType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlatformType>("BugTrackerModel.FK_Project_PlatformType", "PlatformType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlatformType>("BugTrackerModel.FK_Project_PlatformType", "PlatformType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PlatformType> PlatformTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlatformType>("BugTrackerModel.FK_Project_PlatformType", "PlatformType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlatformType>("BugTrackerModel.FK_Project_PlatformType", "PlatformType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Project_ProjectVersion", "Version")]
        public Version Version
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("BugTrackerModel.FK_Project_ProjectVersion", "Version").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("BugTrackerModel.FK_Project_ProjectVersion", "Version").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Version> VersionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("BugTrackerModel.FK_Project_ProjectVersion", "Version");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Version>("BugTrackerModel.FK_Project_ProjectVersion", "Version", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BugTrackerModel", "FK_Issue_Project", "Issue")]
        public EntityCollection<Issue> Issues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Issue>("BugTrackerModel.FK_Issue_Project", "Issue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Issue>("BugTrackerModel.FK_Issue_Project", "Issue", value);
                }
            }
        }

        #endregion
    }

    #endregion

}
#pragma warning restore 1591
