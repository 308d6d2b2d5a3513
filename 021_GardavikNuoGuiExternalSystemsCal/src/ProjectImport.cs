/*
 * Reads a heat loss calculation result XML and turns it into typed result objects that are
 * attached, through SetResultData with the current calculation process, to the project, the zone
 * groups, rooms, building parts and constructions. Import first reads the project conditions,
 * which yield the building type, and then the building: its totals, one zone or a list of zones,
 * the rooms with their ventilation, reheat and building part rows, and finally the constructions.
 * Numeric codes in the XML are turned into enums by small static mapping methods; most of them
 * throw InvalidOperationException on an unknown code. Building part results are gathered across
 * all rooms in an instance dictionary and written only after every room has been read, because one
 * part can appear in several rooms and as both a plain and a frame number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using HostBuildingModule = Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using LengthInMeter = Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMeter;
using Gardavik.Plugin.HostModules;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Imports the result of the heat loss calculation.
    /// This imports the XML data into the result data of the project.
    /// </summary>
    internal class ProjectImport
    {
        /// <summary>
        /// Used only to notify the user when the XML holds no Building element.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ProjectImport));
        /// <summary>
        /// A NumberFormatInfo built with its parameterless constructor is culture-independent, so
        /// the number elements read with it parse the same way whatever the current culture is.
        /// </summary>
        private readonly NumberFormatInfo _nfi = new NumberFormatInfo();
        /// <summary>
        /// Holds one result object per building part while rooms are read. The key is the part
        /// returned by _uniqueNumbers, so every room that lists the same part, and a plain and a
        /// frame number that resolve to the same part, all write into one entry.
        /// </summary>
        private readonly Dictionary<BuildingPartBase, BuildingPartResults> _buildingPartResults = new Dictionary<BuildingPartBase, BuildingPartResults>();
        private readonly ModuleBase _module;
        /// <summary>
        /// Set by the caller and not taken from the XML; it picks which boiler power element is
        /// read per zone and is copied onto the room, reheat and zone power results.
        /// </summary>
        private readonly HeatLossCalculationMethod _calculationMethod;
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Resolves the numbers written in the XML (zone, room, building part, construction) back
        /// to project objects; building part and construction lookups also report whether the
        /// number stands for a frame.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="calculationMethod">Type of calculation method used in the import.</param>
        public ProjectImport(ModuleBase module, HeatLossCalculationMethod calculationMethod, CalculationProcessBase calculationProcess, UniqueNumbers uniqueNumbers)
        {
            // The dependencies are only stored; the import reads the host project through _module
            // each time it needs it.
            _module = module;
            _calculationMethod = calculationMethod;
            _calculationProcess = calculationProcess;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Imports the result data from XML to a dataContainer.
        /// </summary>
        public void Import(XContainer xmlDocument)
        {
            // The building type drives the display of some outputs (i.e., object heated area total is only
            // shown for non-residential)
            var buildingType = ImportProjectConditions(xmlDocument);

            // Runs after the project conditions because the building type read there is passed
            // down to every zone's required power data.
            ImportBuilding(xmlDocument, buildingType);
        }

        #region Project Conditions

        /// <summary>
        /// Imports all ProjectConditions in XML to an EPB data object.
        /// </summary>
        private ResultsBuildingType ImportProjectConditions(XContainer document)
        {
            // A fresh conditions object is filled field by field and attached to the project only
            // once every field is read, at the end of this method.
            var projectConditions = new ProjectConditionsData();

            // This controls the display of many outputs
            projectConditions.BuildingType = document.GetValue("./HeatLoss/Building/Type", GetBuildingType);

            // Stored as read from the XML and independent of the _calculationMethod field: code 0
            // gives Method2012 and code 1 gives Method2017.
            projectConditions.CalculationMethod = document.GetValue("./HeatLoss/ProjectSettings/VersionPublications", GetCalculationMethod);
            projectConditions.HasStandardOutsideTemperature = document.GetBool("./HeatLoss/ProjectSettings/StandardOutsideTemperature", 1);
            // Passes 2 where most flags in this method pass 1, so this setting uses a different
            // code in the XML than its neighbours.
            projectConditions.HasDetailedHeatContentDetermination = document.GetNullableBool("./HeatLoss/ProjectSettings/MethodHeatContent", 2);
            projectConditions.ThermalMassType = document.GetNullableValue("./HeatLoss/ProjectSettings/ThermalMass", GetThermalMassType);
            projectConditions.GrossBuildingVolume = (VolumeInMeter3?)document.GetNullableDouble("./HeatLoss/ProjectSettings/GrossVolumeOfBuilding");
            projectConditions.BuildingTimeConstant = document.GetNullableDouble("./HeatLoss/ProjectSettings/TimeConstantBuilding");
            projectConditions.BaseDesignOutsideTemperature = (AirTemperature?)document.GetNullableDouble("./HeatLoss/ProjectSettings/BasicOutsideTemperature");
            projectConditions.CorrectionTemperature = (AirTemperatureRise?)document.GetNullableDouble("./HeatLoss/ProjectSettings/CorrectionTemperature");
            // The only temperature here read with GetDouble and not the nullable form, so the
            // outside temperature is the one required value among the project settings.
            projectConditions.OutsideTemperature = (AirTemperature)document.GetDouble("./HeatLoss/ProjectSettings/OutsideTemperature");


            bool accordanceWithBuildingCode = document.GetBool("./HeatLoss/Building/AccordanceWithBuildingCode", 1);
            // The building code is only read when AccordanceWithBuildingCode is set; otherwise the
            // property is null whatever the XML holds. When read, code 1 gives Year2003 and any
            // other code gives Year2012.
            projectConditions.ComplianceToBuildingDecree = accordanceWithBuildingCode ? document.GetNullableValue("./HeatLoss/Building/BuildingCode", GetYearOfBuildingDecree) : null;
            projectConditions.ComplianceToVentilationRequirements = document.GetBool("./HeatLoss/Building/BuildingCodeControl", 1);
            projectConditions.HasOpenableWindows = document.GetNullableBool("./HeatLoss/Building/OpenableWindows", 1);
            projectConditions.IsElderlyHome = document.GetNullableBool("./HeatLoss/Building/ElderlyHome", 1);
            projectConditions.BuildingStyle = document.GetNullableValue("./HeatLoss/Building/BuildingStyle", GetBuildingStyle);
            projectConditions.CertaintyClass = document.GetNullableValue("./HeatLoss/Building/CertaintyClass", GetCertaintyClass);
            projectConditions.CzValue = document.GetNullableDouble("./HeatLoss/Building/CzValue");
            projectConditions.HasSingleOutsideWall = document.GetNullableBool("./HeatLoss/Building/SingleOutsideWall", 1);
            projectConditions.HasSeparateGeneratorsPerZone = document.GetNullableBool("./HeatLoss/Building/HeatGeneration", 1);
            projectConditions.HasHigherDesignIndoorTemperature = document.GetNullableBool("./HeatLoss/Building/HigherIndoorTemperatures", 1);
            projectConditions.HasRcAboveLimit = document.GetNullableBool("./HeatLoss/Building/AverageRcMoreThan35", 1);
            projectConditions.BuildingKind = document.GetNullableValue("./HeatLoss/Building/ThermalBridges", GetBuildingKind);
            projectConditions.AdditionalHeatTransferThermalBridges = document.GetNullableDouble("./HeatLoss/Building/SurtaxThermalBridges");
            // Passes 0 where its neighbours pass 1; the element name states the negation of the
            // property it fills.
            projectConditions.InfiltrationComplianceToBuildingDecree = document.GetNullableBool("./HeatLoss/Building/InfiltrationNotBuildingCode", 0);
            projectConditions.BuildingLength = (LengthInMeter?)document.GetNullableDouble("./HeatLoss/Building/LengthBuilding");
            projectConditions.BuildingWidth = (LengthInMeter?)document.GetNullableDouble("./HeatLoss/Building/WidthBuilding");
            projectConditions.BuildingHeight = (LengthInMeter?)document.GetNullableDouble("./HeatLoss/Building/HeightBuilding");
            projectConditions.CorrectionFactorWind = (Fraction?)document.GetNullableDouble("./HeatLoss/Building/CorrectionFwind");
            projectConditions.BuildingShapeType = document.GetNullableValue("./HeatLoss/Building/BuildingType", GetBuildingShapeType);
            // The with-hood and flat building subtypes are read independently of
            // BuildingShapeType, so both may be filled if both elements are present.
            projectConditions.BuildingWithHoodType = document.GetNullableValue("./HeatLoss/Building/BuildingTypeRoofcap", GetBuildingWithHoodType);
            projectConditions.BuildingWithoutHoodType = document.GetNullableValue("./HeatLoss/Building/BuildingTypeFlat", GetBuildingWithoutHoodType);
            projectConditions.FacadeType = document.GetNullableValue("./HeatLoss/Building/TypeOfFacade", GetFacadeType);
            projectConditions.YearOfBuilding = document.GetNullableInt("./HeatLoss/Building/YearOfConstruction");
            projectConditions.IsRenovated = document.GetNullableBool("./HeatLoss/Building/HasRenovated", 1);
            projectConditions.ThermalMassTypeReheatIsRelevant = document.GetNullableBool("./HeatLoss/Building/GravityBuildingInReport", 1);
            projectConditions.ThermalMassTypeReheat = document.GetNullableValue("./HeatLoss/Building/StorageCapacityBuilding", GetThermalMassTypeReheat);
            projectConditions.FloorsWallsDirectlyOnGround = document.GetBool("./HeatLoss/Building/SlabOnGround", 1);
            projectConditions.GroundWaterLevel = document.GetNullableValue("./HeatLoss/Building/GroundwaterLevel", GetGroundWaterLevel);
            projectConditions.GroundWaterFactor = (Factor?)document.GetNullableDouble("./HeatLoss/Building/GroundFactor");
            projectConditions.BuildingGrossPerimeter = (LengthInMeter?)document.GetNullableDouble("./HeatLoss/Building/GrossPerimeterOfBuilding");
            projectConditions.BuildingGrossFloorArea = (Area?)document.GetNullableDouble("./HeatLoss/Building/GrossGroundSurfaceOfBuilding");
            projectConditions.BuildingDepthBelowGround = (LengthInMeter?)document.GetNullableDouble("./HeatLoss/Building/AverageDepthZ");

            // Attaches the filled conditions to the project under the current calculation process
            // before the building is imported.
            _module.Host.Project.SetResultData(projectConditions, _calculationProcess);

            // Handed back through Import to ImportBuilding and on to each zone's required power
            // data.
            return projectConditions.BuildingType;
        }

        /// <summary>
        /// Codes are not ordered by mass: 1 is Heavy, 2 is Light and 3 is Medium. int.Parse throws
        /// FormatException before the switch is reached if the text is not an integer.
        /// </summary>
        private static ThermalMassType GetThermalMassType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ThermalMassType.Heavy;
                case 2:
                    return ThermalMassType.Light;
                case 3:
                    return ThermalMassType.Medium;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 1 is Residential, 2 NonResidential and 3 Combination; the value decides which
        /// outputs are shown later on.
        /// </summary>
        private static ResultsBuildingType GetBuildingType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsBuildingType.Residential;
                case 2:
                    return ResultsBuildingType.NonResidential;
                case 3:
                    return ResultsBuildingType.Combination;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Maps the publication version code: 0 to the 2012 method and 1 to the 2017 method,
        /// anything else throws.
        /// </summary>
        private static HeatLossCalculationMethod GetCalculationMethod(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return HeatLossCalculationMethod.Method2012;
                case 1:
                    return HeatLossCalculationMethod.Method2017;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        private static YearOfBuildingDecreeType GetYearOfBuildingDecree(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return YearOfBuildingDecreeType.Year2003;
                default:
                    // Any code other than 1, including unknown ones, maps to Year2012 instead of
                    // throwing.
                    return YearOfBuildingDecreeType.Year2012;
            }
        }

        /// <summary>
        /// Six codes for the building's position relative to neighbours, from detached (1) up to an
        /// apartment with four or more neighbours (6).
        /// </summary>
        private static BuildingStyle GetBuildingStyle(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return BuildingStyle.Detached;
                case 2:
                    return BuildingStyle.SemiDetached;
                case 3:
                    return BuildingStyle.RowHouse;
                case 4:
                    return BuildingStyle.ApartmentTwoNeighbors;
                case 5:
                    return BuildingStyle.ApartmentThreeNeighbors;
                case 6:
                    return BuildingStyle.ApartmentFourOrMoreNeighbors;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 4 map to classes A to D in order.
        /// </summary>
        private static CertaintyClass GetCertaintyClass(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return CertaintyClass.ClassA;
                case 2:
                    return CertaintyClass.ClassB;
                case 3:
                    return CertaintyClass.ClassC;
                case 4:
                    return CertaintyClass.ClassD;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 4 choose how thermal bridges are treated, ending with Other for code 4.
        /// </summary>
        private static BuildingKind GetBuildingKind(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return BuildingKind.NewBuildingWithMinimizedThermalBridges;
                case 2:
                    return BuildingKind.NewBuilding;
                case 3:
                    return BuildingKind.BuildingWithInsideInsulation;
                case 4:
                    return BuildingKind.Other;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 1 means the with-hood subtype at BuildingTypeRoofcap applies, code 2 the flat
        /// subtype at BuildingTypeFlat; code 3 has no subtype element.
        /// </summary>
        private static BuildingShapeType GetBuildingShapeType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return BuildingShapeType.BuildingWithHood;
                case 2:
                    return BuildingShapeType.BuildingWithoutHood;
                case 3:
                    return BuildingShapeType.MultiStoreyBuilding;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 and 2 are row positions, 3 and 4 are detached variants that differ by roof
        /// shape.
        /// </summary>
        private static BuildingWithHoodType GetBuildingWithHoodType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return BuildingWithHoodType.MiddleRow;
                case 2:
                    return BuildingWithHoodType.CornerRow;
                case 3:
                    return BuildingWithHoodType.DetachedWithPointedRoof;
                case 4:
                    return BuildingWithHoodType.DetachedWithSemiFlatRoof;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Same row positions as the with-hood mapping, but code 3 is a single detached value with
        /// no roof distinction.
        /// </summary>
        private static BuildingWithoutHoodType GetBuildingWithoutHoodType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return BuildingWithoutHoodType.MiddleRow;
                case 2:
                    return BuildingWithoutHoodType.CornerRow;
                case 3:
                    return BuildingWithoutHoodType.Detached;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 3 and 4 both describe double-skin facades and differ only in whether the gap is
        /// interrupted or continuous.
        /// </summary>
        private static FacadeType GetFacadeType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return FacadeType.StandardFacade;
                case 2:
                    return FacadeType.InternalGallery;
                case 3:
                    return FacadeType.DoubleSkinFacadeWithInterruptedGap;
                case 4:
                    return FacadeType.DoubleSkinFacadeWithContinuousGap;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Only two codes: 1 for light or medium mass and 2 for heavy.
        /// </summary>
        private static ThermalMassTypeReheat GetThermalMassTypeReheat(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ThermalMassTypeReheat.LightMedium;
                case 2:
                    return ThermalMassTypeReheat.Heavy;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes run from the deepest groundwater (1, more than one meter below floor level) to
        /// groundwater at floor level (3).
        /// </summary>
        private static GroundWaterLevel GetGroundWaterLevel(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return GroundWaterLevel.DeeperThanOneMeterBelowFloorLevel;
                case 2:
                    return GroundWaterLevel.ToOneMeterBelowFloorLevel;
                case 3:
                    return GroundWaterLevel.OnFloorLevel;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        #endregion Project Conditions

        #region Building

        /// <summary>
        /// Takes the first Building element anywhere in the document. If there is none, the user is
        /// notified and nothing else is imported, though the project conditions stored earlier stay
        /// attached.
        /// </summary>
        private void ImportBuilding(XContainer document, ResultsBuildingType buildingType)
        {
            var buildingElement = document.Descendants("Building").FirstOrDefault();
            if (buildingElement != null)
            {
                var project = _module.Host.Project;
                var buildingResults = new HeatLossBuildingResults();
                // The building results object is attached first and then filled by ImportTotals
                // through the same reference.
                project.SetResultData(buildingResults, _calculationProcess);
                var totalsElement = buildingElement.Element("BuildingTotals");
                ImportTotals(totalsElement, buildingResults);

                // Without zone output the whole building is imported as a single zone: the
                // building element stands in for the zone element and BuildingTotals for its
                // totals, and the zone group is found from the project's rooms rather than from a
                // number in the XML.
                var hasZoneOutput = buildingElement.GetBool("./ZoneOutput", 1);
                if (!hasZoneOutput)
                {
                    var epgSpaceGroup = GetSingleZone(_module);
                    ImportZone(buildingElement, totalsElement, epgSpaceGroup, buildingType);
                }
                else
                {
                    ImportZones(buildingElement, buildingType);
                }

                // Rooms and constructions are imported after the zones in both zone modes.
                ImportRooms(buildingElement);
                ImportConstructions(buildingElement);
            }
            else
            {
                Logger.NotifyUser((ErrorKey)195);
            }
        }

        /// <summary>
        /// Shared by building and zone results through IHeatLossResults. All ten values are read
        /// with GetDouble, so each is treated as required; StatisticalIndicator1 is the per square
        /// meter loss and StatisticalIndicator2 the per cubic meter loss.
        /// </summary>
        private static void ImportTotals(XContainer totalsElement, IHeatLossResults results)
        {
            results.ReheatFactor = (PowerInWatt)totalsElement.GetDouble("./ReheatFactor");
            results.HeatLossTransmission = (PowerInWatt)totalsElement.GetDouble("./Transmission");
            results.HeatLossVentilation = (PowerInWatt)totalsElement.GetDouble("./Ventilation");
            results.HeatLossTotal = (PowerInWatt)totalsElement.GetDouble("./Total");
            results.HeatLossPerSquareMeter = (PowerInWattPerMeter2)totalsElement.GetDouble("./StatisticalIndicator1");
            results.HeatLossPerCubicMeter = (PowerInWattPerMeter3)totalsElement.GetDouble("./StatisticalIndicator2");
            results.HeatedArea = (Area)totalsElement.GetDouble("./TotalHeatedArea");
            results.HeatedVolume = (VolumeInMeter3)totalsElement.GetDouble("./TotalHeatedVolume");
            results.TotalArea = (Area)totalsElement.GetDouble("./TotalArea");
            results.TotalVolume = (VolumeInMeter3)totalsElement.GetDouble("./TotalVolume");
        }

        /// <summary>
        /// Collects the EPG space group that is the parent of each calculated room. Single throws
        /// InvalidOperationException when the rooms give no group at all or more than one distinct
        /// group, so the single-zone mode needs every calculated room to belong to the same group.
        /// </summary>
        private GroupBase GetSingleZone(ModuleBase module)
        {
            var epgSpaceDefinitionId = module.GetExternalDefinition<HostBuildingModule.EpgSpaceGroupDefinition>().TypeId;
            return module.Host.Rooms
                .Where(x => x.CalculatedResolved(module))
                .Select(x => x.GetAspectData<NativeRoomData>(_calculationProcess).GetParentGroup(epgSpaceDefinitionId))
                .Distinct()
                .Single();
        }

        /// <summary>
        /// Each Zone element carries its own Totals child and a Number that identifies its group.
        /// </summary>
        private void ImportZones(XNode buildingElement, ResultsBuildingType buildingType)
        {
            var zoneElements = buildingElement.GetChildElements("./Zones/Zone");
            foreach (var zoneElement in zoneElements)
            {
                var totalsElement = zoneElement.Element("Totals");
                var epgSpaceGroup = GetZoneGroup(zoneElement);
                ImportZone(zoneElement, totalsElement, epgSpaceGroup, buildingType);
            }
        }

        /// <summary>
        /// The Number element must exist: Element returns null when it is missing and reading Value
        /// from it throws.
        /// </summary>
        private GroupBase GetZoneGroup(XContainer zoneElement)
        {
            var zoneNumber = int.Parse(zoneElement.Element("Number").Value, _nfi);
            return _uniqueNumbers.GetGroup(zoneNumber);
        }

        /// <summary>
        /// The zone results are attached to the group before they are filled, and the required
        /// power data is imported last, on the same group, as a separate result object.
        /// </summary>
        private void ImportZone(XContainer zoneElement, XElement totalsElement, GroupBase epgSpaceGroup, ResultsBuildingType buildingType)
        {
            var results = new HeatLossZoneResults();
            epgSpaceGroup.SetResultData(results, _calculationProcess);

            ImportZoneData(zoneElement, results);
            ImportTotals(totalsElement, results);

            // Dependent on results
            ImportRequiredPower(zoneElement, epgSpaceGroup, buildingType);
        }

        /// <summary>
        /// NumberOfHeatedZones is mapped to the count of adjacent dwellings; a missing element
        /// leaves the value empty.
        /// </summary>
        private static void ImportZoneData(XContainer zoneElement, HeatLossZoneResults results)
        {
            ResultsNumberOfAdjacentDwellings? value = zoneElement.GetNullableValue("./NumberOfHeatedZones", GetNumberOfAdjacentDwellings);
            results.NumberOfAdjacentDwellings = value;
            results.CzValue = zoneElement.GetNullableDouble("./CzValue");
        }

        /// <summary>
        /// Codes 0 to 3 are exact counts and code 4 means four or more.
        /// </summary>
        private static ResultsNumberOfAdjacentDwellings GetNumberOfAdjacentDwellings(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return ResultsNumberOfAdjacentDwellings.Zero;
                case 1:
                    return ResultsNumberOfAdjacentDwellings.One;
                case 2:
                    return ResultsNumberOfAdjacentDwellings.Two;
                case 3:
                    return ResultsNumberOfAdjacentDwellings.Three;
                case 4:
                    return ResultsNumberOfAdjacentDwellings.FourOrMore;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// The element to read, BoilerThermalpower2017 or BoilerThermalpower2012, is chosen by the
        /// _calculationMethod field set in the constructor, not by the version read from the
        /// project settings.
        /// </summary>
        private void ImportRequiredPower(XContainer zoneElement, DataContainerBase dataContainer, ResultsBuildingType buildingType)
        {
            var zoneRequiredPowerData = new ZoneRequiredPowerData
            {
                CalculationMethod = _calculationMethod
            };
            // Attached before its fields are filled; the building type is set afterwards from the
            // value read with the project conditions.
            dataContainer.SetResultData(zoneRequiredPowerData, _calculationProcess);

            var powerElement = zoneElement.GetChildElement(_calculationMethod == HeatLossCalculationMethod.Method2017 ? "./BoilerThermalpower2017" : "./BoilerThermalpower2012");
            zoneRequiredPowerData.BuildingType = buildingType;

            if (_calculationMethod == HeatLossCalculationMethod.Method2017)
            {
                ImportRequiredPowerForMethod2017(powerElement, zoneRequiredPowerData);
            }
            else
            {
                ImportRequiredPowerForMethod2012(powerElement, zoneRequiredPowerData);
            }
        }

        /// <summary>
        /// Fills only the 2017 properties, so after a 2017 import every property ending in 2012
        /// keeps its default.
        /// </summary>
        private static void ImportRequiredPowerForMethod2017(XContainer powerElement, ZoneRequiredPowerData data)
        {
            data.HasForcedAirSupply = powerElement.GetNullableBool("./ForcedAirSupply", 1);
            data.HasHeatingCoil = powerElement.GetNullableBool("./HeatingCoil", 1);
            data.HasHeatRecovery = powerElement.GetNullableBool("./HeatRecovery", 1);
            data.BuildingVentilationRate = powerElement.GetNullableDouble("./AirFlowRate");
            // The SingleOutsideWall element is mapped to a facade distribution type: code 1 is
            // AccordingToGeometry and any other code OppositeFacades.
            data.FacadeDistributionType = powerElement.GetNullableValue("./SingleOutsideWall", GetFacadeDistributionType);
            data.BuildingTypeFractionZ = powerElement.GetNullableValue("./BuildingTypeFractionZ", GetBuildingTypeFractionZ);
            data.FractionZResidential = powerElement.GetNullableDouble("./FractionZW");
            data.HasSeparatedHeatGeneration = powerElement.GetNullableBool("./SeperatedHeatGeneration", 1);
            data.FractionZNonResidential = powerElement.GetNullableDouble("./FractionZU");
            data.TransmissionLossToOutside = powerElement.GetNullableDouble("./TransmissionOutside");
            data.TransmissionLossToUnheatedSpaces = powerElement.GetNullableDouble("./TransmissionUnheated");
            data.TransmissionLossToAdjacentBuilding = powerElement.GetNullableDouble("./TransmissionAdjacent");
            data.TransmissionLossToGround = powerElement.GetNullableDouble("./TransmissionSoil");
            data.InfiltrationLoss = powerElement.GetNullableDouble("./Infiltration");
            data.VentilationLoss = powerElement.GetNullableDouble("./Ventilation");
            data.ReheatFactor = powerElement.GetNullableDouble("./OperatingRestrictions");
            data.AdditionalFloorHeating = powerElement.GetNullableDouble("./AdditionalFloorHeating");
            data.AdditionalVentilationAirPreHeating = powerElement.GetNullableDouble("./AdditionalPreHeating");
            data.RequiredPower = powerElement.GetNullableDouble("./Total");
            data.PowerContributionToCollectiveSystem = powerElement.GetNullableDouble("./Collective");
        }

        /// <summary>
        /// Fills only the properties ending in 2012, so the 2017 set keeps its defaults. Some
        /// element names differ from the 2017 form for similar values, such as Floors and
        /// PreHeating here against AdditionalFloorHeating and AdditionalPreHeating there.
        /// </summary>
        private static void ImportRequiredPowerForMethod2012(XElement powerElement, ZoneRequiredPowerData data)
        {
            data.HasRadiatorHeating2012 = powerElement.GetNullableBool("./RadiatorHeating", 1);
            data.HasFloorHeating2012 = powerElement.GetNullableBool("./FloorHeating", 1);
            data.HasAirHeating2012 = powerElement.GetNullableBool("./AirHeating", 1);
            data.HasForcedAirSupply2012 = powerElement.GetNullableBool("./ForcedAirSupply", 1);
            data.FractionZResidential2012 = powerElement.GetNullableDouble("./FractionZW");
            data.FractionZ2012 = powerElement.GetNullableDouble("./FractionZ");
            data.FractionZNonResidential2012 = powerElement.GetNullableDouble("./FractionZU");
            data.HasHeatRecovery2012 = powerElement.GetNullableBool("./HeatRecovery", 1);
            data.HeatLossToOutside2012 = powerElement.GetNullableDouble("./Outside");
            data.HeatLossToAdjacentBuilding2012 = powerElement.GetNullableDouble("./AdjacentBuilding");
            data.HeatLossPipesToUnheatedSpaces2012 = powerElement.GetNullableDouble("./Pipes");
            data.HeatLossDuctsToUnheatedSpaces2012 = powerElement.GetNullableDouble("./Ducts");
            data.AdditionalFloorHeating2012 = powerElement.GetNullableDouble("./Floors");
            data.BuildingVentilationRate2012 = powerElement.GetNullableDouble("./AirFlowRate");
            data.AdditionalVentilationAirPreHeating2012 = powerElement.GetNullableDouble("./PreHeating");
            data.InfiltrationLoss2012 = powerElement.GetNullableDouble("./Infiltration");
            data.PowerHeatingVentilationAir2012 = powerElement.GetNullableDouble("./Reheating");
            data.HasNaturalAirSupply2012 = powerElement.GetNullableBool("./NaturalAirSupply", 1);
            data.HeatLossNaturalAirSupply2012 = powerElement.GetNullableDouble("./FreshAirSupply");
            data.ReheatFactor2012 = powerElement.GetNullableDouble("./ReheatFactor");
            data.RequiredPower2012 = powerElement.GetNullableDouble("./Total");
            data.PowerContributionToCollectiveSystem2012 = powerElement.GetNullableDouble("./Collective");
        }

        private static FacadeDistributionType GetFacadeDistributionType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return FacadeDistributionType.AccordingToGeometry;
                default:
                    // Any code other than 1 maps to OppositeFacades.
                    return FacadeDistributionType.OppositeFacades;
            }
        }

        /// <summary>
        /// Codes 1 to 3 choose the building type used for the fraction Z values: single family,
        /// apartment, or for the elderly.
        /// </summary>
        private static ResultsBuildingTypeFractionZ GetBuildingTypeFractionZ(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsBuildingTypeFractionZ.SingleFamily;
                case 2:
                    return ResultsBuildingTypeFractionZ.Apartment;
                case 3:
                    return ResultsBuildingTypeFractionZ.ForElderly;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// The Room elements are copied to an array before the loop. The building part results
        /// gathered across all rooms are written afterwards even when there is no Rooms element.
        /// </summary>
        private void ImportRooms(XContainer parentElement)
        {
            var roomsElement = parentElement.Element("Rooms");
            if (roomsElement != null)
            {
                foreach (var roomElement in roomsElement.Elements().Where(e => e.Name == "Room").ToArray())
                {
                    ImportRoom(roomElement);
                }
            }

            ProcessBuildingPartResults();
        }

        /// <summary>
        /// A room without a Number element is looked up as room 0. The totals are read first
        /// because they return the values that the ventilation and reheat steps need.
        /// </summary>
        private void ImportRoom(XElement roomElement)
        {
            var numberElement = roomElement.Element("Number");
            int roomNumber = numberElement == null ? 0 : int.Parse(numberElement.Value, _nfi);
            var room = _uniqueNumbers.GetRoom(roomNumber);
            (var totalRoomHeatLoss, var requiredHeatingPower, var issoPublication, var heatingSystemType) = ImportTotalRoomResults(roomElement, room);

            // The first tuple value passed here holds the room's ventilation heat loss from
            // RoomTotals/Ventilation; it becomes the ventilation results' total.
            ImportVentilationLossRoomResults(roomElement, room, totalRoomHeatLoss, _calculationProcess);

            // The value named requiredHeatingPower is the ReheatFactor read from RoomTotals,
            // because ImportBasicRoomResults returns its reheat factor first and that position is
            // kept through ImportTotalRoomResults; it ends up as ReheatTotal.
            ImportReheatRoomResults(roomElement, room, (double)requiredHeatingPower, issoPublication, heatingSystemType);

            ImportBuildingParts(roomElement, room);
        }

        /// <summary>
        /// Besides the full room results, the per square meter loss is attached again as its own
        /// HeatLossPerAreaResults object. The returned tuple keeps positions and not names: its
        /// first element is the ventilation loss and its second the reheat factor.
        /// </summary>
        private (PowerInWatt totalRoomHeatLoss, PowerInWatt requiredHeatingPower, ResultsIssoPublication issoPublication, ResultsHeatingSystemType heatingSystemType) ImportTotalRoomResults(XElement roomElement, RoomBase roomBase)
        {
            var roomResults = new HeatLossRoomResults();
            var totalsElement = roomElement.Element("RoomTotals");

            (var requiredHeatingPower, var totalVentilationHeatLoss, var heatLossPerSquareMeter) = ImportBasicRoomResults(roomResults, roomElement, totalsElement);
            (var issoPublication, var heatingSystemType) = ImportAdditionalRoomResults(roomResults, roomElement, totalsElement);

            roomBase.SetResultData(roomResults, _calculationProcess);

            roomBase.SetResultData(new HeatLossPerAreaResults
            {
                HeatLossPerSquareMeter = (PowerInWattPerMeter2)heatLossPerSquareMeter
            }, _calculationProcess);

            return ((PowerInWatt)totalVentilationHeatLoss, (PowerInWatt)requiredHeatingPower, issoPublication, heatingSystemType);
        }

        /// <summary>
        /// Design temperature, net area and net volume come from the room element itself; every
        /// other value comes from RoomTotals. All are read with GetDouble and so are required.
        /// </summary>
        private static (double requiredHeatingPower, double totalVentilationHeatLoss, double heatLossPerSquareMeter) ImportBasicRoomResults(HeatLossRoomResults roomResults, XNode roomElement, XNode totalsElement)
        {
            roomResults.DesignTemperature = (AirTemperature)roomElement.GetDouble("./DesignTemperature");
            roomResults.Area = (Area)roomElement.GetDouble("./NetArea");
            roomResults.Volume = (VolumeInMeter3)roomElement.GetDouble("./NetVolume");

            var reheatFactor = totalsElement.GetDouble("./ReheatFactor");
            roomResults.ReheatFactor = (PowerInWatt)reheatFactor;

            roomResults.HeatLossTransmission = (PowerInWatt)totalsElement.GetDouble("./Transmission");

            var totalVentilationHeatLoss = totalsElement.GetDouble("./Ventilation");
            roomResults.HeatLossVentilation = (PowerInWatt)totalVentilationHeatLoss;
            roomResults.HeatLossTotal = (PowerInWatt)totalsElement.GetDouble("./Total");

            var heatLossPerSquareMeter = totalsElement.GetDouble("./StatisticalIndicator1");
            roomResults.HeatLossPerSquareMeter = (PowerInWattPerMeter2)heatLossPerSquareMeter;
            roomResults.HeatLossPerCubicMeter = (PowerInWattPerMeter3)totalsElement.GetDouble("./StatisticalIndicator2");
            // Returns the raw reheat factor, ventilation loss and per square meter loss so the
            // caller can pass them on without reading the XML again.
            return (reheatFactor, totalVentilationHeatLoss, heatLossPerSquareMeter);
        }

        /// <summary>
        /// Besides filling the room results, returns the ISSO publication and heating system type,
        /// which decide how the reheat results are read.
        /// </summary>
        private (ResultsIssoPublication issoPublication, ResultsHeatingSystemType heatingSystemType) ImportAdditionalRoomResults(HeatLossRoomResults roomResults, XElement roomElement, XElement totalsElement)
        {
            roomResults.BuildingPartArea = (Area)totalsElement.GetDouble("./Area");

            // SubIsso is required and only codes 1, 2 and 4 are accepted; code 3 throws.
            ResultsIssoPublication issoPublication = totalsElement.GetValue("./SubIsso", GetIssoPublication);
            roomResults.IssoPublication = issoPublication;

            roomResults.CalculationMethod = _calculationMethod;
            roomResults.ComplianceToBuildingDecree = roomElement.GetNullableValue("./BuildingCodeRoom", GetYearOfBuildingDecree);
            roomResults.OccupancyLevel = roomElement.GetNullableValue("./OccupationClass", GetOccupancyLevel);
            // GetBoolOrFalse gives false when the flag is missing, unlike GetBool as used for the
            // building code check.
            roomResults.HasNumberOfPersons = roomElement.GetBoolOrFalse("./OutputPersons", 1);

            var personDensity = roomElement.GetNullableDouble("./NumberOfPersons");
            var personDensityUnit = roomElement.GetNullableValue("./UnitPersons", GetPersonDensityUnit);
            // The unit decides which one of the three density properties gets NumberOfPersons; the
            // other two stay unset. With no UnitPersons element none of them is set, even if
            // NumberOfPersons is present.
            if (personDensityUnit is PersonDensityUnit densityUnit)
            {
                switch (densityUnit)
                {
                    case PersonDensityUnit.Persons:
                        roomResults.NumberOfPersons = personDensity;
                        break;
                    case PersonDensityUnit.PersonsPerMeter2:
                        roomResults.NumberOfPersonsPerSquareMeter = personDensity;
                        break;
                    case PersonDensityUnit.Meter2PerPerson:
                        roomResults.SquareMeterPerPerson = personDensity;
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, personDensityUnit));
                }
            }

            roomResults.HasDecentralExhaust = roomElement.GetBoolOrFalse("./Decentralized", 1);
            // VentilationSystem is required here and is read again from the same element by the
            // reheat import to decide on the night setback reduction.
            roomResults.VentilationSystemType = roomElement.GetValue("./VentilationSystem", GetVentilationSystem);

            var heatingSystemType = roomElement.GetValue("./HeatingSystem", GetHeatingSystemType);
            roomResults.HeatingSystemType = heatingSystemType;

            roomResults.AirCirculationReductionFactor = (AirCirculationReductionFactor?)roomElement.GetNullableDouble("./ReductionCirculation");
            var hasDifferentAirTemperature = roomElement.GetBool("./DifAirTemperature", 1);
            var roomAirTemperature = roomElement.GetNullableDouble("./AirTemperature");
            double? airTemperature = hasDifferentAirTemperature ? roomAirTemperature : null;
            // The air temperature is kept only when DifAirTemperature is set; otherwise the
            // property is null whatever AirTemperature holds.
            roomResults.AirTemperature = (AirTemperature?)airTemperature;

            var hasAirSupply = roomElement.GetBool("./HasAirSupplyInstallation", 1);
            // The next four values are parsed even when HasAirSupplyInstallation is not set and
            // then dropped, so an unknown TypeOfWTW or FrostProtectionWTW code still throws in
            // that case.
            var hasHeatingCoil = roomElement.GetNullableBool("./HeatingCoil", 1);
            roomResults.HasHeatingCoil = hasAirSupply ? hasHeatingCoil : null;
            var hasHeatRecovery = roomElement.GetNullableBool("./HeatRecovery", 1);
            roomResults.HasHeatRecovery = hasAirSupply ? hasHeatRecovery : null;
            var heatRecoveryType = roomElement.GetNullableValue("./TypeOfWTW", GetHeatRecoveryType);
            roomResults.HeatRecoveryType = hasAirSupply ? heatRecoveryType : null;
            var frostProtectionType = roomElement.GetNullableValue("./FrostProtectionWTW", GetHeatRecoveryFrostProtectionType);
            roomResults.HeatRecoveryFrostProtectionType = hasAirSupply ? frostProtectionType : null;

            var hasQv10 = roomElement.GetBool("./HasQv10", 1);
            var qv10 = roomElement.GetNullableDouble("./Qv10");
            // Qv10 and the building height that follows are both gated by HasQv10; ReductionZ
            // below is not gated.
            roomResults.Qv10 = hasQv10 ? (Qv10?)qv10 : null;

            var buildingHeight = roomElement.GetNullableDouble("./BuildingHeight");
            roomResults.BuildingHeight = hasQv10 ? (LengthInMeter?)buildingHeight : null;
            roomResults.ReductionFactorZ = (Factor?)roomElement.GetNullableDouble("./ReductionZ");

            // The ISSO 51 table is applied to Floor51 first; the two local functions at the end of
            // this method adapt GetMultiStoreyZoneType to the one-argument mapping that
            // GetNullableValue takes.
            roomResults.MultiStoreyZoneType = roomElement.GetNullableValue("./Floor51", GetMultiStoreyZoneTypeIsso51Mapping);
            // Both mappings write the same property, so a Floor5357 element overrides a Floor51
            // value. If Floor5357 is absent, the Floor51 value is kept.
            roomResults.MultiStoreyZoneType = roomElement.GetNullableValue("./Floor5357", GetMultiStoreyZoneTypeIsso5357Mapping) ?? roomResults.MultiStoreyZoneType;
            return (issoPublication, heatingSystemType);

            MultiStoreyZoneType GetMultiStoreyZoneTypeIsso51Mapping(string value)
            {
                return GetMultiStoreyZoneType(value, true);
            }

            MultiStoreyZoneType GetMultiStoreyZoneTypeIsso5357Mapping(string value)
            {
                return GetMultiStoreyZoneType(value, false);
            }
        }

        /// <summary>
        /// Code 0 maps to null rather than throwing, so a TypeOfWTW of 0 leaves the heat recovery
        /// type empty.
        /// </summary>
        private static HeatRecoveryType? GetHeatRecoveryType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return null;
                case 1:
                    return HeatRecoveryType.RotatingHeatExchanger;
                case 2:
                    return HeatRecoveryType.CrossFlowHeatExchanger;
                case 3:
                    return HeatRecoveryType.CounterFlowHeatExchangerAluminium;
                case 4:
                    return HeatRecoveryType.HeatPipe;
                case 5:
                    return HeatRecoveryType.PlateHeatExchanger;
                case 6:
                    return HeatRecoveryType.TwinCoilHeatExchanger;
                case 7:
                    return HeatRecoveryType.HeatPump;
                case 8:
                    return HeatRecoveryType.TubeHeatExchanger;
                case 9:
                    return HeatRecoveryType.EnthalpyHeatExchanger;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes start at 0 here, unlike most mappings in this class, which start at 1.
        /// </summary>
        private static FrostProtectionType GetHeatRecoveryFrostProtectionType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return FrostProtectionType.OutsideAirPreheating;
                case 1:
                    return FrostProtectionType.OutsideAirPreheatingByRecirculation;
                case 2:
                    return FrostProtectionType.MixingWithIndoorAir;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 0 means no occupancy level and maps to null; codes 1 to 5 map to B1 to B5.
        /// </summary>
        private static OccupancyLevel? GetOccupancyLevel(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return null;
                case 1:
                    return OccupancyLevel.B1;
                case 2:
                    return OccupancyLevel.B2;
                case 3:
                    return OccupancyLevel.B3;
                case 4:
                    return OccupancyLevel.B4;
                case 5:
                    return OccupancyLevel.B5;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 3 give absolute persons, persons per square meter and square meters per
        /// person.
        /// </summary>
        private static PersonDensityUnit GetPersonDensityUnit(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return PersonDensityUnit.Persons;
                case 2:
                    return PersonDensityUnit.PersonsPerMeter2;
                case 3:
                    return PersonDensityUnit.Meter2PerPerson;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// The isso51 flag picks the table: with it, codes 1 to 4 map to floor positions or the
        /// whole building; without it only code 1, meaning Standard, is accepted and any other code
        /// throws.
        /// </summary>
        private static MultiStoreyZoneType GetMultiStoreyZoneType(string value, bool isso51)
        {
            var intValue = int.Parse(value);

            if (isso51)
            {
                switch (intValue)
                {
                    case 1:
                        return MultiStoreyZoneType.TopFloor;
                    case 2:
                        return MultiStoreyZoneType.IntermediateFloor;
                    case 3:
                        return MultiStoreyZoneType.GroundFloor;
                    case 4:
                        return MultiStoreyZoneType.WholeBuilding;
                    default:
                        throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
                }
            }

            switch (intValue)
            {
                case 1:
                    return MultiStoreyZoneType.Standard;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Each VentilationPart is dispatched by its Type. Types 1, 3 and 4 write single fields, so
        /// when a type repeats the last part wins; type 2 appends one entry per part. An unknown
        /// type throws.
        /// </summary>
        private static void ImportVentilationLossRoomResults(XNode roomElement, RoomBase roomBase, PowerInWatt totalVentilationHeatLoss, CalculationProcessBase calculationProcess)
        {
            var ventilationLossRoomResults = new VentilationLossRoomResults();
            var ventilationPartElements = roomElement.GetChildElements("./VentilationList/VentilationPart");
            foreach (var ventilationPartElement in ventilationPartElements)
            {
                var type = ventilationPartElement.GetInt("./Type");
                switch (type)
                {
                    case 1:
                        ImportInfiltrationRoomResults(ventilationPartElement, ventilationLossRoomResults);
                        break;
                    case 2:
                        ImportVentilationRoomResults(ventilationPartElement, ventilationLossRoomResults);
                        break;
                    case 3:
                        ImportVentilationRequirementRoomResults(ventilationPartElement, ventilationLossRoomResults);
                        break;
                    case 4:
                        ImportVentilationRequirementSupplementRoomResults(ventilationPartElement, ventilationLossRoomResults);
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, type));
                }
            }

            // Set after the loop from the room totals, not summed from the parts.
            ventilationLossRoomResults.TotalVentilationHeatLoss = (double)totalVentilationHeatLoss;
            roomBase.SetResultData(ventilationLossRoomResults, calculationProcess);
        }

        /// <summary>
        /// Flow rate, unit, origin, temperature and total are read with the required forms here,
        /// unlike the supplement part, where every field is nullable.
        /// </summary>
        private static void ImportInfiltrationRoomResults(XElement ventilationPartElement, VentilationLossRoomResults ventilationLossRoomResults)
        {
            ventilationLossRoomResults.InfiltrationRate = ventilationPartElement.GetDouble("./FlowRate");
            ventilationLossRoomResults.InfiltrationRateUnit = ventilationPartElement.GetValue("./UnitFlowRate", GetFlowRateUnit);
            ventilationLossRoomResults.InfiltrationAdditionalValue = ventilationPartElement.GetNullableDouble("./UnitValue");
            ventilationLossRoomResults.InfiltrationOrigin = ventilationPartElement.GetValue("./Origin", GetOrigin);
            // RoomSNumber is taken as a plain string and may be null.
            ventilationLossRoomResults.InfiltrationOriginRoom = ventilationPartElement.GetStringOrNull("./RoomSNumber");
            ventilationLossRoomResults.InfiltrationTemperature = ventilationPartElement.GetDouble("./Temperature");
            ventilationLossRoomResults.InfiltrationHeatLoss = ventilationPartElement.GetDouble("./Total");
            ventilationLossRoomResults.InfiltrationIsCalculated = ventilationPartElement.GetBool("./Calculate", 1);
        }

        /// <summary>
        /// The new entry is added to the list before its fields are filled, so the list holds one
        /// entry per type 2 part in document order.
        /// </summary>
        private static void ImportVentilationRoomResults(XElement ventilationPartElement, VentilationLossRoomResults ventilationLossRoomResults)
        {
            var ventilationLossResults = new VentilationLossResults();
            ventilationLossRoomResults.VentilationLossResults.Add(ventilationLossResults);
            ventilationLossResults.VentilationRate = ventilationPartElement.GetDouble("./FlowRate");
            ventilationLossResults.VentilationRateUnit = ventilationPartElement.GetValue("./UnitFlowRate", GetFlowRateUnit);
            ventilationLossResults.VentilationAdditionalValue = ventilationPartElement.GetNullableDouble("./UnitValue");
            ventilationLossResults.VentilationOrigin = ventilationPartElement.GetValue("./Origin", GetOrigin);
            ventilationLossResults.VentilationOriginRoom = ventilationPartElement.GetStringOrNull("./RoomSNumber");
            ventilationLossResults.VentilationTemperature = ventilationPartElement.GetDouble("./Temperature");
            ventilationLossResults.VentilationHeatLoss = ventilationPartElement.GetDouble("./Total");
            ventilationLossResults.VentilationIsCalculated = ventilationPartElement.GetBool("./Calculate", 1);
        }

        /// <summary>
        /// Only the rate, its unit and the additional value are kept for the requirement part.
        /// </summary>
        private static void ImportVentilationRequirementRoomResults(XElement ventilationPartElement, VentilationLossRoomResults ventilationLossRoomResults)
        {
            ventilationLossRoomResults.VentilationRequirementRate = ventilationPartElement.GetNullableDouble("./FlowRate");
            ventilationLossRoomResults.VentilationRequirementRateUnit = ventilationPartElement.GetNullableValue("./UnitFlowRate", GetFlowRateUnit);
            ventilationLossRoomResults.VentilationRequirementAdditionalValue = ventilationPartElement.GetNullableDouble("./UnitValue");
        }

        private static void ImportVentilationRequirementSupplementRoomResults(XElement ventilationPartElement, VentilationLossRoomResults ventilationLossRoomResults)
        {
            ventilationLossRoomResults.VentilationRequirementSupplementRate = ventilationPartElement.GetNullableDouble("./FlowRate");
            ventilationLossRoomResults.VentilationRequirementSupplementRateUnit = ventilationPartElement.GetNullableValue("./UnitFlowRate", GetFlowRateUnit);
            ventilationLossRoomResults.VentilationRequirementSupplementAdditionalValue = ventilationPartElement.GetNullableDouble("./UnitValue");
            ventilationLossRoomResults.VentilationRequirementSupplementOrigin = ventilationPartElement.GetNullableValue("./Origin", GetOrigin);
            ventilationLossRoomResults.VentilationRequirementSupplementOriginRoom = ventilationPartElement.GetStringOrNull("./RoomSNumber");
            ventilationLossRoomResults.VentilationRequirementSupplementTemperature = ventilationPartElement.GetNullableDouble("./Temperature");
            ventilationLossRoomResults.VentilationRequirementSupplementHeatLoss = ventilationPartElement.GetNullableDouble("./Total");
            ventilationLossRoomResults.VentilationRequirementSupplementIsCalculated = ventilationPartElement.GetNullableBool("./Calculate", 1);
        }

        /// <summary>
        /// Seventeen codes for flow rate units, covering absolute flows and flows per floor, facade
        /// or envelope area, per person, per volume and per dwelling; any other code throws.
        /// </summary>
        private static ResultsFlowRateUnit GetFlowRateUnit(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsFlowRateUnit.Meter3PerHour;
                case 2:
                    return ResultsFlowRateUnit.Meter3PerSec;
                case 3:
                    return ResultsFlowRateUnit.PerHour;
                case 4:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2Floor;
                case 5:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Floor;
                case 6:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2Facade;
                case 7:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Facade;
                case 8:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2Envelope;
                case 9:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerMeter2Envelope;
                case 10:
                    return ResultsFlowRateUnit.Meter3PerHourPerPerson;
                case 11:
                    return ResultsFlowRateUnit.Meter3PerSecPerPerson;
                case 12:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter3;
                case 13:
                    return ResultsFlowRateUnit.DeciMeter3PerSec;
                case 14:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2HabitableSpace;
                case 15:
                    return ResultsFlowRateUnit.Meter3PerSecDwelling;
                case 16:
                    return ResultsFlowRateUnit.DeciMeter3PerSecPerPerson;
                case 17:
                    return ResultsFlowRateUnit.Meter3PerSecPerMeter2EnvelopeWithoutFlatRoof;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Origin codes 1 to 4: outside, installation, another room, or a user-defined air
        /// temperature.
        /// </summary>
        private static ResultsVentilationOrigin GetOrigin(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsVentilationOrigin.Outside;
                case 2:
                    return ResultsVentilationOrigin.Installation;
                case 3:
                    return ResultsVentilationOrigin.Room;
                case 4:
                    return ResultsVentilationOrigin.UserDefinedAirTemperature;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// A room whose heating system maps to None is treated as unheated: only the calculation
        /// method, the unheated flag and the reheat total are set, and the HeatUp element is not
        /// read.
        /// </summary>
        private void ImportReheatRoomResults(XElement roomElement, RoomBase roomBase, double reheatFactor, ResultsIssoPublication issoPublication, ResultsHeatingSystemType heatingSystemType)
        {
            var reheatRoomResults = new ReheatRoomResults();
            reheatRoomResults.CalculationMethod = _calculationMethod;
            var isUnheatedSpace = heatingSystemType == ResultsHeatingSystemType.None;
            reheatRoomResults.IsUnheatedSpace = isUnheatedSpace;
            if (!isUnheatedSpace)
            {
                var reheatElement = roomElement.GetChildElement("./HeatUp");
                var reheatColdSurfaces = reheatElement.GetNullableDouble("./ColdSurfaces");
                // Cold surfaces are kept only for ISSO 57 and above 0.1; a missing value compares
                // as false and gives null. For example 0.3 under Isso57 is kept, 0.3 under Isso51
                // gives null, and 0.05 gives null.
                reheatRoomResults.ReheatColdSurfaces = issoPublication == ResultsIssoPublication.Isso57 && reheatColdSurfaces > 0.1 ? reheatColdSurfaces : (double?)null;
                var operationMode = reheatElement.GetNullableValue("./OperationSchedule", GetOperationMode);
                reheatRoomResults.OperationMode = operationMode;

                // A missing OperationSchedule gives null, which also differs from Continuous, so
                // the non-continuous fields are read then as well.
                if (operationMode != (ReheatOperationMode?)ReheatOperationMode.Continuous)
                {
                    ImportNonContinuousReheatRoomResults(reheatRoomResults, roomElement, reheatElement);
                }

                reheatRoomResults.ReheatMethod = reheatElement.GetNullableValue("./MethodReheatFactor", GetReheatMethod);
                reheatRoomResults.NightSetbackTypeResidential = reheatElement.GetNullableValue("./DegreesSetbackResidential", GetNightSetbackTypeResidential);
                reheatRoomResults.ReheatTimeTypeResidential = reheatElement.GetNullableValue("./ReheatTimeResidential", GetReheatTimeTypeResidential);
                reheatRoomResults.CoolingType = reheatElement.GetNullableValue("./MethodCoolingDown", GetCoolingType);
                reheatRoomResults.AirChangeType = reheatElement.GetNullableValue("./NumberOfAirChanges", GetAirChangeType);
                reheatRoomResults.NightSetbackTypeNonResidentialFree = reheatElement.GetNullableValue("./HoursSetbackFreeUtility", GetNightSetbackTypeNonResidentialFree);
                reheatRoomResults.ReheatTimeTypeNonResidentialFree = reheatElement.GetNullableValue("./ReheatTimeFreeUtility", GetReheatTimeTypeNonResidentialFree);
                reheatRoomResults.NightSetbackTypeNonResidentialLimited = reheatElement.GetNullableValue("./DegreesSetbackLimitedUtility", GetNightSetbackTypeNonResidentialLimited);
                // The limited-utility reheat time is mapped with the residential table, codes 1 to
                // 5.
                reheatRoomResults.ReheatTimeTypeNonResidentialLimited = reheatElement.GetNullableValue("./ReheatTimeLimitedUtility", GetReheatTimeTypeResidential);
            }

            // Set for heated and unheated rooms alike from the RoomTotals reheat factor passed in
            // by ImportRoom.
            reheatRoomResults.ReheatTotal = reheatFactor;
            roomBase.SetResultData(reheatRoomResults, _calculationProcess);
        }

        /// <summary>
        /// The control mode is stored first; the remaining fields depend on it, on the Percentage
        /// flag and on the room's ventilation system.
        /// </summary>
        private static void ImportNonContinuousReheatRoomResults(ReheatRoomResults reheatRoomResults, XElement roomElement, XElement reheatElement)
        {
            ControlMode? controlMode = reheatElement.GetNullableValue("./ControlMode", GetControlMode);
            reheatRoomResults.ControlMode = controlMode;

            // Adaptive control mode stops here, so percentage, area and night setback fields stay
            // unset.
            if (controlMode == ControlMode.Adaptive)
            {
                return;
            }

            // Percentage picks which pair of fields gets filled; both branches read
            // OperatingRestriction but store it in different properties.
            var percentage = reheatElement.GetBool("./Percentage", 1);
            if (percentage)
            {
                reheatRoomResults.RoomNumberReheat = reheatElement.GetStringOrNull("./RoomSNumber");
                reheatRoomResults.PercentageReheat = reheatElement.GetNullableDouble("./CalculatedPercentage");
                reheatRoomResults.ReheatPercentage = reheatElement.GetNullableDouble("./OperatingRestriction");
            }
            else
            {
                reheatRoomResults.AreaReheat = reheatElement.GetNullableDouble("./AreaAccumulate");
                reheatRoomResults.SpecificReheat = reheatElement.GetNullableDouble("./SpecificReheatFactor");
                reheatRoomResults.ReheatArea = reheatElement.GetNullableDouble("./OperatingRestriction");
            }

            // The night setback reduction is only considered for ventilation systems other than A
            // and B.
            var ventilationSystemType = roomElement.GetValue("./VentilationSystem", GetVentilationSystem);
            if (ventilationSystemType != VentilationSystemType.A &&
                ventilationSystemType != VentilationSystemType.B)
            {
                var reheatReductionNightSetback = reheatElement.GetNullableDouble("./ReductionNightSetback");
                // Kept only above 0.1 and stored negated, so 2.5 becomes -2.5; 0.05 or a missing
                // value gives null.
                reheatRoomResults.ReheatReductionNightSetback = reheatReductionNightSetback > 0.1 ? -reheatReductionNightSetback : null;
            }
        }

        /// <summary>
        /// The codes are not contiguous: 1 is Isso51, 2 is Isso53 and 4 is Isso57, and 3 throws.
        /// </summary>
        private static ResultsIssoPublication GetIssoPublication(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsIssoPublication.Isso51;
                case 2:
                    return ResultsIssoPublication.Isso53;
                case 4:
                    return ResultsIssoPublication.Isso57;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 1 maps to None, which marks the room as unheated during the reheat import.
        /// </summary>
        internal static ResultsHeatingSystemType GetHeatingSystemType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ResultsHeatingSystemType.None;
                case 2:
                    return ResultsHeatingSystemType.RadiatorHighTemperature;
                case 3:
                    return ResultsHeatingSystemType.RadiatorLowTemperature;
                case 4:
                    return ResultsHeatingSystemType.AirHeatingHighTemperature;
                case 5:
                    return ResultsHeatingSystemType.AirHeatingLowTemperature;
                case 6:
                    return ResultsHeatingSystemType.FloorHeating;
                case 7:
                    return ResultsHeatingSystemType.FloorHeatingAndRadiatorHighTemperature;
                case 8:
                    return ResultsHeatingSystemType.FloorHeatingAndRadiatorLowTemperature;
                case 9:
                    return ResultsHeatingSystemType.FloorAndWallHeating;
                case 10:
                    return ResultsHeatingSystemType.ThermalActive;
                case 11:
                    return ResultsHeatingSystemType.WallHeating;
                case 12:
                    return ResultsHeatingSystemType.HeatedCeiling;
                case 13:
                    return ResultsHeatingSystemType.SkirtingBoardHeating;
                case 14:
                    return ResultsHeatingSystemType.RadiantHeatingTube;
                case 15:
                    return ResultsHeatingSystemType.OpenRadiantHeater;
                case 16:
                    return ResultsHeatingSystemType.IndirectlyHeatedRadiantPanel;
                case 17:
                    return ResultsHeatingSystemType.LocalHeating;
                case 18:
                    return ResultsHeatingSystemType.RadiantHeatingCeiling;
                case 19:
                    return ResultsHeatingSystemType.AllAirHeating;
                case 20:
                    return ResultsHeatingSystemType.FanDrivenRadiator;
                case 21:
                    return ResultsHeatingSystemType.RadiantHeatingPanel;
                case 22:
                    return ResultsHeatingSystemType.ClimateCeiling;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 1 is continuous operation and skips the non-continuous reheat fields; code 2 is
        /// night setback.
        /// </summary>
        private static ReheatOperationMode GetOperationMode(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ReheatOperationMode.Continuous;
                case 2:
                    return ReheatOperationMode.NightSetback;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 3, Adaptive, ends the non-continuous import right after the control mode is stored.
        /// </summary>
        private static ControlMode GetControlMode(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ControlMode.PerRoom;
                case 2:
                    return ControlMode.RoomThermostat;
                case 3:
                    return ControlMode.Adaptive;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 5 map to systems A to D and X; A and B exclude the night setback reduction.
        /// </summary>
        private static VentilationSystemType GetVentilationSystem(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return VentilationSystemType.A;
                case 2:
                    return VentilationSystemType.B;
                case 3:
                    return VentilationSystemType.C;
                case 4:
                    return VentilationSystemType.D;
                case 5:
                    return VentilationSystemType.X;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 0 maps to null; codes 1 and 2 pick the non-residential or the residential wizard.
        /// </summary>
        private static ReheatTypeMethod2017? GetReheatMethod(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 0:
                    return null;
                case 1:
                    return ReheatTypeMethod2017.WizardNonResidentialBuilding;
                case 2:
                    return ReheatTypeMethod2017.WizardResidentialBuilding;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 5 step the residential setback from one to three kelvin in half-kelvin steps.
        /// </summary>
        private static NightSetbackTypeResidential GetNightSetbackTypeResidential(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return NightSetbackTypeResidential.OneKelvin;
                case 2:
                    return NightSetbackTypeResidential.OneAndAHalfKelvin;
                case 3:
                    return NightSetbackTypeResidential.TwoKelvin;
                case 4:
                    return NightSetbackTypeResidential.TwoAndAHalfKelvin;
                case 5:
                    return NightSetbackTypeResidential.ThreeKelvin;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 5 give half an hour and then one to four hours; this table is also used for
        /// the limited-utility reheat time.
        /// </summary>
        internal static ReheatTimeTypeResidential GetReheatTimeTypeResidential(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ReheatTimeTypeResidential.HalfHour;
                case 2:
                    return ReheatTimeTypeResidential.OneHour;
                case 3:
                    return ReheatTimeTypeResidential.TwoHours;
                case 4:
                    return ReheatTimeTypeResidential.ThreeHours;
                case 5:
                    return ReheatTimeTypeResidential.FourHours;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Code 1 is limited cooling and code 2 free cooling.
        /// </summary>
        internal static ReheatCoolingType GetCoolingType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ReheatCoolingType.LimitedCooling;
                case 2:
                    return ReheatCoolingType.FreeCooling;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Only two codes, low and high air change.
        /// </summary>
        internal static AirChangeType GetAirChangeType(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return AirChangeType.Low;
                case 2:
                    return AirChangeType.High;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 3 give setback periods of eight, fourteen and sixty-two hours.
        /// </summary>
        internal static NightSetbackTypeNonResidentialFree GetNightSetbackTypeNonResidentialFree(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return NightSetbackTypeNonResidentialFree.EightHours;
                case 2:
                    return NightSetbackTypeNonResidentialFree.FourteenHours;
                case 3:
                    return NightSetbackTypeNonResidentialFree.SixtyTwoHours;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Seven codes from half an hour up to twelve hours; codes 1 to 5 match the residential
        /// table and 6 and 7 add six and twelve hours.
        /// </summary>
        internal static ReheatTimeTypeNonResidentialFree GetReheatTimeTypeNonResidentialFree(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return ReheatTimeTypeNonResidentialFree.HalfHour;
                case 2:
                    return ReheatTimeTypeNonResidentialFree.OneHour;
                case 3:
                    return ReheatTimeTypeNonResidentialFree.TwoHours;
                case 4:
                    return ReheatTimeTypeNonResidentialFree.ThreeHours;
                case 5:
                    return ReheatTimeTypeNonResidentialFree.FourHours;
                case 6:
                    return ReheatTimeTypeNonResidentialFree.SixHours;
                case 7:
                    return ReheatTimeTypeNonResidentialFree.TwelveHours;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        /// <summary>
        /// Codes 1 to 5 step the limited-utility setback from one to five kelvin in whole kelvins.
        /// </summary>
        internal static NightSetbackTypeNonResidentialLimited GetNightSetbackTypeNonResidentialLimited(string value)
        {
            var intValue = int.Parse(value);
            switch (intValue)
            {
                case 1:
                    return NightSetbackTypeNonResidentialLimited.OneKelvin;
                case 2:
                    return NightSetbackTypeNonResidentialLimited.TwoKelvin;
                case 3:
                    return NightSetbackTypeNonResidentialLimited.ThreeKelvin;
                case 4:
                    return NightSetbackTypeNonResidentialLimited.FourKelvin;
                case 5:
                    return NightSetbackTypeNonResidentialLimited.FiveKelvin;
                default:
                    throw new InvalidOperationException(string.Format(Properties.Resources.Exception_UnhandledValueFormat, intValue));
            }
        }

        #endregion

        #region BuildingParts

        /// <summary>
        /// Only direct BuildingPart children are imported; rooms without a BuildingParts element
        /// add nothing to the shared dictionary.
        /// </summary>
        private void ImportBuildingParts(XContainer roomElement, RoomBase room)
        {
            var buildingPartsElements = roomElement.Element("BuildingParts");
            if (buildingPartsElements != null)
            {
                var buildingPartElements = buildingPartsElements.Elements().Where(e => e.Name == "BuildingPart");
                foreach (var buildingPartElement in buildingPartElements)
                {
                    ImportBuildingPart(buildingPartElement, room);
                }
            }
        }

        private void ImportBuildingPart(XNode buildingPartElement, RoomBase room)
        {
            // A missing Number is looked up as part 0.
            int number = buildingPartElement.GetNullableInt("./Number") ?? 0;
            var buildingPart = _uniqueNumbers.GetBuildingPart(number, out bool isFrameBuildingPart);

            // The first room that lists a part creates its entry; later rooms reuse it, so the
            // values set below are overwritten by the last room processed.
            if (!_buildingPartResults.TryGetValue(buildingPart, out BuildingPartResults results))
            {
                results = new BuildingPartResults();
                _buildingPartResults.Add(buildingPart, results);
            }

            bool isImaginaryBuildingPart = buildingPartElement.GetBoolOrFalse("./Imaginary", 1);

            var totalsElement = buildingPartElement.GetChildElement("./Totals");
            var buildingPartArea = (Area)totalsElement.GetDouble("./Area");

            // The frame flag from the number lookup decides whether this row fills the frame or
            // the plain area, so one part can carry both and have them merged in post-processing.
            if (isFrameBuildingPart)
            {
                results.AreaFrame = buildingPartArea;
            }
            else
            {
                results.Area = buildingPartArea;
            }

            // Imaginary parts get no U value, so they add nothing to the weighted average computed
            // in post-processing.
            var uValue = isImaginaryBuildingPart ? (double?)null : totalsElement.GetNullableDouble("UValue");

            if (isFrameBuildingPart)
            {
                results.UEquivalentValueFrame = (HeatConduction?)uValue;
            }
            else
            {
                results.UEquivalentValue = (HeatConduction?)uValue;
            }

            var heatBridgeHeatConduction = totalsElement.GetNullableDouble("HeatBridge");
            // A thermal bridge value is kept only above 0.001 and for non-imaginary parts, so
            // 0.0005 or a missing value gives null.
            results.ThermalBridgeHeatConduction = heatBridgeHeatConduction > 0.001 && !isImaginaryBuildingPart ? (HeatConduction?)heatBridgeHeatConduction : null;

            var czValueIsApplied = buildingPartElement.GetBoolOrFalse("./Cz", 1);

            ImportBuildingPartForRoomOfView(totalsElement, results, room, czValueIsApplied);
        }

        /// <summary>
        /// Keeps one entry per room, keyed by the room's ObjectId, inside a part's results. The
        /// first row for a room sets the adjacent temperature, gradient and correction factor;
        /// later rows for the same room only add their transmission and overwrite the Cz flag.
        /// </summary>
        private static void ImportBuildingPartForRoomOfView(XNode totalsElement, BuildingPartResults results, RoomBase room, bool czValueIsApplied)
        {
            var roomId = room.ObjectId;
            var doesExist = results.TryGetResultsPerRoom(roomId, out BuildingPartResultsPerRoom resultsPerRoom);

            if (!doesExist)
            {
                // add an empty one to hold the total.
                resultsPerRoom = new BuildingPartResultsPerRoom();
                results.AddResultsPerRoom(roomId, resultsPerRoom);

                double? temperature = totalsElement.GetNullableDouble("Temperature");
                resultsPerRoom.AdjacentTemperature = (AirTemperature?)temperature;
            }

            resultsPerRoom.CzValueIsApplied = czValueIsApplied;

            var transmission = totalsElement.GetDouble("./Transmission");
            if (doesExist)
            {
                // Transmission is summed over repeated rows for one room: rows of 120 W and 30 W
                // give 150 W.
                resultsPerRoom.Transmission = (PowerInWatt)((double)resultsPerRoom.Transmission + transmission);
            }
            else
            {
                resultsPerRoom.Transmission = (PowerInWatt)transmission;
            }

            // Later rows for a room stop here so the gradient and correction factor from the first
            // row are kept.
            if (doesExist)
            {
                return;
            }

            double? temperatureGradient = totalsElement.GetNullableDouble("./TemperatureGradient");
            // The gradient is kept only when its size exceeds 0.01: 0.005 gives null and -0.5 is
            // kept.
            resultsPerRoom.TemperatureGradient = temperatureGradient < -0.01 || temperatureGradient > 0.01 ? (AirTemperatureRise?)temperatureGradient : null;
            // Read with GetDouble and so required on the first row for each room.
            resultsPerRoom.CorrectionFactor = (Factor?)totalsElement.GetDouble("CorrectionFactor");
        }

        /// <summary>
        /// Runs once after all rooms, so each part is attached with values combined from every room
        /// and from both frame and plain numbers.
        /// </summary>
        private void ProcessBuildingPartResults()
        {
            foreach (var kvp in _buildingPartResults)
            {
                var buildingPart = kvp.Key;
                var results = kvp.Value;
                PostProcessBuildingPartResults(results);
                buildingPart.SetResultData(results, _calculationProcess);
            }
        }

        /// <summary>
        /// When a frame U value exists, the plain U value becomes the area-weighted average of
        /// both, and then the frame area is added into Area. The average has to use Area before the
        /// merge; adding first would count the frame area twice.
        /// </summary>
        private static void PostProcessBuildingPartResults(BuildingPartResults results)
        {
            if (results.UEquivalentValueFrame != null)
            {
                // calculated weighted average
                var totalArea = (double)results.Area + (double)results.AreaFrame.Value;

                // Example: Area 10 with U 0.3 and AreaFrame 2 with U 1.5 give (3 + 3) / 12 = 0.5.
                // A null plain U value gives null, and a total area of 0 keeps the old value.
                results.UEquivalentValue = totalArea > 0
                    ? (HeatConduction?)(((double?)results.UEquivalentValue * (double)results.Area + (double)results.UEquivalentValueFrame.Value * (double)results.AreaFrame.Value) / totalArea)
                    : results.UEquivalentValue;
            }

            // Also runs when the frame U value is null, such as for an imaginary frame part, so
            // the frame area is still added into Area.
            if (results.AreaFrame.HasValue)
            {
                results.Area = (Area)((double)results.Area + (double)results.AreaFrame.Value);
            }
        }

        #endregion BuildingParts

        #region Constructions

        /// <summary>
        /// The Construction elements are copied to an array before the loop.
        /// </summary>
        private void ImportConstructions(XContainer parentElement)
        {
            var constructionsElement = parentElement.Element("Constructions");
            if (constructionsElement != null)
            {
                foreach (var constructionElement in constructionsElement.Elements().Where(e => e.Name == "Construction").ToArray())
                {
                    ImportConstruction(constructionElement);
                }
            }
        }

        private void ImportConstruction(XContainer constructionElement)
        {
            var element = constructionElement.Element("UNumber");
            // UNumber must exist; a missing element makes the read of Value throw.
            int number = int.Parse(element.Value, _nfi);
            var construction = _uniqueNumbers.GetConstruction(number, out bool isFrame);

            element = constructionElement.Element("Type");
            (var constructionType, bool isTransparent) = GetConstructionType(element == null ? 0 : int.Parse(element.Value, _nfi));
            // A missing Type passes 0, which GetConstructionType rejects with
            // ArgumentOutOfRangeException. Only code 2 counts as glazing.
            bool isGlazing = constructionType == ConstructionType.Window && !isTransparent;

            // A missing area or transmission is stored as NaN rather than left unset.
            double area = constructionElement.GetNullableDouble("Area") ?? double.NaN;
            double transmission = constructionElement.GetNullableDouble("Transmission") ?? double.NaN;
            // Results already attached to the construction are reused, so glass, frame and plain
            // rows that resolve to the same construction fill one object.
            var results = construction.GetResultData<ConstructionResults>(_calculationProcess);
            if (results == null)
            {
                results = new ConstructionResults();
                construction.SetResultData(results, _calculationProcess);
            }

            // Glazing rows fill the glass fields, code 4 rows, flagged transparent, fill the frame
            // fields, and every other type fills the plain fields.
            if (isGlazing)
            {
                results.AreaGlass = (Area)area;
                results.TransmissionGlass = (PowerInWatt)transmission;
            }
            else if (isTransparent)
            {
                results.AreaFrame = (Area)area;
                results.TransmissionFrame = (PowerInWatt)transmission;
            }
            else
            {
                results.Area = (Area)area;
                results.Transmission = (PowerInWatt)transmission;
            }

        }

        /// <summary>
        /// Codes 2 and 4 both give Window and differ only in the flag, which routes code 4 rows to
        /// the frame fields of the construction results.
        /// </summary>
        private static (ConstructionType constructionType, bool isTransparent) GetConstructionType(int constructionType)
        {
            switch (constructionType)
            {
                case 1:
                    return (ConstructionType.Wall, false);

                case 2:
                    return (ConstructionType.Window, false);

                case 3:
                    return (ConstructionType.FlatRoof, false);

                case 4:
                    return (ConstructionType.Window, true);

                case 5:
                    return (ConstructionType.Door, false);

                default:
                    throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
        }

        #endregion Constructions
    }
}
