/*
 * Writes the building parts of one room into three tab-separated files: a .typ file with the
 * surface kind and construction number, a .vlk file with area, angles, offset and corner numbers,
 * and a .rvw file with the boundary condition behind each surface. The constructor selects the
 * room's parts, dropping tiny ones for building simulation. Export writes the headers and the
 * surface count, then passes each part through one exporter per file. Each exporter turns a window
 * with a frame into a frame line followed by a glazing line, so the three files list surfaces in
 * the same order. UniqueNumbers supplies the room, part, frame, construction and vertex numbers,
 * and VerticesExport receives the shrunk glazing corners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.Shared3D;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using ConstructionType = Gardavik.Plugin.Framework.ConstructionType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
	/// <summary>
	/// Exports one room per instance; the part list, room data and settings are fixed in the
	/// constructor and shared by all three file exporters.
	/// </summary>
	internal class BuildingPartsExport
	{

		/// <summary>
		/// Full is a part written as one surface; Glazing is the glass of a window with a frame and
		/// makes its exporter write the Frame surface first; Frame is that window's frame surface.
		/// </summary>
		private enum BuildingPartExportType
		{
			Full,
			Glazing,
			Frame
		}

		/// <summary>
		/// Smallest centre-to-centre area, in m2, that a part must have to take part in a building
		/// simulation.
		/// </summary>
		private const double MinimalAreaBuildingSimulation = 0.01;
		private static readonly ILog Logger = LogManager.GetLogger(typeof(BuildingPartsExport));

		/// <summary>
		/// Filtered lazily by GetUsableBuildingParts, so each enumeration runs the area check
		/// again.
		/// </summary>
		private readonly IEnumerable<BuildingPartBase> _buildingParts;
		private readonly CalculationModuleType _callingCalculationType;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly ModelExport _modelExport;
		private readonly ModuleBase _module;
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly VerticesExport _verticesExport;
		private readonly NativeRoomData _roomData;
		private readonly RoomBase _room;
		private readonly ProjectSettings _projectSettings;

		public BuildingPartsExport(ModelExport modelExport, VerticesExport verticesExport, CalculationModuleType callingCalculationType, UniqueNumbers uniqueNumbers, ProjectSettings projectSettings, RoomBase room, ModuleBase module, CalculationProcessBase calculationProcess)
		{
			_modelExport = modelExport;
			_verticesExport = verticesExport;
			_callingCalculationType = callingCalculationType;
			_uniqueNumbers = uniqueNumbers;
			_projectSettings = projectSettings;
			_calculationProcess = calculationProcess;
			_room = room;
			// Read once here; GetVertexIndices and ExportBuildingPartDataToTypFile use its cell
			// and parent group.
			_roomData = _room.GetAspectData<NativeRoomData>(calculationProcess);
			_module = module;
			// Assigned last because GetUsableBuildingParts reads _room, _calculationProcess and
			// _callingCalculationType, which must be set first.
			_buildingParts = GetUsableBuildingParts();
		}

		private IEnumerable<BuildingPartBase> GetUsableBuildingParts()
		{
			// Only a building simulation filters by area; every other calculation type gets all of
			// the room's parts. Where is deferred, so the counts in Export and the export loop
			// each repeat the filter and its notification.
			return _callingCalculationType == CalculationModuleType.BuildingSimulation
				? _room.GetBuildingParts().Where(IsUsable)
				: _room.GetBuildingParts();
		}

		private bool IsUsable(BuildingPartBase buildingPart)
		{
			// Example: a part of 0.005 m2 gives false, so it is left out and the user is told the
			// minimum of 0.01 m2.
			bool result = (double)buildingPart.GetArea(Gardavik.Plugin.Framework.AreaType.CentreToCentreDimensions, _calculationProcess, true) >= MinimalAreaBuildingSimulation;
			if (!result) { LogExtension.NotifyUserFormat(Logger, ErrorKey.BuildingPartAreaTooSmallForBuildingSimulation, buildingPart, MinimalAreaBuildingSimulation); }
			return result;
		}

		/// <summary>
		/// Exports the building parts of the room to the *.typ, *.vlk and *.rvw files.
		/// A window with a frame is written as a frame surface and a glazing surface.
		/// </summary>
		/// <returns>The number of exported surfaces.</returns>
		public int Export()
		{
			// The room number keys the three file names, so each room gets its own set of files.
			int roomUniqueGardavikEnergyIndex = _uniqueNumbers.GetUniqueRoomNumber(_room);

			string typNameRooms = _modelExport.GetNameOfTypRoomFile(roomUniqueGardavikEnergyIndex, true, false);
			string vlkNameRooms = _modelExport.GetNameOfVlkRoomFile(roomUniqueGardavikEnergyIndex, true, false);
			string rvwNameRooms = _modelExport.GetNameOfRvwRoomFile(roomUniqueGardavikEnergyIndex, true, false);

			// The using blocks close all three writers even when an exception stops the export
			// halfway.
			using (FormattedWriter fwTyp = new FormattedWriter(typNameRooms))
			using (FormattedWriter fwVlk = new FormattedWriter(vlkNameRooms))
			using (FormattedWriter fwRvw = new FormattedWriter(rvwNameRooms))
			{
				fwTyp.WriteLine("File {0}: soort vlak + constructienummer van vlak", _modelExport.GetNameOfTypRoomFile(roomUniqueGardavikEnergyIndex, false, true));
				fwTyp.WriteLine("Vlak\tW/R/D?\tId constructie\r\n-\t1/2/3\t-");

				fwVlk.WriteLine("File {0}: gegevens per vlak", _modelExport.GetNameOfVlkRoomFile(roomUniqueGardavikEnergyIndex, false, true));
				fwVlk.WriteCommentAndDataLine("Vorm van het vertrek IVORM(IV): -1/0/1=eenvoudig/rechthoekig/andere vorm", 1);

				int frames = GetNumFrames();
				int standardWindows = GetNumStandardWindows();
				int climateWindows = GetNumClimateWindows();
				int opaqueBuildingParts = GetNumOpaqueBuildingParts();
				int ventilatedOpaqueBuildingParts = GetNumVentilatedOpaqueBuildingParts();
				int nonVentilatedOpaqueBuildingParts = opaqueBuildingParts - ventilatedOpaqueBuildingParts;
				// A window with a frame becomes two surfaces, so frames are counted on top of the
				// windows. Example: 4 opaque parts, 2 framed standard windows and 1 climate window
				// give 4 + 0 + 2 + 2 + 1 = 9, assuming each framed window is also counted as
				// standard or climate.
				int numSurfaces = nonVentilatedOpaqueBuildingParts + ventilatedOpaqueBuildingParts + frames + standardWindows + climateWindows;

				// This count must match the number of data lines the loop below writes to the .vlk
				// file.
				fwVlk.WriteCommentAndDataLine("Aantal vlakken NVLK", numSurfaces);
				fwVlk.WriteLine("Vlak\tOpp.\tGamma\tBeta\tInvlk\tInspr.\tHoekpnt\tHoekpuntnummers ->\r\n-.\tm2\tgrd\tgrd\t-\tm\t-\tp01\tp02\tp03\tp04\tp05\tp06\tp07\tp08\tp09\tp10\tp11\tp..");

				fwRvw.WriteLine("File {0}: randvoorwaarde achter vlak", _modelExport.GetNameOfRvwRoomFile(roomUniqueGardavikEnergyIndex, false, true));
				fwRvw.WriteLine("IVLK\tIOMG\tIVOMG\tIVLKOMG");

				// Read once before the loop; it only affects the offset written for Full and
				// Glazing surfaces.
				bool useShadingBySunkenWindows = GetUseShadingBySunkenWindows();

				foreach (BuildingPartBase buildingPart in _buildingParts)
				{
					// The same aspect data feeds all three exporters, which keeps the
					// frame-then-glazing split consistent across the files.
					NativeBuildingPartData buildingPartData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
					ExportBuildingPartToTypFile(fwTyp, buildingPart, buildingPartData);
					ExportBuildingPartToVlkFile(fwVlk, useShadingBySunkenWindows, buildingPart, buildingPartData);
					ExportBuildingPartToRvwFile(fwRvw, buildingPart, buildingPartData);
				}
				// Returned from inside the using block; the writers are still disposed before the
				// caller receives the value.
				return numSurfaces;
			}
		}

		private static int GetNumVentilatedOpaqueBuildingParts()
		{
			return 0;
		}

		private int GetNumOpaqueBuildingParts()
		{
			return _buildingParts.Count(part => !part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsWindow);
		}

		private int GetNumFrames()
		{
			return _buildingParts.Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsWindowWithFrame);
		}

		private int GetNumStandardWindows()
		{
			return _buildingParts.Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsStandardWindow);
		}

		private int GetNumClimateWindows()
		{
			return _buildingParts.Count(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsClimateWindow);
		}

		private void ExportBuildingPartToTypFile(FormattedWriter fw, BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData)
		{
			// A framed window starts as Glazing, which makes the data exporter write the Frame
			// line first; any other part is one Full line.
			BuildingPartExportType buildingPartExportType = buildingPartData.IsWindowWithFrame ? BuildingPartExportType.Glazing : BuildingPartExportType.Full;
			ConstructionBase construction = buildingPart.GetConstruction(_calculationProcess);
			// A missing construction stops the whole export, because no construction number can be
			// written for the surface.
			if (construction == null) { throw new GeometryExportCalculationException($"Building part '{buildingPart}' does not have a construction"); }
			ExportBuildingPartDataToTypFile(fw, buildingPart, buildingPartData, construction, buildingPartExportType);
		}

		/// <summary>
		/// For a window with a frame, the frame and the glazing are exported as separate surfaces,
		/// because they have different construction numbers.
		/// </summary>
		private void ExportBuildingPartDataToTypFile(FormattedWriter fw, BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData, ConstructionBase construction, BuildingPartExportType buildingPartExportType)
		{
			// The recursive call writes the frame line before the glazing line, the same order the
			// .vlk and .rvw exporters use.
			if (buildingPartExportType == BuildingPartExportType.Glazing)
			{
				ExportBuildingPartDataToTypFile(fw, buildingPart, buildingPartData, construction, BuildingPartExportType.Frame);
			}

			// Frame surfaces use their own numbering, so a framed window gets two distinct surface
			// numbers.
			int gardavikBuildingPartNumber = buildingPartExportType == BuildingPartExportType.Frame ? _uniqueNumbers.GetUniqueFrameNumber(buildingPart) : _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
			int wallDoorOrWindow = IsWallWindowOrDoor(construction.ConstructionType, buildingPartExportType);
			// Ground contact is treated like outside air here, so both yield the same flag for the
			// construction number.
			bool adjacentToOpenAir = buildingPartData.IsAdjacentToOutsideAir(_callingCalculationType) || buildingPartData.IsAdjacentToGround;
			bool isConstructionStart = buildingPart.ConstructionStartsFrom(_room);

			int gardavikConstructionNumber;
			BuildingGroupDefinition buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
			// The room's parent group of the building-group type is passed on so construction
			// numbers are also keyed by that group.
			GroupBase parentGroup = _roomData.GetParentGroup(buildingGroupDefinition.TypeId);

			switch (buildingPartExportType)
			{
				case BuildingPartExportType.Full:
				case BuildingPartExportType.Glazing:
					gardavikConstructionNumber = _uniqueNumbers.GetUniqueConstructionNumberEx(construction, parentGroup, adjacentToOpenAir, isConstructionStart);
					break;
				case BuildingPartExportType.Frame:
					gardavikConstructionNumber = _uniqueNumbers.GetUniqueFrameConstructionNumberEx(construction, parentGroup, adjacentToOpenAir, isConstructionStart);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(buildingPartExportType));
			}

			// Writes one .typ row: surface number, kind code from IsWallWindowOrDoor, construction
			// number.
			fw.WriteDataLine(gardavikBuildingPartNumber, wallDoorOrWindow, gardavikConstructionNumber);
		}

		/// <summary>
		/// Returns the kind code for the .typ column: a frame is always 1, opaque parts and doors
		/// are 1, a window is 3, and any other construction type throws.
		/// </summary>
		private static int IsWallWindowOrDoor(ConstructionType constructionType, BuildingPartExportType buildingPartExportType)
		{
			int result;
			if (buildingPartExportType == BuildingPartExportType.Frame) { result = 1; }
			else
			{
				switch (constructionType)
				{
					case ConstructionType.Wall:
					case ConstructionType.Floor:
					case ConstructionType.FlatRoof:
					case ConstructionType.SlopingRoof:
					case ConstructionType.Panel:
					case ConstructionType.Door:
						result = 1;
						break;
					case ConstructionType.Window:
						result = 3;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			return result;
		}

		private bool GetUseShadingBySunkenWindows()
		{
			// A null settings object counts as the option being off.
			return _projectSettings != null && _projectSettings.UseShadingBySunkenWindows;
		}

		private void ExportBuildingPartToVlkFile(FormattedWriter fw, bool useShadingBySunkenWindows, BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData)
		{
			// Same split as the .typ exporter, so the .vlk rows line up with the .typ rows.
			BuildingPartExportType buildingPartExportType = buildingPartData.IsWindowWithFrame ? BuildingPartExportType.Glazing : BuildingPartExportType.Full;
			ExportBuildingPartDataToVlkFile(fw, useShadingBySunkenWindows, buildingPart, buildingPartData, buildingPartExportType);
		}

		private void ExportBuildingPartDataToVlkFile(FormattedWriter fw, bool useShadingBySunkenWindows, BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData, BuildingPartExportType buildingPartExportType)
		{
			if (buildingPartExportType == BuildingPartExportType.Glazing)
			{
				// The frame is written first and always with shading off, so it gets no
				// window-depth offset.
				ExportBuildingPartDataToVlkFile(fw, false, buildingPart, buildingPartData, BuildingPartExportType.Frame);
			}

			// The Frame type takes the frame number and the others the part number, matching the
			// numbers written to the .typ file.
			int gardavikBuildingPartNumber = buildingPartExportType == BuildingPartExportType.Frame ? _uniqueNumbers.GetUniqueFrameNumber(buildingPart) : _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);

			Area grossGlazingArea = (Area)0.0;
			Area grossFrameArea = (Area)0.0;
			Area area;
			switch (buildingPartExportType)
			{
				case BuildingPartExportType.Full:
					area = (Area)buildingPartData.GetArea(_room, AreaType.CentreToCentreDimensions, false);
					// The written area is gross (false flag) but the negativity check uses the net
					// area (true flag); a negative net area stops the export.
					if ((double)(Area)buildingPartData.GetArea(_room, AreaType.CentreToCentreDimensions, true) < 0) { throw new GeometryExportCalculationException($"Bouwdeel '{buildingPart}' in ruimte '{_room}' heeft een negatieve netto oppervlakte"); }
					break;
				case BuildingPartExportType.Glazing:
					DetermineGlazingAndFrameArea(buildingPartData, out grossGlazingArea, out grossFrameArea);
					// For the glazing surface only the glazing share of the window is written, and
					// its frame share goes on the preceding Frame line.
					area = grossGlazingArea;
					break;
				case BuildingPartExportType.Frame:
					bool valid = DetermineGlazingAndFrameArea(buildingPartData, out grossGlazingArea, out grossFrameArea);
					if (!valid)
					{
						double glazingPercentage = ((double)grossFrameArea - (double)grossGlazingArea) / (double)grossFrameArea;
						Logger.Warn($"Raam '{buildingPart}' in ruimte '{_room}' heeft een te grote kozijndikte. De berekening gaat uit van {1-glazingPercentage:P0} glas");
					}
					area = grossFrameArea;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			double gammaBuildingSimulation = buildingPartData.GetGammaBuildingSimulation(_room);
			double betaBuildingSimulation = buildingPartData.GetBetaBuildingSimulation(_room);

			int idUnder;
			// Glazing points to its own frame surface; other surfaces point to their parent part,
			// or to themselves when they have none.
			if (buildingPartExportType == BuildingPartExportType.Glazing) { idUnder = _uniqueNumbers.GetUniqueFrameNumber(buildingPart); }
			else
			{
				BuildingPartBase parent = buildingPartData.ParentBuildingPart;
				idUnder = parent != null ? _uniqueNumbers.GetUniqueBuildingPartNumber(parent) : gardavikBuildingPartNumber;
			}

			double offsetBuildingSimulation = 0.0;
			if (useShadingBySunkenWindows && buildingPartExportType != BuildingPartExportType.Frame)
			{
				// WindowDepth is scaled by 0.001 to metres. Example: 150 gives 0.15.
				offsetBuildingSimulation = buildingPartData.WindowDepth * 0.001; // offset in meters
			}

			// For Glazing this call also registers the shrunk corner coordinates with
			// VerticesExport as a side effect.
			int[] rdaVertexIndex = GetVertexIndices(buildingPart, buildingPartData, buildingPartExportType, grossFrameArea, grossGlazingArea).ToArray();
			int numPoints = rdaVertexIndex.Count();

			// Writes one .vlk row: surface number, area, gamma, beta, the surface above, offset,
			// number of corners, then the corner numbers.
			fw.WriteDataLine(gardavikBuildingPartNumber, area.Value, gammaBuildingSimulation, betaBuildingSimulation, idUnder, offsetBuildingSimulation, numPoints, rdaVertexIndex);
		}

		/// <summary>
		/// When the glazing and frame areas are not valid, the whole area is used as frame area
		/// and the glazing area follows from the assumed frame percentage.
		/// </summary>
		private bool DetermineGlazingAndFrameArea(NativeBuildingPartData buildingPartData, out Area grossGlazingArea, out Area grossFrameArea)
		{
			// Both areas are read first and kept as they are when the data say they are valid.
			grossGlazingArea = (Area)buildingPartData.DetermineGlazingArea(_room, AreaType.CentreToCentreDimensions, false);
			grossFrameArea = (Area)buildingPartData.DetermineFrameArea(_room, AreaType.CentreToCentreDimensions, false);

			// When the areas are invalid the whole window area becomes the frame area and the
			// glazing area is derived from Frame.AssumedFramePercentageAfterError; the false
			// result lets the Frame caller log a warning.
			bool valid = buildingPartData.AreGlazingAndFrameAreaValid(_room, AreaType.CentreToCentreDimensions, false);
			if (!valid)
			{
				Area totalArea = (Area)buildingPartData.GetArea(_room, AreaType.CentreToCentreDimensions, false);
				double percentage = (double)Frame.AssumedFramePercentageAfterError * MinimalAreaBuildingSimulation;
				grossFrameArea = totalArea;
				grossGlazingArea = (Area)((1 - percentage) * (double)totalArea);
			}
			return valid;
		}

		private IEnumerable<int> GetVertexIndices(BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData, BuildingPartExportType buildingPartExportType, Area grossFrameArea, Area grossGlazingArea)
		{
			// The face of the part within this room gives the ordered corners; without a face no
			// surface can be written.
			CellFace cellFace = buildingPartData.GetFace(_room);
			if (cellFace == null) { throw new GeometryExportCalculationException("Building part '" + buildingPart.Name + "' has no associated face"); }
			
			IOrderedEnumerable<VertexNode> nodes = cellFace.GetOrderedNodes(_roomData.Cell);
			IEnumerable<int> rdaVertexIndex;
			switch (buildingPartExportType)
			{
				case BuildingPartExportType.Glazing:
					// Glazing gets new vertex numbers with shrunk coordinates; Full and Frame
					// reuse the room's existing vertex numbers.
					rdaVertexIndex = ShrinkNodes(buildingPart, nodes, grossFrameArea, grossGlazingArea);
					break;
				case BuildingPartExportType.Full:
				case BuildingPartExportType.Frame:
					rdaVertexIndex = nodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex));
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(buildingPartExportType));
			}

			return rdaVertexIndex;
		}
		
		private IEnumerable<int> ShrinkNodes(BuildingPartBase buildingPart, IEnumerable<VertexNode> unshrinkedNodes, Area grossFrameArea, Area grossGlazingArea)
		{
			// The glazing vertex numbers are keyed by the part number and the original vertex, so
			// each glazing corner gets its own number.
			int gardavikBuildingPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
			VertexNode[] vertexNodes = unshrinkedNodes.ToArray();

			List<Vector3D> unshrinkedVectors = vertexNodes.Select(node => new Vector3D(node.Vertex.Xbs(), node.Vertex.Ybs(), node.Vertex.Zbs())).ToList();
			Polygon3D polygon = new Polygon3D(unshrinkedVectors);

			List<Vector3D> shrinkedVectors;
			try
			{
				// The shrink value is the glazing area as a percentage of the area passed as
				// grossFrameArea. Example: 1.5 m2 of glazing and 2.0 m2 gives 75.
				polygon.Shrink((double)grossGlazingArea / (double)grossFrameArea * 100);
				shrinkedVectors = polygon.Vectors;
			}
			catch (Exception e)
			{
				LogExtension.NotifyUserFormat(Logger, e, buildingPart, ErrorKey.BuildingPartCannotBeShrunkForBuildingSimulation, buildingPart, _room);
				// If shrinking throws, the user is notified and the original corners are used, so
				// the glazing still gets one point per corner.
				shrinkedVectors = unshrinkedVectors;
			}

			List<int> rdaVertexIndex = new List<int>();

			int index = 0;
			foreach (VertexNode node in vertexNodes)
			{
				Vertex vertex = node.Vertex;
				int gardavikVertexNumberGlazing = _uniqueNumbers.GetUniqueGlazingVertexNumber(gardavikBuildingPartNumber, vertex);
				rdaVertexIndex.Add(gardavikVertexNumberGlazing);
				// The index pairs each original node with the shrunk vector at the same position,
				// which relies on Shrink keeping the number and order of points.
				Vector3D shrinkedVector = shrinkedVectors[index++];
				_verticesExport.AddVertex(gardavikVertexNumberGlazing, new[] { shrinkedVector.X, shrinkedVector.Y, shrinkedVector.Z });
			}

			return rdaVertexIndex;
		}

		private void ExportBuildingPartToRvwFile(FormattedWriter fw, BuildingPartBase buildingPartBase, NativeBuildingPartData buildingPartData)
		{
			// Same split as the .typ and .vlk exporters, so the .rvw rows line up with theirs.
			BuildingPartExportType buildingPartExportType = buildingPartData.IsWindowWithFrame ? BuildingPartExportType.Glazing : BuildingPartExportType.Full;
			ExportBuildingPartDataToRvwFile(fw, buildingPartBase, buildingPartData, buildingPartExportType);
		}

		private void ExportBuildingPartDataToRvwFile(FormattedWriter fw, BuildingPartBase buildingPart, NativeBuildingPartData buildingPartData, BuildingPartExportType buildingPartExportType)
		{
			if (buildingPartExportType == BuildingPartExportType.Glazing)
			{
				// The frame line is written first, with the same boundary as the glazing because
				// both come from the same part data.
				ExportBuildingPartDataToRvwFile(fw, buildingPart, buildingPartData, BuildingPartExportType.Frame);
			}

			int gardavikBuildingPartNumber = buildingPartExportType == BuildingPartExportType.Frame ? _uniqueNumbers.GetUniqueFrameNumber(buildingPart) : _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
			// A part next to another room returns that room; otherwise the boundary conditions
			// describe what lies behind the surface.
			var (boundaryConditions, buildingPartAdjacentRoom) = buildingPartData.DetermineBoundary(_room);
			
			// Defaults: variant 1 with zeros, used for an adjacent room that has been calculated
			// until the fields below are filled in.
			int variantNumber = 1;
			int roomNumberOrTemperature = 0;
			int heatLossReductionFactor = 0;
			
			if (buildingPartAdjacentRoom != null)	// internal building part
			{
				if (buildingPartAdjacentRoom.CalculatedResolved(_module))
				{
					roomNumberOrTemperature = _uniqueNumbers.GetUniqueRoomNumber(buildingPartAdjacentRoom);
					// For an adjacent calculated room the fourth column carries the surface
					// number, which links the surface to the same part in the other room's export.
					heatLossReductionFactor = gardavikBuildingPartNumber;
				}
				else
				{
					// An adjacent room that is not calculated and resolved is written as variant
					// 2, the same variant as outside air.
					variantNumber = 2;
				}
			}
			else if (boundaryConditions == null) { throw new GeometryExportCalculationException("Building part '" + buildingPart.Name + "' has a boundary condition without data"); }
			
			else
			{
				switch (boundaryConditions.Type)
				{
					case BoundaryConditionType.IdenticalRoom:
					case BoundaryConditionType.OtherBuilding:
						variantNumber = 0;
						break;
					case BoundaryConditionType.OutsideAir:
					case BoundaryConditionType.StronglyVentilatedSpace:
					case BoundaryConditionType.Water:
						variantNumber = 2;
						break;
					case BoundaryConditionType.UnconditionedSpace:
					case BoundaryConditionType.CrawlSpace:
					case BoundaryConditionType.UserDefined:
						variantNumber = 4;
						// Summer day temperature in tenths of a degree; the cast truncates.
						// Example: 18.46 gives 184.
						roomNumberOrTemperature = (int)((double)boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay * 10); // Tenths of degrees celcius
						break;
					case BoundaryConditionType.Ground:
						variantNumber = 3;
						if (boundaryConditions.GroundHeatConduction == null) { throw new GeometryExportCalculationException("Ground-coupling properties of building part '" + buildingPart.Name + "' not specified"); }
						
						double groundTemperature = (double)boundaryConditions.GroundHeatConduction.GroundTemperature;
						// Ground conductivity is divided by 3 and written in hundredths. Example:
						// 2.0 gives 0.667 and then 66 after truncation.
						double lambda = (double)boundaryConditions.GroundHeatConduction.GroundHeatConductivity / 3.0;
						roomNumberOrTemperature = (int)(groundTemperature * 10); // Tenths of degrees celcius
						heatLossReductionFactor = (int)(lambda * 100); // hundredths of W/m2.grd
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
			// Writes one .rvw row: surface number, variant, room number or temperature, and the
			// fourth value, which is a surface number or a ground value.
			fw.WriteDataLine(gardavikBuildingPartNumber, variantNumber, roomNumberOrTemperature, heatLossReductionFactor);
		}

		private void LogWarning(BuildingPartBase buildingPart, ErrorKey errorKeyForCoolingNeed, ErrorKey errorKeyForBuildingSimulation)
		{
			// Chooses the message key for the calculation type; any type other than cooling need
			// or building simulation throws.
			if (_callingCalculationType == CalculationModuleType.CoolingNeed)
			{
				LogExtension.NotifyUser(Logger, errorKeyForCoolingNeed, buildingPart);
			}
			else if (_callingCalculationType == CalculationModuleType.BuildingSimulation)
			{
				LogExtension.NotifyUser(Logger, errorKeyForBuildingSimulation, buildingPart);
			}
			else
			{
				throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, _callingCalculationType));
			}
		}
	}
}
