/*
 * Sets up, for each test, the static service container that the wizards read their services from.
 * It also offers helpers that find controls in a shown form by type, visibility and name. The
 * container and the undo manager are process-wide, so the assembly attribute turns off parallel
 * tests and Start clears the container before registering anew. The helpers walk the whole control
 * tree, so a lookup that matches no control or several throws from Single.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Host;
using Moq;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Wizards.Tests
{
    /// <summary>
    /// The services the wizards resolve, registered as the program's container initializer does.
    /// </summary>
    internal static class Program
    {
        public static ProjectManager Start()
        {
            var events = new EventAggregator();
            var area = UndoRedoManager.Instance.CurrentArea;
            // Drops the previous test's registrations, so every test starts with exactly the
            // services registered below.
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(area);
            ServiceLocator.Container.Register(new UserSettings());
            // The plugin folder is a new empty directory under the temp path, so there are no
            // plugin files to find.
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "PluginFolder", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName } }));
            var projectManager = new ProjectManager(events);
            ServiceLocator.Container.Register<IProjectManager>(projectManager);
            var modules = new PluginModuleInfoContainer(events.GetEvent<ProjectChangedEvent>(), new Mock<LicenseProvider>(new LicenseLoader(null)).Object, area);
            modules.Init(Mock.Of<IHostModuleInfoProvider>(), Mock.Of<INativeModuleInfoProvider>(), new PluginInfoProvider());
            ServiceLocator.Container.Register(modules);
            // Each container below is built from the one before it: module info from the modules,
            // aspect definitions from the licensed and active modules, and templates from those
            // definitions. Each is initialised before it is registered.
            var moduleInfo = new ModuleInfoContainer(modules, events.GetEvent<CalculationModuleInfoChangedEvent>());
            moduleInfo.Init();
            ServiceLocator.Container.Register(moduleInfo);
            var definitions = new AspectDefinitionFilter(modules.LicensedAndActiveModules);
            definitions.Init();
            ServiceLocator.Container.Register(definitions);
            var templates = new AspectTemplateContainer(definitions.Definitions, events.GetEvent<ProjectChangedEvent>());
            templates.Init();
            ServiceLocator.Container.Register(templates);
            ServiceLocator.Container.Register(new ModuleHostProvider(modules.LicensedAndActiveModules, new ModuleHost(null, null), null, new CrossModuleUseChecker()));
            return projectManager;
        }

        /// <summary>
        /// Searches depth-first, parent before children, so matches come in tree order. A control
        /// of type T is still searched for nested matches.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Find<T>(c)));

        /// <summary>
        /// The wizard's current page is the one visible control of its type. This needs the form
        /// shown, because controls of a form that is not shown report Visible as false.
        /// </summary>
        public static T Step<T>(Form form) where T : Control => Find<T>(form).Single(c => c.Visible);

        public static T Named<T>(Control root, string name) where T : Control => Find<T>(root).Single(c => c.Name == name);

        public static void FinishAndWait(Gardavik.NuoGui.Wizards.Library.WizardBaseForm form)
        {
            form.FinishWizard();
            var started = DateTime.Now;
            // Pumps the message loop for up to 60 seconds until the form reports OK, so work
            // posted back to the UI thread can run; after the time-out the assertion fails.
            while (form.DialogResult != DialogResult.OK && DateTime.Now - started < TimeSpan.FromSeconds(60))
                Application.DoEvents();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }
}
