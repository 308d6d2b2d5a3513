/*
 * Holds read-only filler cells for a totals row: the first property returns the totals row
 * description resource and the other four return the empty-value resource. Every member shares the
 * same empty caption and is marked Visible(false, true). No state is stored, so each read goes
 * back to the resources.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Serializable]
    public class RoomTotalsEmptyData
    {
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyRoomTagNumber => Resources.TotalsRowDescription;

        /// <summary>
        /// Only this cell sets an explicit width, 1.8 points, the same width as the name cell of
        /// the zone totals filler.
        /// </summary>
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 1.8, ColumnWidthUnit = TypographyWidthUnit.Point)]
        public string EmptyRoomName => Resources.EmptyValue;

        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyIssoPublication => Resources.EmptyValue;

        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyHasHeatingSystem => Resources.EmptyValue;

        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyDesignTemperature => Resources.EmptyValue;
    }
}
