/*
 * Keeps a set of collection watchers in step with whichever project is current. After Init
 * subscribes to the project-changed event, each change goes through SetProject, which disposes the
 * old watchers and builds twelve new observer/handler pairs. They watch the current version's
 * buildings, rooms, EPG spaces and groups, plus eight template collections. When the new project
 * is null, every observer and handler field is set to null instead. The building and EPG-space
 * handlers are also handed out through the TryGet methods, so what callers get depends on the last
 * project set.
 */
using System;
using System.Linq.Expressions;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.Elements.Operations
{
    /// <summary>
    /// Implements IProjectConsistencyGuard and IDisposable; callers must call Init before any
    /// project change is seen, and Dispose to stop listening and release the observers.
    /// </summary>
    public class ProjectConsistencyGuard : IDisposable, IProjectConsistencyGuard
    {
        /// <summary>
        /// Source of project switches; subscribed in Init and unsubscribed in Dispose.
        /// </summary>
        private readonly ProjectChangedEvent _projectChangedEvent;
        /// <summary>
        /// Passed unchanged to the room and group handlers on every project switch.
        /// </summary>
        private readonly IGroupDefinitionFilter _groupDefinitionFilter;

        /// <summary>
        /// Each observer below is paired with the handler it forwards to; both fields of a pair are
        /// replaced together by its Create method, so they are either both set or both null.
        /// </summary>
        private AssociationCollectionObserver<Building> _buildingsObserver;
        private BuildingCollectionObserverHandler _buildingCollectionObserverHandler;

        private AssociationCollectionObserver<Room> _roomsObserver;
        private RoomCollectionObserverHandler _roomCollectionObserverHandler;

        private AssociationCollectionObserver<EpgSpace> _epgSpacesObserver;
        private EpgSpaceCollectionObserverHandler _epgSpaceCollectionObserverHandler;

        private AssociationCollectionObserver<Group> _groupsObserver;
        private GroupCollectionObserverHandler _groupCollectionObserverHandler;

        private AssociationCollectionObserver<OrganizationTemplate> _organizationTemplatesObserver;
        private TemplateItemCollectionObserverHandler<OrganizationTemplate> _organizationTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<VentilationTemplate> _ventilationTemplatesObserver;
        private TemplateItemCollectionObserverHandler<VentilationTemplate> _ventilationTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<EmissionTemplate> _emissionTemplatesObserver;
        private TemplateItemCollectionObserverHandler<EmissionTemplate> _emissionTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<ArchitecturalTemplate> _architecturalTemplatesObserver;
        private TemplateItemCollectionObserverHandler<ArchitecturalTemplate> _architecturalTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<RoomRequirementsTemplate> _roomRequirementsTemplatesObserver;
        private TemplateItemCollectionObserverHandler<RoomRequirementsTemplate> _roomRequirementsTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<EmissionDhwTemplate> _emissionDhwTemplatesObserver;
        private TemplateItemCollectionObserverHandler<EmissionDhwTemplate> _emissionDhwTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<BuildingRequirementsTemplate> _buildingRequirementsTemplatesObserver;
        private TemplateItemCollectionObserverHandler<BuildingRequirementsTemplate> _buildingRequirementsTemplatesCollectionObserverHandler;

        private AssociationCollectionObserver<BuildingControlTemplate> _buildingControlTemplatesObserver;
        private TemplateItemCollectionObserverHandler<BuildingControlTemplate> _buildingControlTemplatesCollectionObserverHandler;

        /// <summary>
        /// Created once in the constructor and shared by the room and group handlers of every
        /// project this guard sees.
        /// </summary>
        readonly GroupFactory _groupFactory;

        /// <summary>
        /// Only stores dependencies; nothing is watched until Init subscribes and a project change
        /// arrives.
        /// </summary>
        public ProjectConsistencyGuard(ProjectChangedEvent projectChangedEvent, IGroupDefinitionFilter groupDefinitionFilter)
        {
            _projectChangedEvent = projectChangedEvent;
            _groupDefinitionFilter = groupDefinitionFilter;
            _groupFactory = new GroupFactory();
        }


        /// <summary>
        /// Virtual so derived guards can add setup; the base only starts listening for project
        /// changes.
        /// </summary>
        public virtual void Init()
        {
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// The event is unsubscribed before the observers are disposed, so a project change cannot
        /// build new observers partway through teardown. With disposing false nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromExternalEvents();
                DisposeObservers();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion


        private void SubscribeToExternalEvents()
        {
            // From here on, every published ProjectChange reaches HandleProjectChangedEvent.
            _projectChangedEvent.Subscribe(HandleProjectChangedEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            // The null-conditional lets Dispose run even when no event object was supplied.
            _projectChangedEvent?.Unsubscribe(HandleProjectChangedEvent);
        }


        /// <summary>
        /// Only the new project matters; the old one's observers are already held in the fields and
        /// are disposed by SetProject.
        /// </summary>
        private void HandleProjectChangedEvent(ProjectChange projectChange)
        {
            SetProject(projectChange.NewProject);
        }

        
        /// <summary>
        /// The twelve steps are independent of one another; each one reads
        /// project.CurrentProjectVersion and handles a null project on its own.
        /// </summary>
        private void CreateObservers(Project project)
        {
            CreateBuildingsObserver(project);

            CreateRoomsObserver(project);

            CreateEpgSpacesObserver(project);

            CreateGroupsObserver(project);

            CreateOrganizationTemplatesObserver(project);

            CreateVentilationTemplatesObserver(project);
          
            CreateEmissionTemplatesObserver(project);

            CreateArchitecturalTemplatesObserver(project);

            CreateRoomRequirementsTemplatesObserver(project);

            CreateEmissionDhwTemplatesObserver(project);

            CreateBuildingRequirementsTemplatesObserver(project);

            CreateBuildingControlTemplatesObserver(project);
        }

        /// <summary>
        /// Same pattern as every Create method below: with a project, make a new observer, build
        /// its handler, then Init the observer on the collection with that handler. With null,
        /// clear both fields so the TryGet methods and DisposeObservers see nothing.
        /// </summary>
        private void CreateBuildingsObserver(Project project)
        {
            if (project != null)
            {
                _buildingsObserver = new AssociationCollectionObserver<Building>();

                // The handler gets the whole project version, while the observer gets only its
                // Buildings collection. This handler is the object TryGetBuildingGroupAccess hands
                // out.
                _buildingCollectionObserverHandler = new BuildingCollectionObserverHandler(project.CurrentProjectVersion);

                _buildingsObserver.Init(project.CurrentProjectVersion.Buildings, _buildingCollectionObserverHandler);
            }
            else
            {
                _buildingsObserver = null;
                _buildingCollectionObserverHandler = null;
            }
        }

        private void CreateRoomsObserver(Project project)
        {
            if (project != null)
            {
                _roomsObserver = new AssociationCollectionObserver<Room>();

                // Room and group handlers both receive the shared filter and group factory, so
                // group definitions for rooms and for groups come from the same sources.
                _roomCollectionObserverHandler = new RoomCollectionObserverHandler(
                    project.CurrentProjectVersion, _groupDefinitionFilter, _groupFactory);

                _roomsObserver.Init(project.CurrentProjectVersion.Rooms, _roomCollectionObserverHandler);
            }
            else
            {
                _roomsObserver = null;
                _roomCollectionObserverHandler = null;
            }
        }

        private void CreateEpgSpacesObserver(Project project)
        {
            if (project != null)
            {
                _epgSpacesObserver = new AssociationCollectionObserver<EpgSpace>();

                // This handler is what TryGetEpgSpaceGroupAccess returns.
                _epgSpaceCollectionObserverHandler = new EpgSpaceCollectionObserverHandler(project.CurrentProjectVersion);

                _epgSpacesObserver.Init(project.CurrentProjectVersion.EpgSpaces, _epgSpaceCollectionObserverHandler);
            }
            else
            {
                _epgSpacesObserver = null;
                _epgSpaceCollectionObserverHandler = null;
            }
        }

        private void CreateGroupsObserver(Project project)
        {
            if (project != null)
            {
                _groupsObserver = new AssociationCollectionObserver<Group>();

                _groupCollectionObserverHandler = new GroupCollectionObserverHandler(
                    project.CurrentProjectVersion, _groupDefinitionFilter, _groupFactory);

                _groupsObserver.Init(project.CurrentProjectVersion.Groups, _groupCollectionObserverHandler);
            }
            else
            {
                _groupsObserver = null;
                _groupCollectionObserverHandler = null;
            }
        }

        private void CreateOrganizationTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _organizationTemplatesObserver = new AssociationCollectionObserver<OrganizationTemplate>();

                // The template handlers are given the same collection their observer watches, not
                // the project version.
                var organizationTemplatesCollection = project.CurrentProjectVersion.Templates.OrganisationTemplates;
                _organizationTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<OrganizationTemplate>(organizationTemplatesCollection);
                _organizationTemplatesObserver.Init(organizationTemplatesCollection, _organizationTemplatesCollectionObserverHandler);
            }
            else
            {
                _organizationTemplatesObserver = null;
                _organizationTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateVentilationTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _ventilationTemplatesObserver = new AssociationCollectionObserver<VentilationTemplate>();

                var p = project.CurrentProjectVersion.Templates.VentilationTemplates;
                _ventilationTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<VentilationTemplate>(p);

                _ventilationTemplatesObserver.Init(p, _ventilationTemplatesCollectionObserverHandler);
            }
            else
            {
                _ventilationTemplatesObserver = null;
                _ventilationTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateEmissionTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _emissionTemplatesObserver = new AssociationCollectionObserver<EmissionTemplate>();

                var p = project.CurrentProjectVersion.Templates.EmissionTemplates;
                _emissionTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<EmissionTemplate>(p);
               
                _emissionTemplatesObserver.Init(p, _emissionTemplatesCollectionObserverHandler);
            }
            else
            {
                _emissionTemplatesObserver = null;
                _emissionTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateArchitecturalTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _architecturalTemplatesObserver = new AssociationCollectionObserver<ArchitecturalTemplate>();

                var p = project.CurrentProjectVersion.Templates.ArchitecturalTemplates;
                _architecturalTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<ArchitecturalTemplate>(p);
               
                _architecturalTemplatesObserver.Init(p, _architecturalTemplatesCollectionObserverHandler);
            }
            else
            {
                _architecturalTemplatesObserver = null;
                _architecturalTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateRoomRequirementsTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _roomRequirementsTemplatesObserver = new AssociationCollectionObserver<RoomRequirementsTemplate>();

                var p = project.CurrentProjectVersion.Templates.RoomRequirementsTemplates;
                _roomRequirementsTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<RoomRequirementsTemplate>(p);

                _roomRequirementsTemplatesObserver.Init(p, _roomRequirementsTemplatesCollectionObserverHandler);
            }
            else
            {
                _roomRequirementsTemplatesObserver = null;
                _roomRequirementsTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateEmissionDhwTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _emissionDhwTemplatesObserver = new AssociationCollectionObserver<EmissionDhwTemplate>();

                var p = project.CurrentProjectVersion.Templates.EmissionDhwTemplates;
                _emissionDhwTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<EmissionDhwTemplate>(p);

                _emissionDhwTemplatesObserver.Init(p, _emissionDhwTemplatesCollectionObserverHandler);
            }
            else
            {
                _emissionDhwTemplatesObserver = null;
                _emissionDhwTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateBuildingRequirementsTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _buildingRequirementsTemplatesObserver = new AssociationCollectionObserver<BuildingRequirementsTemplate>();

                var p = project.CurrentProjectVersion.Templates.BuildingRequirementsTemplates;
                _buildingRequirementsTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<BuildingRequirementsTemplate>(p);

                _buildingRequirementsTemplatesObserver.Init(p, _buildingRequirementsTemplatesCollectionObserverHandler);
            }
            else
            {
                _buildingRequirementsTemplatesObserver = null;
                _buildingRequirementsTemplatesCollectionObserverHandler = null;
            }
        }

        private void CreateBuildingControlTemplatesObserver(Project project)
        {
            if (project != null)
            {
                _buildingControlTemplatesObserver = new AssociationCollectionObserver<BuildingControlTemplate>();

                var p = project.CurrentProjectVersion.Templates.BuildingControlTemplates;
                _buildingControlTemplatesCollectionObserverHandler = new TemplateItemCollectionObserverHandler<BuildingControlTemplate>(p);

                _buildingControlTemplatesObserver.Init(p, _buildingControlTemplatesCollectionObserverHandler);
            }
            else
            {
                _buildingControlTemplatesObserver = null;
                _buildingControlTemplatesCollectionObserverHandler = null;
            }
        }

        /// <summary>
        /// The null-conditionals cover the first switch and any switch after a null project, when
        /// the fields are still null. Only the observers are disposed here; the handlers are simply
        /// replaced or nulled by the next Create calls.
        /// </summary>
        private void DisposeObservers()
        {
            _buildingsObserver?.Dispose();

            _roomsObserver?.Dispose();

            _epgSpacesObserver?.Dispose();

            _groupsObserver?.Dispose();

            _organizationTemplatesObserver?.Dispose();

            _ventilationTemplatesObserver?.Dispose();

            _emissionTemplatesObserver?.Dispose();

            _architecturalTemplatesObserver?.Dispose();

            _roomRequirementsTemplatesObserver?.Dispose();

            _emissionDhwTemplatesObserver?.Dispose();

            _buildingRequirementsTemplatesObserver?.Dispose();

            _buildingControlTemplatesObserver?.Dispose();
        }

        #region IProjectConsistencyGuard Members

        /// <summary>
        /// Returns false before any project has been set and after a null project. For example,
        /// SetProject(null) nulls _buildingCollectionObserverHandler, so this yields null and
        /// false.
        /// </summary>
        public virtual bool TryGetBuildingGroupAccess(out IBuildingGroupAccess buildingGroupAccess)
        {
            buildingGroupAccess = _buildingCollectionObserverHandler;
            return buildingGroupAccess != null;
        }

        /// <summary>
        /// Same rule as the building access: true only while a non-null project is current.
        /// </summary>
        public virtual bool TryGetEpgSpaceGroupAccess(out IEpgSpaceGroupAccess epgSpaceGroupAccess)
        {
            epgSpaceGroupAccess = _epgSpaceCollectionObserverHandler;
            return epgSpaceGroupAccess != null;
        }

        /// <summary>
        /// The old observers are disposed before new ones are made, so the previous project's
        /// collections stop driving handlers. Without that step, both projects would be watched at
        /// once. Also callable directly, not only through the event.
        /// </summary>
        public virtual void SetProject(Project project)
        {
            DisposeObservers();
            CreateObservers(project);
        }

        #endregion
    }
}
