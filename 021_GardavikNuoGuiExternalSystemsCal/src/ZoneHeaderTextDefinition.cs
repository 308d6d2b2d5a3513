/*
 * Supplies the plain-text heading shown above each zone. The text bytes come from a resource, and
 * the data bound to them is a small wrapper holding the zone's name. GetData takes the last group
 * in the container context, so it relies on a zone being part of the context when the heading is
 * rendered.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Layout(SuppressCaption = true,
        SuppressVisibilityChange = true,
        SuppressPositionChange = true)]
    public class ZoneHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Resources.HeatLossCalculation_ZoneHeader;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.ZoneHeaderText;
        }
        
        public override object GetData(DataContainerContext dataContainerContext)
        {
            var container = dataContainerContext.GetLastDataContainer<GroupBase>();
            // The name comes from the group's ToString, so whatever that returns is what the
            // heading shows.
            return new DataWrapper {Name = container.ToString()};
        }
        
        private class DataWrapper
        {
            public string Name { get; set; }
        }
        
        public override TextType TextType => TextType.Txt;

        public override Guid TypeId { get; } = new Guid("BFBF023C-7E05-4E96-A87C-DF0B2D69AED3");
    }
}
