/*
 * Supplies the room header as a plain-text template stored as bytes in the resources, plus a data
 * object carrying the room's name. The layout attribute hides the caption and the visibility and
 * position controls.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Resources;

    using ComponentModel.DataAnnotations;

    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    [Layout(
         SuppressCaption = true,
         SuppressVisibilityChange = true,
         SuppressPositionChange = true)]
    public class RoomHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } =
            new Guid("945607E5-9245-443D-8EAC-46BDD1F8136B");
        public override string Caption => Resources.HeatLossCalculation_RoomHeader;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.RoomHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The name comes from the last room in the context, through its ToString.
            var room = dataContainerContext.GetLastDataContainer<RoomBase>();
            var dataWrapper = new DataWrapper
            {
                Name = room.ToString()
            };

            return dataWrapper;
        }

        public override TextType TextType => TextType.Txt;

        /// <summary>
        /// Private wrapper that exposes only Name to the consumer of the data.
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
