/*
 * Builds the services the presenters resolve through the static ServiceLocator, then opens a new
 * project whose current version the tests use. Because the container is static and shared, the
 * assembly attribute runs the tests one at a time, and each test wraps its work in a using block.
 * Dispose closes the project and clears the container, so the next test starts empty.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    /// <summary>
    /// The program's services with an open project, as its container initializer registers them.
    /// </summary>
    public sealed class ProgramSetup : IDisposable
    {
        /// <summary>
        /// The same aggregator is registered in the container and handed to the project manager, so
        /// events published by the presenters reach the subscribers in the tests.
        /// </summary>
        public readonly EventAggregator EventAggregator = new EventAggregator();
        public readonly ProjectManager ProjectManager;

        public ProgramSetup()
        {
            // Drops any registrations left behind by an earlier test before this test registers
            // its own.
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(EventAggregator);
            ServiceLocator.Container.Register(UndoRedoManager.Instance.CurrentArea);
            // Lets the domain code ask about ORM proxies with no database behind it.
            ServiceLocator.Container.Register<IOrmUtility>(new NoProxies());
            ProjectManager = new ProjectManager(EventAggregator);
            ServiceLocator.Container.Register<IProjectManager>(ProjectManager);
            // Setting CurrentProject opens the project, and the Version property below reads the
            // current project version it produces.
            ProjectManager.CurrentProject = new Project { Name = "Test" };
        }

        public ProjectVersion Version => ProjectManager.CurrentProjectVersion;

        public void Dispose()
        {
            // Closes the project before the container is cleared, so the project is closed while
            // its services can still be resolved.
            ProjectManager.CurrentProject = null;
            ServiceLocator.Container.ReleaseAll();
        }

        /// <summary>
        /// Treats every object as fully loaded and as its own class, and reports that no proxy
        /// exists for any domain object.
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
    }
}
