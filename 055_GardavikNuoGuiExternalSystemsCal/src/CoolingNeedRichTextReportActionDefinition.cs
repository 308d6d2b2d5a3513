/*
 * Registers a rich-text report action for the cooling need calculation. Its caption comes from
 * resources. Running it publishes a launch event through the event aggregator, which it resolves
 * from the service locator.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    [Icon(IconType = IconType.RichText)]
    public class CoolingNeedRichTextReportActionDefinition : ActionDefinitionBase
    {
        public override string Caption => Properties.Resources.CoolingNeedCalculation_RichTextReport;
        public override Guid TypeId => new Guid("6E18FD41-4F46-4E88-963A-2CF155DC691C");

        public CoolingNeedRichTextReportActionDefinition()
            : base(Launch)
        {
        }

        private static void Launch()
        {
            // The launched item key embeds the same GUID as TypeId, so the two must be changed
            // together.
            ServiceLocator.Container
                .Resolve<EventAggregator>()
                .GetEvent<LaunchItemEvent>()
                .Publish(new LaunchItemInformation("Action_6E18FD41-4F46-4E88-963A-2CF155DC691C"));
        }
    }
}
