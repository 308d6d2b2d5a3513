/*
 * Defines an export-icon action whose caption comes from the resources. When the action runs, it
 * resolves the shared event aggregator and publishes a launch event keyed by a string that embeds
 * the same GUID as TypeId.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Icon(IconType = IconType.Export)]
    public class CoolingNeedPlainTextReportActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Resources.CoolingNeedCalculation_PlainTextReport;

        public override Guid TypeId => new Guid("B9AE72C3-3A08-4E5B-9384-E0F007186E9A");

        /// <summary>
        /// The static Launch method is passed to the base constructor as the action to run, and it
        /// reads no instance state.
        /// </summary>
        public CoolingNeedPlainTextReportActionDefinition() : base(Launch) { }

        private static void Launch()
        {
            // The GUID in this key is the same text as TypeId but written separately, so editing
            // one leaves the other unchanged.
            ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation("Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A"));
        }
    }
    
}
