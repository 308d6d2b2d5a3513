/*
 * Adds the shading geometry to the shadow model: envelope building parts and free-standing or
 * attached shading structures. Export reads two project shading switches and collects the parts
 * into four sets. It then adds them in a fixed order: surrounding building parts, surrounding
 * shading parts, calculated building parts, attached shading parts. Each face's nodes become a
 * closed, reversed ring of coordinates from the shared vertex table and are passed to the builder
 * as shading. Building parts of calculated groups are always collected; the other three sets
 * depend on the settings.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using ShadingCalcClr;

using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation
{
	internal class ShadingPartsExport
	{
		public ShadingPartsExport(
			[SuppressMessage("ReSharper", "SuggestBaseTypeForParameter")] VerticesExport verticesExport,
			ModelBuilder modelBuilder,
			HostPluginModule.NativeProjectData projectData,
			UniqueNumbers uniqueNumbers,
			ModuleBase module,
			CalculationProcessBase calculationProcess)
		{
			_verticesExport = verticesExport;
			_modelBuilder = modelBuilder;
			_projectData = projectData;
			_uniqueNumbers = uniqueNumbers;
			_module = module;
			_calculationProcess = calculationProcess;
		}

		public void Export()
		{
			// The switches must be read first, because CollectShadingParts decides from them which
			// sets to build.
			DetermineProjectShadingSettings();
			CollectShadingParts();

			if (_partsInSurroundingBuildings != null)
			{
				ExportBuildingParts(_partsInSurroundingBuildings);
			}

			if (_surroundingShadingParts != null)
			{
				ExportShadingParts(_surroundingShadingParts);
			}

			if (_partsInCalculatedBuildings != null)
			{
				ExportBuildingParts(_partsInCalculatedBuildings);
			}

			if (_attachedShadingParts != null)
			{
				ExportShadingParts(_attachedShadingParts);
			}
		}

		private void CollectShadingParts()
		{
			// Resetting all four sets lets a repeated Export start fresh; null marks a set that
			// was not built.
			_partsInSurroundingBuildings = null;
			_surroundingShadingParts = null;
			_partsInCalculatedBuildings = null;
			_attachedShadingParts = null;

			// Surrounding sets come from building groups this module does not calculate.
			// Free-standing shading parts are those not attached to any building part.
			if (_useShadingBySurroundingShadingParts)
			{
				var surroundingBuildingGroups = GetSurroundingBuildingGroups();
				_partsInSurroundingBuildings = surroundingBuildingGroups.SelectMany(GetMainEnvelopeBuildingParts).ToArray();

				if (_projectData.ShadingParts != null)
				{
					_surroundingShadingParts = _projectData.ShadingParts.Where(part => part.GetAttachedToBuildingPart() == null).ToArray();
				}
			}

			var calculatedBuildingGroups = GetCalculatedBuildingGroups();
			_partsInCalculatedBuildings = calculatedBuildingGroups.SelectMany(GetMainEnvelopeBuildingParts).ToArray();

			// Attached shading parts count only when their building part is among the collected
			// envelope parts. Example: with surrounding shading off, a shading part on a
			// surrounding building's wall is dropped, because only calculated building parts are
			// considered.
			if (_useShadingByAttachedShadingParts && _projectData.ShadingParts != null)
			{
				var consideredBuildingParts = _partsInSurroundingBuildings is null ? _partsInCalculatedBuildings : _partsInCalculatedBuildings.Concat(_partsInSurroundingBuildings);
				_attachedShadingParts = _projectData.ShadingParts.Where(s =>
				{
					var buildingPart = _projectData.GetShadingPartBuildingPart(s);
					return buildingPart != null && consideredBuildingParts.Contains(buildingPart);
				}).ToArray();
			}
		}

		private GroupBase[] GetSurroundingBuildingGroups()
		{
			var definition = _module.GetExternalDefinition<BuildingGroupDefinition>();
			// Building groups are split by CalculatedResolved; groups this module does not
			// calculate are used only as surroundings.
			return _module.Host.Groups.Where(x => x.GroupDefinitionId == definition.TypeId).Where(x => !x.CalculatedResolved(_module)).ToArray();
		}

		private GroupBase[] GetCalculatedBuildingGroups()
		{
			var definition = _module.GetExternalDefinition<BuildingGroupDefinition>();
			return _module.Host.Groups.Where(x => x.GroupDefinitionId == definition.TypeId).Where(x => x.CalculatedResolved(_module)).ToArray();
		}

		private IEnumerable<BuildingPartBase> GetMainEnvelopeBuildingParts(GroupBase buildingGroup)
		{
			// Every data container of a building group is cast to RoomBase, so any other container
			// type throws InvalidCastException.
			return buildingGroup.GetDataContainers().Cast<RoomBase>().SelectMany(GetMainEnvelopeBuildingParts);
		}

		private IEnumerable<BuildingPartBase> GetMainEnvelopeBuildingParts(RoomBase room)
		{
			return room.GetBuildingParts().Where(IsMainEnvelopePart);
		}

		private bool IsMainEnvelopePart(BuildingPartBase buildPart)
		{
			var buildPartData = buildPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess);
			// A part counts only when it is a main part and borders either outside air (for the PV
			// module) or the ground.
			return (buildPartData.IsAdjacentToOutsideAir(CalculationModuleType.PvCalculationModule) || buildPartData.IsAdjacentToGround) && buildPartData.IsMainPart;
		}

		private void ExportBuildingParts(IEnumerable<BuildingPartBase> buildingParts)
		{
			foreach (var buildingPart in buildingParts)
			{
				ExportBuildingPart(buildingPart);
			}
		}

		private void ExportBuildingPart(BuildingPartBase buildingPart)
		{
			var cellNative = buildingPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess);
			// A building part with no face makes the whole export throw, which ends the
			// calculation with that exception.
			var cellFaceObject = cellNative.GetFace(null);

			if (cellFaceObject == null)
			{
				// Missing approved building part geometry
				throw new PvShadingCalculationException("Building part '" + buildingPart.Name + "' has no extended geometry");
			}

			ExportToModelBuilder(cellFaceObject.FaceGeometryEngine);
		}

		private void ExportShadingParts(IEnumerable<ShadingPart> shadingParts)
		{
			foreach (var shadingPart in shadingParts)
			{
				ExportShadingPart(shadingPart);
			}
		}

		private void ExportShadingPart(ShadingPart shadingPart)
		{
			var shadingFace = shadingPart.ShadingFace;
			ExportToModelBuilder(shadingFace.FaceGeometryEngine);
		}

		/// <summary>
		/// As in PvPanelExport, each node's vertex number must be a key of AllVertices. Nodes A, B,
		/// C become [a, b, c, a] and then [a, c, b, a], which closes the ring and reverses its
		/// winding. An empty node list throws at First().
		/// </summary>
		private void ExportToModelBuilder(FaceGeometryEngine faceGeometryEngine)
		{
			// Get vertex indices
			var vertexIndices = faceGeometryEngine.Nodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex)).ToList();

			// Repeat first vertex at end
			vertexIndices.Add(vertexIndices.First());

			// Rotate order
			vertexIndices.Reverse();

			// Build Polygon3D
			var polygon3d = new Polygon3d();
			var polygon3DRing = new Polygon3dRing();
			foreach (var coordinate in vertexIndices.Select(index => _verticesExport.AllVertices[index]))
			{
				polygon3DRing.Points.Add(new Vector3(coordinate[0], coordinate[1], coordinate[2]));
			}

			polygon3d.Outer = polygon3DRing;

			// Add polygon to modelbuilder
			// No inner or custom polygons supported
			_modelBuilder.addShading(polygon3d, true);
		}

		private void DetermineProjectShadingSettings()
		{
			// Without project settings both switches stay false, so only building parts of
			// calculated groups are exported.
			_useShadingBySurroundingShadingParts = false;
			_useShadingByAttachedShadingParts = false;

			var projectSettings = _projectData.Settings;
			if (projectSettings != null)
			{
				_useShadingBySurroundingShadingParts = projectSettings.UseShadingBySurroundingShadingStructures;
				_useShadingByAttachedShadingParts = projectSettings.UseShadingByBuildingPartShadingStructures;
			}
		}

		private readonly ModelBuilder _modelBuilder;
		private readonly HostPluginModule.NativeProjectData _projectData;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly VerticesExport _verticesExport;
		private readonly ModuleBase _module;
		private readonly CalculationProcessBase _calculationProcess;

		private bool _useShadingBySurroundingShadingParts;
		private bool _useShadingByAttachedShadingParts;

		/// <summary>
		/// The four collected sets; each is null when its set was not built.
		/// </summary>
		private IEnumerable<BuildingPartBase> _partsInSurroundingBuildings;
		private IEnumerable<ShadingPart> _surroundingShadingParts;
		private IEnumerable<BuildingPartBase> _partsInCalculatedBuildings;
		private IEnumerable<ShadingPart> _attachedShadingParts;
	}
}
