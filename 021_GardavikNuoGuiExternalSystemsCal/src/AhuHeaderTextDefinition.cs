using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class AhuHeaderTextDefinition : FormattedTextDefinitionBase
    {
        /// <summary>
        /// The text body is an embedded resource returned as raw bytes; GetData supplies the values
        /// merged into it.
        /// </summary>
        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.AhuHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // Takes the innermost group in the context as the building; the header text gets its
            // name from ToString.
            var buildingGroup = dataContainerContext.GetLastDataContainer<GroupBase>();
            return new DataWrapper {Name = buildingGroup.ToString()};
        }

        public override string Caption => Resources.VentilationSystemCaption;
        public override TextType TextType => TextType.Txt;
    
        // NOTE: This type ID is used in the report, in case it changes make sure to update the report.
        public override Guid TypeId { get; } = new Guid("ABBF3DF0-FA51-4708-98F3-DACCDF573D45");

        /// <summary>
        /// Class with properties that are used in the description with rtx file which are not available from the req/code compliance data
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
