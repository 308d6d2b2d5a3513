/*
 * Writes the shading file for a geometry export, with one data row for each face that can shade
 * the calculated rooms: its number, area, the gamma and beta angles, a type code, the corner count
 * and the unique numbers of its corners. Export first reads the project settings into three flags.
 * CollectUsedShadingParts then fills four collections and counts them: surrounding building parts,
 * free-standing shading parts, envelope parts of non-calculated rooms and attached shading parts.
 * Only after that are the rows written, in that order. Part and vertex numbers come from the
 * shared UniqueNumbers, so the corner numbers match the ones VerticesExport writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using BuildingGroup = Gardavik.Plugin.Framework.GroupBase;
using BuildingPart = Gardavik.Plugin.Framework.BuildingPartBase;
using Module = Gardavik.Plugin.Framework.ModuleBase;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;


namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    internal class ShadingExport
    {
        private readonly ModelExport                        _modelExport;
        private readonly UniqueNumbers                      _uniqueNumbers;
        private readonly CalculationModuleType              _callingCalculationType;
        private readonly NativeProjectData                  _projectData;
        /// <summary>
        /// Rooms being calculated; these are removed from the rooms of calculated buildings to find
        /// the rooms whose envelope acts as shading.
        /// </summary>
        private readonly IEnumerable<RoomBase>              _calculatedRooms;
        private readonly Module                             _module;
        private readonly CalculationProcessBase             _calculationProcess;

        /// <summary>
        /// Set at the start of every Export by DetermineProjectShadingSettings and read by
        /// CollectUsedShadingParts, so they must be set before collection runs.
        /// </summary>
        private bool _useShadingBySurroundingShadingParts;
        private bool _useShadingByNonCalculatedRooms;
        private bool _useShadingByAttachedShadingParts;

        /// <summary>
        /// The numeric values are written as the Icode column and match the three legend lines
        /// written at the end of Export.
        /// </summary>
        private enum ShadingPartType
        {
            OverhangsAndFins       = 1,
            CalculatedBuilding     = 2,
            SurroundingBuilding    = 3
        }

        public ShadingExport(
            ModelExport            modelExport,
            UniqueNumbers          uniqueNumbers,
            CalculationModuleType  callingCalculationType,
            NativeProjectData      projectData,
            IEnumerable<RoomBase>  calculatedRooms,
            Module                 module,
            CalculationProcessBase calculationProcess)
        {
            _modelExport          = modelExport;
            _uniqueNumbers        = uniqueNumbers;
            _callingCalculationType = callingCalculationType;
            _projectData          = projectData;
            _calculatedRooms      = calculatedRooms;
            _module               = module;
            _calculationProcess   = calculationProcess;
        }

        /// <summary>
        /// Filled by CollectUsedShadingParts. A null collection means that source is switched off,
        /// and Export skips its section.
        /// </summary>
        public IEnumerable<BuildingGroup>                SurroundingBuildingGroups { get; private set; }
        public IEnumerable<BuildingPart>                 PartsInSurroundingBuildings { get; private set; }
        public IEnumerable<ShadingPart>                  SurroundingShadingParts { get; private set; }

        public IEnumerable<BuildingPart>                 PartsInNonCalculatedRooms { get; private set; }

        public IEnumerable<Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel.ShadingPart> AttachedShadingParts { get; private set; }

        public int Export()
        {
            // Must run before CollectUsedShadingParts, which decides from these flags which
            // collections to build.
            DetermineProjectShadingSettings();

            using (var fw = new FormattedWriter(_modelExport.GetNameOfUgdFile(true, false)))
            {
                fw.WriteLine("Informatie over beschaduwing: {0}", _modelExport.GetNameOfUgdFile(false, true));

                // The total has to go in the header before any row, so every collection is built
                // before writing starts.
                var shadingPartCount = CollectUsedShadingParts();
                fw.WriteCommentAndDataLine("Aantal belemmeringen: Nbelm", shadingPartCount);

                fw.WriteLine("Belem.\tOpp.\tGamma\tBeta\tIcode\tHoekpnt\tHoekpuntnummers ->\r\n-.\tm2\tgrd\tgrd\t-\t-\tp01\tp02\tp03\tp04\tp05\tp06\tp07\tp08\tp09\tp10\tp11\tp..");

                if (PartsInSurroundingBuildings != null)
                {
                    ExportShadingBySurroundingBuildings(fw, PartsInSurroundingBuildings);
                }

                if (SurroundingShadingParts != null)
                {
                    ExportShadingBySurroundingShadingParts(fw, SurroundingShadingParts);
                }

                if (PartsInNonCalculatedRooms != null)
                {
                    // These parts belong to the project's own building, so they get code 2
                    // (CalculatedBuilding) rather than the surrounding-building code.
                    ExportShadingByCalculatedBuildings(fw, PartsInNonCalculatedRooms);
                }

                if (AttachedShadingParts != null)
                {
                    ExportShadingByAttachedShadingParts(fw, AttachedShadingParts);
                }

                fw.WriteDataLine("Icode:\t= 1\tUitstekend geveldeel of obstakel dat bij gebouw hoort (luifel/zijschot)");
                fw.WriteDataLine("\t= 2\tEigen gebouwdeel");
                fw.WriteDataLine("\t= 3\tOmliggend gebouw of obstakel dat niet bij gebouw hoort");

                // Each collection adds exactly its own element count to the total and writes one
                // row per element, so this equals the number of data rows.
                return shadingPartCount;
            }
        }

        /// <summary>
        /// Builds the collections Export writes and returns the total number of rows. A collection
        /// left null is not written. For example, with 4 surrounding parts, 2 free shading parts, 5
        /// non-calculated-room parts and 3 attached parts, the result is 14.
        /// </summary>
        private int CollectUsedShadingParts()
        {
            var cnt = 0;

            // Reset so a repeated Export never writes collections from an earlier run when a flag
            // has since been turned off.
            PartsInSurroundingBuildings = null;
            var cntSurSur = 0;
            SurroundingShadingParts = null;
            var cntSurNoCalc = 0;
            PartsInNonCalculatedRooms = null;
            var cntNoCalcRooms = 0;
            AttachedShadingParts = null;

            if (_useShadingBySurroundingShadingParts)
            {
                SurroundingBuildingGroups =
                    GetSurroundingBuildingGroups();

                PartsInSurroundingBuildings = SurroundingBuildingGroups
                    .SelectMany(GetMainEnvelopeBuildingParts)
                    .ToArray();

                cnt = PartsInSurroundingBuildings.Count();

                if (_projectData.ShadingParts != null)
                {
                    // Shading parts with no building part are treated as surrounding obstacles and
                    // get the surrounding-building code.
                    SurroundingShadingParts =
                        _projectData.ShadingParts
                            .Where(part =>
                                part.GetAttachedToBuildingPart() == null)
                            .ToArray();

                    cntSurSur = SurroundingShadingParts.Count();
                }
            }

            // Computed whatever the flags are, because both the non-calculated-room parts and the
            // attached-part filter depend on it.
            var calculatedBuildingGroups = GetCalculatedBuildingGroups();

            var buildingPartsInCalculatedBuildings =
                calculatedBuildingGroups
                    .SelectMany(GetMainEnvelopeBuildingParts)
                    .ToArray();

            if (_useShadingByNonCalculatedRooms)
            {
                // Except drops the calculated rooms and also collapses duplicates. A group with
                // rooms A, B and C where only A is calculated yields B and C. Cast throws if a
                // group's data container is not a RoomBase.
                var nonCalculatedRooms =
                    calculatedBuildingGroups
                        .SelectMany(building => building.GetDataContainers())
                        .Cast<RoomBase>()
                        .Except(_calculatedRooms);

                PartsInNonCalculatedRooms =
                    nonCalculatedRooms
                        .SelectMany(GetMainEnvelopeBuildingParts)
                        .ToArray();
                cntNoCalcRooms = PartsInNonCalculatedRooms.Count();
            }

            if (_useShadingByAttachedShadingParts)
            {
                if (_projectData.ShadingParts != null)
                {
                    // Attached parts on surrounding buildings are only considered when the
                    // surrounding collections were built. Concat is lazy, so Contains scans both
                    // sequences for every shading part.
                    var consideredBuildingParts =
                        PartsInSurroundingBuildings != null
                            ? buildingPartsInCalculatedBuildings.Concat(PartsInSurroundingBuildings)
                            : buildingPartsInCalculatedBuildings;

                    AttachedShadingParts = _projectData
                            .ShadingParts
                            .Where(part =>
                                {
                                    // A shading part is kept only when its building part is a main
                                    // envelope part of a considered building. Parts attached to
                                    // anything else are dropped and not counted.
                                    var buildingPart = _projectData.GetShadingPartBuildingPart(part);
                                    return buildingPart != null &&
                                           consideredBuildingParts.Contains(buildingPart);
                                }
                            ).ToArray();
                    cntSurNoCalc = AttachedShadingParts.Count();
                }
            }

            return cnt + cntSurSur + cntNoCalcRooms + cntSurNoCalc;
        }


        /// <summary>
        /// All returns true for a group with no rooms, so an empty building group counts as
        /// surrounding. Because the calculated list uses Any, a group falls in exactly one of the
        /// two lists.
        /// </summary>
        private BuildingGroup[] GetSurroundingBuildingGroups()
        {
            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            return _module.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId)
                .Where(
                    x =>
                        x.GetDataContainers().Cast<RoomBase>().All(r => r.CalculatedResolved(_module) == false))
                .ToArray();
        }

        /// <summary>
        /// Groups with at least one calculated room. An empty group is never included here.
        /// </summary>
        private BuildingGroup[] GetCalculatedBuildingGroups()
        {
            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            return _module.Host.Groups
                .Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId)
                .Where(
                    x =>
                        x.GetDataContainers().Cast<RoomBase>().Any(r => r.CalculatedResolved(_module)))
                .ToArray();
        }

        /// <summary>
        /// SelectMany with this method group picks the RoomBase overload below for each room.
        /// </summary>
        private IEnumerable<BuildingPart> GetMainEnvelopeBuildingParts(BuildingGroup buildingGroup)
        {
            return buildingGroup
                .GetDataContainers()
                .Cast<RoomBase>()
                .SelectMany(GetMainEnvelopeBuildingParts);
        }

        private IEnumerable<BuildingPart> GetMainEnvelopeBuildingParts(RoomBase room)
        {
            return room
                .GetBuildingParts()
                .Where(IsMainEnvelopePart);
        }

        /// <summary>
        /// A part counts only if it is a main part and borders outside air for the calling
        /// calculation type or borders the ground. Inner walls and secondary parts are left out.
        /// </summary>
        private bool IsMainEnvelopePart(BuildingPart buildPart)
        {
            NativeBuildingPartData aspectData = buildPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
            return
                (aspectData.IsAdjacentToOutsideAir(_callingCalculationType) ||
                 aspectData.IsAdjacentToGround)
                &&
                aspectData.IsMainPart;
        }

        private void ExportShadingBySurroundingBuildings(
            FormattedWriter        fw,
            IEnumerable<BuildingPart> partsInSurroundingBuildings)
        {
            foreach (var buildingPart in partsInSurroundingBuildings)
            {
                var buildingPartIndex = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
                ExportBuildingPartToUgdFile(fw, ShadingPartType.SurroundingBuilding, buildingPart, buildingPartIndex);
            }
        }

        private void ExportShadingBySurroundingShadingParts(
            FormattedWriter        fw,
            IEnumerable<ShadingPart> surroundingShadingParts)
        {
            foreach (var shadingPart in surroundingShadingParts)
            {
                var shadingPartIndex = _uniqueNumbers.GetUniqueShadingPartNumber(shadingPart);
                ExportShadingPartToUgdFile(fw, ShadingPartType.SurroundingBuilding, shadingPart, shadingPartIndex);
            }
        }

        private void ExportShadingByCalculatedBuildings(
            FormattedWriter        fw,
            IEnumerable<BuildingPart> partsInCalculatedBuildings)
        {
            foreach (var buildingPart in partsInCalculatedBuildings)
            {
                var buildingPartIndex = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
                ExportBuildingPartToUgdFile(fw, ShadingPartType.CalculatedBuilding, buildingPart, buildingPartIndex);
            }
        }

        private void ExportShadingByAttachedShadingParts(
            FormattedWriter        fw,
            IEnumerable<ShadingPart> attachedShadingParts)
        {
            foreach (var shadingPart in attachedShadingParts)
            {
                var shadingPartIndex = _uniqueNumbers.GetUniqueShadingPartNumber(shadingPart);
                ExportShadingPartToUgdFile(fw, ShadingPartType.OverhangsAndFins, shadingPart, shadingPartIndex);
            }
        }

        private void ExportBuildingPartToUgdFile(
            FormattedWriter         fw,
            ShadingPartType         shadingPartType,
            BuildingPart            buildingPart,
            int                     buildingPartIndex)
        {
            var aspectData   = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
            // The row area uses centre-to-centre dimensions, unlike shading parts, which take the
            // area from their face geometry.
            var area         = aspectData.GetArea(null, AreaType.CentreToCentreDimensions, true);
            var face         = aspectData.GetFace(null);
            // Throwing here stops the whole export, so one part without a face blocks the shading
            // file.
            if (face==null)
            {
                throw new GeometryExportCalculationException("Building part '"+buildingPart.Name+"' has no extended geometry");
            }
            var gamma        = face.FaceGeometryEngine.GammaBS;
            var beta         = face.FaceGeometryEngine.BetaBS;

            var faceGeometry = face.FaceGeometryEngine;
            var nodes        = faceGeometry.Nodes;
            var pt           = nodes.Count;

            // Lazy: the vertex numbers are fetched when ToArray runs in the write call, one per
            // node in node order.
            var uniquePointIndexes = nodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex));

            fw.WriteDataLine(
                buildingPartIndex,
                area,
                gamma.Value, beta.Value,
                (int)shadingPartType,
                pt,
                uniquePointIndexes.ToArray());
        }


        private void ExportShadingPartToUgdFile(
            FormattedWriter         fw,
            ShadingPartType         shadingPartType,
            ShadingPart             shadingPart,
            int                     shadingPartIndex)
        {
            var shadingFace  = shadingPart.ShadingFace;

            // The area comes straight from the face geometry, with no dimension-type choice.
            var area         = shadingFace.FaceGeometryEngine.Area;
            var gamma        = shadingFace.FaceGeometryEngine.GammaBS;
            var beta         = shadingFace.FaceGeometryEngine.BetaBS;

            var faceGeometry = shadingFace.FaceGeometryEngine;
            var nodes        = faceGeometry.Nodes;
            var pt           = nodes.Count;

            var uniquePointIndexes = nodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex));

            fw.WriteDataLine(
                shadingPartIndex,
                area.Value,
                gamma.Value, beta.Value,
                (int)shadingPartType,
                pt,
                uniquePointIndexes.ToArray());
        }

        private void DetermineProjectShadingSettings()
        {
            // Defaults used when the project has no settings: both shading-structure sources are
            // off.
            _useShadingBySurroundingShadingParts = false;
            // No setting changes this, so envelope parts of non-calculated rooms in calculated
            // buildings are always collected.
            _useShadingByNonCalculatedRooms = true;
            _useShadingByAttachedShadingParts = false;

            ProjectSettings projectSettings = _projectData.Settings;
            // With null settings, the two structure flags keep their false defaults and only
            // non-calculated rooms contribute.
            if (projectSettings != null)
            {
                _useShadingBySurroundingShadingParts = projectSettings.UseShadingBySurroundingShadingStructures;
                _useShadingByAttachedShadingParts = projectSettings.UseShadingByBuildingPartShadingStructures;
            }
        }
    }
}
