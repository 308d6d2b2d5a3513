/*
 * Holds the current project and announces switches on the shared event aggregator. Assigning a
 * different project first publishes a closing event for the outgoing project, if any, then a
 * changed event carrying both the old and the new project. The current version is read through
 * whichever project is held now.
 */
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class ProjectManager : IProjectManager
    {
        private readonly Common.EventAggregator _eventAggregator;
        private Project _currentProject;

        public virtual Project CurrentProject
        {
            get { return _currentProject; }
            set
            {
                // The != test makes reassigning the same project a no-op: no events are published.
                if (_currentProject != value)
                {
                    if (_currentProject != null)
                    {
                        // Published while _currentProject still holds the outgoing project, so
                        // subscribers see it as current. For null→A there is no closing event; for
                        // A→null the closing event carries A.
                        PublishProjectClosingEvent(_currentProject);
                    }

                    var oldProject = _currentProject;
                    _currentProject = value;

                    // Always follows the assignment. For example, A→B publishes ProjectChange(A,
                    // B), and null→A publishes ProjectChange(null, A).
                    PublishProjectChangedEvent(oldProject, _currentProject);
                }
            }
        }

        private void PublishProjectClosingEvent(Project project)
        {
            // Instances made through the protected constructor have no aggregator, so the project
            // still changes but nothing is published.
            if (_eventAggregator != null)
            {
                _eventAggregator.GetEvent<ProjectClosingEvent>().Publish(project);
            }
        }

        private void PublishProjectChangedEvent(Project oldProject, Project newProject)
        {
            if (_eventAggregator != null)
            {
                var projectChange = new ProjectChange(oldProject, newProject);
                _eventAggregator.GetEvent<ProjectChangedEvent>().Publish(projectChange);
            }
        }
        
        /// <summary>
        /// Null when no project is set.
        /// </summary>
        public virtual ProjectVersion CurrentProjectVersion => CurrentProject?.CurrentProjectVersion;
        
        public CentralLibrary CentralLibrary { get; set; }

        public ProjectManager(Common.EventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
        }

        protected ProjectManager() { }


    }
}
