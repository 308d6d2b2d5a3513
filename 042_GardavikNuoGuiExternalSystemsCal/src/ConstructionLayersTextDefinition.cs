/*
 * Describes a formatted text view of construction layers. GetText always returns the same text
 * resource as the template. GetData supplies the ConstructionResults of the last construction data
 * container, for the context's own calculation process. The two dictionaries, keyed by field name,
 * give format strings and null placeholders for layers 0, 1 and 2 only. The constructor makes the
 * module get or create a ConstructionResultsDefinition before the view is used.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class ConstructionLayersTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("737DAB2F-3AB0-4D8D-A35F-92CFF71FA835");
        /// <summary>
        /// Each of the seven fields of layers 0 to 2 shows "---" when its value is null, including
        /// the name and the air gap text.
        /// </summary>
        public override IDictionary<string, string> NullDisplayTexts { get; } = new Dictionary<string, string>()
        {
            { "Layer0Name", "---" },
            { "Layer0IsAirGapText", "---" },
            { "Layer0Thickness", "---" },
            { "Layer0HeatResistance", "---" },
            { "Layer0HeatConductivity", "---" },
            { "Layer0SpecificMass", "---" },
            { "Layer0SpecificHeat", "---" },

            { "Layer1Name", "---" },
            { "Layer1IsAirGapText", "---" },
            { "Layer1Thickness", "---" },
            { "Layer1HeatResistance", "---" },
            { "Layer1HeatConductivity", "---" },
            { "Layer1SpecificMass", "---" },
            { "Layer1SpecificHeat", "---" },

            { "Layer2Name", "---" },
            { "Layer2IsAirGapText", "---" },
            { "Layer2Thickness", "---" },
            { "Layer2HeatResistance", "---" },
            { "Layer2HeatConductivity", "---" },
            { "Layer2SpecificMass", "---" },
            { "Layer2SpecificHeat", "---" }
        };
        /// <summary>
        /// Only numeric fields have formats. For example, "{0:0}" renders 12.6 as "13", and
        /// "{0:0.000}" renders 0.0354 as "0.035".
        /// </summary>
        public override IDictionary<string, string> Formats { get; } = new Dictionary<string, string>()
        {
            { "Layer0Thickness", "{0:0}" },
            { "Layer0HeatResistance", "{0:0.000}" },
            { "Layer0HeatConductivity", "{0:0.000}" },
            { "Layer0SpecificMass", "{0:0}" },
            { "Layer0SpecificHeat", "{0:0}" },

            { "Layer1Thickness", "{0:0}" },
            { "Layer1HeatResistance", "{0:0.000}" },
            { "Layer1HeatConductivity", "{0:0.000}" },
            { "Layer1SpecificMass", "{0:0}" },
            { "Layer1SpecificHeat", "{0:0}" },

            { "Layer2Thickness", "{0:0}" },
            { "Layer2HeatResistance", "{0:0.000}" },
            { "Layer2HeatConductivity", "{0:0.000}" },
            { "Layer2SpecificMass", "{0:0}" },
            { "Layer2SpecificHeat", "{0:0}" }
        };

        public ConstructionLayersTextDefinition([NotNull] ModuleBase module)
        {
            if (module == null) 
            { 
                throw new ArgumentNullException(nameof(module)); 
            }

            // The return value is discarded; the call is made only for its get-or-create side
            // effect on the module.
            module.GetOrCreateResultDefinition<ConstructionResultsDefinition>();
        }

        public override string Caption => Resources.ConstructionLayersCaption;

        /// <summary>
        /// The context is ignored, so every construction gets the same template bytes.
        /// </summary>
        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.ConstructionLayersText;
        }

        public override TextType TextType => TextType.Txt;

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The result data are read per calculation process, matching the importers, which
            // attach results together with the process they belong to.
            return dataContainerContext.GetLastDataContainer<ConstructionBase>().GetResultData<ConstructionResults>(dataContainerContext.CalculationProcess);
        }
    }
}
