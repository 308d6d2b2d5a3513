/*
 * Fills ProgramHost's partial hooks for the view tests. Opening builds the aspect and data
 * definition filters over the licensed and active modules, initialises each, and registers it in
 * the ServiceLocator container. It then builds a template container from the aspect definitions
 * and the ProjectChangedEvent, and registers a FrameworkItemFilter. Opened activates module one
 * afterwards.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

namespace Gardavik.Tests
{
    /// <summary>
    /// PluginMock1's module one licensed and active, and the module data filters and templates, as the container
    /// initializer registers them for the views.
    /// </summary>
    public sealed partial class ProgramHost
    {
        public AspectDefinitionFilter AspectDefinitions { get; private set; }

        public DataDefinitionFilter DataDefinitions { get; private set; }

        partial void Opening()
        {
            // Init runs before Register, so later lookups through the container get a filter that
            // is already initialised.
            AspectDefinitions = new AspectDefinitionFilter(Modules.LicensedAndActiveModules);
            AspectDefinitions.Init();
            ServiceLocator.Container.Register(AspectDefinitions);
            DataDefinitions = new DataDefinitionFilter(Modules.LicensedAndActiveModules);
            DataDefinitions.Init();
            ServiceLocator.Container.Register(DataDefinitions);
            // Built only after AspectDefinitions.Init, because the templates read the initialised
            // Definitions list.
            var templates = new AspectTemplateContainer(AspectDefinitions.Definitions, Events.GetEvent<ProjectChangedEvent>());
            templates.Init();
            ServiceLocator.Container.Register(templates);
            ServiceLocator.Container.Register(new FrameworkItemFilter());
        }

        /// <summary>
        /// Activation waits for Opened, after every filter and the template container are in place.
        /// </summary>
        partial void Opened() => Modules.ActivateModule(ModuleOneId);
    }
}
