/*
 * Defines a daily graph image bound to a single distribution net. The constructor creates the
 * graph's settings definition, registers it with the module and wraps it in a value-list render
 * definition. When settings are completed for display, the code looks up the last module group in
 * the data container context and stores that group's wrapped container as the distribution net. If
 * the context holds no module group, completion throws, so the graph can only be shown inside a
 * context that contains one.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The Layout attribute turns off visibility and position changes for this image. The project
    /// daily graph carries only the icon attribute.
    /// </summary>
    [Icon(IconType = IconType.Graph)]
    [Layout(SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class DailyGraphDistributionNetImageDefinition : DailyGraphImageDefinition
    {
        private readonly DailyGraphDistributionNetSettingsDefinition _settingsDefinition;
        private readonly DailyGraphDistributionNetSettingsValueListDefinition _settingsRenderDefinition;

        public DailyGraphDistributionNetImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth, aspectRatio)
        {
            // The settings definition receives this instance, so it is built in the constructor
            // body: a C# field initializer cannot reference this.
            _settingsDefinition = new DailyGraphDistributionNetSettingsDefinition(this);
            module.SettingsDefinitions.Add(_settingsDefinition);
            // The render definition wraps the same settings instance that was just registered with
            // the module, so both refer to one settings object.
            _settingsRenderDefinition = new DailyGraphDistributionNetSettingsValueListDefinition(_settingsDefinition);
        }

        public override Guid TypeId
        {
            get { return new Guid("74B2D330-77E9-4150-8EA5-773CDD32C771"); }
        }

        public override SettingsDefinitionBase SettingsDefinition
        {
            get { return _settingsDefinition; }
        }

        /// <summary>
        /// Returns true in every case, because the constructor always assigns the render
        /// definition.
        /// </summary>
        public override bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = _settingsRenderDefinition;
            return true;
        }

        /// <summary>
        /// Sets the extended level to distribution net standard and attaches the net found in the
        /// context. The passed settings object is modified and returned as is.
        /// </summary>
        protected override DailyGraphDisplaySettings CompleteSettings(DailyGraphDisplaySettings settings,
            DataContainerContext dataContainerContext)
        {
            Group distributionNet;
            if (!TryGetDistributionNet(dataContainerContext, out distributionNet))
            {
                // The message comes from a resource format string with this image's Caption as its
                // argument.
                throw new ElementsException(string.Format(Resources.CompleteSettings_DistributionNetNotFoundFormat, Caption));
            }
            settings.ExtendedLevel = ExtendedDailyGraphLevel.DistributionNetStandard;
            settings.DistributionNet = distributionNet;
            return settings;
        }

        private static bool TryGetDistributionNet(DataContainerContext dataContainerContext, out Group distributionNet)
        {
            // A null result is taken to mean no module group exists. The method then returns false
            // with a null out value.
            var moduleGroup = 
                dataContainerContext.GetLastDataContainer<Gardavik.Elements.PluginHost.ModuleGroup>();
            if (moduleGroup != null)
            {
                // The explicit cast throws InvalidCastException if the wrapped container is not a
                // Group.
                distributionNet = (Group) moduleGroup.WrappedDataContainer;
                return true;
            }
            distributionNet = null;
            return false;
        }
    }
}
