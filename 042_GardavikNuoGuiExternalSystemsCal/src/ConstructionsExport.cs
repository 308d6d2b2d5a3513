/*
 * Writes every distinct construction found in the calculated rooms to a text file of
 * building-physics blocks, and returns the result of Engine.Cfc for that file. Export first walks
 * each room's building parts. For each part it records the construction, the room's building group
 * and that group's blinds control, whether the part borders outside air or ground, and whether the
 * construction starts from the room; equal records are kept once. Each kept record is then
 * written. Opaque constructions become one block with finishes, convection values and layers.
 * Transparent ones become a window block, plus a second opaque block for the frame when one
 * exists. NumConstructions and MaxNumLayers are reset and filled during Export, so they are
 * meaningful only after it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using ConstructionData = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// One instance serves one export run. Its state is the injected model objects and the two
    /// counters that Export resets and the private writers fill.
    /// </summary>
    internal class ConstructionsExport
    {
        /// <summary>
        /// Used as both the upper and the lower blinds switch point when the July overheating-risk
        /// calculation runs, in place of the values from the building group's blinds control.
        /// </summary>
        private const double SetpointBlindsForOverheatingRiskJuly = 150;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionsExport));

        private readonly ModelExport _modelExport;
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        /// <summary>
        /// Supplies the id written for each construction block and each frame block. Ids are
        /// requested per construction together with its building group, adjacency and reversal.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Supplies the BuildingGroupDefinition type id that locates each room's parent building
        /// group.
        /// </summary>
        private readonly ModuleBase _module;
        /// <summary>
        /// Passed to every GetAspectData and GetConstruction call, so all data is read for this
        /// calculation process.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// When true, every window with blinds gets the fixed July setpoint, and the user is
        /// notified once for each such window written.
        /// </summary>
        private readonly bool _calculatesOverheatingRiskJuly;
        
        /// <summary>
        /// Resolved from the application settings through the service locator when the exporter is
        /// constructed. Used as the convection value on the ceiling side of constructions flagged
        /// with increased convection at the ceiling.
        /// </summary>
        private double HeatTransferCoefficientConvectionInsideIncreased { get; } =
            ServiceLocator.Container.Resolve<ApplicationSettings>()
                .HeatTransferCoefficientConvectionIncreasedForPcm;

        /// <summary>
        /// Only stores its arguments; no file is opened until Export is called. The room sequence
        /// is enumerated each time Export runs.
        /// </summary>
        public ConstructionsExport(ModelExport modelExport, IEnumerable<RoomBase> calculatedRooms,
            UniqueNumbers uniqueNumbers,
            ModuleBase module, CalculationProcessBase calculationProcess,
            bool calculatesOverheatingRiskJuly)
        {
            _modelExport = modelExport;
            _calculatedRooms = calculatedRooms;
            _uniqueNumbers = uniqueNumbers;
            _module = module;
            _calculationProcess = calculationProcess;
            _calculatesOverheatingRiskJuly = calculatesOverheatingRiskJuly;
        }

        /// <summary>
        /// Number of blocks written by the last Export: one per opaque or window construction, plus
        /// one for each window frame.
        /// </summary>
        public int NumConstructions { get; private set; }
        /// <summary>
        /// Highest NLAAGW value written during the last Export, updated in ExportLayers. A
        /// thermal-active layer counts twice in that value.
        /// </summary>
        public int MaxNumLayers { get; private set; }

        public int Export()
        {
            // Path of the file written below. The same method called with other flags gives the
            // name printed in the header line.
            string outputFilePath = _modelExport.GetNameOfBfyFile(true, false);

            using (FormattedWriter fileWriter = new FormattedWriter(outputFilePath))
            {
                fileWriter.WriteLine("File {0} met alle voorkomende constructies, ramen, deuren, rest",
                    _modelExport.GetNameOfBfyFile(false, true));
                // Both counters are reset here, so a second Export does not add to the totals of
                // the first run.
                NumConstructions = 0;
                MaxNumLayers = 0;

                // A list with Contains keeps first-seen order in the file. Contains uses the
                // struct's default equality, so two records merge only when construction, group,
                // blinds control, adjacency and reversal all match.
                List<ConstructionDataEx> constructionsToExport = new List<ConstructionDataEx>();
                Guid buildingGroupDefinitionId = _module.GetExternalDefinition<BuildingGroupDefinition>().TypeId;
                // All rooms are collected before any block is written. A failure in any room
                // therefore throws while the file holds only the header line.
                foreach (RoomBase room in _calculatedRooms)
                {
                    // The room's parent group of the building-group type supplies both the group
                    // key and the blinds control used for every window in that room.
                    var buildingGroup = room
                        .GetAspectData<NativeRoomData>(_calculationProcess)
                        .GetParentGroup(buildingGroupDefinitionId);
                    var blindsControl = buildingGroup
                        .GetAspectData<NativeBuildingData>(_calculationProcess)
                        .Control
                        .BlindsControl;

                    foreach (BuildingPartBase buildingPart in room.GetBuildingParts())
                    {
                        // A part without a construction stops the whole export with an exception;
                        // parts are never skipped.
                        ConstructionBase construction = buildingPart.GetConstruction(_calculationProcess);
                        if (construction == null)
                        {
                            throw new BuildingSimulationException($"Building part '{buildingPart}' does not have a construction");
                        }

                        NativeBuildingPartData buildingPartData = buildingPart
                            .GetAspectData<NativeBuildingPartData>(_calculationProcess);
                        // Ground contact counts as outside here. That selects the fixed outside
                        // convection value 18.0 in ExportOpaqueConstruction.
                        bool isAdjacentToOutside = buildingPartData
                                                       .IsAdjacentToOutsideAir(
                                                           CalculationModuleType.BuildingSimulation) ||
                                                   buildingPartData.IsAdjacentToGround;

                        // Reversal later swaps which stored finish is written as outside and
                        // reverses the layer order.
                        bool isReversed = buildingPart.ConstructionStartsFrom(room);

                        ConstructionDataEx constructionData =
                            new ConstructionDataEx(construction, buildingGroup, blindsControl, isAdjacentToOutside,
                                isReversed);
                        
                        // The same construction met again in the same group with the same
                        // adjacency and reversal is written only once.
                        if (!constructionsToExport.Contains(constructionData))
                        {
                            constructionsToExport.Add(constructionData);
                        }
                    }
                }

                // Records are written in list order. ExportConstructionToBfyFile returns how many
                // blocks it wrote, 1 or 2, and that total becomes NumConstructions.
                foreach (ConstructionDataEx constructionData in constructionsToExport)
                {
                    NumConstructions += ExportConstructionToBfyFile(fileWriter, constructionData.Construction,
                        constructionData.BuildingGroup, constructionData.BlindsControl,
                        constructionData.IsAdjacentToOutside, constructionData.IsReversed);
                }
            }

            // The using block has closed the file before Engine.Cfc receives the path. Export
            // returns that call's result unchanged.
            return Engine.Cfc(outputFilePath);
        }

        /// <summary>
        /// Chooses the opaque or the transparent path from the IsTransparent flag. It returns the
        /// number of blocks written: 1, or 2 when a window also has a frame.
        /// </summary>
        private int ExportConstructionToBfyFile(FormattedWriter fileWriter, ConstructionBase construction,
            GroupBase buildingGroup, BlindsControl blindsControl, bool isAdjacentToOutside, bool isReversed)
        {
            // Starts at one for the block that is always written; a frame block adds one more.
            int extraConstructions = 1;
            ConstructionData constructionData =
                construction.GetAspectData<NativeConstructionData>(_calculationProcess).Data;

            if (!constructionData.IsTransparent)
            {
                // The opaque block keeps the construction's reversal, and its id is requested with
                // all four keys.
                int constructionNumber = _uniqueNumbers.GetUniqueConstructionNumberEx(construction, buildingGroup,
                    isAdjacentToOutside, isReversed);
                string constructionName = FormattedWriter.CleanText(construction.Name);

                ExportOpaqueConstruction(fileWriter, constructionNumber, constructionName, constructionData,
                    isAdjacentToOutside, isReversed, false);
            }
            else
            {
                (int frameNumber, string frameName, ConstructionData frameData) = ExportTransparentConstruction(
                    fileWriter, construction, constructionData, buildingGroup, blindsControl, isAdjacentToOutside,
                    isReversed);
                // frameData is null only when the window has no frame; then only the glass block
                // counts.
                if (frameData != null)
                {
                    // The frame is always written with isReversed false, whatever the window's
                    // orientation. isFrame true makes its type code 7.
                    ExportOpaqueConstruction(fileWriter, frameNumber, frameName, frameData, isAdjacentToOutside, false,
                        true);
                    extraConstructions++;
                }
            }

            return extraConstructions;
        }

        /// <summary>
        /// Writes one opaque block in a fixed order: header, id, name, type code,
        /// thickness/Rc/mass, outside finish and convection, layers, then inside finish and
        /// convection.
        /// </summary>
        private void ExportOpaqueConstruction(FormattedWriter fileWriter, int constructionNumber, string constructionName,
            ConstructionData constructionData, bool isAdjacentToOutside, bool isReversed, bool isFrame)
        {
            fileWriter.WriteLine("====Bouwfysische gegevens van constructie========");
            fileWriter.WriteCommentAndDataLine("Id constructie", constructionNumber);
            fileWriter.WriteCommentAndDataLine("Naam constructie", constructionName);

            int constructionType = GetConstructionType(constructionData.Type, isFrame);
            fileWriter.WriteCommentAndDataLine("Type constructie (1=wand, 2=vloer, 3=dak, 4=hellend dak, 5=paneel, 6=glas, 7=kozijn, 8=deur)", constructionType);

            OpaqueConstructionData opaqueConstruction = constructionData.OpaqueConstructionData;
            // This check runs after the header, id, name and type lines are already written, so a
            // throw here leaves a partial block in the file.
            if (opaqueConstruction == null)
            {
                throw new BuildingSimulationException($"Opaque construction '{constructionName}' has no data");
            }

            fileWriter.WriteCommentAndDataLine("Dikte (mm) Rc (m2.K/W) Massa (kg/m2)", opaqueConstruction.GetThickness().Value, opaqueConstruction.Rc.Value, opaqueConstruction.ThermalMass.Value);

            // When reversed, the stored inside finish is written on the outside; the inside side
            // below mirrors this.
            Finish outsideFinish = isReversed ? opaqueConstruction.FinishInside : opaqueConstruction.FinishOutside;

            // The defaults stay in effect when the chosen finish is missing. That case only logs a
            // warning.
            double absorptionOutside = Finish.DefaultAbsorptionFraction;
            double emissionOutside = Finish.DefaultEmissionFraction;
            // Adjacent to outside or ground gives 18.0. Otherwise a reversed construction flagged
            // with increased ceiling convection gets the setting value, and every other case gets
            // 3.0. Together with the inside rule, a flagged construction gets the increased value
            // on at most one side.
            double heatTransferCoefficientOutside = isAdjacentToOutside ? 18.0 : (isReversed && opaqueConstruction.HasIncreasedConvectionAtCeiling ? HeatTransferCoefficientConvectionInsideIncreased : 3.0);
            if (outsideFinish != null)
            {
                absorptionOutside = outsideFinish.AbsorptionFraction;
                emissionOutside = outsideFinish.EmissionFraction;
            }
            else
            {
                Logger.Warn($"Opaque construction '{constructionName}' has no outside finish");
            }

            fileWriter.WriteCommentAndDataLine("ABSWE\tEPSWE", absorptionOutside, emissionOutside);
            fileWriter.WriteCommentAndDataLine("CONVWE", heatTransferCoefficientOutside);

            // A non-layered construction is turned into an equivalent layered one, with isFrame
            // passed through, so that one layer writer serves both kinds.
            LayeredConstruction layeredConstruction = opaqueConstruction.IsLayered
                ? opaqueConstruction.LayeredConstruction
                : opaqueConstruction.StandardConstruction.GetEquivalentLayeredConstruction(isFrame);
            // ExportLayers has already updated MaxNumLayers by the time this count is checked.
            int numLayers = ExportLayers(fileWriter, layeredConstruction, isReversed, constructionName);
            if (numLayers == 0)
            {
                // Zero layers stops the export with a diagnostic naming the construction; the
                // partial block stays in the file.
                throw new DiagnosticException(ErrorKey.OpaqueConstructionWithoutLayers, new[] { constructionName });
            }

            Finish insideFinish = isReversed ? opaqueConstruction.FinishOutside : opaqueConstruction.FinishInside;

            double absorptionInside = Finish.DefaultAbsorptionFraction;
            double emissionInside = Finish.DefaultEmissionFraction;
            // Not reversed and flagged gives the increased value on the inside. Every other case
            // gives 3.0, whether or not the part is adjacent to outside.
            double heatTransferCoefficientInside = !isReversed && opaqueConstruction.HasIncreasedConvectionAtCeiling ? HeatTransferCoefficientConvectionInsideIncreased : 3.0;
            if (insideFinish != null)
            {
                absorptionInside = insideFinish.AbsorptionFraction;
                emissionInside = insideFinish.EmissionFraction;
            }
            else
            {
                Logger.Warn($"Opaque construction '{constructionName}' has no inside finish");
            }
            
            fileWriter.WriteCommentAndDataLine("ABSWI\tEPSWI", absorptionInside, emissionInside);
            fileWriter.WriteCommentAndDataLine("CONVWI", heatTransferCoefficientInside);
        }

        /// <summary>
        /// Writes NLAAGW and then the entries for each layer, and returns the NLAAGW count. Layers
        /// come reversed or sorted depending on isReversed, and the construction name is passed on
        /// to those getters.
        /// </summary>
        private int ExportLayers(FormattedWriter fileWriter, LayeredConstruction construction, bool isReversed, string constructionName)
        {
            // Materialised once, so the two Count calls and the loop read the same layers without
            // enumerating the source again.
            IEnumerable<ConstructionLayer> layers = (isReversed
                ? construction.GetReversedLayers(constructionName)
                : construction.GetSortedLayers(constructionName)).ToArray();
            int numThermoActiveLayer =
                layers.Count(layer => layer.IsThermalActive);
            // At most one thermal-active layer is allowed, because the count below adds only one
            // extra entry for it.
            if (numThermoActiveLayer > 1)
            {
                throw new BuildingSimulationException("Layered construction has more than one thermal-active layer");
            }

            // Three layers with one thermal-active layer give NLAAGW 4, which matches the four
            // entries the loop writes.
            int numLayers = layers.Count() + numThermoActiveLayer;
            fileWriter.WriteCommentAndDataLine("NLAAGW", numLayers);

            int layerIndex = 0;
            foreach (ConstructionLayer layer in layers)
            {
                Material material = layer.Material;
                if (material == null)
                {
                    throw new BuildingSimulationException("Layered construction has a layer with unknown material");
                }

                double thickness = (double)layer.ThicknessInMeter;
                double heatConductivity = (double)layer.HeatConductivity;
                // An air gap is marked by a negative thickness, and its heat resistance goes in
                // the lambda column. A 0.03 m gap is written as -0.03.
                if (layer.IsAirGap)
                {
                    thickness = -thickness;
                    heatConductivity = layer.HeatResistance; // The name of the Bfy-property is the heat-conductivity
                }

                double specificMass = material.Data.SpecificMass;
                double specificHeat = material.Data.SpecificHeat;
                // Only phase-change materials fill the melting columns; every other material
                // writes 0 for enthalpy and for both temperatures.
                bool isPhaseChangeMaterial = material.Data.MaterialType == ConstructionMaterialType.PhaseChangeMaterial;

                double enthalpyOfFusion = 0;
                double minimumTemperatureMeltingRange = 0;
                double maximumTemperatureMeltingRange = 0;

                if (isPhaseChangeMaterial)
                {
                    enthalpyOfFusion = material.Data.EnthalpyOfFusion;
                    minimumTemperatureMeltingRange = material.Data.MinimumTemperatureMeltingRange;
                    maximumTemperatureMeltingRange = material.Data.MaximumTemperatureMeltingRange;
                }

                string materialName = FormattedWriter.CleanText(material.Name);

                // A thermal-active layer is written as two equal halves with consecutive indices,
                // so a 0.2 m layer becomes two 0.1 m entries.
                if (layer.IsThermalActive)
                {
                    thickness = layer.ThicknessInMeter.Value / 2; // Layer will be exported in two parts
                    ExportLayer(fileWriter, ++layerIndex, thickness, heatConductivity, specificMass, specificHeat, isPhaseChangeMaterial, enthalpyOfFusion, minimumTemperatureMeltingRange, maximumTemperatureMeltingRange, materialName);
                    ExportLayer(fileWriter, ++layerIndex, thickness, heatConductivity, specificMass, specificHeat, isPhaseChangeMaterial, enthalpyOfFusion, minimumTemperatureMeltingRange, maximumTemperatureMeltingRange, materialName);
                }
                else
                {
                    ExportLayer(fileWriter, ++layerIndex, thickness, heatConductivity, specificMass,
                        specificHeat, isPhaseChangeMaterial, enthalpyOfFusion, minimumTemperatureMeltingRange,
                        maximumTemperatureMeltingRange, materialName);
                }
            }

            // Running maximum over every block written in this export, frame blocks included.
            if (numLayers > MaxNumLayers)
            {
                MaxNumLayers = numLayers;
            }

            return numLayers;
        }

          /// <summary>
          /// Each entry takes three lines: a header with its 1-based index, the numeric row, and
          /// the cleaned material name. The fifth and sixth values are always 1 and 0, and the pcm
          /// flag is written as 1 or 0.
          /// </summary>
          private static void ExportLayer(FormattedWriter fileWriter, int layerIndex, double thickness, double heatConductivity, double specificMass, double specificHeat, bool isPhaseChangeMaterial, double enthalpyOfFusion, double minimumTemperatureMeltingRange, double maximumTemperatureMeltingRange, string materialName)
        {
            fileWriter.WriteLine("laag {0}:\tdikte\tlambda\trho\tcap\tr.pnt\ttr.luc.iso\tpcm\tRsmelt\tTsmeltlaag\tTsmelthoog", layerIndex);
            fileWriter.WriteDataLine(thickness, heatConductivity, specificMass, specificHeat, 1, 0, isPhaseChangeMaterial ? 1 : 0, enthalpyOfFusion, minimumTemperatureMeltingRange, maximumTemperatureMeltingRange);
            fileWriter.WriteDataLine(materialName);
        }

        /// <summary>
        /// Writes the window block. With a frame, it builds but does not write the frame data, and
        /// returns the frame's id, its name and a wall-type ConstructionData for the caller.
        /// Without a frame it returns (0, null, null).
        /// </summary>
        private (int FrameNumber, string FrameName, ConstructionData FrameData)
            ExportTransparentConstruction(FormattedWriter fileWriter, ConstructionBase construction,
                ConstructionData constructionData, GroupBase buildingGroup, BlindsControl blindsControl,
                bool isAdjacentToOutside, bool isReversed)
        {
            TransparentConstructionData transparentConstructionData = constructionData.TransparentConstructionData;
            bool hasFrame = transparentConstructionData.HasFrame;

            fileWriter.WriteLine("====Bouwfysische gegevens van raam========");

            // The glass id uses the same keys as an opaque id. The frame id comes from a separate
            // numbering call with those keys.
            int constructionNumber = _uniqueNumbers.GetUniqueConstructionNumberEx(construction, buildingGroup,
                isAdjacentToOutside, isReversed);
            fileWriter.WriteCommentAndDataLine("Id constructie", constructionNumber);

            string constructionName = construction.Name;
            // With a frame, the glass and frame blocks get the suffixes ' glas' and ' kozijn' so
            // they can be told apart; without one, the plain name is used. The text is cleaned
            // after the suffix is added.
            string bfyConstructionName =
                FormattedWriter.CleanText(hasFrame ? constructionName + " glas" : constructionName);
            fileWriter.WriteCommentAndDataLine("Naam constructie", bfyConstructionName);

            // isFrame is false here, so a Window type gives code 6.
            int constructionType = GetConstructionType(constructionData.Type, false);
            fileWriter.WriteCommentAndDataLine("Type constructie (1=wand, 2=vloer, 3=dak, 4=hellend dak, 5=paneel, 6=glas, 7=kozijn, 8=deur)", constructionType);

            // This order fixes the file layout: window, blinds, the climate-facade flag, then
            // climate-window ventilation. The last two write nothing in some cases.
            ExportWindowProperties(fileWriter, transparentConstructionData);
            ExportBlindsControlProperties(fileWriter, transparentConstructionData, blindsControl);
            ExportDutchClimateFacade(fileWriter, transparentConstructionData);

            ExportVentilationProperties(fileWriter, transparentConstructionData);

            if (hasFrame)
            {
                int frameNumber =
                    _uniqueNumbers.GetUniqueFrameConstructionNumberEx(construction, buildingGroup,
                        isAdjacentToOutside,
                        isReversed);
                string bfyFrameName = FormattedWriter.CleanText(constructionName + " kozijn");

                // The Wall type is never written for a frame, because the caller passes isFrame
                // true, which forces code 7.
                ConstructionData frameData = new ConstructionData
                {
                    Type = ConstructionType.Wall,
                    OpaqueConstructionData = transparentConstructionData.EquivalentOpaqueConstructionForFrame
                };
                
                return (frameNumber, bfyFrameName, frameData);
            }
            
            return (0, null, null);
        }

        /// <summary>
        /// Writes the climate-window flag, then one glazing set for a standard window, or an
        /// outside set and an inside set for a climate window.
        /// </summary>
        private void ExportWindowProperties(FormattedWriter fileWriter, TransparentConstructionData constructionData)
        {
            fileWriter.WriteCommentAndDataLine("Klimaatraam? (0=nee, 1=ja)", constructionData.IsClimateWindow ? 1 : 0);

            if (constructionData.IsClimateWindow)
            {
                ExportClimateWindowProperties(fileWriter, constructionData);
            }
            else
            {
                ExportStandardWindowProperties(fileWriter, constructionData);
            }
        }

        private void ExportClimateWindowProperties(FormattedWriter fileWriter,
            TransparentConstructionData constructionData)
        {
            ClimateWindow climateWindow = constructionData.ClimateWindow;

            fileWriter.WriteLine("Raam - Glassysteem buiten");
            ExportGlazingProperties(fileWriter, climateWindow.GlazingOutside);

            fileWriter.WriteLine("Raam - Glassysteem binnen");
            ExportGlazingProperties(fileWriter, climateWindow.GlazingInside);
        }

        private void ExportStandardWindowProperties(FormattedWriter fileWriter,
            TransparentConstructionData constructionData)
        {
            // A standard window has exactly one glazing set, written under a single heading.
            Glazing glazing = constructionData.StandardWindow.Glazing;
            
            fileWriter.WriteLine("Raam - Glasgegevens");
            ExportGlazingProperties(fileWriter, glazing);
        }

        /// <summary>
        /// Energy values are written as transmission, absorption, reflection, while light values
        /// follow transmission, reflection, absorption. Each label matches its own order.
        /// </summary>
        private static void ExportGlazingProperties(FormattedWriter fileWriter, Glazing glazing)
        {
            fileWriter.WriteCommentAndDataLine("Glastype", GetWindowType(glazing.Type));

            fileWriter.WriteCommentAndDataLine("U waarde\tg-waarde", glazing.U.Value, glazing.GFraction.Value);

            fileWriter.WriteLine("Energie glassysteem");
            fileWriter.WriteCommentAndDataLine("Doorlating\tAbsorptie\tReflectie", glazing.TransmissionFraction.Value,
                glazing.AbsorptionFraction.Value, glazing.ReflectionFraction.Value);

            fileWriter.WriteLine("Licht glassysteem");
            fileWriter.WriteCommentAndDataLine("Doorlating\tReflectie\tAbsorptie",
                glazing.LuminousTransmissionFraction.Value, glazing.LuminousOutsideReflectionFraction.Value,
                glazing.LuminousAbsorptionFraction.Value);
        }

        /// <summary>
        /// Writes the blinds position code, which is 0 without blinds. Only when blinds exist does
        /// it write the control type, description, energy and light fractions and the switch
        /// points.
        /// </summary>
        private void ExportBlindsControlProperties(FormattedWriter fileWriter,
            TransparentConstructionData constructionData, BlindsControl blindsControl)
        {
            Blinds blinds = constructionData.Blinds;

            fileWriter.WriteLine("Zonwering - Gegevens");
            fileWriter.WriteCommentAndDataLine("Beweegbare zonwering aanwezig (0=geen, 1=buiten, 2=tussen, 3=binnen)",
                constructionData.HasBlinds ? GetBlindPosition(blinds.BlindsPosition) : 0);

            if (constructionData.HasBlinds)
            {
                fileWriter.WriteCommentAndDataLine("Regeling zonwering (1=handmatig, 2=automatisch)",
                    GetBlindsControlType(blinds.BlindsControlType));
                fileWriter.WriteCommentAndDataLine("Omschrijving zonwering",
                    FormattedWriter.CleanText(blinds.DescriptionDependingOnBlindsType));

                fileWriter.WriteLine("Energie zonwering");
                fileWriter.WriteCommentAndDataLine("Doorlating\tAbsorptie\tReflectie", blinds.TransmissionFraction.Value,
                    blinds.AbsorptionFraction.Value, blinds.ReflectionFraction.Value);

                fileWriter.WriteLine("Licht zonwering");
                fileWriter.WriteCommentAndDataLine("Doorlating\tReflectie\tAbsorptie",
                    blinds.LuminousTransmissionFraction.Value, blinds.LuminousOutsideReflectionFraction.Value,
                    blinds.LuminousAbsorptionFraction.Value);

                (double upperTransitionValue, double lowerTransitionValue) = _calculatesOverheatingRiskJuly 
                    ? GetSetpointForOverheatingRiskJuly()
                    : GetStandardSetpoint(blindsControl, blinds);

                // The upper switch point is written first, then the lower one.
                fileWriter.WriteCommentAndDataLine("Schakelpunt zonwering", upperTransitionValue, lowerTransitionValue);
            }
        }

        /// <summary>
        /// Notifies the user on each call, so once per exported window with blinds during an
        /// overheating-risk run.
        /// </summary>
        private static (double UpperTransitionValue, double LowerTransitionValue) GetSetpointForOverheatingRiskJuly()
        {
            Logger.NotifyUser(ErrorKey.BuildingSimulationSettingBlindsSetpointForOverheatingRisk);

            return (SetpointBlindsForOverheatingRiskJuly, SetpointBlindsForOverheatingRiskJuly);
        }

        /// <summary>
        /// Manual control reads the manual switch levels, and any other control type reads the
        /// automatic ones. The upper value comes from the day settings and the lower from the night
        /// settings. For example, manual blinds with a day manual level of 300 and a night manual
        /// level of 100 give (300, 100).
        /// </summary>
        private static (double UpperTransitionValue, double LowerTransitionValue) GetStandardSetpoint(
            BlindsControl blindsControl, Blinds blinds)
        {
            bool activatesWithDirectHorizontalIrradiance =
                blinds.BlindsControlType == BlindsControlType.ManualControl;

            BlindsControlSettings controlDay = blindsControl.ControlDay;
            double upperTransitionValueForControlDay = activatesWithDirectHorizontalIrradiance
                ? controlDay.SwitchLevelForManualControl
                : controlDay.SwitchLevelForAutomaticControl;

            BlindsControlSettings controlNight = blindsControl.ControlNight;
            double lowerTransitionValueForControlNight = activatesWithDirectHorizontalIrradiance
                ? controlNight.SwitchLevelForManualControl
                : controlNight.SwitchLevelForAutomaticControl;

            return (upperTransitionValueForControlDay, lowerTransitionValueForControlNight);
        }

        /// <summary>
        /// Writes the facade flag only for a non-climate window with internal blinds. In every
        /// other case the line is absent from the block.
        /// </summary>
        private static void ExportDutchClimateFacade(FormattedWriter fileWriter,
            TransparentConstructionData constructionData)
        {
            if (!constructionData.IsClimateWindow && constructionData.HasBlinds &&
                constructionData.Blinds.BlindsPosition == BlindsPosition.InternalBlinds)
            {
                fileWriter.WriteCommentAndDataLine("Hollandse klimaatgevel (0=nee, 1=ja)",
                    constructionData.IsDutchClimateFacade ? 1 : 0);
            }
        }

        /// <summary>
        /// Writes nothing for an ordinary window. For a climate window it writes the ventilation
        /// flag and, when ventilation exists, the source and sink codes on one line.
        /// </summary>
        private static void ExportVentilationProperties(FormattedWriter fileWriter,
            TransparentConstructionData constructionData)
        {
            if (constructionData.IsClimateWindow)
            {
                ClimateWindow climateWindow = constructionData.ClimateWindow;

                fileWriter.WriteLine("Klimaatraam - Ventilatie");
                fileWriter.WriteCommentAndDataLine("Ventilatie klimaatraam aanwezig (0=nee, 1=ja)",
                    climateWindow.HasVentilation ? 1 : 0);

                if (climateWindow.HasVentilation)
                {
                    ClimateWindowVentilation climateWindowVentilation = climateWindow.Ventilation;

                    fileWriter.WriteCommentAndDataLine(
                        "Ventilatie klimaatraam van en naar (1=buiten, 2=binnen, 3=installatie)",
                        GetVentilationSource(climateWindowVentilation.VentilationSource),
                        GetVentilationSink(climateWindowVentilation.VentilationSink));
                }
            }
        }

        /// <summary>
        /// isFrame takes precedence over the stored type. An unlisted type throws
        /// ArgumentOutOfRangeException, which stops the export.
        /// </summary>
        private static int GetConstructionType(ConstructionType constructionType, bool isFrame)
        {
            if (isFrame)
            {
                return 7; // kozijn
            }

            switch (constructionType)
            {
                case ConstructionType.Floor:
                    return 2; // vloer
                case ConstructionType.FlatRoof:
                    return 3; // dak
                case ConstructionType.SlopingRoof:
                    return 4; // hellend dak
                case ConstructionType.Wall:
                    return 1; // wand
                case ConstructionType.Panel:
                    return 5; // paneel
                case ConstructionType.Window:
                    return 6; // glas
                case ConstructionType.Door:
                    return 8; // deur
                default:
                    throw new ArgumentOutOfRangeException(nameof(constructionType));
            }
        }

        /// <summary>
        /// Glazing type codes run from 0 to 7: 0 single, 1 double, 2 triple, 3/5/7 the high
        /// insulating kinds. A user defined glazing is written as double; its own values are exported
        /// beside the code.
        /// </summary>
        private static int GetWindowType(WindowType windowType)
        {
            switch (windowType)
            {
                case WindowType.SinglePaneGlazing:
                    return 0;
                case WindowType.UserDefined:
                case WindowType.SecondaryGlazing:
                case WindowType.DoublePanedGlazing:
                    return 1;
                case WindowType.TriplePanedGlazing:
                    return 2;
                case WindowType.HighEfficiencyGlazing:
                    return 3;
                case WindowType.HighEfficiencyPlusGlazing:
                    return 5;
                case WindowType.HighEfficiencyPlusPlusGlazing:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException(nameof(windowType));
            }
        }

        /// <summary>
        /// The codes match the label written by ExportBlindsControlProperties; the 0 for no blinds
        /// is chosen by the caller, not here.
        /// </summary>
        private static int GetBlindPosition(BlindsPosition blindsPosition)
        {
            switch (blindsPosition)
            {
                case BlindsPosition.ExternalBlinds:
                    return 1;
                case BlindsPosition.BlindsBetweenPanes:
                    return 2;
                case BlindsPosition.InternalBlinds:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(blindsPosition));
            }
        }

        /// <summary>
        /// Matches the label codes 1 and 2; any other control type throws.
        /// </summary>
        private static int GetBlindsControlType(BlindsControlType controlType)
        {
            switch (controlType)
            {
                case BlindsControlType.ManualControl:
                    return 1;
                case BlindsControlType.AutomaticControl:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(controlType));
            }
        }

        /// <summary>
        /// Only outside and inside air are mapped, to 1 and 2. Code 3 from the shared label is
        /// reached only through the sink, and any other source throws.
        /// </summary>
        private static int GetVentilationSource(VentilationSource source)
        {
            switch (source)
            {
                case VentilationSource.OutsideAir:
                    return 1;
                case VentilationSource.InsideAir:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(source));
            }
        }

        /// <summary>
        /// Sink codes follow the same label as the source, with System as 3.
        /// </summary>
        private static int GetVentilationSink(VentilationSink sink)
        {
            switch (sink)
            {
                case VentilationSink.OutsideAir:
                    return 1;
                case VentilationSink.InsideAir:
                    return 2;
                case VentilationSink.System:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(sink));
            }
        }

        /// <summary>
        /// The de-duplication key for the room walk in Export. Default struct equality compares all
        /// five properties, so the same construction with a different BlindsControl object counts
        /// as a separate record.
        /// </summary>
        private struct ConstructionDataEx
        {
            public ConstructionDataEx(ConstructionBase construction, GroupBase buildingGroup,
                BlindsControl blindsControl, bool isAdjacentToOutside, bool isReversed)
            {
                Construction = construction;
                BuildingGroup = buildingGroup;
                BlindsControl = blindsControl;
                IsAdjacentToOutside = isAdjacentToOutside;
                IsReversed = isReversed;
            }

            public ConstructionBase Construction { get; }
            public GroupBase BuildingGroup { get; }
            public BlindsControl BlindsControl { get; }
            public bool IsAdjacentToOutside { get; }
            public bool IsReversed { get; }
        }
    }
}
