/*
 * A named project root that keeps a database version string, ProjectData and a current
 * ProjectVersion. The CurrentProjectVersion setter keeps a two-way link: it clears the old
 * version's Project, stores the new one and points it back at this project. The constructor starts
 * every project with a fresh version, and DoDomainCopy restores the back-link on deep copies.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	[Serializable]
	public class Project : NamedDomainObject
	{
		#region Fields

		private readonly DomainStringProperty _databaseVersion = new DomainStringProperty("DatabaseVersion");

		private readonly DomainProperty<ProjectVersion> _currentProjectVersion;

        private readonly DomainProperty<ProjectData> _projectData = new DomainProperty<ProjectData>("ProjectData", true);

		#endregion

		#region Constructors

		public Project()
			: base(string.Empty)
		{
			_currentProjectVersion = new DomainProperty<ProjectVersion>("CurrentProjectVersion", true, new ProjectVersion(this));
		}

		#endregion constructor

		#region Properties

		public virtual string DatabaseVersion
		{
			get
			{
				return _databaseVersion.Value;
			}
			set
			{
				_databaseVersion.Value = value;
			}
		}

		public virtual void AssociateProjectVersion(ProjectVersion projectVersion)
		{
			// Sets only the version's back-reference; CurrentProjectVersion is left unchanged.
			projectVersion.Project = (Project)ThisOrProxy;
		}

		public virtual ProjectVersion CurrentProjectVersion
		{
			get
			{
				return _currentProjectVersion.Value;
			}
			set
			{
				ProjectVersion oldCurrentProjectVersion = _currentProjectVersion.Value;

				// Reassigning the same instance is a no-op, so the current version is never
				// detached from itself.
				if (oldCurrentProjectVersion != value)
				{
					//---Remark that, when assigning CurrentProjectVersion to null, the previous oldCurrentProjectVersion is not deleted. If this is desirable, it can be implemented
					//   here (in the setter) or in the caller, depending upon whether we want to save memory or keep the information around.
					if (oldCurrentProjectVersion != null)
					{
						oldCurrentProjectVersion.Project = null;
					}

					_currentProjectVersion.Value = value;

					if (value != null && value.Project != this)
					{
						value.Project = (Project)ThisOrProxy;
					}
				}
			}
		}

        public virtual ProjectData ProjectData
        {
            get
            {
                return _projectData.Value;
            }

            set
            {
                _projectData.Value = value;
            }
        }

		#endregion

		#region Methods

		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			Project project = ((Project)base.DoDomainCopy(container, deepCopy));

			// After a deep copy, the copy's current version is pointed at the copy, keeping the
			// back-link inside the copied objects; shallow copies are returned as the base made
			// them.
			if (deepCopy && project.CurrentProjectVersion != null)
			{
				project.CurrentProjectVersion.Project = project;
			}

			return project;
		}

		#endregion
	}
}
