/*
 * Supplies heading text for emission devices. The text is the fixed EmissionDeviceHeaderText
 * resource, declared as plain Txt, and the data it goes with is an object whose Name is the
 * display name of the device subtype. That subtype comes from the result data of the last group in
 * the context for the current calculation process.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
using TextType = Gardavik.Plugin.Framework.TextType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class EmissionDeviceHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("CC520954-B20C-4615-9A6F-D6637C0DCB73");

        public override string Caption => Resources.EmissionDeviceGroupCaption;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.EmissionDeviceHeaderText;
        }

        public override TextType TextType => TextType.Txt;

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // Reads the innermost group in the context, so the heading reflects the device
            // currently being repeated.
            var emissionDeviceData = dataContainerContext.GetLastDataContainer<GroupBase>().GetResultData<EmissionDeviceData>(dataContainerContext.CalculationProcess);

            return new DataWrapper()
            {
                Name = emissionDeviceData.EmissionDeviceSubtype.GetDisplayName()
            };
        }

        /// <summary>
        /// Wraps the value so that Name is the only property the returned data exposes.
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
