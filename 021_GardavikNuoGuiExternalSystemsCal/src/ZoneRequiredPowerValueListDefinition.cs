/*
 * Builds a hidden table for zones laid out as a value list, with fixed table and header widths and
 * no container columns. The constructor fetches the host's space group definition and gets or
 * creates the zone required power result definition bound to it. It then adds all the columns from
 * that definition in one pass. The coupling specification the table exposes is the result
 * definition's own, handed back once the columns are added. Zones come from the zonesFunc delegate
 * passed to the base class together with false.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [TableLayout(
        SuppressContainerColumns = true,
        ShowAsValueList = true,
        TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Cm,
        TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Cm)]
    public class ZoneRequiredPowerValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("EC836A13-84AD-4461-B42A-7092990D79A4");

        public ZoneRequiredPowerValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc)
            :base(zonesFunc, false)
        {
            var zoneGroupDefinition = module.GetExternalDefinition<EpgSpaceGroupDefinition>();
            // A factory is passed here, unlike the parameterless generic calls used for other
            // result definitions, because this definition's constructor needs the space group
            // definition fetched on the line above.
            var zoneRequiredPowerResultsDefinition = module.GetOrCreateResultDefinition(()=> new ZoneRequiredPowerResultsDefinition(zoneGroupDefinition));

            // CouplingSpecification is a getter-only auto-property, so it can be assigned only
            // here in the constructor.
            CouplingSpecification = AddZoneRequiredPowerResultsColumns(zoneRequiredPowerResultsDefinition);
        }

        public override string Caption => Resources.Caption_HeatLossRequiredPower;
        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Appends one column per ZoneRequiredPowerData property to Columns, then returns the
        /// definition's coupling specification for the constructor to store. Each property is found
        /// by name on definition.DataType, so that type must expose every one of these names,
        /// because Type.GetProperty returns null for any name it lacks.
        /// </summary>
        private CouplingSpecification AddZoneRequiredPowerResultsColumns(
            ZoneRequiredPowerResultsDefinition definition)
        {
            var t = definition.DataType;
            // The third argument rises with each column: every whole number from 0 to 41 appears
            // once, and the six Empty* properties get half values between their neighbours, giving
            // 48 columns. A new column should keep the sequence by taking a value between the two
            // it sits between; for example, 17.5 comes after HasHeatRecovery2012 at 17 and before
            // TransmissionLossToOutside at 18.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.BuildingType)), 0));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasForcedAirSupply)), 1));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasRadiatorHeating2012)), 2));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasFloorHeating2012)), 3));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasAirHeating2012)), 4));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasForcedAirSupply2012)), 5));
            // EmptyAfterForcedAirSupply takes 5.5 so that it falls between HasForcedAirSupply2012
            // at 5 and HasHeatingCoil at 6.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyAfterForcedAirSupply)), 5.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasHeatingCoil)),6));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasHeatRecovery)),7));

            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.BuildingVentilationRate)), 8));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FacadeDistributionType)), 9));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.BuildingTypeFractionZ)), 10));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FractionZResidential)), 11));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasSeparatedHeatGeneration)),12));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FractionZNonResidential)),13));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FractionZResidential2012)),14));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FractionZ2012)),15));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.FractionZNonResidential2012)),16));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HasHeatRecovery2012)),17));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyBeforeHeatLossToOutside)),17.5));
            // Transmission losses to outside, unheated spaces, adjacent building and ground take
            // 18 to 21. They are followed by the 2012 heat loss columns at 22 to 26.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.TransmissionLossToOutside)),18));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.TransmissionLossToUnheatedSpaces)),19));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.TransmissionLossToAdjacentBuilding)),20));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.TransmissionLossToGround)),21));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HeatLossToOutside2012)),22));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HeatLossToAdjacentBuilding2012)),23));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HeatLossPipesToUnheatedSpaces2012)),24));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HeatLossDuctsToUnheatedSpaces2012)),25));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.AdditionalFloorHeating2012)),26));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyBeforeInfiltration)),26.5));
            // After EmptyBeforeInfiltration at 26.5, the infiltration and ventilation values take
            // 27 to 33, the plain ones first and then the 2012 ones.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.InfiltrationLoss)),27));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.VentilationLoss)),28));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.BuildingVentilationRate2012)),29));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.AdditionalVentilationAirPreHeating2012)),30));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.InfiltrationLoss2012)),31));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.PowerHeatingVentilationAir2012)),32));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.HeatLossNaturalAirSupply2012)),33));
            // EmptyBeforeReheat at 33.5 and EmptyAfterReheat at 35.5 bracket the two reheat factor
            // columns at 34 and 35.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyBeforeReheat)),33.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.ReheatFactor)),34));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.ReheatFactor2012)),35));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyAfterReheat)),35.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.AdditionalFloorHeating)),36));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.AdditionalVentilationAirPreHeating)),37));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.EmptyAfterAdditionalHeating)),37.5));
            // Required power and its contribution to the collective system come last, first the
            // plain pair at 38 and 39 and then the 2012 pair at 40 and 41.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.RequiredPower)),38));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.PowerContributionToCollectiveSystem)),39));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.RequiredPower2012)),40));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerData.PowerContributionToCollectiveSystem2012)),41));
            
            return definition.CouplingSpecification;
        }
    }
}
