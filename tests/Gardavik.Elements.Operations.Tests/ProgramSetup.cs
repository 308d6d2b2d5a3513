/*
 * Builds the program's services in the static service container for one test and opens a new
 * project named Test. Dispose closes the project and empties the container. The project manager,
 * variant manager and consistency guard share one event aggregator, so the project change raised
 * when the project opens reaches all of them. The container and the undo-redo manager's area are
 * shared statics, so the tests in this assembly run one at a time.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Elements.Operations.Tests
{
    /// <summary>
    /// Wires the operations the way the program's container initializer does, with an open project.
    /// </summary>
    public sealed class ProgramSetup : IDisposable
    {
        public readonly EventAggregator EventAggregator = new EventAggregator();
        public readonly ProjectManager ProjectManager;
        public readonly ProjectConsistencyGuard Guard;
        public readonly VariantManager VariantManager;

        public ProgramSetup(params GroupDefinitionBase[] groupDefinitions)
        {
            // The container is static and may still hold the previous test's services, so it is
            // emptied first.
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(EventAggregator);
            ServiceLocator.Container.Register(UndoRedoManager.Instance.CurrentArea);
            // Objects are never treated as proxies.
            ServiceLocator.Container.Register<IOrmUtility>(new NoProxies());
            ProjectManager = new ProjectManager(EventAggregator);
            ServiceLocator.Container.Register<IProjectManager>(ProjectManager);
            VariantManager = new VariantManager(EventAggregator);
            VariantManager.Init();
            // The guard takes the project-changed event and only the group definitions the test
            // passes in.
            Guard = new ProjectConsistencyGuard(EventAggregator.GetEvent<ProjectChangedEvent>(), new DefinitionFilter(groupDefinitions));
            Guard.Init();
            ServiceLocator.Container.Register<IProjectConsistencyGuard>(Guard);
            // Set last, so the already initialised variant manager and guard see the project open.
            ProjectManager.CurrentProject = new Project { Name = "Test" };
        }

        public ProjectVersion Version => ProjectManager.CurrentProjectVersion;

        public void Dispose()
        {
            // The project is closed before the container is emptied, while its services are still
            // registered.
            ProjectManager.CurrentProject = null;
            ServiceLocator.Container.ReleaseAll();
        }

        /// <summary>
        /// Objects built in memory, as a new project's are: nothing is a lazy proxy.
        /// </summary>
        private class NoProxies : IOrmUtility
        {
            public bool IsPropertyInitialized(object proxy, string propertyName) => true;
            public Type GetClass(object proxy) => proxy.GetType();
            public void Initialize(object proxy) { }
            public bool IsInitialized(object proxy) => true;
            public bool TryGetProxy(DomainObject domainObject, out DomainObject proxyObject)
            {
                proxyObject = null;
                return false;
            }
        }

        /// <summary>
        /// Looks up definitions by TypeId or by type. SingleOrDefault returns null when none
        /// matches and throws when two match.
        /// </summary>
        private class DefinitionFilter : IGroupDefinitionFilter
        {
            public DefinitionFilter(GroupDefinitionBase[] definitions)
            {
                Definitions = new ReadOnlyObservableCollection<GroupDefinitionBase>(new ObservableCollection<GroupDefinitionBase>(definitions));
            }

            public ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; }

            public GroupDefinitionBase FindGroupDefinition(Guid definitionId) => Definitions.SingleOrDefault(x => x.TypeId == definitionId);

            public GroupDefinitionBase FindGroupDefinition(Type definitionType) => Definitions.SingleOrDefault(definitionType.IsInstanceOfType);
        }
    }

    /// <summary>
    /// A group definition whose coupling is given by the test.
    /// </summary>
    public class GroupDefinition : GroupDefinitionBase
    {
        private readonly CouplingSpecification _coupling;

        public GroupDefinition(string caption, CouplingSpecification coupling)
        {
            Caption = caption;
            _coupling = coupling;
        }

        /// <summary>
        /// A new Guid per instance, so every definition a test creates is distinct.
        /// </summary>
        public override Guid TypeId { get; } = Guid.NewGuid();
        public override string Caption { get; }
        public override CouplingSpecification DataContainerCouplingSpecification => _coupling;
        public override bool CalculatedIsRelevant => true;
    }
}
