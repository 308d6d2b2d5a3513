/*
 * Turns project geometry into shading polygons on the shared native model builder. Export reads
 * project settings into three flags and then collects four part sets, leaving a set null when its
 * kind of shading is off. Each non-null set is exported with a ShadingPartType tag. Buildings are
 * split by whether any of their rooms is calculated. Only main parts facing outside air or ground
 * count. Every polygon is built from its face nodes' unique vertex numbers, looked up in the
 * shared VerticesExport, so those numbers must already index its vertex list.
 */
using System.Collections.Generic;
using System.Linq;
using ShadingCalcClr;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
    internal class ShadingExport
    {

        private readonly ModelBuilder _modelBuilder;
        private readonly NativeProjectData _projectData;
        private readonly RoomsExport _roomsExport;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly VerticesExport _verticesExport;

        private readonly CalculationModuleType _callingCalculationType;

        /// <summary> If false, no external surroundings will be taken into account </summary>
        private bool _useShadingBySurroundingShadingParts;

        /// <summary> Surrounding buildings (shading parts ignored if <see cref="_useShadingBySurroundingShadingParts"/> false </summary>
        private IEnumerable<BuildingPartBase> _partsInSurroundingBuildings;

        /// <summary> Surrounding shading parts (only used if <see cref="_useShadingBySurroundingShadingParts"/> true </summary>
        private IEnumerable<ShadingPart> _surroundingShadingParts;

        /// <summary> If false, room peers will not be taken into account in calculation of direct shading </summary>
        private bool _useShadingByNonCalculatedRooms;

        /// <summary> Building parts of non-calculated rooms </summary>
        private IEnumerable<BuildingPartBase> _partsInNonCalculatedRooms;

        /// <summary> If false, all overhangs/fins will be ignored </summary>
        private bool _useShadingByAttachedShadingParts;

        /// <summary> To-be-exported overhangs/fins (those attached to the considered building parts) </summary>
        private IEnumerable<ShadingPart> _attachedShadingParts;

        public ShadingExport(RoomsExport roomsExport, VerticesExport verticesExport,
            CalculationModuleType callingCalculationType, ModelBuilder modelBuilder,
            NativeProjectData projectData, ModuleBase module,
            UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
        {
            _roomsExport = roomsExport;
            _verticesExport = verticesExport;
            _callingCalculationType = callingCalculationType;
            _modelBuilder = modelBuilder;
            _projectData = projectData;
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _calculationProcess = calculationProcess;
        }

        public void Export()
        {
            // Settings must be read first, because CollectUsedShadingParts decides what to gather
            // from these flags.
            DetermineProjectShadingSettings();
            CollectUsedShadingParts();

            // Surrounding building parts and unattached shading parts both carry the
            // SurroundingBuilding tag. Uncalculated rooms of calculated buildings carry
            // CalculatedBuilding, and attached parts carry OverhangsAndFins.
            if (_partsInSurroundingBuildings != null)
            {
                ExportShadingBySurroundingBuildings(_partsInSurroundingBuildings);
            }

            if (_surroundingShadingParts != null)
            {
                ExportShadingBySurroundingShadingParts(_surroundingShadingParts);
            }

            if (_partsInNonCalculatedRooms != null)
            {
                ExportShadingByCalculatedBuildings(_partsInNonCalculatedRooms);
            }

            if (_attachedShadingParts != null)
            {
                ExportShadingByAttachedShadingParts(_attachedShadingParts);
            }
        }

        private void CollectUsedShadingParts()
        {
            // Resetting makes a repeated Export start clean; a set still null afterwards is
            // skipped by Export.
            _partsInSurroundingBuildings = null;
            _surroundingShadingParts = null;
            _partsInNonCalculatedRooms = null;
            _attachedShadingParts = null;

            if (_useShadingBySurroundingShadingParts)
            {
                // Surrounding buildings and unattached shading parts are gathered only when the
                // surrounding flag is on. A shading part with no attached building part counts as
                // surrounding.
                var surroundingBuildingGroups = GetSurroundingBuildingGroups();
                _partsInSurroundingBuildings = surroundingBuildingGroups
                    .SelectMany(GetMainEnvelopeBuildingParts).ToArray();


                if (_projectData.ShadingParts != null)
                {
                    _surroundingShadingParts = _projectData.ShadingParts.Where(part => part.GetAttachedToBuildingPart() == null).ToArray();
                }
            }

            RoomBase[] calculatedRooms = _roomsExport.CalculatedRooms;
            var buildingGroups = GetCalculatedBuildingGroups();
            var partsInCalculatedBuildings = buildingGroups
                .SelectMany(GetMainEnvelopeBuildingParts).ToArray();

            // DetermineProjectShadingSettings sets this flag to true and no setting changes it, so
            // this branch runs on every Export.
            if (_useShadingByNonCalculatedRooms)
            {
                // The calculated rooms set is too small: there are non-calculated rooms in the calculated buildings
                var nonCalculatedRooms = buildingGroups
                    .SelectMany(building => building.GetDataContainers())
                    .Cast<RoomBase>().Except(calculatedRooms);
                // Except uses default equality and drops duplicates. For a building with rooms A,
                // B and C where only A is calculated, the envelope parts of B and C are collected.
                _partsInNonCalculatedRooms = nonCalculatedRooms
                    .SelectMany(GetMainEnvelopeBuildingParts).ToArray();
            }

            if (_useShadingByAttachedShadingParts && _projectData.ShadingParts != null)
            {
                // Determine building parts that will be considered for removal of shading parts
                IEnumerable<BuildingPartBase> consideredBuildingParts;
                if (_partsInSurroundingBuildings != null)
                {
                    // Also consider surrounding buildings
                    consideredBuildingParts = partsInCalculatedBuildings.Concat(_partsInSurroundingBuildings);
                }
                else
                {
                    // Consider only calculated buildings
                    consideredBuildingParts = partsInCalculatedBuildings;
                }

                // A shading part is kept only if its building part is a main envelope part of a
                // calculated building, or of a surrounding building when those were collected. The
                // lazy sequence is enumerated afresh for each shading part.
                _attachedShadingParts = _projectData.ShadingParts.Where(s =>
                {
                    var buildPart = _projectData.GetShadingPartBuildingPart(s);
                    return buildPart != null && consideredBuildingParts.Contains(buildPart);
                }).ToArray();
            }
        }

        private GroupBase[] GetSurroundingBuildingGroups()
        {
            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            // A group with no rooms counts as surrounding, since All is true on an empty sequence,
            // while GetCalculatedBuildingGroups never includes it, since Any is false. Cast throws
            // if a container is not a RoomBase.
            return _module.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId)
                .Where(x => x.GetDataContainers().Cast<RoomBase>().All(r => !r.CalculatedResolved(_module)))
                .ToArray();
        }

        private GroupBase[] GetCalculatedBuildingGroups()
        {
            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            return _module.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId)
                .Where(x => x.GetDataContainers().Cast<RoomBase>().Any(r => r.CalculatedResolved(_module)))
                .ToArray();
        }

        private IEnumerable<BuildingPartBase> GetMainEnvelopeBuildingParts(GroupBase buildingGroup)
        {
            // Gathers the qualifying parts of every room in the group, in room order, without
            // removing parts shared by rooms.
            return buildingGroup.GetDataContainers().Cast<RoomBase>()
                .SelectMany(GetMainEnvelopeBuildingParts);
        }

        private IEnumerable<BuildingPartBase> GetMainEnvelopeBuildingParts(RoomBase room)
        {
            return room.GetBuildingParts().Where(IsMainEnvelopePart);
        }

        private bool IsMainEnvelopePart(BuildingPartBase buildPart)
        {
            var partData = buildPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);

            // A part qualifies only when it is a main part and is adjacent to ground or to outside
            // air for the calling calculation type. For example, a main part adjacent only to
            // another room is left out.
            return (partData.IsAdjacentToOutsideAir(_callingCalculationType) || partData.IsAdjacentToGround) &&  partData.IsMainPart;
        }

        private void ExportShadingBySurroundingBuildings(IEnumerable<BuildingPartBase> partsInSurroundingBuildings)
        {
            foreach (var surroundingBuildingPart in partsInSurroundingBuildings)
            {
                ExportBuildingPart(ShadingPartType.SurroundingBuilding, surroundingBuildingPart);
            }
        }

        private void ExportShadingBySurroundingShadingParts(IEnumerable<ShadingPart> surroundingShadingParts)
        {
            foreach (var surroundingShadingPart in surroundingShadingParts)
            {
                ExportShadingPart(ShadingPartType.SurroundingBuilding, surroundingShadingPart);
            }
        }

        private void ExportShadingByCalculatedBuildings(IEnumerable<BuildingPartBase> partsInCalculatedBuildings)
        {
            foreach (var calculatedBuildingPart in partsInCalculatedBuildings)
            {
                ExportBuildingPart(ShadingPartType.CalculatedBuilding, calculatedBuildingPart);
            }
        }

        private void ExportShadingByAttachedShadingParts(IEnumerable<ShadingPart> attachedShadingParts)
        {
            foreach (var attachedShadingPart2 in attachedShadingParts)
            {
                ExportShadingPart(ShadingPartType.OverhangsAndFins, attachedShadingPart2);
            }
        }

        private void ExportBuildingPart(ShadingPartType shadingPartType, BuildingPartBase buildingPart)
        {
            var buildPartData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
            // A part without a face aborts the whole export with
            // ShadingCalculationExportException, which this class does not catch.
            var venvelopingFace = buildPartData.GetFace(null);
            if(venvelopingFace == null)
            {
                throw new ShadingCalculationExportException(
                    $"Building part '{buildingPart.Name}' has no extended geometry");
            }
            var faceGeometryEngine = venvelopingFace.FaceGeometryEngine;

            ExportToModelBuilder(faceGeometryEngine, shadingPartType);
        }

        private void ExportShadingPart(ShadingPartType shadingPartType, ShadingPart shadingPart)
        {
            var buildPartData = shadingPart.ShadingFace.FaceGeometryEngine;

            ExportToModelBuilder(buildPartData, shadingPartType);
        }

        private void ExportToModelBuilder(FaceGeometryEngine faceGeometryEngine, ShadingPartType shadingPartType)
        {
            // Each node's vertex is replaced by its unique number, the same numbering
            // VerticesExport uses for AllVertices.
            var nodeIndices = faceGeometryEngine.Nodes
                .Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex)).ToList();
            // Appending the first number closes the ring, and reversing flips its winding. For
            // example, nodes numbered 4, 7, 9 become 4, 7, 9, 4 and then 4, 9, 7, 4. First throws
            // if the face has no nodes.
            nodeIndices.Add(nodeIndices.First());
            nodeIndices.Reverse();
            // Only overhangs and fins pass true as the second argument of addShading. Building
            // parts and surrounding shading parts pass false.
            var onlyReceiving = shadingPartType == ShadingPartType.OverhangsAndFins;
            var polygon = new Polygon3d();
            var ring = new Polygon3dRing();
            // Each number indexes AllVertices directly, and positions 0, 1 and 2 of the entry
            // become x, y and z.
            foreach (var point3d in nodeIndices.Select(index => _verticesExport.AllVertices[index]))
            {
                ring.Points.Add(new Vector3(point3d[0], point3d[1], point3d[2]));
            }
            polygon.Outer = ring;
            _modelBuilder.addShading(polygon, onlyReceiving);
        }

        private void DetermineProjectShadingSettings()
        {
            // Without project settings both structure flags stay false, so only uncalculated rooms
            // of calculated buildings are exported. With settings, the two structure flags follow
            // the project.
            _useShadingBySurroundingShadingParts = false;
            _useShadingByNonCalculatedRooms = true;
            _useShadingByAttachedShadingParts = false;

            var projectSettings = _projectData.Settings;
            if (projectSettings != null)
            {
                _useShadingBySurroundingShadingParts = projectSettings.UseShadingBySurroundingShadingStructures;
                _useShadingByAttachedShadingParts = projectSettings.UseShadingByBuildingPartShadingStructures;
            }
        }

        /// <summary>
        /// Only equality with OverhangsAndFins changes the export; the numeric values themselves
        /// are not read here.
        /// </summary>
        private enum ShadingPartType
        {
            OverhangsAndFins = 1,
            CalculatedBuilding = 2,
            SurroundingBuilding = 3
        }
    }
}
