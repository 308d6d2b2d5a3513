/*
 * Builds the XML "BuildingPart" element for one building part of one space in the EPG calculation
 * input. The constructor climbs the chain of parent exports to reach the model export and the
 * calculation. It also resolves the part's construction for the current variant.
 * GetBuildingPartSection drives the rest: GetBuildingPartTypeData picks the number, name, type
 * code and area fraction, which differ when a window is written whole, as glazing or as frame.
 * Situation, geometry, adjacency and shading elements are then appended in a fixed order. All
 * numbers and names come from the calculation's shared EpgUniqueNumbers.
 */
using System;
using System.Xml.Linq;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// One instance holds one building part in one space; GetBuildingPartSection can be called on
    /// it once per export type, for example Glazing and then Frame for the same window.
    /// </summary>
    internal class BuildingPartExport
    {
        /// <summary>
        /// Problems that do not stop the export are logged here as warnings, such as badly
        /// determined perimeters, negative finished-layer areas and oversized frames.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BuildingPartExport));

        /// <summary>
        /// Written as the value of the AdditionReverseRoof element, which every section gets.
        /// </summary>
        private const int IntYes = 1;

        /// <summary>
        /// Codes written in the Adjacent element; the switch in GetBuildingPartSection decides
        /// which extra elements follow each code.
        /// </summary>
        private const int AdjacentTypeExterior = 1;
        private const int AdjacentTypePartInCrawlspace = 2;
        private const int AdjacentTypeEnvironmentBorderZone = 3;
        private const int AdjacentTypeAdjacentSpaceUnheated = 4;
        private const int AdjacentTypeParentSpaceSun = 5;
        private const int AdjacentTypeAdjacentSpaceStronglyVentilated = 6;
        private const int AdjacentTypeVoid = 7;
        private const int AdjacentTypeAdjacentSpaceHeated = 8;
        private const int AdjacentTypeConstantTemperatureBorder = 9;

        /// <summary>
        /// Codes written in the Situation element and chosen by GetSituation.
        /// </summary>
        private const int SituationFloor = 1;
        private const int SituationSlopingFloor = 2;
        private const int SituationWall = 3;
        private const int SituationRoof = 4;
        private const int SituationCeiling = 5;

        /// <summary>
        /// Codes written in the Type element; GetBuildingPartType picks them, only
        /// BuildingPartTypeFrame starts the window handling, and a Frame row is rewritten to
        /// BuildingPartTypeWall.
        /// </summary>
        private const int BuildingPartTypeOpaque = 1;
        private const int BuildingPartTypeFrame = 2;
        private const int BuildingPartTypeRoof = 3;
        private const int BuildingPartTypeWall = 4;

        /// <summary>
        /// Only for these obstruction types does AddShadingElements also write the KolomTabel
        /// column index.
        /// </summary>
        private const int ObstructionTypeNormalHorizonInZone = 2;
        private const int ObstructionTypeNormalHorizonMultipleZones = 3;
        private const int ObstructionTypeExtensiveHorizonMajorTransparent = 4;

        public BuildingPartExport(SpaceExport parentExport, BuildingPart buildingPart)
        {
            ParentExport = parentExport;
            // Four ParentExport steps up from the space export reach the model export, which
            // supplies the calculation here and the shading data in AddShadingElements.
            ModelExport = ParentExport.ParentExport.ParentExport.ParentExport;
            Calculation = ModelExport.Calculation;
            UniqueNumbers = Calculation.UniqueNumbers;
            Space = parentExport.Space;
            BuildingPart = buildingPart;

            // A part with no construction for the current variant makes the constructor throw, so
            // later code can rely on Construction being set, although its Data is still checked.
            var construction = buildingPart.GetActualConstruction(Calculation.CurrentProject.CurrentVariant);
            if (construction == null)
                throw new EpgCalculationException(string.Format(EpgCalculationResources.BuildingPartWithoutConstruction, BuildingPart), this);
            Construction = construction;
        }

        public SpaceExport ParentExport { get; private set; }

        public ModelExport ModelExport { get; private set; }

        public EpgCalculation Calculation { get; private set; }

        public EpgUniqueNumbers UniqueNumbers { get; private set; }

        public EpgSpace Space { get; private set; }

        public BuildingPart BuildingPart { get; private set; }

        public LibraryItem<ConstructionData> Construction { get; private set; }

        /// <summary>
        /// Returns null instead of an element when the part's area, or its main part's area, comes
        /// out negative, so callers must handle a missing section.
        /// </summary>
        public XElement GetBuildingPartSection(BuildingPartExportType buildingPartExportType)
        {
            int buildingPartNumber;
            string buildingPartName;
            int type;
            double areaFraction;
            double frameFraction;
            int constructionNumber;
            int parentPartNumber;
            GetBuildingPartTypeData(buildingPartExportType, out buildingPartNumber, out buildingPartName, out type, out areaFraction, out frameFraction, out constructionNumber, out parentPartNumber);

            // Get the building part, and possibly modify it with area fraction for windows
            var areaType = BuildingPart.IsAdjacentToOutsideAir(CalculationModuleType.EpgCalculation, Calculation.CurrentProject.CurrentVariant) || BuildingPart.IsAdjacentToGround(Calculation.CurrentProject.CurrentVariant)
                                          ? AreaType.InternalDimensionsBelowPlenum
                                          : AreaType.InternalDimensionsIncludingPlenum;
            // Parts against outside air or ground are measured below the plenum, others including
            // it; the area is then scaled by areaFraction, e.g. a 2.0 opening with frame fraction
            // 0.25 gives 1.5 for a Glazing row.
            var area = (double)BuildingPartExtensionsForEpg.GetArea(BuildingPart, Space, areaType, false) * areaFraction;
            // A negative area yields no section at all, before any element is built.
            if (area < 0)
                return null;
            // A child part is also dropped when its main part's own area is negative, so children
            // go together with a main part that gets no section.
            if (!BuildingPart.IsMainPart && (double)BuildingPartExtensionsForEpg.GetArea(BuildingPart.MainBuildingPart, Space, areaType, false) < 0)
                return null;

            var xBuildingPart = new XElement("BuildingPart");
            xBuildingPart.Add(new XElement("Number", buildingPartNumber));
            // The name is passed through FormattedWriter.CleanText before it is written.
            xBuildingPart.Add(new XElement("Description", FormattedWriter.CleanText(buildingPartName)));
            // Holds 0 for a part without a parent, the parent's number otherwise, and the frame
            // number for a Glazing row, as set in GetBuildingPartTypeData.
            xBuildingPart.Add(new XElement("Inside", parentPartNumber));
            xBuildingPart.Add(new XElement("Type", type));
            xBuildingPart.Add(new XElement("ConstructionNumber", constructionNumber));

            // GetSituation climbs through parent parts for panels, windows and doors, so a child
            // gets the situation of the part it sits in.
            var situation = GetSituation(Space, BuildingPart);
            xBuildingPart.Add(new XElement("Situation", situation));
            var slope = (double)BuildingPartExtensionsForEpg.GetSlopeFromVertical(BuildingPart, Space);
            xBuildingPart.Add(new XElement("Slope", slope));
            var orientation = (double)BuildingPartExtensionsForEpg.GetOrientationFromNorth(BuildingPart, Space);
            xBuildingPart.Add(new XElement("Orientation", orientation));
            xBuildingPart.Add(new XElement("Area", area));

            // Glass area and glazing perimeter are written only for transparent constructions.
            if (Construction.Data.IsTransparent)
            {
                // For a Full window, areaFraction is 1, so the glass area is the opening minus the
                // frame share; for a Glazing row, area is already reduced, so it is used as it is.
                var glassArea = buildingPartExportType == BuildingPartExportType.Glazing ? area : area * (1 - frameFraction);
                xBuildingPart.Add(new XElement("AreaGlass", glassArea));

                LengthInMeter glazingPerimeter, framePerimeter;
                // When the perimeters cannot be determined well, a warning is logged and the frame
                // perimeter is written as the glazing perimeter, so the export goes on.
                if (!BuildingPartExtensionsForEpg.DetermineGlazingAndFramePerimeter(BuildingPart, Space, out glazingPerimeter, out framePerimeter))
                {
                    Logger.WarnFormat(EpgCalculationResources.PerimeterNotWellDetermined, BuildingPart, Space);
                    glazingPerimeter = framePerimeter;
                }
                xBuildingPart.Add(new XElement("OmtrekGlas", glazingPerimeter.Value));
            }

            // The finished-layer area is computed only to warn when the children's area exceeds
            // the part's; it is not written.
            var areaInFinishedLayer = BuildingPartExtensionsForEpg.GetArea(BuildingPart, Space, areaType, true);
            if ((double)areaInFinishedLayer < 0)
                Logger.WarnFormat(EpgCalculationResources.BuildingPartAreaSmallerThanChildArea, BuildingPart, Space);

            // The average height above ground level is written only for parts in a crawlspace.
            var heightAboveGroundLevel = (double)BuildingPart.GetHeightAboveGroundLevel(PositionIndication.Average);
            int adjacentType, adjacentSpaceNumber;
            double crawlSpaceHeight;
            bool isInsideBorderZone;
            double specificVentilationOpeningsArea;
            GetAdjacentEnvironmentData(out adjacentType, out adjacentSpaceNumber, out crawlSpaceHeight, out isInsideBorderZone, out specificVentilationOpeningsArea);
            xBuildingPart.Add(new XElement("Adjacent", adjacentType));
            // Exterior, strongly ventilated, void and constant-temperature codes add nothing
            // beyond the Adjacent element itself.
            switch (adjacentType)
            {
                case AdjacentTypePartInCrawlspace:
                    xBuildingPart.Add(new XElement("HeightCrawlSpace", crawlSpaceHeight));
                    xBuildingPart.Add(new XElement("Randzone", isInsideBorderZone ? 1 : 0));
                    xBuildingPart.Add(new XElement("HoogteMaaiveld", heightAboveGroundLevel));
                    xBuildingPart.Add(new XElement("VentilatieOpeningen", specificVentilationOpeningsArea));
                    break;
                case AdjacentTypeEnvironmentBorderZone:
                    xBuildingPart.Add(new XElement("Randzone", isInsideBorderZone ? 1 : 0));
                    break;
                case AdjacentTypeAdjacentSpaceUnheated:
                    xBuildingPart.Add(new XElement("NumberUnheatedSpace", adjacentSpaceNumber));
                    break;
                case AdjacentTypeParentSpaceSun:
                    xBuildingPart.Add(new XElement("NumberSunSpace", adjacentSpaceNumber));
                    break;
                case AdjacentTypeAdjacentSpaceHeated:
                    xBuildingPart.Add(new XElement("NumberCalculationZone", adjacentSpaceNumber));
                    break;
            }

            // Every section gets this element with IntYes, whatever the part's type.
            xBuildingPart.Add(new XElement("AdditionReverseRoof", IntYes));

            // Shading elements are added only for parts against outside air; AddShadingElements
            // relies on this check.
            if (BuildingPart.IsAdjacentToOutsideAir(CalculationModuleType.EpgCalculation, Calculation.CurrentProject.CurrentVariant))
            {
                AddShadingElements(xBuildingPart);
            }

            return xBuildingPart;
        }

        /// <summary>
        /// Writes shading in one of three ways, set by the project's EPG settings: a flat rate with
        /// user-defined obstruction types, a flat rate with the part's own reduction factors, or
        /// reduction factors from the model export's shading data.
        /// </summary>
        private void AddShadingElements(XElement buildingPartElement)
        {
            var epgCalculationSettings = ParentExport.ParentExport.ProjectSettings.EpgCalculationSettings;
            if (epgCalculationSettings.ShadingBasedOnFlatRate)
            {
                // With user-defined obstruction types, each exported part must have an entry in
                // ModelExport.ShadingData or the whole calculation is stopped.
                if (epgCalculationSettings.ShadingObstructionTypeForFlatRate ==
                    ShadingObstructionTypeForFlatRate.UserDefinedShadingReductionFactors)
                {
                    ModelExport.BuildingPartShadingData buildingPartShadingData;
                    if (!ModelExport.ShadingData.TryGetValue(BuildingPart, out buildingPartShadingData) || buildingPartShadingData == null)
                    {
                        throw new EpgCalculationException(string.Format("Bouwdeel '{0}' in zone '{1}' heeft geen type belemmering door beschaduwing. De berekening wordt afgebroken", BuildingPart, ParentExport.Space), this);
                    }
                    var obstructionType = buildingPartShadingData.ObstructionType;
                    buildingPartElement.Add(new XElement("TypeBelemmering", obstructionType));
                    if (obstructionType == ObstructionTypeNormalHorizonInZone ||
                        obstructionType == ObstructionTypeNormalHorizonMultipleZones ||
                        obstructionType == ObstructionTypeExtensiveHorizonMajorTransparent)
                    {
                        // The column index is written only for the three horizon obstruction
                        // types; other types write just TypeBelemmering.
                        buildingPartElement.Add(new XElement("KolomTabel", buildingPartShadingData.ColumnIndex));
                    }
                }
                else
                {
                    // Here the factors come from the part's own ShadingData; a part without
                    // user-defined shading data gets no shading elements at all and no error.
                    var createBasedOn = BuildingPart;
                    if (createBasedOn != null && createBasedOn.HasUserDefinedShadingData && createBasedOn.IsAdjacentToOutsideAir(CalculationModuleType.EpgCalculation, Calculation.CurrentProject.CurrentVariant))
                    {
                        buildingPartElement.Add(new XElement("SchaduwReductieFactorWarmte", createBasedOn.ShadingData.ShadingReductionFactorHeating.Value));
                        buildingPartElement.Add(new XElement("SchaduwReductieFactorKoude", createBasedOn.ShadingData.ShadingReductionFactorCooling.Value));
                    }
                }
            }
            else
            {
                // Without a flat rate, the heating and cooling factors from
                // ModelExport.ShadingData are required; a missing or null entry stops the
                // calculation.
                ModelExport.BuildingPartShadingData buildingPartShadingData;
                if (!ModelExport.ShadingData.TryGetValue(BuildingPart, out buildingPartShadingData) || buildingPartShadingData == null)
                {
                    throw new EpgCalculationException(string.Format("Bouwdeel '{0}' in zone '{1}' heeft geen schaduwreductiefactor. De berekening wordt afgebroken", BuildingPart, ParentExport.Space), this);
                }
                buildingPartElement.Add(new XElement("SchaduwReductieFactorWarmte", buildingPartShadingData.ShadingReductionFactorHeating));
                buildingPartElement.Add(new XElement("SchaduwReductieFactorKoude", buildingPartShadingData.ShadingReductionFactorCooling));
            }
        }

        /// <summary>
        /// Fills every output for one export type; for non-windows the export type is ignored and
        /// the part is written as a single row with area fraction 1.
        /// </summary>
        private void GetBuildingPartTypeData(BuildingPartExportType buildingPartExportType, out int buildingPartNumber, out string buildingPartName, out int buildingPartType,
                                             out double areaFraction, out double frameFraction, out int constructionNumber, out int parentPartNumber)
        {
            // The number comes from the shared EpgUniqueNumbers; a Frame row replaces it with the
            // frame number below.
            buildingPartNumber = UniqueNumbers.GetUniqueBuildingPartNumber(BuildingPart);
            var parentPart = BuildingPart.ParentBuildingPart;
            // A part without a parent gets 0, which is written as Inside.
            parentPartNumber = parentPart == null ? 0 : UniqueNumbers.GetUniqueBuildingPartNumber(parentPart);
            buildingPartType = GetBuildingPartType();
            // Stays 0 for non-window parts, so GetBuildingPartSection's glass area equals the full
            // area when such a part is transparent.
            frameFraction = 0;

            if (Construction == null || Construction.Data == null)
                throw new EpgCalculationException(string.Format(EpgCalculationResources.ZoneBuildingPartWithoutConstruction, Space, BuildingPart), this);

            if (buildingPartType == BuildingPartTypeFrame)
            {
                // We can only handle a fully defined window
                if (!Construction.Data.IsTransparent || Construction.Data.TransparentConstructionData == null)
                    throw new EpgCalculationException(string.Format(EpgCalculationResources.WindowWithoutTransparentData, Space, BuildingPart), this);

                // The frame fraction is needed for every window export type: Glazing uses it for
                // its area, Full for its glass area.
                frameFraction = GetFrameFraction();

                switch (buildingPartExportType)
                {
                    case BuildingPartExportType.Full:
                        // A Full row writes the whole opening as one part, with the glass area
                        // derived later from frameFraction.
                        areaFraction = 1.0;
                        constructionNumber = UniqueNumbers.GetUniqueConstructionNumber(Construction);
                        buildingPartName = UniqueNumbers.GetUniqueBuildingPartName(BuildingPart);
                        break;
                    case BuildingPartExportType.Glazing:
                        // The Glazing row is placed inside the frame row by using the frame number
                        // as its parent, and its area is reduced to the glass share, e.g. frame
                        // fraction 0.25 gives 0.75.
                        parentPartNumber = UniqueNumbers.GetUniqueFrameNumber(BuildingPart);
                        areaFraction = 1 - frameFraction;
                        constructionNumber = UniqueNumbers.GetUniqueConstructionNumber(Construction);
                        buildingPartName = UniqueNumbers.GetUniqueGlazingBuildingPartName(BuildingPart);
                        break;
                    case BuildingPartExportType.Frame:
                        // The frame row uses the frame number as its own number, the same value
                        // the Glazing row writes as Inside, and gets its own frame construction
                        // number and name.
                        buildingPartNumber = UniqueNumbers.GetUniqueFrameNumber(BuildingPart);
                        buildingPartType = BuildingPartTypeWall;  // Frames become Walls
                        areaFraction = 1;
                        constructionNumber = UniqueNumbers.GetUniqueFrameConstructionNumber(Construction);
                        buildingPartName = UniqueNumbers.GetUniqueFrameBuildingPartName(BuildingPart);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("buildingPartExportType");
                }

            }
            else
            {
                // Non-window parts must have opaque construction data and no transparency;
                // anything else stops the calculation.
                areaFraction = 1.0;
                if (!Construction.Data.IsTransparent && Construction.Data.OpaqueConstructionData != null)
                {
                    constructionNumber = UniqueNumbers.GetUniqueConstructionNumber(Construction);
                    // Non-window parts use the part's ToString text as their name instead of a
                    // name from EpgUniqueNumbers.
                    buildingPartName = BuildingPart.ToString();
                }
                else
                {
                    throw new EpgCalculationException(string.Format(EpgCalculationResources.OpaquePartWithoutConstructionData, Space, BuildingPart), this);
                }
            }
        }

        /// <summary>
        /// Returns the share of the window opening taken by the frame, from the measured glass and
        /// frame areas or from an assumed percentage when those cannot be determined.
        /// </summary>
        private double GetFrameFraction()
        {
            double frameFraction;

            Area glazingArea, frameArea;
            // The same area-type choice as in GetBuildingPartSection, so the fraction and the
            // scaled area use the same measurement.
            var areaType = BuildingPart.IsAdjacentToOutsideAir(CalculationModuleType.EpgCalculation, Calculation.CurrentProject.CurrentVariant) || BuildingPart.IsAdjacentToGround(Calculation.CurrentProject.CurrentVariant)
                               ? AreaType.InternalDimensionsBelowPlenum
                               : AreaType.InternalDimensionsIncludingPlenum;
            if (BuildingPartExtensionsForEpg.DetermineGlazingAndFrameArea(BuildingPart, Space, areaType, false, out glazingArea, out frameArea))
            {
                // The frame area returned here is the whole opening including the frame, so the
                // frame share is the outer area minus glass over the outer area; e.g. outer 2.0
                // and glass 1.5 give 0.25.
                frameFraction = ((double)frameArea - (double)glazingArea) / (double)frameArea;
            }
            else
            {
                // The fallback percentage is turned into a fraction by 0.01, and the warning
                // reports the remaining glass share, e.g. a fraction of 0.3 is logged as 70 %
                // glass.
                frameFraction = (double)Frame.AssumedFramePercentageAfterError * 0.01;
                Logger.Warn(string.Format("Raam '{0}' in ruimte '{1}' heeft een te grote kozijndikte. De berekening gaat uit van {2:P0} glas", BuildingPart, Space, 1 - frameFraction));
            }
            return frameFraction;
        }

        /// <summary>
        /// An adjacent room takes precedence and decides the result by its EPG space type; only
        /// without a room is the boundary condition's type used.
        /// </summary>
        private void GetAdjacentEnvironmentData(out int adjacentType, out int adjacentSpaceNumber, out double crawlSpaceHeight, out bool isInsideBorderZone, out double specificVentilationOpeningsArea)
        {
            // These defaults cover the outputs that a given case does not set, so every out value
            // is assigned on each path.
            adjacentType = AdjacentTypeExterior;
            adjacentSpaceNumber = 0;
            crawlSpaceHeight = 500;
            isInsideBorderZone = false;
            specificVentilationOpeningsArea = 0;

            BoundaryConditions boundaryCondition;
            Room room;
            // DetermineBoundary yields either a room or a boundary condition for this part in this
            // space.
            BuildingPartExtensionsForEpg.DetermineBoundary(BuildingPart, Space, out boundaryCondition, out room);
            if (room != null)
            {
                // Room
                if (!room.IsCalculated(true))
                {
                    // Not calculated
                    adjacentType = AdjacentTypeConstantTemperatureBorder;
                    adjacentSpaceNumber = 0;
                    return;
                }

                // The type tests run in order with EpgHeatedSpace last, so a space matching an
                // earlier type gets that type's code and its unique space number where one is
                // written.
                var epgSpace = Calculation.Support.GetAssociatedSpace(room);
                if (epgSpace is EpgZone)
                {
                    // Heated Calculation Zone
                    adjacentType = AdjacentTypeAdjacentSpaceHeated;
                    adjacentSpaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(epgSpace);
                }
                else if (epgSpace is EpgUnheatedSpace)
                {
                    // (Semi-) Unheated Space
                    adjacentType = AdjacentTypeAdjacentSpaceUnheated;
                    adjacentSpaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(epgSpace);
                }
                else if (epgSpace is EpgSunspace)
                {
                    // Sunspace
                    adjacentType = AdjacentTypeParentSpaceSun;
                    adjacentSpaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(epgSpace);
                }
                else if (epgSpace is EpgStronglyVentilatedSpace)
                {
                    // (Strong) Ventilated Space
                    adjacentType = AdjacentTypeAdjacentSpaceStronglyVentilated;
                    // A strongly ventilated space is written by type only; no space number is
                    // referenced.
                    adjacentSpaceNumber = 0;
                }
                else if (epgSpace is EpgHeatedSpace)
                {
                    // Heated space => Assume constant temperature zone
                    adjacentType = AdjacentTypeConstantTemperatureBorder;
                    adjacentSpaceNumber = 0;
                }
                else
                {
                    // Unrecognized
                    throw new EpgCalculationException(string.Format(EpgCalculationResources.UnknownBoundaryCondition, BuildingPart, Space), this);
                }
                return;
            }

            // Reached only when there is no adjacent room, so a missing boundary condition leaves
            // no data to use and stops the calculation.
            if (boundaryCondition == null)
            {
                throw new EpgCalculationException(string.Format("Building part '{0}' has a boundary condition without data", BuildingPart), this);
            }
            switch (boundaryCondition.Type)
            {
                case BoundaryConditionType.OutsideAir:
                    adjacentType = AdjacentTypeExterior;
                    break;
                case BoundaryConditionType.IdenticalRoom:
                    adjacentType = AdjacentTypeAdjacentSpaceHeated;
                    // An identical room is written as a heated adjacent zone that refers to the
                    // part's own space number.
                    adjacentSpaceNumber = Calculation.Support.GetUniqueEpgSpaceNumber(Space);
                    break;
                case BoundaryConditionType.OtherBuilding:
                case BoundaryConditionType.UserDefined:
                    adjacentType = AdjacentTypeConstantTemperatureBorder;
                    break;
                case BoundaryConditionType.Ground:
                    adjacentType = AdjacentTypeEnvironmentBorderZone;
                    // Ground contact is always written as inside the border zone.
                    isInsideBorderZone = true;
                    break;
                case BoundaryConditionType.CrawlSpace:
                    adjacentType = AdjacentTypePartInCrawlspace;
                    // The crawlspace height is scaled by 1000, e.g. 0.5 becomes 500, and the
                    // crawlspace case also sets the border-zone flag and the ventilation openings
                    // area.
                    crawlSpaceHeight = (double)boundaryCondition.CrawlSpaceHeight * 1000;
                    isInsideBorderZone = true;
                    specificVentilationOpeningsArea = (double)boundaryCondition.SpecificVentilationOpeningsArea;
                    break;
                case BoundaryConditionType.UnconditionedSpace:
                    adjacentType = AdjacentTypeAdjacentSpaceUnheated;
                    break;
                case BoundaryConditionType.StronglyVentilatedSpace:
                    adjacentType = AdjacentTypeAdjacentSpaceStronglyVentilated;
                    break;
                case BoundaryConditionType.Water:
                    adjacentType = AdjacentTypeVoid;
                    break;
                default:
                    // A boundary condition type not listed here stops the export with an
                    // exception.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Static and recursive: panels, windows and doors that are main parts count as walls,
        /// while child parts take the situation of their parent, climbing until a floor, roof, wall
        /// or main part is reached.
        /// </summary>
        private static int GetSituation(EpgSpace space, BuildingPart buildingPart)
        {
            int situation;
            // The situation codes are the calculation's: floor 1, sloping floor 2, wall 3,
            // sloping roof 4 and roof 5.
            switch (buildingPart.BuildingPartType)
            {
                case BuildingPartType.Floor:
                    // A floor is first tested as a ceiling of this space and only then as sloping,
                    // so a floor that is both gets SituationCeiling.
                    if (BuildingPartExtensionsForEpg.IsCeiling(buildingPart, space))
                        situation = SituationCeiling;
                    else if (BuildingPartExtensionsForEpg.IsSlopingFloor(buildingPart, space))
                        situation = SituationSlopingFloor;
                    else
                        situation = SituationFloor;
                    break;
                case BuildingPartType.FlatRoof:
                    situation = SituationCeiling;
                    break;
                case BuildingPartType.SlopingRoof:
                    situation = SituationRoof;
                    break;
                case BuildingPartType.Wall:
                    situation = SituationWall;
                    break;
                case BuildingPartType.Panel:
                case BuildingPartType.Window:
                case BuildingPartType.Door:
                    situation = buildingPart.IsMainPart ? SituationWall : GetSituation(space, buildingPart.ParentBuildingPart);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return situation;
        }

        /// <summary>
        /// Maps the construction's type, not the building part's type, to the code written in the
        /// Type element; a missing construction or a type not listed throws.
        /// </summary>
        private int GetBuildingPartType()
        {
            int buildingPartType;
            if (Construction != null && Construction.Data != null)
            {
                // The output codes are the calculation's construction types: plane 1, window 2,
                // door 3 and panel 4; the window code starts the window handling in
                // GetBuildingPartTypeData.
                switch (Construction.Data.Type)
                {
                    case ConstructionType.Floor:
                    case ConstructionType.FlatRoof:
                    case ConstructionType.SlopingRoof:
                    case ConstructionType.Wall:
                        buildingPartType = BuildingPartTypeOpaque;
                        break;
                    case ConstructionType.Panel:
                        buildingPartType = BuildingPartTypeWall;
                        break;
                    case ConstructionType.Window:
                        buildingPartType = BuildingPartTypeFrame;
                        break;
                    case ConstructionType.Door:
                        buildingPartType = BuildingPartTypeRoof;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                throw new EpgCalculationException(string.Format("Part '{1}' of space '{0}' does not have a construction.", Space, BuildingPart), this);
            }
            return buildingPartType;
        }

        /// <summary>
        /// Full writes a window as one row; Glazing and Frame write the two rows of a split window,
        /// linked through the frame number.
        /// </summary>
        public enum BuildingPartExportType
        {
            Full,
            Glazing,
            Frame,
        }
    }
}
