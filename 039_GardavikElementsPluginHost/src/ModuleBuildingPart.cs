/*
 * Exposes a host building part to plugins as a plugin-framework building part. Identity, geometry
 * and relations are read straight from the wrapped part, and all aspect and result data goes
 * through a DataContainerFacade. Every data overload that takes a calculation process casts it to
 * the host CalculationProcess and passes its Variant to the facade, so reads and writes are scoped
 * to that variant. The overloads without a process call the facade with no variant. Related
 * objects such as the construction, rooms and children are returned as the plugin wrappers held in
 * their ModuleDataContainer property, and plugin rooms are mapped back to host rooms through
 * ModuleRoom.WrappedDataContainer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WrappedLayer=Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using PluginLayer=Gardavik.Plugin.Framework;
using GeometryLayer=Gardavik.NuoGui.DomainModel.GeometryModel;
using PluginFrameworkLayer=Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.Elements.PluginHost
{
	public class ModuleBuildingPart : PluginLayer.BuildingPartBase, PluginFrameworkLayer.IModuleDataContainer
	{
		/// <summary>
		/// Host domain object that supplies identity, geometry and relations; it is set once in the
		/// constructor and never reassigned.
		/// </summary>
		private readonly WrappedLayer.BuildingPart _buildingPart;
		/// <summary>
		/// Handles every aspect and result read or write, keyed either by definition id or by data
		/// type.
		/// </summary>
		private readonly DataContainerFacade _dataContainerFacade;

		/// <summary>
		/// ModuleBuildingPartsProvider.CreateExposedDataContainer builds instances by pairing the
		/// part with a facade it creates for that same part.
		/// </summary>
		internal ModuleBuildingPart(WrappedLayer.BuildingPart buildingPart, DataContainerFacade dataContainerFacade)
		{
			_buildingPart = buildingPart;
			_dataContainerFacade = dataContainerFacade;
		}

		public override Guid ObjectId => _buildingPart.ObjectId;
		public override string TagNumber => _buildingPart.TagNumber;
		public override string Name => _buildingPart.Name;
		public override string Description => _buildingPart.Description;

		/// <summary>
		/// The process must be a host CalculationProcess: any other subclass makes the cast throw
		/// InvalidCastException, and a null process fails when Variant is read. The same rule holds
		/// for every process-taking data overload below.
		/// </summary>
		public override bool TryGetAspectData(Guid aspectDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(aspectDefinitionId, variant, out data);
		}

		public override object GetAspectData(Guid aspectDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(aspectDefinitionId, variant);
		}

		public override bool TryGetAspectData(Type aspectDataType, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(aspectDataType, variant, out data);
		}

		public override object GetAspectData(Type aspectDataType, PluginLayer.CalculationProcessBase calculationProcess)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(aspectDataType, variant);
		}

		/// <summary>
		/// Reports whether the facade holds result data for this definition id in the process's
		/// variant.
		/// </summary>
		public override bool HasResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.HasData(resultDefinitionId, variant);
		}

		/// <summary>
		/// Writes through the facade keyed by definition id and the process's variant; the Type
		/// overload below keys by data type instead.
		/// </summary>
		public override void SetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, object resultData)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			_dataContainerFacade.SetData(resultDefinitionId, variant, resultData);
		}

		public override void SetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess, object resultData)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			_dataContainerFacade.SetData(resultDataType, variant, resultData);
		}

		public override bool TryGetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(resultDefinitionId, variant, out data);
		}

		public override object GetResultData(Guid resultDefinitionId, PluginLayer.CalculationProcessBase calculationProcess)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(resultDefinitionId, variant);
		}

		public override bool TryGetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess, out object data)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.TryGetData(resultDataType, variant, out data);
		}

		public override object GetResultData(Type resultDataType, PluginLayer.CalculationProcessBase calculationProcess)
		{
			Variant variant = ((CalculationProcess) calculationProcess).Variant;
			return _dataContainerFacade.GetData(resultDataType, variant);
		}

		/// <summary>
		/// Variant-free overloads: the facade is called without a variant, so which data these see
		/// is decided inside the facade.
		/// </summary>
		public override bool TryGetAspectData(Guid aspectDefinitionId, out object data)
		{
			return _dataContainerFacade.TryGetData(aspectDefinitionId, out data);
		}

		public override object GetAspectData(Guid aspectDefinitionId)
		{
			return _dataContainerFacade.GetData(aspectDefinitionId);
		}

		public override bool TryGetAspectData(Type aspectDataType, out object data)
		{
			return _dataContainerFacade.TryGetData(aspectDataType, out data);
		}

		public override object GetAspectData(Type aspectDataType)
		{
			return _dataContainerFacade.GetData(aspectDataType);
		}

		public override void SetResultData(Guid resultDefinitionId, object resultData)
		{
			_dataContainerFacade.SetData(resultDefinitionId, resultData);
		}

		public override void SetResultData(Type resultDataType, object resultData)
		{
			_dataContainerFacade.SetData(resultDataType, resultData);
		}

		public override bool TryGetResultData(Guid resultDefinitionId, out object data)
		{
			return _dataContainerFacade.TryGetData(resultDefinitionId, out data);
		}

		public override object GetResultData(Guid resultDefinitionId)
		{
			return _dataContainerFacade.GetData(resultDefinitionId);
		}

		public override bool TryGetResultData(Type resultDataType, out object data)
		{
			return _dataContainerFacade.TryGetData(resultDataType, out data);
		}

		public override object GetResultData(Type resultDataType)
		{
			return _dataContainerFacade.GetData(resultDataType);
		}

		/// <summary>
		/// Passes a null room to the host GetArea, converts the plugin area type to the host enum,
		/// and converts the host result back to square meters.
		/// </summary>
		public override PluginLayer.AreaInSquareMeter GetArea(PluginLayer.AreaType areaType, PluginLayer.CalculationProcessBase calculationProcess, bool returnNetArea)
		{
			CalculationProcess pluginHostCalculationProcess = (CalculationProcess) calculationProcess;
			return _buildingPart.GetArea((GeometryLayer.IRoom) null, areaType.ToAreaTypeHost(), pluginHostCalculationProcess.Variant, returnNetArea).ToAreaInSquareMeter();
		}

		public override bool IsEnvelopePart => _buildingPart.IsEnvelopePart;

		/// <summary>
		/// Unlike the data methods, this one accepts a null process.
		/// </summary>
		public override PluginLayer.ConstructionBase GetConstruction(PluginLayer.CalculationProcessBase calculationProcess)
		{
			CalculationProcess process;
			CalculationProcess nullProcess = null;
			// With no process, a temporary CalculationProcess is built on the current variant of
			// the current project version, resolved through the service locator.
			if (calculationProcess == null)
			{
				// Allow to retrieve data when there is no activity running
				IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
				nullProcess = new CalculationProcess(null, projectManager.CurrentProjectVersion.CurrentVariant, null, null);
                process = nullProcess;
			}
			else
			{
                process = (CalculationProcess) calculationProcess;
			}

			// The finally block disposes only the temporary process, even when the lookup throws.
			// A caller's process stays open because nullProcess remains null on that path.
			try
			{
				// Yields null when the part has no actual construction for the variant. Otherwise
				// the construction's ModuleDataContainer is cast to the plugin type.
				return (PluginLayer.ConstructionBase) _buildingPart.GetActualConstruction(process.Variant)?.ModuleDataContainer;
			}
			finally
			{
				nullProcess?.Dispose();
			}
		}

		public override IEnumerable<PluginLayer.RoomBase> GetAdjacentRooms()
		{
			// Deferred Select: rooms are read and mapped each time the result is enumerated, not
			// when this method returns.
			return _buildingPart.GetRooms().Select(x => (PluginLayer.RoomBase) x.ModuleDataContainer);
		}

		public override IList<PluginLayer.VertexBase> GetVertices()
		{
			// Stays null when the part has no face, which selects the empty-array branch below.
			PluginLayer.VertexBase[] vertices = null;

			if (_buildingPart.Face != null)
			{
				// Nodes without a vertex are skipped, and each call wraps the rest in new
				// ModuleVertex objects. For example, a face with four nodes, one of them lacking a
				// vertex, yields three wrappers.
				vertices = ((GeometryLayer.Face) _buildingPart.Face).FaceGeometryEngine.Nodes
					.Where(x => x.Vertex != null)
					.Select(x => (PluginLayer.VertexBase) new ModuleVertex(x.Vertex))
					.ToArray();
			}

			// Both branches return fixed-size lists: a read-only wrapper over the array, or an
			// empty array when there is no face.
			return vertices != null ? new ReadOnlyCollection<PluginLayer.VertexBase>(vertices) : new PluginLayer.VertexBase[0];
		}

		public override IEnumerable<PluginLayer.BuildingPartBase> GetChildren()
		{
			// Mapping is deferred until enumeration, and each child must carry a plugin
			// BuildingPartBase as its ModuleDataContainer or the cast throws.
			return _buildingPart.Children.Select(x => (PluginLayer.BuildingPartBase) x.ModuleDataContainer);
		}

		/// <summary>
		/// The plugin room is first mapped to its host Room; a null room reaches the host as null.
		/// </summary>
		public override bool ConstructionStartsFrom(PluginLayer.RoomBase room)
		{
			return _buildingPart.ConstructionStartsFrom(GetWrappedDataRoomContainer(room));
		}

		public override PluginLayer.OrientationAngleInDegree GetOrientationFromNorth(PluginLayer.RoomBase room)
		{
			// The host angle's Value is cast to the plugin angle type; the slope query below works
			// the same way.
			return (PluginLayer.OrientationAngleInDegree) _buildingPart.GetOrientationFromNorth(GetWrappedDataRoomContainer(room)).Value;
		}

		public override PluginLayer.SlopeAngleInDegree GetSlopeFromVertical(PluginLayer.RoomBase room)
		{
			return (PluginLayer.SlopeAngleInDegree) _buildingPart.GetSlopeFromVertical(GetWrappedDataRoomContainer(room)).Value;
		}

		public override PluginLayer.LengthInMeter GetHeightAboveGroundLevel(PluginLayer.PositionIndication positionIndication)
		{
			// The position indication is converted to the host enum before the query, and the host
			// length's Value is cast to meters.
			return (PluginLayer.LengthInMeter) _buildingPart.GetHeightAboveGroundLevel(positionIndication.ToPositionIndicationHost()).Value;
		}
        
		public override PluginLayer.BuildingPartType BuildingPartType => _buildingPart.BuildingPartType.ToBuildingPartType();

		/// <summary>
		/// Requires the part's Face to be a GeometryLayer.Face, because the orientation is read
		/// from its geometry engine.
		/// </summary>
		public override PluginLayer.OrientationAngleInDegree Orientation => (PluginLayer.OrientationAngleInDegree) ((GeometryLayer.Face) _buildingPart.Face).FaceGeometryEngine.Orientation.Value;

		/// <summary>
		/// Returns the wrapped part itself; the provider uses this property to go from a plugin
		/// wrapper back to the host object.
		/// </summary>
		public virtual PluginFrameworkLayer.IDataContainer WrappedDataContainer => _buildingPart;

		/// <summary>
		/// Reverses the room wrapping: the room must be a ModuleRoom or the cast throws, while null
		/// maps to null through the null-conditional access.
		/// </summary>
		private static Room GetWrappedDataRoomContainer(PluginLayer.RoomBase room)
		{
			return (Room) ((ModuleRoom) room)?.WrappedDataContainer;
		}
	}
}
