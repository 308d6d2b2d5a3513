/*
 * Defines an action for the building simulation load duration curve, with a fixed GUID and a
 * localized caption. Launching it resolves the event aggregator and publishes a launch request
 * carrying an "Action_"-prefixed copy of that GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Icon(IconType = IconType.Action)]
    public class BuildingSimulationLoadDurationCurveActionDefinition : ActionDefinitionBase
    {
        /// <summary>
        /// Launch is static, so the delegate given to the base class needs no instance state.
        /// </summary>
        public BuildingSimulationLoadDurationCurveActionDefinition() : base(Launch)
        {
        }

        private static void Launch()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            // Repeats the TypeId GUID after the "Action_" prefix.
            eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE"));
        }

        public override string Caption => Properties.Resources.BuildingSimulation_LoadDurationCurve;

        public override Guid TypeId => new Guid("EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE");
    }
}
