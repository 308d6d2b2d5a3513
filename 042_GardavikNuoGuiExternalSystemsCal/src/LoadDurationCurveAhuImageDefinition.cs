/*
 * Describes a load-duration-curve image for one air handling unit and registers its own settings
 * definition with the module when it is constructed. When the base class completes the display
 * settings, CompleteSettings takes the last ModuleGroup found in the data container context. It
 * sets the level to Ahu and attaches the wrapped Group. If no group is found it throws, with the
 * image caption in the message, instead of returning incomplete settings.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Png)]
    public class LoadDurationCurveAhuImageDefinition : LoadDurationCurveImageDefinition
    {
        private readonly LoadDurationCurveAhuSettingsDefinition _settingsDefinition;

        public LoadDurationCurveAhuImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth, aspectRatio)
        {
            _settingsDefinition = new LoadDurationCurveAhuSettingsDefinition(this);
            // The settings definition is added to the module's list as soon as the image
            // definition is built, so the module argument must not be null.
            module.SettingsDefinitions.Add(_settingsDefinition);
        }

        public sealed override Guid TypeId => new Guid("C57C5D34-52C9-45A4-B5E4-EB4CE091DA72");

        public override SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

        protected override LoadCurveDisplaySettings CompleteSettings(LoadCurveDisplaySettings settings,
            DataContainerContext dataContainerContext)
        {
            // Without an AHU the curve cannot be drawn at AHU level, so this throws an
            // ElementsException whose message is formatted with Caption.
            if (!TryGetAhu(dataContainerContext, out var ahu))
                throw new ElementsException(string.Format(Resources.CompleteSettings_AhuNotFoundFormat, Caption));
            // Level and Ahu are written onto the same instance that was passed in, and that
            // instance is returned.
            settings.Level = ResultsLoadCurveLevelType.Ahu;
            settings.Ahu = ahu;
            return settings;
        }

        private static bool TryGetAhu(DataContainerContext dataContainerContext, out Group ahu)
        {
            // Only the last ModuleGroup in the context counts, and its WrappedDataContainer is
            // cast straight to Group.
            var groupSettings = dataContainerContext.GetLastDataContainer<Elements.PluginHost.ModuleGroup>();
            if (groupSettings != null)
            {
                ahu = (Group) groupSettings.WrappedDataContainer;
                return true;
            }

            ahu = null;
            return false;
        }
    }
}
