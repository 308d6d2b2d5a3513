/*
 * Copies per-construction results for windows, layered constructions and frames from the
 * calculation output XML into result objects attached to the project's constructions.
 * ImportResults reads the applied-constructions element and runs three passes in a fixed order:
 * standard windows, climate windows, then the Construction elements. Each element's unr attribute
 * is resolved through UniqueNumbers, and one ConstructionResults per construction is kept in a
 * dictionary. Later sightings of the same construction only widen its situation (outside, between
 * rooms or both), sometimes refilling values. Frames are handled last and attach their values to
 * an entry that an earlier pass must already have created.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Import slab and zone surface results.
    /// </summary>
    internal class ConstructionsResultsImport
    {
        /// <summary>
        /// Resolves the unr ids found in the XML to constructions, their outside adjacency, their
        /// deprecated flag and their group.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// One result object per construction; a construction met again in a later element reuses
        /// its entry, and ImportFrame needs the entry an earlier pass created.
        /// </summary>
        private readonly IDictionary<ConstructionBase, ConstructionResults> _results;
        private readonly CalculationProcessBase _calculationProcess;

        public ConstructionsResultsImport(UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _uniqueNumbers = uniqueNumbers;
            _results = new Dictionary<ConstructionBase, ConstructionResults>();
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// The order matters: ImportFrame throws when no entry exists for its construction, so
        /// every window and construction pass must run before the frame pass.
        /// </summary>
        public void ImportResults(XContainer outputOfResultsElement)
        {
            var constructionResultsElement = outputOfResultsElement.GetChildElement("./EnclosureElements/Building/AppliedConstructions");
            ImportStandardWindows(constructionResultsElement);
            ImportClimateWindows(constructionResultsElement);
            ImportStandardAndFrameConstructions(constructionResultsElement);
        }

        private void ImportStandardWindows(XNode constructionResultsElement)
        {
            foreach (var standardWindowElement in constructionResultsElement.GetChildElements("StandardWindow"))
            {
                ImportConstruction(isWindow: true, standardWindowElement);
            }
        }

        private void ImportClimateWindows(XNode constructionResultsElement)
        {
            foreach (var climateWindowElement in constructionResultsElement.GetChildElements("ClimateWindow"))
            {
                ImportConstruction(isWindow: true, climateWindowElement);
            }
        }

        /// <summary>
        /// Both loops read the same Construction elements; ImportConstruction returns early for
        /// elements whose deprecated flag is set, and ImportFrame handles only those elements.
        /// </summary>
        private void ImportStandardAndFrameConstructions(XNode constructionResultsElement)
        {
            //import the constructions first, frames are skipped here
            foreach (var constructionElement in constructionResultsElement.GetChildElements("Construction"))
            {
                ImportConstruction(isWindow: false, constructionElement);
            }
            //import frames next
            foreach (var constructionElement in constructionResultsElement.GetChildElements("Construction"))
            {
                ImportFrame(constructionElement);
            }
        }

        /// <summary>
        /// Creates the result for a construction the first time it appears and widens its situation
        /// on later appearances; elements with the deprecated flag set are left to ImportFrame.
        /// </summary>
        private void ImportConstruction(bool isWindow, XNode constructionElement)
        {
            var constructionId = constructionElement.GetInt("@unr");
            var construction = _uniqueNumbers.GetConstructionEx(constructionId, out var isAdjacentToOutside, out _, out var deprecated, out _);
            if (deprecated)
            {
                return;
            }

            // The layer flag is read before the lookup so it can be passed to
            // FillConstructionResults; when the construction already has layers, the layer rows
            // from the XML are not imported.
            var constructionHasLayers = construction.TryGetLayers(out var layers);
            // Example: a wall first seen between rooms becomes BetweenRoomsOnly and is filled.
            // When it is met again adjacent to outside, it becomes
            // AdjacentToOutsideAndBetweenRooms and is refilled, so the outside-facing values
            // replace the earlier ones.
            if (!_results.TryGetValue(construction, out var constructionResults))
            {
                //add construction result
                //initialize the construction situation based on whether it is adjacent to the outside
                var constructionSituation = isAdjacentToOutside ? ConstructionSituation.AdjacentToOutsideOnly : ConstructionSituation.BetweenRoomsOnly;
                constructionResults = AddNewConstructionResults(construction, constructionSituation);
                FillConstructionResults(constructionResults, isWindow, constructionHasLayers, constructionElement);
            }
            else if (isAdjacentToOutside)
            {
                //update construction situation based on whether it is adjacent to the outside
                if (constructionResults.ConstructionSituation == ConstructionSituation.BetweenRoomsOnly)
                {
                    constructionResults.ConstructionSituation = ConstructionSituation.AdjacentToOutsideAndBetweenRooms;
                    FillConstructionResults(constructionResults, isWindow, constructionHasLayers, constructionElement);
                }
                //else: already AdjacentToOutside
            }
            else if (constructionResults.ConstructionSituation == ConstructionSituation.AdjacentToOutsideOnly)
            {
                constructionResults.ConstructionSituation = ConstructionSituation.AdjacentToOutsideAndBetweenRooms;
            }
        }

        /// <summary>
        /// Frame elements resolve to a construction that must already have a result entry; their
        /// values are written into that same entry.
        /// </summary>
        private void ImportFrame(XNode constructionElement)
        {
            var constructionId = constructionElement.GetInt("@unr");
            var construction = _uniqueNumbers.GetConstructionEx(constructionId, out var isAdjacentToOutside, out _, out var deprecated, out var group);
            if (!deprecated)
            { //zone surfaces and slabs: not processed here
                return;
            }
            if (!_results.TryGetValue(construction, out var constructionResults))
            {
                throw new InvalidOperationException("Encountered a frame without a window");
            }

            // A between-rooms-only entry accepts only a frame that is also not adjacent to
            // outside, and throws otherwise. For any other situation, only frames adjacent to
            // outside fill values, and frames between rooms are ignored.
            if (constructionResults.ConstructionSituation == ConstructionSituation.BetweenRoomsOnly)
            {
                if (!isAdjacentToOutside)
                {
                    FillConstructionResults(constructionResults, false, false, constructionElement);
                }
                else
                {
                    throw new InvalidOperationException("Encountered a frame adjacent to outside whereas the window is between rooms only");
                }
            }
            else if (isAdjacentToOutside)
            {
                FillConstructionResults(constructionResults, false, false, constructionElement);
            }
        }

        /// <summary>
        /// Registers the result in the dictionary and hands it to the construction for this
        /// calculation process; later fills write into it after this handover.
        /// </summary>
        private ConstructionResults AddNewConstructionResults(ConstructionBase construction, ConstructionSituation constructionSituation)
        {
            var constructionResults = new ConstructionResults { ConstructionSituation = constructionSituation };
            _results[construction] = constructionResults;
            construction.SetResultData(constructionResults, _calculationProcess);
            return constructionResults;
        }

        /// <summary>
        /// Frames always come in with isWindow and hasLayers false, so they fill the surface
        /// properties and the layer rows.
        /// </summary>
        private static void FillConstructionResults(ConstructionResults constructionResults, bool isWindow, bool hasLayers, XNode constructionElement)
        {
            if (isWindow)
            {
                FillWindowResults(constructionResults, constructionElement);
            }
            else
            {
                FillLayeredConstructionResults(constructionResults, constructionElement);
                if (!hasLayers)
                {
                    FillLayeredConstructionLayersResults(constructionResults, constructionElement);
                }
            }
        }

        private static void FillWindowResults(ConstructionResults constructionResults, XNode constructionElement)
        {
            constructionResults.UValueBlindsUp = constructionElement.GetNullableDouble("Calculated/BlindsUp/Uvalue");
            constructionResults.UValueBlindsDown = constructionElement.GetNullableDouble("Calculated/BlindsDown/Uvalue");
            constructionResults.GFractionBlindsUp = constructionElement.GetNullableDouble("Calculated/BlindsUp/Gvalue");
            constructionResults.GFractionBlindsDown = constructionElement.GetNullableDouble("Calculated/BlindsDown/Gvalue");
            constructionResults.CfValueBlindsUp = constructionElement.GetNullableDouble("Calculated/BlindsUp/CFvalue");
            constructionResults.CfValueBlindsDown = constructionElement.GetNullableDouble("Calculated/BlindsDown/CFvalue");
            constructionResults.FcValueBlindsDown = constructionElement.GetNullableDouble("Calculated/BlindsDown/FCvalue");
        }

        /// <summary>
        /// Each value is nullable, so an element missing from the XML becomes null rather than
        /// causing a failure.
        /// </summary>
        private static void FillLayeredConstructionResults(ConstructionResults constructionResults, XNode constructionElement)
        {
            //Emission characteristics
            constructionResults.EmissionFractionOutside = constructionElement.GetNullableDouble("ExternalEmissivity");
            constructionResults.EmissionFractionInside = constructionElement.GetNullableDouble("InternalEmissivity");

            //Solar Optic Characteristics
            constructionResults.AbsorptionFractionOutside = constructionElement.GetNullableDouble("ExternalSolarAbsorptivity");
            constructionResults.AbsorptionFractionInside = constructionElement.GetNullableDouble("InternalSolarAbsorptivity");

            //Heat convective resistance
            constructionResults.ConvectionFractionOutside = constructionElement.GetNullableDouble("ExternalConvection");
            constructionResults.ConvectionFractionInside = constructionElement.GetNullableDouble("InternalConvection");
        }

        /// <summary>
        /// Writes layer rows into consecutive slots of Layers, starting at 0 and in document order.
        /// </summary>
        private static void FillLayeredConstructionLayersResults(ConstructionResults constructionResults, XNode constructionElement)
        {
            var index = 0;
            var layerElements = constructionElement.GetChildElements("layer");
            foreach (var layerElement in layerElements)
            {
                var layerResults = new ConstructionLayerResults();
                constructionResults.Layers[index++] = layerResults;

                layerResults.Name = layerElement.GetString("LayerName");
                // The XML value is multiplied by 1000, so 0.2 is stored as 200. Unlike the other
                // layer values it is read as a required double, not a nullable one.
                layerResults.Thickness = layerElement.GetDouble("LayerThickness") * 1000;
                layerResults.HeatResistance = layerElement.GetNullableDouble("ThermalResistance");
                layerResults.HeatConductivity = layerElement.GetNullableDouble("ThermalConductivity");
                layerResults.SpecificMass = layerElement.GetNullableDouble("SpecificMass");
                layerResults.SpecificHeat = layerElement.GetNullableDouble("SpecificHeat");

                // Stops after the third layer, because index is 3 at that point; any further layer
                // elements are ignored.
                if (index >= 3)
                {
                    return;
                }
            }
        }
    }
}
