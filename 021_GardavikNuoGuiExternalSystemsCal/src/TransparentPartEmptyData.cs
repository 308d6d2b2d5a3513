/*
 * Provides two read-only filler cells for a transparent part row, each returning the empty-value
 * resource under the shared empty caption and marked Visible(false, true). Only their widths
 * differ: 0.9 points for the first and 1.1 for the second.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class TransparentPartEmptyData
    {
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 0.9, ColumnWidthUnit = TypographyWidthUnit.Point)]
        public string EmptyCoveringType => Resources.EmptyValue;

        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 1.1, ColumnWidthUnit = TypographyWidthUnit.Point)]
        public string EmptyCzValueIsApplied => Resources.EmptyValue;
    }
}
