/*
 * Supplies a hidden, non-template aspect whose data is a pair of read-only filler cells for a zone
 * totals row. The coupling is fixed at project level in the constructor, unlike the room variant,
 * which follows a zone group definition. Each data request returns a new ZoneTotalsEmptyData. Its
 * first cell returns the totals row description resource and its second the empty-value resource,
 * 1.8 points wide.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class ZoneTotalsEmptyAspectDefinition : AspectDefinition<ZoneTotalsEmptyData>
    {
        public override Guid TypeId { get; } = new Guid("5F641092-3E07-4B5A-9F4E-C2C1BC4E0414");

        public ZoneTotalsEmptyAspectDefinition()
        {
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool IsTemplate => false;

        protected override ZoneTotalsEmptyData CreateTypedAspectData()
        {
            return new ZoneTotalsEmptyData();
        }
    }

    [Serializable]
    public class ZoneTotalsEmptyData
    {
        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        public string EmptyZoneTagNumber => Resources.TotalsRowDescription;

        [Visible(false, true)]
        [Display(Name = nameof(PublicResources.EmptyCaption), ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(ColumnWidth = 1.8, ColumnWidthUnit = TypographyWidthUnit.Point)]
        public string EmptyZoneName => Resources.EmptyValue;
    }
}
