/*
 * Defines an action for the building simulation energy demand profile. It pairs a fixed type GUID
 * and a localized caption with a static Launch method, which publishes a LaunchItemEvent whose key
 * is built from that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationEnergyDemandProfileActionDefinition : ActionDefinitionBase
    {
        /// <summary>
        /// The static Launch method is handed to the base class as the delegate to run when the
        /// action fires.
        /// </summary>
        public BuildingSimulationEnergyDemandProfileActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // The key text is "Action_" plus the same GUID returned by TypeId.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_6F262DDD-5777-43BC-8553-416C413FAF88"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_EnergyDemandProfile;

        public override Guid TypeId => new Guid("6F262DDD-5777-43BC-8553-416C413FAF88");
    }
}
