/*
 * Supplies a fixed explanation section for the heat-loss output. The text comes straight from the
 * resource bytes as plain text, with no data attached. The layout attribute hides its caption,
 * keeps its position from being changed and starts it on a new page.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Layout(SuppressCaption = true, SuppressPositionChange = true, InsertPageBreak = true)]
    public class ExplanationTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Resources.HeatLossCalculation_Explanation;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.ExplanationText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // No data object is returned, because the text does not depend on the container
            // context.
            return null;
        }

        public override TextType TextType
        {
            get { return TextType.Txt; }
        }

        public override Guid TypeId { get; } = new Guid("57779E26-09FF-4D2C-9A1E-803A235D7A60");
    }
}
