/*
 * Supplies a hidden, non-template aspect whose data object is a RoomTotalsEmptyData, so each
 * request for aspect data yields a fresh instance of those filler cells.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class RoomTotalsEmptyAspectDefinition : AspectDefinition<RoomTotalsEmptyData>
    {
        public override Guid TypeId { get; } = new Guid("86C89204-693F-4B32-AEF1-99A4D147D74E");

        public RoomTotalsEmptyAspectDefinition(EpgSpaceGroupDefinition zoneGroupDefinition)
        {
            // The coupling is derived from the given zone group definition once, here, and can't
            // change afterward because the property has only a getter.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification
                                            (zoneGroupDefinition);
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool IsTemplate => false;

        protected override RoomTotalsEmptyData CreateTypedAspectData()
        {
            return new RoomTotalsEmptyData();
        }
    }
}
