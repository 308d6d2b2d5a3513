/*
 * Produces a room's energy statistics as HTML from a resource template. The data is the room's
 * RoomResults for the context's calculation process. For each source (supply air, local device 1,
 * local device 2 and the system), heating and cooling, it formats the total, the maximum and the
 * time of the maximum. Maximum and time fields without a value show "---".
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    public class RoomEnergyStatisticsTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("332D2023-5677-4256-A7D5-78CAB3F04D90");

        /// <summary>
        /// Sixteen keys: only the maximum and time-of-maximum entries have placeholder texts, and
        /// the plain totals have none. Keys must match the names the template uses for RoomResults
        /// values.
        /// </summary>
        public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>
        {
            {"MaximumSupplyAirHeatSupply", "---"},
            {"TimeWithMaximumSupplyAirHeatSupply", "---"},
            {"MaximumSupplyAirColdSupply", "---"},
            {"TimeWithMaximumSupplyAirColdSupply", "---"},
            {"MaximumLocalDevice1HeatSupply", "---"},
            {"TimeWithMaximumLocalDevice1HeatSupply", "---"},
            {"MaximumLocalDevice1ColdSupply", "---"},
            {"TimeWithMaximumLocalDevice1ColdSupply", "---"},
            {"MaximumLocalDevice2HeatSupply", "---"},
            {"TimeWithMaximumLocalDevice2HeatSupply", "---"},
            {"MaximumLocalDevice2ColdSupply", "---"},
            {"TimeWithMaximumLocalDevice2ColdSupply", "---"},
            {"MaximumSystemHeatSupply", "---"},
            {"TimeWithMaximumSystemHeatSupply", "---"},
            {"MaximumSystemColdSupply", "---"},
            {"TimeWithMaximumSystemColdSupply", "---"}
        };

        public RoomEnergyStatisticsTextDefinition([NotNullAttribute] ModuleBase module)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // The returned definition is discarded; only the call on the module matters, before
            // GetData asks the room for RoomResults.
            module.GetOrCreateResultDefinition<RoomResultsDefinition>();
        }

        #region Public Properties

        public override string Caption => Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources.EnergyStatisticsCaption;

        #endregion Public Properties

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources.RoomEnergyStatisticsText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            RoomBase roomBase = dataContainerContext.GetLastDataContainer<RoomBase>();
            // Null when no results exist for this process; the method then returns null and leaves
            // Formats as they were.
            var res = roomBase.GetResultData<RoomResults>(dataContainerContext.CalculationProcess);
            if (res != null)
            {
                // Every call writes the same 24 keys, so repeated calls overwrite rather than add.
                // "{0:0}" rounds to a whole number, so 1234.56 becomes "1235". For date-time
                // values, "{0:g}" uses the current culture's general date and short time pattern.
                Formats["SupplyAirHeatSupply"] = "{0:0}";
                Formats["MaximumSupplyAirHeatSupply"] = "{0:0}";
                Formats["TimeWithMaximumSupplyAirHeatSupply"] = "{0:g}";
                Formats["SupplyAirColdSupply"] = "{0:0}";
                Formats["MaximumSupplyAirColdSupply"] = "{0:0}";
                Formats["TimeWithMaximumSupplyAirColdSupply"] = "{0:g}";
                Formats["LocalDevice1HeatSupply"] = "{0:0}";
                Formats["MaximumLocalDevice1HeatSupply"] = "{0:0}";
                Formats["TimeWithMaximumLocalDevice1HeatSupply"] = "{0:g}";
                Formats["LocalDevice1ColdSupply"] = "{0:0}";
                Formats["MaximumLocalDevice1ColdSupply"] = "{0:0}";
                Formats["TimeWithMaximumLocalDevice1ColdSupply"] = "{0:g}";
                Formats["LocalDevice2HeatSupply"] = "{0:0}";
                Formats["MaximumLocalDevice2HeatSupply"] = "{0:0}";
                Formats["TimeWithMaximumLocalDevice2HeatSupply"] = "{0:g}";
                Formats["LocalDevice2ColdSupply"] = "{0:0}";
                Formats["MaximumLocalDevice2ColdSupply"] = "{0:0}";
                Formats["TimeWithMaximumLocalDevice2ColdSupply"] = "{0:g}";
                Formats["SystemHeatSupply"] = "{0:0}";
                Formats["MaximumSystemHeatSupply"] = "{0:0}";
                Formats["TimeWithMaximumSystemHeatSupply"] = "{0:g}";
                Formats["SystemColdSupply"] = "{0:0}";
                Formats["MaximumSystemColdSupply"] = "{0:0}";
                Formats["TimeWithMaximumSystemColdSupply"] = "{0:g}";
            }

            return res;
        }

        public override TextType TextType => TextType.Html;
    }
}
