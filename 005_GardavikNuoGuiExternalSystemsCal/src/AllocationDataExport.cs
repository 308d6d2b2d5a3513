/*
 * Writes a parameter file of sizing limits for an external calculation engine, taken from the
 * calculated rooms, their building parts, the shading data and the PV panels. Export opens the
 * file and writes a header. It then writes the Param20, Param30 and Param40 blocks, a macro, the
 * Param50 block and a second macro, in that fixed order. Most values are counts or maxima raised
 * to at least 1 before writing. ExportParam30 fills the array of building parts that
 * MaxNumVerticesPerPart reads, so that property only works after ExportParam30 has assigned it.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class AllocationDataExport
    {
        private readonly UniqueNumbers          _uniqueNumbers;
        private readonly IEnumerable<RoomBase>  _calculatedRooms;
        /// <summary>
        /// Holds one part count per calculated room: its Sum gives the total part count and its Max
        /// gives MAXVLK.
        /// </summary>
        private readonly IEnumerable<int>       _buildingPartCountPerRoom;
        /// <summary>
        /// Feeds both MAXBELM and the MAXVLKD total.
        /// </summary>
        private readonly int                    _shadingPartCount;
        private readonly IEnumerable<PvPanel>   _calculatedPanels;
        private readonly ModelExport _modelExport;
        private readonly ShadingExport _shadingExport;
        private readonly CalculationModuleType _callingCalculationType;
        private readonly CalculationProcessBase _calculationProcess;
        private BuildingPartBase[] _buildingPartsInCalculatedRooms; // initialized in ExportParam30

        public AllocationDataExport(
            ModelExport modelExport,
            ShadingExport shadingExport,
            CalculationModuleType callingCalculationType,
            UniqueNumbers uniqueNumbers,
            IEnumerable<RoomBase> calculatedRooms,
            IEnumerable<int> buildingPartCountPerRoom,
            int shadingPartCount,
            IEnumerable<PvPanel> calculatedPanels,
            CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _shadingExport = shadingExport;
            _callingCalculationType = callingCalculationType;
            _uniqueNumbers = uniqueNumbers;
            _calculatedRooms = calculatedRooms;
            _buildingPartCountPerRoom = buildingPartCountPerRoom;
            _shadingPartCount = shadingPartCount;
            _calculatedPanels = calculatedPanels;
            _calculationProcess = calculationProcess;
        }

        public void Export()
        {
            // The using block disposes the writer after the last block, and also when a block
            // throws, such as the missing-construction exception in ExportParam30.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfParamAllFile(true, false)))
            {
                fw.WriteLine("!\t{0} - Parameterwaarden behoefte en systeem", _modelExport.GetNameOfParamAllFile(false, true));

                int numRooms = _calculatedRooms.Count();
                // The total is summed from the supplied per-room counts instead of being recounted
                // from the rooms; MAXVLKD and MAXVLKSOP use it.
                int numBuildingPartsInCalculatedRooms = _buildingPartCountPerRoom.Sum();

                ExportParam20(fw, numRooms);
                // Must run before anything reads _buildingPartsInCalculatedRooms, because this
                // call assigns it.
                ExportParam30(fw, numBuildingPartsInCalculatedRooms);
                ExportParam40(fw, numBuildingPartsInCalculatedRooms);
                ExportParamBuildingSimulation(fw, "ParamBuildingSimulation");
                ExportParam50(fw);
                ExportParamBuildingSimulation(fw, "ParamBuildingSimulation2");
            }
        }

        /// <summary>
        /// Writes the text that FormattedReplacer returns for the named macro as a data line.
        /// </summary>
        private void ExportParamBuildingSimulation(FormattedWriter fw, string macroName) =>
           fw.WriteDataLine(FormattedReplacer.GetMacro(macroName));

        private void ExportParam20(FormattedWriter fw, int numRooms)
        {
            fw.WriteLine("!==>\tParam20.i - Parameterwaarden - tbv VA114GM en VA114NUO (muv MAXDV)");
            fw.WriteCommentAndDataLine("!\tMAXV\t- Max. aantal vertrekken", numRooms < 1 ? 1 : numRooms);
            // Max throws on an empty sequence, so zero rooms short-circuits to 0, and the clamp
            // below then writes 1.
            int maxRoomParts = numRooms == 0 ? 0 : _buildingPartCountPerRoom.Max();
            fw.WriteCommentAndDataLine("!\tMAXVLK\t- Max. aantal vlakken per vertrek", maxRoomParts < 1 ? 1 : maxRoomParts);
            // MAXDV is a constant of 100 that does not depend on the model.
            fw.WriteCommentAndDataLine(true, 100, "!\tMAXDV\t- Max. aantal deelvlakjes per vlak (fixed)", 100);

            int maxPlaneOrientationns = MaxPlaneOrientations;
            fw.WriteCommentAndDataLine("!\tMAXOR\t- Max. aantal vlakorientaties", maxPlaneOrientationns < 1 ? 1 : maxPlaneOrientationns);
        }

        /// <summary>
        /// Counts distinct orientation and slope pairs among the main parts of calculated rooms and
        /// all PV panels, relying on GeometricPartDirection equality inside the HashSet. Example:
        /// three main parts where two share a pair, plus one panel with a new pair, gives 3; a
        /// panel that matches an existing pair adds nothing.
        /// </summary>
        private int MaxPlaneOrientations
        {
            get
            {
                // main building parts AND pv panels contribute to the max
                var combinations = new HashSet<GeometricPartDirection>();
                foreach (var item in _calculatedRooms
                    .Select(r => new { Room = r, Parts = r.GetBuildingParts().Where(part => part.GetAspectData<Gardavik.Elements.PluginHost.HostPluginModule.NativeBuildingPartData>(_calculationProcess).IsMainPart) }))
                {
                    // Orientation and slope are taken relative to the room the part is listed
                    // under, so a part seen from two rooms can add two pairs.
                    foreach (var angle in item.Parts.Select(p => new GeometricPartDirection(
                        (OrientationAngle)(double)p.GetOrientationFromNorth(item.Room),
                        (SlopeAngle)(double)p.GetSlopeFromVertical(item.Room)
                        )))
                    {
                        combinations.Add(angle);
                    }
                }

                foreach (var pv in _calculatedPanels)
                {
                    combinations.Add(new GeometricPartDirection(
                        (OrientationAngle)pv.Orientation,
                        (SlopeAngle)pv.Slope
                        )
                    );
                }

                return combinations.Count;
            }
        }

        private void ExportParam30(FormattedWriter fw, int numBuildingPartsInCalculatedRooms)
        {
            fw.WriteLine("!==>\tParam30.i -Parameterwaarden - tbv VA114GM en VA114NUO (alleen MAXSB)");

            // The same maximum vertex index is written again below as MAXHPTB.
            int indexOfUnique = _uniqueNumbers.MaxUniqueVertexIndex;
            fw.WriteCommentAndDataLine("!\tMAXHPT\t- Max index van hoekpunten", indexOfUnique < 1 ? 1 : indexOfUnique);

            // Flattens the parts of all calculated rooms into the field that MaxNumVerticesPerPart
            // reads on the next step.
            _buildingPartsInCalculatedRooms = _calculatedRooms.SelectMany(room => room.GetBuildingParts()).ToArray();

            int maxNumVertices = MaxNumVerticesPerPart;
            fw.WriteCommentAndDataLine("!\tMAXNPT\t- Max aantal hoekpunten per vlak", maxNumVertices < 1 ? 1 : maxNumVertices);

            // Counts window parts that border outside air (judged for the calling calculation
            // type) or the ground. A part with no construction aborts the whole export.
            int numBuildingPartsInCalculatedRoomsWithWindow =
                _buildingPartsInCalculatedRooms.Where(part =>
                {
                    var construction = part.GetConstruction(_calculationProcess);
                    if (construction == null)
                        throw new GeometryExportCalculationException($"Building part '{part}' does not have a construction");
                    var partData = part.GetAspectData<Gardavik.Elements.PluginHost.HostPluginModule.NativeBuildingPartData>(_calculationProcess);
                    return (partData.IsAdjacentToOutsideAir(_callingCalculationType) || partData.IsAdjacentToGround) &&
                           construction.ConstructionType == ConstructionType.Window;
                })
                .Count();
            fw.WriteCommentAndDataLine("!\tMAXSB\t- Max. aantal straalbundels (MAXSB = #buitenramen)", numBuildingPartsInCalculatedRoomsWithWindow < 1 ? 1 : numBuildingPartsInCalculatedRoomsWithWindow);

            // A null group collection counts as zero, which is then written as 1.
            int surroundingBuildingGroups = _shadingExport.SurroundingBuildingGroups?.Count() ?? 0;
            fw.WriteCommentAndDataLine("!\tMAXB\t- Max. aantal omliggende gebouwen", surroundingBuildingGroups < 1 ? 1 : surroundingBuildingGroups);

            fw.WriteCommentAndDataLine("!\tMAXHPTB\t- Max index van hoekpunten tbv belemmeringen", indexOfUnique < 1 ? 1 : indexOfUnique);
            fw.WriteCommentAndDataLine("!\tMAXBELM\t- Max. aantal belemmeringen", _shadingPartCount < 1 ? 1 : _shadingPartCount);

            // Adds the summed part count, the shading parts, 2 and 8 * 3. Example: 20 parts and 5
            // shading parts give 20 + 5 + 2 + 24 = 51.
            int maxVlakD = numBuildingPartsInCalculatedRooms + _shadingPartCount + 2 + 8 * 3;
            fw.WriteCommentAndDataLine("!\tMAXVLKD\t- Max. totaal aantal vlakken, dat beschaduwing geeft (MAXVLKD=MAXV*MAXVLK+MAXBELM+2+3*8)", maxVlakD < 1 ? 1 : maxVlakD);
        }

        /// <summary>
        /// Returns the largest face node count across five groups: parts in calculated rooms,
        /// surrounding-building parts, parts in non-calculated rooms, attached shading parts and
        /// surrounding shading parts. An empty or null group contributes 0, so when every group is
        /// empty the result is 0 and the caller writes 1.
        /// </summary>
        private int MaxNumVerticesPerPart
        {
            get
            {
                // Each shading collection may be null. Converting it to an array once lets the Any
                // check and Max work without enumerating it twice.
                var partsInSurroundingBuildings = SafelyToArray(_shadingExport.PartsInSurroundingBuildings);
                var partsInNonCalculatedRooms = SafelyToArray(_shadingExport.PartsInNonCalculatedRooms);
                var attachedShadingParts = SafelyToArray(_shadingExport.AttachedShadingParts);
                var surroundingShadingParts = SafelyToArray(_shadingExport.SurroundingShadingParts);

                int maxVertexNodesOfNativeBuildingParts = !_buildingPartsInCalculatedRooms.Any() ? 0 :
                    _buildingPartsInCalculatedRooms.Max(SelectorNumVertexNodesOfBuildingParts());

                int maxVertexNodesOfSurroundingBuildingParts = !partsInSurroundingBuildings.Any() ? 0 :
                    partsInSurroundingBuildings.Max(SelectorNumVertexNodesOfBuildingParts());

                int maxVertexNodesOfBuildingPartsInNonCalculatedRooms = !partsInNonCalculatedRooms.Any() ? 0 :
                    partsInNonCalculatedRooms.Max(SelectorNumVertexNodesOfBuildingParts());

                int maxVertexNodesOfAttachedShadingParts = !attachedShadingParts.Any() ? 0 :
                    attachedShadingParts.Max(SelectorNumVertexNodesOfShadingParts());

                int maxVertexNodesOfSurroundingShadingParts = !surroundingShadingParts.Any() ? 0 :
                    surroundingShadingParts.Max(SelectorNumVertexNodesOfShadingParts());

                return new[]
                {
                    maxVertexNodesOfNativeBuildingParts,
                    maxVertexNodesOfSurroundingBuildingParts,
                    maxVertexNodesOfBuildingPartsInNonCalculatedRooms,
                    maxVertexNodesOfAttachedShadingParts,
                    maxVertexNodesOfSurroundingShadingParts
                }.Max();
            }
        }

        /// <summary>
        /// Null becomes an empty array so callers can use Any and Max without null checks.
        /// </summary>
        private static T[] SafelyToArray<T>(IEnumerable<T> list) =>
           list == null ? System.Array.Empty<T>() : list.ToArray();

        /// <summary>
        /// Counts the nodes of the shading part's face geometry, after casting the face to Face.
        /// </summary>
        private static System.Func<ShadingPart, int> SelectorNumVertexNodesOfShadingParts() =>
            part => ((Face)part.ShadingFace).FaceGeometryEngine.Nodes.Count;

        /// <summary>
        /// For a building part, takes its face as seen from each adjacent room and returns the
        /// largest node count. Enumerable.Max throws on a part with no adjacent rooms.
        /// </summary>
        private System.Func<BuildingPartBase, int> SelectorNumVertexNodesOfBuildingParts() =>
            part => part.GetAdjacentRooms().Select(room => ((Face)part.GetAspectData<Gardavik.Elements.PluginHost.HostPluginModule.NativeBuildingPartData>(_calculationProcess).GetFace(room)).FaceGeometryEngine.Nodes.Count).Max();

        private static void ExportParam40(FormattedWriter fw, int numBuildingPartsInCalculatedRooms)
        {
            fw.WriteLine("!==>\tParam40.i -Parameterwaarden - tbv VA114GM en VA114NUO");

            // The azimuth and elevation position counts are fixed constants, written the same for
            // every model.
            const int numAzimuthPositions = 91;
            fw.WriteCommentAndDataLine($"!\tMAXZAZ\t- Max. aantal Azimuth posities van de zon ({numAzimuthPositions}) (fixed)", numAzimuthPositions);
            const int numElevationPositions = 46;
            fw.WriteCommentAndDataLine($"!\tMAXZH\t- Max. aantal Hoogte  posities van de zon ({numElevationPositions}) (fixed)", numElevationPositions);

            // Keeps the value between 1 and 4000. Example: 0 parts gives 1 and 5000 parts gives
            // 4000. The result is written twice, once each for MAXVLKSOP and MAXVLKSOP2.
            int maxNumBuildingPartsInCalculatedRooms = numBuildingPartsInCalculatedRooms < 1 ? 1 : numBuildingPartsInCalculatedRooms;
            if (maxNumBuildingPartsInCalculatedRooms > 4000)
                maxNumBuildingPartsInCalculatedRooms = 4000;

            fw.WriteCommentAndDataLine("!\tMAXVLKSOP\tMAXVLKSOP2\t- Max. aantal (buiten)vlakken waarop door een raam binnenkomende straling valt (is zeker kleiner dan < MAXV*MAXVLK)",
                maxNumBuildingPartsInCalculatedRooms, maxNumBuildingPartsInCalculatedRooms);
        }

        private void ExportParam50(FormattedWriter fw)
        {
            fw.WriteLine("!==>\tParam50.i -Parameterwaarden - tbv pv beschaduwing");
            // Unlike the other limits, MAXPV is not raised to at least 1, so a model without
            // panels writes 0.
            fw.WriteCommentAndDataLine("!\tMAXPV\t- Max. aantal pv panelen", _calculatedPanels.Count());
        }
    }
}
