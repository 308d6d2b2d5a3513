/*
 * Supplies a building header as formatted text. The caption and the text bytes both come from
 * resources, and the text type is plain text. GetData pairs that text with an object whose only
 * value is the name of the last GroupBase container found in the context.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class BuildingHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Properties.Resources.BuildingHeaderCaption;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Properties.Resources.BuildingHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The name comes from the container's ToString() rather than from a dedicated name
            // property.
            var building = dataContainerContext.GetLastDataContainer<GroupBase>();
            return new DataWrapper
            {
                Name = building.ToString()
            };
        }

        public override TextType TextType => TextType.Txt;

        /// <summary>
        /// A fixed identifier for this definition type, created once at construction and returned
        /// unchanged on every read.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("EB2F016A-7E0B-4806-BEB9-98904C64B4D4");

        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
