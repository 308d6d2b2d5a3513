/*
 * Supplies a report heading made of a fixed Txt text resource and a data object. The object's Name
 * is the string form of the last GroupBase container in the context, and the caption comes from
 * resources.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class AhuHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Resources.Report_AhuHeader;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.AhuHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The group is read from the context on each call, so Name follows the current
            // container while GetText returns the same bytes every time.
            var group = dataContainerContext.GetLastDataContainer<GroupBase>();
            return new DataWrapper { Name = group.ToString() };
        }

        public override TextType TextType => TextType.Txt;

        public override System.Guid TypeId { get; } = new System.Guid("D1BCC059-754C-48C8-92E4-02BD0DE1D897");

        /// <summary>
        /// Holds only Name, so the data object handed out with the text carries just this one
        /// value.
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
