namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Runtime.InteropServices;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;
    using Properties;

    /// <summary>
    /// Module that exposes information about an Epg space.
    /// </summary>
    [Guid("53935BD3-64F2-429B-936E-3E88D12CA178")]
    [TypeName(ResourceType = typeof(PublicResources), Name = "EpgSpaceModuleTypeName")]
    public class EpgSpaceModule : ModuleBase
    {
        /// <summary>
        /// Created in Init rather than at construction, so it stays null until Init has run.
        /// </summary>
        private EpgSpaceAspectDefinition _epgSpaceAspectDefinition;

        /// <summary>
        /// Initializes this instance with definitions from other modules.<para />
        /// The external definitions are targeted definitions from other modules and must
        /// be specified in the <see cref="GetExposedDefinitions"/> method. The exposed
        /// definitions are passed to the application core by the host when all modules are
        /// loaded.<para />
        /// This method is invoked when the host module has assembled definitions from all
        /// modules.
        /// </summary>
        /// <param name="externalDefinitions">Definitions from other modules as specified
        /// in <see cref="GetExposedDefinitions"/>.</param>
        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // The base initialization runs first so the module is in its initialized state before
            // this aspect definition is registered.
            base.Init(externalDefinitions);

            _epgSpaceAspectDefinition = new EpgSpaceAspectDefinition();
            // Registering the definition here makes it part of this module's aspect definitions as
            // well as the exposed definitions.
            AspectDefinitions.Add(_epgSpaceAspectDefinition);
        }

        /// <summary>
        /// Gets the definitions exposed by the module.
        /// </summary>
        /// <returns>The definitions exposed by this module.</returns>
        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            // Yields null if the host asks for exposed definitions before Init has run, because
            // the field is only assigned there.
            yield return _epgSpaceAspectDefinition;
        }

        /// <summary>
        /// Gets a list of the external definitions required by this module.<para />
        /// A definition which is contained as an external module is referenced by its
        /// type. This list contains types of all references definitions that are referenced
        /// by the definitions contained in this module.
        /// </summary>
        public override IEnumerable<Type> RequiredExternalDefinitionTypes => Type.EmptyTypes;

        /// <summary>
        /// Gets the calculation definition targeted by the module.
        /// </summary>
        public override CalculationDefinitionBase CalculationDefinition => null;

        /// <summary>
        /// Gets the report definition that is targeted by the module.
        /// </summary>
        public override ReportDefinitionBase DefaultReportDefinition => null;
    }
}
