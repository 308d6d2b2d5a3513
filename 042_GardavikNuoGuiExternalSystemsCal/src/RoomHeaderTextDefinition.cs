/*
 * Supplies a room heading made of a fixed Txt text resource plus a data object. The object's Name
 * is the string form of the last RoomBase container in the context.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class RoomHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Resources.Report_RoomHeader;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.RoomHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The room is read from the context on each call, so one instance serves every room
            // while GetText returns the same bytes.
            var room = dataContainerContext.GetLastDataContainer<RoomBase>();
            return new DataWrapper { Name = room.ToString() };
        }

        public override TextType TextType => TextType.Txt;

        public override System.Guid TypeId { get; } = new System.Guid("40453E12-16E6-4D6D-A1F5-ABE68A0C1C10");

        /// <summary>
        /// Holds only Name, the single value handed out with the heading text.
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
