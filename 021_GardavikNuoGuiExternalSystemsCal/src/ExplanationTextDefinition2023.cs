/*
 * Supplies a fixed explanation text: a Word document stored as resource bytes and returned
 * unchanged for every context. The layout attribute puts it on a new page without a caption.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;

/// <summary>
/// Definition of an explanation text. 
/// </summary>
[Layout(SuppressCaption = true, SuppressPositionChange = true, InsertPageBreak = true)]
public class ExplanationTextDefinition2023 : FormattedTextDefinitionBase
{
    public override string Caption => Resources.HeatLossCalculation_Explanation;

    public override byte[] GetText(DataContainerContext dataContainerContext)
    {
        // TextType below declares these bytes as Docx.
        return Resources.ExplanationText2023;
    }

    public override object GetData(DataContainerContext dataContainerContext)
    {
        // The text ignores the context, so no data object is returned.
        return null;
    }

    public override TextType TextType => TextType.Docx;

    public override Guid TypeId { get; } = new("3E787230-E7B2-460D-BE48-159C1DF0A584");
}
