/*
 * Adds a printer-icon action for the rich-text heat-loss report. The constructor hands the static
 * Launch method to the base class. Launch resolves the EventAggregator from the service locator
 * and publishes a LaunchItemEvent whose item name is "Action_" followed by this class's TypeId.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.Printer)]
    public class HeatLossRichTextReportActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Resources.HeatLossCalculation_RichTextReport;

        /// <summary>
        /// The same GUID appears in the item name that Launch publishes. Changing one without the
        /// other makes them differ.
        /// </summary>
        public override Guid TypeId => new Guid("92E8F5AC-26EC-4E3F-B97C-FBB51249A594");

        public HeatLossRichTextReportActionDefinition() : base(new Action(Launch))
        {
        }

        private static void Launch()
        {
            // Launch keeps no state; each call resolves the aggregator afresh and publishes one
            // event.
            ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<LaunchItemEvent>()
                .Publish(new LaunchItemInformation("Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594"));
        }
    }
}
