/*
 * Defines the project-wide daily graph image. The constructor creates its settings definition,
 * registers it with the module and wraps it in a value-list render definition. Completing the
 * settings only sets the extended level to building. Unlike the distribution net graph, this one
 * reads nothing from the data container context, so completion cannot fail here.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Graph)]
    public class DailyGraphProjectImageDefinition : DailyGraphImageDefinition
    {
        private readonly DailyGraphProjectSettingsDefinition _settingsDefinition;
        private readonly DailyGraphProjectSettingsValueListDefinition _settingsRenderDefinition;

        public DailyGraphProjectImageDefinition(ModuleBase module, double relativeWidth, double aspectRatio)
            : base(relativeWidth, aspectRatio)
        {
            // Created in the constructor body because it needs this, which a field initializer
            // cannot use.
            _settingsDefinition = new DailyGraphProjectSettingsDefinition(this);
            module.SettingsDefinitions.Add(_settingsDefinition);
            _settingsRenderDefinition = new DailyGraphProjectSettingsValueListDefinition(_settingsDefinition);
        }

        public override Guid TypeId
        {
            get { return new Guid("D197E09F-53B6-437F-B39A-3190EADF4DB2"); }
        }

        public override SettingsDefinitionBase SettingsDefinition
        {
            get { return _settingsDefinition; }
        }

        public override bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = _settingsRenderDefinition;
            // Always true, since the constructor always assigns the render definition.
            return true;
        }

        protected override DailyGraphDisplaySettings CompleteSettings(DailyGraphDisplaySettings settings, 
            DataContainerContext dataContainerContext)
        {
            // The incoming settings object is changed in place and the same instance is returned.
            settings.ExtendedLevel = ExtendedDailyGraphLevel.Building;
            return settings;
        }
    }
}
