/*
 * Builds the CalculationZone XML element for one EpgZone, writing its children in a fixed order:
 * identifying texts, references to the zone's heating, cooling, hot-water and ventilation systems,
 * then geometry, infiltration, ventilation capacity, grouped usage areas, open combustion units,
 * building parts, basement data and organisation sections. Systems are written only as unique
 * numbers from Calculation.Support, so the zone section depends on the numbering used for the
 * system sections elsewhere. Several children depend on the parent building export: the building
 * shape decides whether a multi-storey type is written, and the residential or non-residential
 * flags choose further elements. Optional helpers return null when there is nothing to write, and
 * the caller either skips the null or passes it to XElement.Add, which ignores null content.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// Zone export built on SpaceExport; the same EpgZone is passed to the base and also kept here
    /// under its specific type.
    /// </summary>
    internal class ZoneExport : SpaceExport
    {
        #region Constructors

        public ZoneExport(BuildingExport parentExport, EpgZone zone)
            : base(parentExport, zone)
        {
            Zone = zone;
            // The number is fetched once at construction and reused as the zone's Number child.
            ZoneNumber = Calculation.Support.GetUniqueEpgSpaceNumber(Zone);
        }

        #endregion

        #region Properties

        public EpgZone Zone { get; private set; }
        public int ZoneNumber { get; private set; }

        #endregion

        #region Public Members

        /// <summary>
        /// Children are appended in the order the output file lists them, so moving a call changes
        /// the element order in the XML.
        /// </summary>
        public XElement GetZoneSection()
        {
            var element = new XElement("CalculationZone");

            element.Add(new XElement("Number", ZoneNumber));
            // Each free-text field from the project space goes through FormattedWriter.CleanText
            // with false before it is written.
            element.Add(new XElement("SNumber", FormattedWriter.CleanText(Zone.ProjectSpace.SpaceNumber, false)));
            element.Add(new XElement("Name", FormattedWriter.CleanText(Zone.ProjectSpace.Name, false)));
            element.Add(new XElement("Description", FormattedWriter.CleanText(Zone.ProjectSpace.Description, false)));

            // The heating and cooling sections are left out entirely when the zone has no such
            // system.
            var heatingSystemSection = GetHeatingSystemSection();
            if (heatingSystemSection != null)
            {
                element.Add(heatingSystemSection);
            }

            var coolingSystemSection = GetCoolingSystemSection();
            if (coolingSystemSection != null)
            {
                element.Add(coolingSystemSection);
            }

            // Unlike heating and cooling, the TapwaterSystemen container is always written and
            // stays empty when the zone has no hot-water system.
            var dhwSystems = new XElement("TapwaterSystemen");
            element.Add(dhwSystems);
            var dhwSystemSection = GetDhwSystemSection();
            if (dhwSystemSection != null)
            {
                dhwSystems.Add(dhwSystemSection);
            }

            var ventilationSystemSection = GetVentilationSystemSection();
            if (ventilationSystemSection != null)
            {
                element.Add(ventilationSystemSection);
            }

            // The multi-storey type is written only when the building requirements for the current
            // variant give the MultiStoreyBuilding shape.
            if (ParentExport.Building.GetActualBuildingRequirements(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant).Conditions.BuildingShapeType ==
                BuildingShapeType.MultiStoreyBuilding)
            {
                var multiStoreyZoneType = GetMultiStoreyZoneType(Zone.MultiStoreyZoneType);

                element.Add(new XElement("TypeGebouwMeerlaags", multiStoreyZoneType));
            }

            var hasOutSidePerimeter = Zone.HasOutsidePerimeter;
            // Boolean flags are written as 1 or 0, and Perimeter follows only when the flag is 1.
            element.Add(new XElement("EigenPerimeter", hasOutSidePerimeter ? 1 : 0));
            if (hasOutSidePerimeter)
            {
                element.Add(new XElement("Perimeter", Zone.OutsidePerimeter.Value));
            }
            var zoneHeight = Zone.GetMaxHeight();
            element.Add(new XElement("MaxRuimteHoogte", zoneHeight.Value));

            bool hasQv10;
            double qv10;
            // Qv10Beschikbaar is always written, while Qv10 itself appears only when the
            // infiltration type is Qv10.
            GetInfiltrationData(out hasQv10, out qv10);
            element.Add(new XElement("Qv10Beschikbaar", hasQv10 ? 1 : 0));
            if (hasQv10)
            {
                element.Add(new XElement("Qv10", qv10));
            }

            double installedVentilationCapacity;
            // Qvinst is written only when the installed capacity is marked as higher than the
            // building decree requires.
            var hasVentilationCapacity = TryGetInstalledVentilationCapacity(out installedVentilationCapacity);
            if (hasVentilationCapacity)
            {
                element.Add(new XElement("Qvinst", installedVentilationCapacity));
            }

            var usageFunctionsSection = GetUsageFunctionsSection();
            element.Add(usageFunctionsSection);
            // This may be null when the zone has no open combustion unit, and Add then adds
            // nothing.
            var openCombustionUnits = GetOpenCombustionUnits();
            element.Add(openCombustionUnits);
            var buildingPartsSection = GetBuildingPartsSection();
            element.Add(buildingPartsSection);
            // Not in use because the heat bridges are now defined by the buildingcomponents.
            element.Add(new XElement("HeatBridges"));
            
            // ExtraCirculatie is written only for non-residential buildings whose fan power is
            // based on a flat rate.
            if (ParentExport.IsNonResidential && ParentExport.VentilationFanPowerBasedOnFlateRate)
            {
                // Extra circulation is always zero if the ventilation fan power is based on flate rate.
                element.Add(new XElement("ExtraCirculatie", 0));
            }

            // The local heat-recovery elements are written for residential buildings only.
            if (ParentExport.IsResidential)
            {
                LocalHeatRecoverySystemX(element);
            }

            // The Kelder flag is always written, and basement heights follow only for basement
            // zones.
            AddBasementElements(element);

            // The organisation export receives this zone export and appends its sections directly
            // to the zone element.
            var organisationExport = new OrganisationExport(this);
            organisationExport.AddOrganisationSections(element);

            return element;
        }

        /// <summary>
        /// Maps the multi-storey zone type to engine codes 1 to 8, from Standard = 1 to GroundFloor
        /// = 8; any other value throws.
        /// </summary>
        private static int GetMultiStoreyZoneType(MultiStoreyZoneType multiStoreyZoneType)
        {
            switch (multiStoreyZoneType)
            {
                case MultiStoreyZoneType.Standard:
                    return 1;
                case MultiStoreyZoneType.Corner:
                    return 2;
                case MultiStoreyZoneType.StandardOnTopFloor:
                    return 3;
                case MultiStoreyZoneType.CornerOnTopFloor:
                    return 4;
                case MultiStoreyZoneType.WholeBuilding:
                    return 5;
                case MultiStoreyZoneType.TopFloor:
                    return 6;
                case MultiStoreyZoneType.IntermediateFloor:
                    return 7;
                case MultiStoreyZoneType.GroundFloor:
                    return 8;
                default:
                    throw new ArgumentOutOfRangeException("multiStoreyZoneType");
            }
        }

        /// <summary>
        /// Unlike the other system helpers, this one returns a bare VentilationSystemNumber element
        /// with no wrapper, or null when the zone has no ventilation system.
        /// </summary>
        private XElement GetVentilationSystemSection()
        {
            XElement element = null;

            var ventilationSystem = Calculation.Support.GetEpgVentilationSystem(Zone);
            if (ventilationSystem != null)
            {
                var number = Calculation.Support.GetUniqueEpgVentilationSystemNumber(ventilationSystem);
                element = new XElement("VentilationSystemNumber", number);
            }

            return element;
        }

        /// <summary>
        /// Virtual, so a derived export can change it. It writes at most one unit, taken from the
        /// zone's ventilation data, and returns null when the zone has none.
        /// </summary>
        public virtual XElement GetOpenCombustionUnits()
        {
            var ventilationData = Zone.GetVentilation();
            if (ventilationData.ZoneHasOpenCombustionUnit)
            {
                var element = new XElement("OpenVerbrandingsToestellen");
                var openCombustionUnitElement = new XElement("OpenVerbrandingsToestel");

                int openCombustionUnitType;
                int? combustibleType;
                GetOpenCombustionUnitType(ventilationData.OpenCombustionUnitType, out openCombustionUnitType, out combustibleType);
                openCombustionUnitElement.Add(new XElement("Type", openCombustionUnitType));
                openCombustionUnitElement.Add(new XElement("NominaleBelasting", ventilationData.OpenCombustionUnitPower.Value));

                if (combustibleType != null)
                {
                    // Only the stove types set a fuel code, so Brandstof is written for stoves
                    // alone.
                    openCombustionUnitElement.Add(new XElement("Brandstof", combustibleType.Value));
                }

                element.Add(openCombustionUnitElement);

                return element;
            }

            return null;
        }

        /// <summary>
        /// Types 1 to 9 carry no fuel; the four stoves share type 10 and differ only in the fuel
        /// code 1 to 4. Unknown values throw, so the zero default is never returned.
        /// </summary>
        private void GetOpenCombustionUnitType(CombustionUnitType combustionUnitType, out int openCombustionUnit, out int? combustible)
        {
            openCombustionUnit = 0;
            // The non-stove cases never assign combustible, so this null is what they return, and
            // the caller then omits Brandstof.
            combustible = null;
            
            switch (combustionUnitType)
            {
                case CombustionUnitType.Geyser:
                    openCombustionUnit = 1;
                    break;
                case CombustionUnitType.AtmosphereUnit:
                    openCombustionUnit = 2;
                    break;
                case CombustionUnitType.BathGeyser:
                    openCombustionUnit = 3;
                    break;
                case CombustionUnitType.GasBoiler:
                    openCombustionUnit = 4;
                    break;
                case CombustionUnitType.ConventionalBoiler:
                    openCombustionUnit = 5;
                    break;
                case CombustionUnitType.NaturalDecorativeFirePlace:
                    openCombustionUnit = 6;
                    break;
                case CombustionUnitType.MechanicalDecorativeFirePlace:
                    openCombustionUnit = 7;
                    break;
                case CombustionUnitType.DecorativeFirePlace:
                    openCombustionUnit = 8;
                    break;
                case CombustionUnitType.FirePlace:
                    openCombustionUnit = 9;
                    break;
                case CombustionUnitType.GasStove:
                    openCombustionUnit = 10;
                    combustible = 1;
                    break;
                case CombustionUnitType.SolidStove:
                    openCombustionUnit = 10;
                    combustible = 2;
                    break;
                case CombustionUnitType.CoalStove:
                    openCombustionUnit = 10;
                    combustible = 3;
                    break;
                case CombustionUnitType.OilStove:
                    openCombustionUnit = 10;
                    combustible = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("combustionUnitType");
            }
        }

        /// <summary>
        /// Reads the zone's ventilation data and appends two children to the given zone element:
        /// the unit code, then the value under a unit-dependent name.
        /// </summary>
        private void LocalHeatRecoverySystemX(XElement element)
        {
            var ventilationData = Zone.GetVentilation();

            element.Add(new XElement("OpgaveAandeelWTW", GetLocalHeatRecoverySystemXUnitType(ventilationData.LocalHeatRecoverySystemXUnit)));

            // The element name is chosen from the unit: Fraction gives FractieWTW and any
            // other unit gives OppervlakteWTW. The value always comes from
            // LocalHeatRecoverySystemXValueBasedOnUnit.
            element.Add(new XElement((ventilationData.LocalHeatRecoverySystemXUnit ==
            LocalHeatRecoverySystemXUnit.Fraction ? "FractieWTW" : "OppervlakteWTW"), ventilationData.LocalHeatRecoverySystemXValueBasedOnUnit));

        }

        /// <summary>
        /// Fraction maps to 2 and Meter2 to 1; any other unit throws.
        /// </summary>
        private int GetLocalHeatRecoverySystemXUnitType(LocalHeatRecoverySystemXUnit localHeatRecoverySystemXUnit)
        {
            switch (localHeatRecoverySystemXUnit)
            {
                case LocalHeatRecoverySystemXUnit.Fraction:
                    return 2;
                case LocalHeatRecoverySystemXUnit.Meter2:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException("localHeatRecoverySystemXUnit");
            }
        }

        /// <summary>
        /// Besides the Kelder flag, a basement gets its wall height above foundry level from the
        /// ceiling height and its height below foundry level from the negated floor height.
        /// </summary>
        private void AddBasementElements(XElement element)
        {
            var isBasement = Zone.IsBasement;
            element.Add(new XElement("Kelder", isBasement ? 1 : 0));

            if (isBasement)
            {
                double basementWallHeightAboveItsFoundryLevel = (double) Zone.CalculateCeilingHeight();
                element.Add(new XElement("HoogteBuitenwand", basementWallHeightAboveItsFoundryLevel));

                // Negating makes a floor below the reference level positive; a floor height of
                // -1.2 is written as HoogteKelderwand 1.2.
                double basementWallHeightBelowItsFoundryLevel = -(double)Zone.CalculateFloorHeight();
                element.Add(new XElement("HoogteKelderwand", basementWallHeightBelowItsFoundryLevel));
            }
        }

        /// <summary>
        /// Returns a TapwaterSysteem holding the system's unique number, or null when the zone has
        /// no hot-water system.
        /// </summary>
        private XElement GetDhwSystemSection()
        {
            XElement element = null;

            var dhwSystem = Calculation.Support.GetEpgDhwSystem(Zone);
            if (dhwSystem != null)
            {
                element = new XElement("TapwaterSysteem");
                var number = Calculation.Support.GetUniqueEpgDhwSystemNumber(dhwSystem);
                element.Add(new XElement("Number", number));
            }

            return element;
        }

        /// <summary>
        /// Returns the cooling system's number plus one CoolingSupplySystem per supply system that
        /// the system's supply maps to this zone, or null when there is no cooling system.
        /// </summary>
        private XElement GetCoolingSystemSection()
        {
            XElement element = null;

            var coolingSystem = Calculation.Support.GetEpgCoolingSystem(Zone);
            if (coolingSystem != null)
            {
                element = new XElement("CoolingSystem");

                var coolingNumber = Calculation.Support.GetUniqueEpgCoolingSystemNumber(coolingSystem);
                element.Add(new XElement("Number", coolingNumber));

                var coolingSupplySystemsElement = new XElement("CoolingSupplySystems");
                element.Add(coolingSupplySystemsElement);

                // Supply elements follow the enumeration order of the zone's supply collection.
                foreach (var supplySystem in coolingSystem.Supply.ZoneToSupplySystemDictionary[Zone])
                {
                    var supplySystemElement = new XElement("CoolingSupplySystem");
                    coolingSupplySystemsElement.Add(supplySystemElement);

                    var supplyNumber = coolingSystem.Supply.GetUniqueEpgCoolingSupplySystemNumber(supplySystem);
                    supplySystemElement.Add(new XElement("Number", supplyNumber));
                }
            }

            return element;
        }

        /// <summary>
        /// Mirrors the cooling section: the heating system number, then one HeatSupplySystem per
        /// supply system mapped to this zone, or null without a heating system.
        /// </summary>
        private XElement GetHeatingSystemSection()
        {
            XElement element = null;

            var heatingSystem = Calculation.Support.GetEpgHeatingSystem(Zone);

            if (heatingSystem != null)
            {
                element = new XElement("HeatingSystem");

                var heatingNumber = Calculation.Support.GetUniqueEpgHeatingSystemNumber(heatingSystem);
                element.Add(new XElement("Number", heatingNumber));
                var heatSupplySystemsElement = new XElement("HeatSupplySystems");
                element.Add(heatSupplySystemsElement);

                foreach (var supplySystem in heatingSystem.Supply.ZoneToSupplySystemDictionary[Zone])
                {
                    var supplySystemElement = new XElement("HeatSupplySystem");
                    heatSupplySystemsElement.Add(supplySystemElement);

                    var supplyNumber = heatingSystem.Supply.GetUniqueEpgHeatingSupplySystemNumber(supplySystem);
                    supplySystemElement.Add(new XElement("Number", supplyNumber));
                }
            }

            return element;
        }

        /// <summary>
        /// Rooms are grouped by engine usage code, their usage areas for the current variant are
        /// summed, and each sum is scaled by the zone's correction factor. For example, office
        /// rooms of 20 and 30 m² with factor 1.1 give one BuildingFunction of Type 2 and Area 55.
        /// Residential and elderly-residential rooms share code 1, so their areas merge into one
        /// entry.
        /// </summary>
        private XElement GetUsageFunctionsSection()
        {
            var element = new XElement("BuildingFunctions");

            var correctionFactor = Zone.ProjectSpace.ZoneData.UsageAreaCorrectionFactor(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant);
            var calculatedRooms = Zone.CalculatedRooms;
            // GroupBy runs lazily in the foreach below and yields groups in the order their codes
            // first appear among the calculated rooms.
            var groupedUsageAreas = calculatedRooms.GroupBy(
                room => GetUsageFunction(room.Organisation.ActualData),
                room => room.GetUsageArea(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant),
                (usageFunction, areas) => new
                {
                    UsageFunction = usageFunction,
                    UsageArea = areas.Sum(area => (double)area) * (double)correctionFactor
                });

            foreach (var usageArea in groupedUsageAreas)
            {
                var usageFunctionElement = GetUsageFunctionSection(usageArea.UsageFunction, usageArea.UsageArea);
                element.Add(usageFunctionElement);
            }

            return element;
        }

        private static XElement GetUsageFunctionSection(int usageFunction, double usageArea)
        {
            var element = new XElement("BuildingFunction");

            element.Add(new XElement("Type", usageFunction));
            element.Add(new XElement("Area", usageArea));

            return element;
        }

        /// <summary>
        /// Maps a room's usage function to engine codes 1 to 15, using the detailed function where
        /// one usage function splits into two codes; an unlisted value throws.
        /// </summary>
        private static int GetUsageFunction(OrganisationData organisationData)
        {
            switch (organisationData.UsageFunction)
            {
                case UsageFunction.ResidentialFunction:
                case UsageFunction.ResidentialFunctionForElderly:
                    return 1;
                case UsageFunction.OfficeFunction:
                    return 2;
                case UsageFunction.AssemblyFunction:
                    return organisationData.DetailedAssemblyFunction == DetailedAssemblyFunction.ChildCare ? 4 : 3;
                case UsageFunction.HealthCareFunction:
                    return organisationData.DetailedHealthCareFunction == DetailedHealthCareFunction.BedriddenPatients ? 6 : 5;
                case UsageFunction.EducationFunction:
                    return 7;
                case UsageFunction.RetailFunction:
                    return 8;
                case UsageFunction.TemporaryAccommodationFunction:
                    // Temporary accommodation gives 9 inside a temporary accommodation building
                    // and 10 otherwise.
                    return organisationData.DetailedTemporaryAccommodationFunction == DetailedTemporaryAccommodationFunction.InTemporaryAccommodationBuilding ? 9 : 10;
                case UsageFunction.SportsFunction:
                    // Sports gives 12 for moderately heated practice and 11 otherwise.
                    return organisationData.DetailedSportsFunction == DetailedSportsFunction.SportsPracticeModeratelyHeated ? 12 : 11;
                case UsageFunction.DetentionFunction:
                    return 13;
                case UsageFunction.IndustrialFunction:
                    return 14;
                case UsageFunction.OtherFunction:
                    return 15;
            }
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Any infiltration type other than Qv10 yields false and 0, so no Qv10 value is written.
        /// </summary>
        private void GetInfiltrationData(out bool hasQv10, out double qv10)
        {
            var ventilationData = Zone.GetVentilation();

            hasQv10 = false;
            qv10 = 0;

            if (ventilationData.TypeForEpg == InfiltrationTypeEpg.Qv10)
            {
                hasQv10 = true;
                qv10 = ventilationData.Qv10.Value;
            }
        }

        /// <summary>
        /// Follows the Try pattern: returns the capacity flag and sets the capacity to 0 when the
        /// flag is false.
        /// </summary>
        private bool TryGetInstalledVentilationCapacity(out double installedVentilationCapacity)
        {
            var calculationData = Zone.GetVentilation();

            var hasVentilationCapacity = calculationData.InstalledVentilationCapacityHigherThanBuildingDecree;

            installedVentilationCapacity = hasVentilationCapacity ? calculationData.InstalledVentilationCapacity : 0;
            return hasVentilationCapacity;
        }

        #endregion
    }
}
