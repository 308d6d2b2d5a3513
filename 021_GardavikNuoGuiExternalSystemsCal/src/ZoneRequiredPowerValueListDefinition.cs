using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Rendered as a value list, one property per line, with a 10 cm header column inside a 16 cm
    /// table.
    /// </summary>
    [Visible(false)]
    [TableLayout(
        SuppressContainerColumns = true,
        ShowAsValueList = true,
        TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Cm,
        TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Cm)]
    public class ZoneRequiredPowerValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("EC836A13-84AD-4461-B42A-7092990D79A4");

        /// <summary>
        /// The false argument is passed straight to the base constructor.
        /// </summary>
        public ZoneRequiredPowerValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc)
            :base(zonesFunc, false)
        {
            // The zone group definition comes from the host building module and is handed to the
            // results definition.
            var zoneGroupDefinition = module.GetExternalDefinition<EpgSpaceGroupDefinition>();
            var zoneRequiredPowerResultsDefinition = module.GetOrCreateResultDefinition(()=> new ZoneRequiredPowerResultsDefinition(zoneGroupDefinition));

            // The coupling specification is taken from the results definition so the list is tied
            // to the same data as its columns.
            CouplingSpecification = AddZoneRequiredPowerResultsColumns(zoneRequiredPowerResultsDefinition);
        }

        public override string Caption => Resources.Caption_HeatLossRequiredPower;
        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds every row of the value list and returns the coupling of the given definition.
        /// </summary>
        private CouplingSpecification AddZoneRequiredPowerResultsColumns(
            ZoneRequiredPowerResultsDefinition definition)
        {
            // Columns are ordered by their numeric position, so the values decide the sequence in
            // which the rows appear.
            var t = definition.DataType;
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.BuildingType)), 0));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasForcedAirSupply)), 1));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasRadiatorHeating2012)), 2));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasFloorHeating2012)), 3));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasAirHeating2012)), 4));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasForcedAirSupply2012)), 5));
            // Fractional positions such as 5.5, 17.5 and 26.5 slot empty separator rows between
            // whole numbered groups without renumbering the rows around them.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyAfterForcedAirSupply)), 5.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasHeatingCoil)),6));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasHeatRecovery)),7));

            // The rows from here on are a fixed sequence of positions up to 41; a new row needs a
            // position that does not clash with an existing one.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.BuildingVentilationRate)), 8));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FacadeDistributionType)), 9));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.BuildingTypeFractionZ)), 10));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FractionZResidential)), 11));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasSeparatedHeatGeneration)),12));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FractionZNonResidential)),13));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FractionZResidential2012)),14));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FractionZ2012)),15));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.FractionZNonResidential2012)),16));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HasHeatRecovery2012)),17));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyBeforeHeatLossToOutside)),17.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.TransmissionLossToOutside)),18));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.TransmissionLossToUnheatedSpaces)),19));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.TransmissionLossToAdjacentBuilding)),20));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.TransmissionLossToGround)),21));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HeatLossToOutside2012)),22));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HeatLossToAdjacentBuilding2012)),23));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HeatLossPipesToUnheatedSpaces2012)),24));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HeatLossDuctsToUnheatedSpaces2012)),25));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.AdditionalFloorHeating2012)),26));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyBeforeInfiltration)),26.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.InfiltrationLoss)),27));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.VentilationLoss)),28));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.BuildingVentilationRate2012)),29));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.AdditionalVentilationAirPreHeating2012)),30));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.InfiltrationLoss2012)),31));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.PowerHeatingVentilationAir2012)),32));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.HeatLossNaturalAirSupply2012)),33));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyBeforeReheat)),33.5));
            // The reheat rows at 34 and 35 are framed by the empty separators at 33.5 and 35.5.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.ReheatFactor)),34));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.ReheatFactor2012)),35));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyAfterReheat)),35.5));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.AdditionalFloorHeating)),36));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.AdditionalVentilationAirPreHeating)),37));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.EmptyAfterAdditionalHeating)),37.5));
            // The required power and collective system contribution rows close the list at
            // positions 38 to 41.
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.RequiredPower)),38));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.PowerContributionToCollectiveSystem)),39));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.RequiredPower2012)),40));
            Columns.Add(new TableColumn(definition, t.GetProperty(nameof(ZoneRequiredPowerResults.PowerContributionToCollectiveSystem2012)),41));
            
            return definition.CouplingSpecification;
        }
    }
}
