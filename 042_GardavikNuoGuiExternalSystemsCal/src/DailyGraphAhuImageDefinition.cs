/*
 * Daily-graph image definition bound to an Ahu group. The constructor creates its own settings
 * definition, registers it on the module, and wraps it in a value-list definition used to render
 * those settings. When an image is drawn, the base class calls CompleteSettings. That method looks
 * up the last ModuleGroup in the data container context, takes the Group it wraps, and writes it
 * with the AhuStandard level into the settings. If no such group is present, an ElementsException
 * is thrown.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Drawing;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.Plugin.Framework;

    [Icon(IconType = IconType.Symbolic)]
    public class DailyGraphAhuImageDefinition : DailyGraphImageDefinition
    {
        private readonly DailyGraphAhuSettingsDefinition _settingsDefinition;
        private readonly DailyGraphAhuSettingsValueListDefinition _settingsRenderDefinition;

        public override Guid TypeId => new Guid("C65E9A42-0920-427C-ADF1-A72C1C6034DE");

        /// <summary>
        /// The base constructor has already run, so passing this to the settings definition hands
        /// it a fully based object. The settings definition must exist before it is registered on
        /// the module and wrapped for rendering.
        /// </summary>
        public DailyGraphAhuImageDefinition([NotNull] ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth, aspectRatio)
        {
            _settingsDefinition = new DailyGraphAhuSettingsDefinition(this);
            module.SettingsDefinitions.Add(_settingsDefinition);
            _settingsRenderDefinition = new DailyGraphAhuSettingsValueListDefinition(_settingsDefinition);
        }

        public override SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        /// <summary>
        /// Always succeeds and returns the same render definition built in the constructor.
        /// </summary>
        public override bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = _settingsRenderDefinition;
            return true;
        }

        /// <summary>
        /// Mutates and returns the very settings object passed in rather than a copy.
        /// </summary>
        protected override DailyGraphDisplaySettings CompleteSettings(DailyGraphDisplaySettings settings, DataContainerContext dataContainerContext)
        {
            if (!TryGetAhu(dataContainerContext, out Group ahu))
            {
                var message = string.Format(Resources.CompleteSettings_AhuNotFoundFormat, Caption);
                throw new ElementsException(message);
            }

            settings.ExtendedLevel = ExtendedDailyGraphLevel.AhuStandard;
            settings.Ahu = ahu;
            return settings;
        }

        /// <summary>
        /// Uses the last ModuleGroup found in the context. The cast to Group throws
        /// InvalidCastException if the wrapped container is of another type.
        /// </summary>
        private bool TryGetAhu(DataContainerContext dataContainerContext, out Group ahu)
        {
            var moduleGroup = dataContainerContext.GetLastDataContainer<ModuleGroup>();
            if (moduleGroup != null)
            {
                ahu = (Group)moduleGroup.WrappedDataContainer;
                return true;
            }
            else
            {
                ahu = null;
                return false;
            }
        }
    }
}
