/*
 * Supplies the ventilation loss text block for a room, together with the room's ventilation loss
 * results that fill it. GetText returns the same resource whatever the results contain, and the
 * constructor makes sure the result definition exists before dependencies are checked.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class RoomVentilationLossTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("806A95C1-9AD2-4C86-AF2B-33F650E762ED");

        /// <summary>
        /// Only VentilationRequirementRateAsText has a fallback, which is the not-applicable text.
        /// The key comes from nameof, so it follows renames of that property.
        /// </summary>
        public override  IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>()
        {
            [nameof(VentilationLossRoomResults.VentilationRequirementRateAsText)] = Resources.IsNotApplicable
        };

        public RoomVentilationLossTextDefinition([NotNull]HeatLossCalculationModule module)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            module.GetOrCreateResultDefinition<VentilationLossRoomResultsDefinition>(); // ensures that VentilationLossRoomResultsDefinition is created before dependencies check
        }

        public override string Caption
        {
            get { return Resources.VentilationLossCaption; }
        }

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.RoomVentilationLossText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // Reads the result for the last RoomBase container in the context, for the calculation
            // process carried by that same context.
            return dataContainerContext
                .GetLastDataContainer<RoomBase>()
                .GetResultData<VentilationLossRoomResults>(dataContainerContext.CalculationProcess);
        }

        public override TextType TextType
        {
            get { return TextType.Txt; }
        }
    }
}
