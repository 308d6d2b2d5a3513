/*
 * Supplies a fixed plain-text explanation from resources as a report section that starts on a new
 * page and hides its caption.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Layout(SuppressCaption = true, SuppressPositionChange = true,InsertPageBreak = true)]
    public class ExplanationTextDefinition : FormattedTextDefinitionBase
    {
        public override Guid TypeId => new Guid("1BA44BCD-98BD-4DC8-AB3C-0B8BEE328D6B");

        public override string Caption => Resources.ExplanationCaption;

        /// <summary>
        /// The context is ignored, so every container gets the same resource bytes, read as plain
        /// text because TextType is Txt.
        /// </summary>
        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.ExplanationText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // No data object backs this section, so null is returned for every context.
            return null;
        }

        public override TextType TextType => TextType.Txt;
    }
}
