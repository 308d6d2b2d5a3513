/*
 * Builds the XML Area element that describes one building part, as seen from one room, for the
 * cooling-need calculation. The constructor reads the room, building-part and construction aspect
 * data for one calculation process. GetAreaSection then asks GetBuildingPartTypeData for numbers,
 * name, type and area fraction, GetSituation for the situation code and GetAdjacentEnvironmentData
 * for what lies on the other side, and writes them all as child elements. Numbers and names come
 * from the shared UniqueNumbers, and the Inside and RoomNumber elements use those same numbers to
 * point at other parts and rooms. A transparent part can be written whole, or split into a glazing
 * area nested inside a frame area.
 */
using System;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using BoundaryConditions = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.BoundaryConditions;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using ConstructionData = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using BuildingPartType = Gardavik.Plugin.Framework.BuildingPartType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
	/// <summary>
	/// Holds one building part, one room and one calculation process; GetAreaSection is called on
	/// it with the export type wanted.
	/// </summary>
	internal class AreaExport
	{
		private readonly BuildingPartBase _buildingPart;
		/// <summary>
		/// Shared numbering source, so the same part, frame, construction or room gets the same
		/// number wherever it is referred to.
		/// </summary>
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly RoomBase _room;
		/// <summary>
		/// Identifies which group definition counts as a building group when deciding whether a
		/// neighbouring room lies in another group.
		/// </summary>
		private readonly Guid _buildingGroupDefinitionId;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly ConstructionBase _construction;

		public AreaExport(BuildingPartBase buildingPart,
			UniqueNumbers uniqueNumbers,
			RoomBase room,
			Guid buildingGroupDefinitionId,
			CalculationProcessBase calculationProcess)
		{
			_uniqueNumbers = uniqueNumbers;
			_room = room;
			_buildingGroupDefinitionId = buildingGroupDefinitionId;
			_calculationProcess = calculationProcess;
			// Aspect data is read once here for the given process and reused by every method
			// below.
			_roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
			_buildingPart = buildingPart;
			_buildingPartData = _buildingPart.GetAspectData<NativeBuildingPartData>(calculationProcess);
			ConstructionBase construction = _buildingPart.GetConstruction(calculationProcess);
			// A part without a construction is rejected when the object is built, so the methods
			// below can rely on _construction.
			_construction = construction ?? throw new CoolingNeedCalculationException(
				string.Format("Building part '{0}' does not have a construction", _buildingPart));
		}

		public XElement GetAreaSection(AreaExportType areaExportType)
		{
			int buildingPartNumber;
			string buildingPartName;
			int buildingPartType;
			double areaFraction;
			int constructionNumber;
			int parentPartNumber;
			GetBuildingPartTypeData(areaExportType,
				out buildingPartNumber,
				out
					buildingPartName,
				out
					buildingPartType,
				out
					areaFraction,
				out
					constructionNumber,
				out
					parentPartNumber);
			// Both areas are scaled by the fraction chosen for the export type; a glazing fraction
			// of 0.75 on an outside area of 4.0 gives 3.0.
			double areaOutside = _buildingPartData.GetArea(_room, AreaType.ExternalDimensions, false) * areaFraction;
			double areaInside = _buildingPartData.GetArea(_room, AreaType.InternalDimensionsBelowPlenum, false) * areaFraction;

			// A negative area for this room means no Area element is produced and the method
			// returns null.
			if (areaInside < 0 || areaOutside < 0)
			{
				return null;
			}

			// For a sub-part, a negative area on its main part also suppresses the element, even
			// if the sub-part's own areas are fine.
			if (_buildingPartData.IsMainPart == false)
			{
				NativeBuildingPartData mainBuildingPart =
					_buildingPartData.MainBuildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
				if (mainBuildingPart.GetArea(_room, AreaType.InternalDimensionsBelowPlenum, false) < 0)
				{
					return null;
				}
				if (mainBuildingPart.GetArea(_room, AreaType.ExternalDimensions, false) < 0)
				{
					return null;
				}
			}

			XElement area = new XElement("Area");
			area.Add(new XElement("Number", buildingPartNumber));
			area.Add(new XElement("Description", FormattedWriter.CleanText(buildingPartName, false)));
			area.Add(new XElement("Identical", 1));
			// Inside holds the parent's number, or 0 when there is none, or the frame number when
			// writing the glazing of a window.
			area.Add(new XElement("Inside", parentPartNumber));
			// Virtual parts are flagged here, and further down they get no construction number or
			// side.
			bool isVirtual = _buildingPartData.IsReallyVirtual;
			area.Add(new XElement("Imaginary", isVirtual ? 1 : 0));
			area.Add(new XElement("Type", buildingPartType));
			int situation = GetSituation(_room, _buildingPart);
			area.Add(new XElement("Situation", situation));
			// Orientation and slope are both asked for with this room, as seen from it.
			double orientationFromNorth = _buildingPart.GetOrientationFromNorth(_room);
			area.Add(new XElement("Orientation", orientationFromNorth));
			double slopeFromVertical = _buildingPart.GetSlopeFromVertical(_room);
			area.Add(new XElement("Slope", slopeFromVertical));
			int adjacentType;
			int adjacentRoomNumber;
			double temperatureOnOtherSide;
			double lambdaGround;
			// The out values stay at the defaults set in GetAdjacentEnvironmentData unless the
			// boundary case fills them in.
			GetAdjacentEnvironmentData(out adjacentType,
				out adjacentRoomNumber,
				out
					temperatureOnOtherSide,
				out
					lambdaGround);

			area.Add(new XElement("Adjacent", adjacentType));
			// Only some adjacency codes carry extra data: 2 carries a room number, 3 and 6 a
			// temperature, 5 the temperature of a room in another building group, and 7 the ground
			// data. Codes 1 and 4, and 5 for another building, carry none.
			switch (adjacentType)
			{
				case 2:
					area.Add(new XElement("RoomNumber", adjacentRoomNumber));
					break;
				case 3:
				case 6:
				case 5 when !double.IsNaN(temperatureOnOtherSide):
					area.Add(new XElement("Temperature", temperatureOnOtherSide));
					break;
				case 7:
					area.Add(new XElement("GroundType", 8)); // semi constant
					area.Add(new XElement("LambdaGround", lambdaGround));
					area.Add(new XElement("GroundTemperature", temperatureOnOtherSide));
					break;
			}

			area.Add(new XElement("AreaOutside", areaOutside));
			area.Add(new XElement("AreaInside", areaInside));

			// With the last argument true the area is taken again; a negative result there is only
			// logged, and the element is still returned.
			if (_buildingPartData.GetArea(_room, AreaType.ExternalDimensions, true) < 0)
			{
				Logger.Error($"Bouwdeel '{_buildingPart}' in ruimte '{_room}' heeft deelvlakken met een gezamenlijke buitenoppervlakte groter dan de buitenoppervlakte van het bouwdeel zelf");
			}
			if (_buildingPartData.GetArea(_room, AreaType.InternalDimensionsBelowPlenum, true) < 0)
			{
				Logger.Error($"Bouwdeel '{_buildingPart}' in ruimte '{_room}' heeft deelvlakken met een gezamenlijke binnenoppervlakte groter dan de binnenoppervlakte van het bouwdeel zelf");
			}
			if (isVirtual == false)
			{
				area.Add(new XElement("ConstrucNr", constructionNumber));
				// Side is 1 when the construction starts from this room, otherwise 2.
				int side = _buildingPart.ConstructionStartsFrom(_room) ? 1 : 2;
				area.Add(new XElement("Side", side));
			}
			return area;
		}

		private void GetBuildingPartTypeData(AreaExportType areaExportType,
			out int buildingPartNumber,
			out string buildingPartName,
			out int buildingPartType,
			out double areaFraction,
			out int constructionNumber,
			out int parentPartNumber)
		{
			// The number defaults to the part's own; the Frame case below replaces it with the
			// frame number.
			buildingPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(_buildingPart);
			var parentBuildingPart = _buildingPartData.ParentBuildingPart;
			parentPartNumber = parentBuildingPart is null ? 0 : _uniqueNumbers.GetUniqueBuildingPartNumber(parentBuildingPart);

			if (_construction is null)
			{
				throw new CoolingNeedCalculationException($"Part '{_buildingPart}' of room '{_room}' does not have a construction.");
			}
			// Transparency of the construction decides whether the export type matters at all.
			ConstructionData constructionData = _construction.GetAspectData<NativeConstructionData>(_calculationProcess).Data;
			if (constructionData.IsTransparent)
			{
				switch (areaExportType)
				{
					case AreaExportType.Full:
						areaFraction = 1;
						buildingPartType = GetBuildingPartType(constructionData.Type, false);
						constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
						buildingPartName = _uniqueNumbers.GetUniqueBuildingPartName(_buildingPart);
						break;
					case AreaExportType.Glazing:
						buildingPartType = GetBuildingPartType(constructionData.Type, false);
						double frameFraction;
						// When the glazing and frame areas are not valid for outside dimensions, a
						// fixed percentage is assumed and a warning is logged.
						if (_buildingPartData.AreGlazingAndFrameAreaValid(_room, AreaType.ExternalDimensions, false))
						{
							double glazingArea = _buildingPartData.DetermineGlazingArea(_room, AreaType.ExternalDimensions, false);
							double frameArea = _buildingPartData.DetermineFrameArea(_room, AreaType.ExternalDimensions, false);

							// With frameArea 2.0 and glazingArea 1.5 this gives (2.0 - 1.5) / 2.0
							// = 0.25, so the glazing area later uses a fraction of 0.75 of the
							// part's areas.
							frameFraction = (frameArea - glazingArea) / frameArea;
						}
						else
						{
							// The constant is a percentage, so it is scaled by 0.01 to a fraction.
							frameFraction = Frame.AssumedFramePercentageAfterError * 0.01;
							Logger.Warn($"Raam '{_buildingPart}' in ruimte '{_room}' heeft een te grote kozijndikte. De berekening gaat uit van {1 - frameFraction:P0} glas");
						}

						// The glazing points at its frame through Inside, using the same number
						// that the Frame case writes as its own Number.
						parentPartNumber = _uniqueNumbers.GetUniqueFrameNumber(_buildingPart);
						areaFraction = 1 - frameFraction;
						constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
						buildingPartName = _uniqueNumbers.GetUniqueGlazingBuildingPartName(_buildingPart);
						break;
					case AreaExportType.Frame:
						// The frame area keeps the whole part area and uses the frame number, the
						// frame construction number and the frame variant of the type.
						buildingPartNumber = _uniqueNumbers.GetUniqueFrameNumber(_buildingPart);
						areaFraction = 1;
						buildingPartType = GetBuildingPartType(constructionData.Type, true);
						constructionNumber = _uniqueNumbers.GetUniqueFrameConstructionNumber(_construction);
						buildingPartName = _uniqueNumbers.GetUniqueFrameBuildingPartName(_buildingPart);
						break;
					default:
						throw new ArgumentOutOfRangeException(nameof(areaExportType));
				}

			}
			else
			{
				// Non-transparent parts ignore areaExportType and are always written whole under
				// their plain name.
				areaFraction = 1;
				buildingPartType = GetBuildingPartType(constructionData.Type, false);
				constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
				buildingPartName = _buildingPart.ToString();
			}
		}

		/// <summary>
		/// Uses the same type mapping as ConstructionExport; isFrame selects the frame variant.
		/// </summary>
		private static int GetBuildingPartType(ConstructionType constructionType, bool isFrame)
		{
			return ConstructionExport.GetConstructionType(constructionType, isFrame);
		}

		private void GetAdjacentEnvironmentData(out int adjacentType,
			out int adjacentRoomNumber,
			out double temperatureOnOtherSide,
			out double lambdaGround)
		{
			// Defaults are code 1, no room, a NaN temperature and zero ground conductivity; the
			// NaN lets GetAreaSection leave out the temperature for code 5 when none was found.
			adjacentType = 1;
			adjacentRoomNumber = 0;
			temperatureOnOtherSide = Double.NaN;
			lambdaGround = 0;

			// A neighbouring room, when present, takes priority over the boundary conditions.
			var (boundaryConditions, boundaryRoom) = _buildingPartData.DetermineBoundary(_room);
			if (boundaryRoom != null)
			{
				GroupBase roomGroup = _roomData.GetParentGroup(_buildingGroupDefinitionId);

				NativeRoomData neighborRoomData = boundaryRoom.GetAspectData<NativeRoomData>(_calculationProcess);
				GroupBase roomGroup2 = neighborRoomData.GetParentGroup(_buildingGroupDefinitionId);
				// Rooms in different building groups give code 5 with the neighbour's summer day
				// design temperature for the cooling-need module; rooms in the same group give
				// code 2 with the neighbour's unique room number.
				if (roomGroup != roomGroup2)
				{
					adjacentType = 5;
					temperatureOnOtherSide = neighborRoomData.GetDesignTemperature(CalculationModuleType.ModuleType_4_CoolingNeed,
						SeasonType.Summer,
						TimeOfDayType.Day);
				}
				else
				{
					adjacentType = 2;
					adjacentRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(boundaryRoom);
				}
			}
			else
			{
				// Without a neighbouring room and without boundary data there is nothing to
				// describe, so this is raised as an error.
				if (boundaryConditions == null)
				{
					throw new CoolingNeedCalculationException($"Building part '{_buildingPart}' has a boundary condition without data");
				}
				switch (boundaryConditions.Type)
				{
					case BoundaryConditionType.OutsideAir:
						adjacentType = 1;
						break;

					case BoundaryConditionType.IdenticalRoom:
						adjacentType = 4;
						break;

					case BoundaryConditionType.OtherBuilding:
						adjacentType = 5;
						break;

					case BoundaryConditionType.Ground:
						adjacentType = 7;
						// Without ground heat conduction data, lambda stays 0 and the ground
						// temperature stays NaN.
						if (boundaryConditions.GroundHeatConduction != null)
						{
							lambdaGround = boundaryConditions.GroundHeatConduction.GroundHeatConductivity;
							temperatureOnOtherSide = boundaryConditions.GroundHeatConduction.GroundTemperature;
						}
						break;

					case BoundaryConditionType.Water:
					case BoundaryConditionType.UserDefined:
						adjacentType = 6;
						// Only the summer day temperature is used, and only when summer
						// temperatures are set; otherwise it stays NaN.
						if (boundaryConditions.BoundaryTemperaturesSummer != null)
						{
							temperatureOnOtherSide = boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;
						}
						break;

					case BoundaryConditionType.UnconditionedSpace:
					case BoundaryConditionType.CrawlSpace:
					case BoundaryConditionType.StronglyVentilatedSpace:
						adjacentType = 3;
						if (boundaryConditions.BoundaryTemperaturesSummer != null)
						{
							temperatureOnOtherSide = boundaryConditions.BoundaryTemperaturesSummer.TemperatureDay;
						}
						break;

					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Maps the part type to a situation code. A door or window that is not a main part takes
		/// its parent's situation by recursion, so a window inside a sloping roof yields 5 and one
		/// inside a wall yields 1. The recursion ends at a main part or at any type other than door
		/// or window.
		/// </summary>
		private int GetSituation(RoomBase room, BuildingPartBase buildingPart)
		{
			NativeBuildingPartData buildingPartData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);

			int situation;
			switch (buildingPart.BuildingPartType)
			{
				case BuildingPartType.Floor:
					// Floors are checked as a ceiling first, then as a sloping floor, each
					// relative to this room.
					if (buildingPartData.IsCeiling(room))
					{
						situation = 5;
					}
					else if (buildingPartData.IsSlopingFloor(room))
					{
						situation = 3;
					}
					else
					{
						situation = 2;
					}
					break;
				case BuildingPartType.FlatRoof:
				case BuildingPartType.SlopingRoof:
					situation = 5;
					break;
				case BuildingPartType.Wall:
				case BuildingPartType.Panel:
					situation = 1;
					break;
				case BuildingPartType.Door:
				case BuildingPartType.Window:
					situation = buildingPartData.IsMainPart ? 1 : GetSituation(room, buildingPartData.ParentBuildingPart);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			return situation;
		}

		private static readonly ILog Logger = LogManager.GetLogger(typeof(AreaExport));

		/// <summary>
		/// Full writes a transparent part as one area, while Glazing and Frame write it as two
		/// areas, the glazing nested inside the frame. Non-transparent parts give the same result
		/// for every value.
		/// </summary>
		public enum AreaExportType
		{
			Full,
			Glazing,
			Frame
		}

		/// <summary>
		/// Room aspect data for the calculation process, used to find the room's building group.
		/// </summary>
		private readonly NativeRoomData _roomData;

		private readonly NativeBuildingPartData _buildingPartData;
	}
}
