/*
 * Writes one room's ventilation into the room element of a heat-loss calculation export, as a
 * SupplySource code plus a RoomVentilations element holding RoomVentilation rows.
 * AddVentilationData first picks the supply source and then tries the detailed path. That path
 * lists the room's balance flows and each building part's net supply flow as separate supply or
 * exhaust rows; otherwise a single simple row is built from the room's flow-rate type. If the
 * detailed path finds no flow above the zero threshold, the user is notified and the simple path
 * is used with the automatically determined source. Every row takes its Id from one static counter
 * shared by all instances.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Res = Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal class RoomVentilationExport
	{
		/// <summary>
		/// Dead band for flows: a value whose magnitude is at most this counts as no flow, both for
		/// the room's balance flows and for building-part net flows.
		/// </summary>
		private const double MaxFlowRateConsideredZero = 0.036;
		private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomVentilationExport));
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly RoomBase _room;
		private readonly Guid _buildingGroupDefinitionId;
		private readonly CalculationProcessBase _calculationProcess;
		/// <summary>
		/// Static, so RoomVentilation Ids keep rising across rooms and across export instances; it
		/// is pre-incremented, so the first row written gets 1, and nothing here resets it.
		/// </summary>
		private static int _number;
		private readonly NativeRoomData _roomData;
		private readonly Ventilation _ventilation;

		public RoomVentilationExport(UniqueNumbers uniqueNumbers, RoomBase room, Guid buildingGroupDefinitionId,
			CalculationProcessBase calculationProcess)
		{
			_uniqueNumbers = uniqueNumbers;
			_room = room;
			_buildingGroupDefinitionId = buildingGroupDefinitionId;
			_calculationProcess = calculationProcess;

			// Room aspect data and its ventilation settings are read once here; every later method
			// works from these two fields rather than reading the room again.
			_roomData = _room.GetAspectData<NativeRoomData>(calculationProcess);
			_ventilation = _roomData.Ventilation.Ventilation;
		}

		public void AddVentilationData(XElement roomElement)
		{
			// GetSupplySource throws a DiagnosticException before anything is added to roomElement
			// when the source is UserDefined but the flows follow the building decree.
			VentilationSupplySource ventilationSupplySource = GetSupplySource();

			if (!TryGetVentilationFlows(ventilationSupplySource, out XElement flowsElement))
			{
				Logger.NotifyUserFormat(ErrorKey.ExportNoCargoVentilationFlow, _room);

				// The fallback source is not detailed, so the second call takes the simple path,
				// which always returns true and replaces the element the first call produced.
				ventilationSupplySource = VentilationSupplySource.AutomaticallyDetermined;
				TryGetVentilationFlows(ventilationSupplySource, out flowsElement);
			}

			// The SupplySource code reflects the source actually used, so after a fallback it is 0
			// rather than the user's setting.
			roomElement.Add(new XElement("SupplySource", GetVentilationAirSupplySource(ventilationSupplySource)));
			roomElement.Add(flowsElement);
		}

		private VentilationSupplySource GetSupplySource()
		{
			VentilationSupplySource result = _ventilation.SupplySource;
			if (result == VentilationSupplySource.UserDefined)
			{
				// Carefully connected ventilation requires actual flows to be specified.
				if (_ventilation.FlowRatesHeatLoss.TypeForHeatLoss == VentilationAmountTypeHeatLoss.AccordingToBuildingDecree)
				{
					throw new DiagnosticException(ErrorKey.ExportNoDetailedVentilationFlow,
						new[] { _room }, _ventilation);
				}
			}
			return result;
		}

		/// <summary>
		/// Maps the source to engine code 0, 1 or 2; any other enum value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static int GetVentilationAirSupplySource(VentilationSupplySource ventilationSupplySource)
		{
			switch (ventilationSupplySource)
			{
				case VentilationSupplySource.AutomaticallyDetermined:
					return 0;
				case VentilationSupplySource.AccordingToSystemType:
					return 1;
				case VentilationSupplySource.UserDefined:
					return 2;
				default:
					throw new ArgumentOutOfRangeException(nameof(ventilationSupplySource), ventilationSupplySource, null);
			}
		}

		private bool TryGetVentilationFlows(VentilationSupplySource ventilationSupplySource, out XElement roomVentilationsElement)
		{
			// Only a user-defined heat-loss flow type combined with a user-defined source uses the
			// detailed rows; every other case, including the fallback, gets the single simple row.
			if (VentilationInputIsDetailed(ventilationSupplySource))
			{
				return TryGetDetailedVentilationFlows(out roomVentilationsElement);
			}

			roomVentilationsElement = GetSimpleVentilationFlow();
			return true;
		}

		private bool VentilationInputIsDetailed(VentilationSupplySource ventilationSupplySource)
		{
			return _ventilation.FlowRatesHeatLoss.TypeForHeatLoss == VentilationAmountTypeHeatLoss.UserDefined &&
				ventilationSupplySource == VentilationSupplySource.UserDefined;
		}

		/// <summary>
		/// Builds exactly one RoomVentilation row. Origin and ExhaustAirTo are both fixed at 3
		/// here, unlike in the detailed rows, and only the user-defined type carries an explicit
		/// flow value.
		/// </summary>
		private XElement GetSimpleVentilationFlow()
		{
			var flowRateData = default(Ventilation.CentralVentilationSpecification);

			var roomVentilationsElement = new XElement("RoomVentilations");

			var roomVentilationElement = new XElement("RoomVentilation");
			roomVentilationsElement.Add(roomVentilationElement);
			roomVentilationElement.Add(new XElement("Id", ++_number));
			var flowRateType = _ventilation.FlowRatesHeatLoss.TypeForHeatLoss;
			// Decree-based and ambitious types always count as supply; a user-defined type is
			// exhaust when SpecifiesSupplyFlow is false, which makes SupplyOrExhaust 1.
			bool isSupply = flowRateType != VentilationAmountTypeHeatLoss.UserDefined || _ventilation.SpecifiesSupplyFlow;
			roomVentilationElement.Add(new XElement("SupplyOrExhaust", GetIntFromBool(!isSupply)));
			roomVentilationElement.Add(new XElement("MethodFlowRate", GetFlowRateMethod(flowRateType)));
			roomVentilationElement.Add(new XElement("Origin", 3));
			roomVentilationElement.Add(new XElement("ExhaustAirTo", 3));

			switch (flowRateType)
			{
				case VentilationAmountTypeHeatLoss.MoreAmbitiousThanBuildingDecree:
					// Reading Value requires AmbitionFactor to be set whenever this type is
					// chosen.
					roomVentilationElement.Add(new XElement("Factor", _ventilation.FlowRatesHeatLoss.AmbitionFactor.Value));
					break;
				case VentilationAmountTypeHeatLoss.UserDefined:
					// The bool result is not checked; the row is built from whatever flowRateData
					// the out parameter holds, and GetFlowRate throws on a unit it does not list.
					_roomData.TryGetCentralVentilation(CalculationModuleType.HeatLoss, TimeOfDayType.Day,
						out flowRateData);
					(double flowRate, FlowRateUnit unit) = GetFlowRate(flowRateData.FlowRate, _roomData);
					roomVentilationElement.Add(new XElement("FlowRate", flowRate));
					roomVentilationElement.Add(new XElement("UnitFlowRate", GetFlowRateUnit(unit)));
					break;
				case VentilationAmountTypeHeatLoss.AccordingToBuildingDecree:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}

			return roomVentilationsElement;
		}

		/// <summary>
		/// Units the engine accepts are passed through unchanged. The others are converted to m3/h
		/// and tagged Meter3PerHour, so the result always maps in GetFlowRateUnit.
		/// </summary>
		private static (double flowRate, FlowRateUnit unit) GetFlowRate(AirFlowRateValue flowRate, NativeRoomData roomData)
		{
			switch (flowRate.Unit)
			{
				case FlowRateUnit.PerHour:
				case FlowRateUnit.DeciMeter3PerSec:
				case FlowRateUnit.Meter3PerHour:
				case FlowRateUnit.Meter3PerSec:
					return (flowRate.FlowRate, flowRate.Unit);
				case FlowRateUnit.Meter3PerSecPerPerson:
				case FlowRateUnit.Meter3PerHourPerPerson:
				case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
				case FlowRateUnit.Meter3PerSecPerMeter2Floor:
				case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
				case FlowRateUnit.Meter3PerSecPerMeter2Facade:
				case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
				case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
					return (roomData.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.HeatLoss, flowRate),
						FlowRateUnit.Meter3PerHour);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Engine unit codes; 1, 4, 5 and 7 are never produced. Units the engine cannot take throw, so values
		/// must pass through GetFlowRate first.
		/// </summary>
		private static int GetFlowRateUnit(FlowRateUnit flowRateUnit)
		{
			switch (flowRateUnit)
			{
				case FlowRateUnit.DeciMeter3PerSec:
					return 0;
				case FlowRateUnit.Meter3PerHour:
					return 2;
				case FlowRateUnit.PerHour:
					return 3;
				case FlowRateUnit.Meter3PerSec:
					return 6;
				default:
					throw new ArgumentOutOfRangeException(nameof(flowRateUnit), flowRateUnit, null);
			}
		}

		/// <summary>
		/// Engine method codes: user-defined 0, building decree 1, more ambitious 2. The detailed
		/// rows always use 0.
		/// </summary>
		private static int GetFlowRateMethod(VentilationAmountTypeHeatLoss flowRateType)
		{
			switch (flowRateType)
			{
				case VentilationAmountTypeHeatLoss.AccordingToBuildingDecree:
					return 1;
				case VentilationAmountTypeHeatLoss.MoreAmbitiousThanBuildingDecree:
					return 2;
				case VentilationAmountTypeHeatLoss.UserDefined:
					return 0;
				default:
					throw new ArgumentOutOfRangeException(nameof(flowRateType), flowRateType, null);
			}
		}

		/// <summary>
		/// Rows from the room's balance flows come first, then one row per building part with a net
		/// flow, all in one RoomVentilations element.
		/// </summary>
		private bool TryGetDetailedVentilationFlows(out XElement roomVentilationsElement)
		{
			roomVentilationsElement = new XElement("RoomVentilations");
			var (found, ventilationSystemType) = AddDetailedVentilationRoom(roomVentilationsElement);

			foreach (BuildingPartBase buildingPart in _room.GetBuildingParts())
			{
				if (TryGetDetailedVentilationBuildingPart(buildingPart, out XElement element))
				{
					roomVentilationsElement.Add(element);
					found = true;
				}
			}

			// With nothing found, a single zero-flow supply row is appended, with Origin 0 when
			// the system type has supply from outside and 1 otherwise. The method still returns
			// false, so AddVentilationData discards this element for the simple one.
			if (!found)
			{
				bool hasSupplyFromOutside = HasSupplyFromOutside(ventilationSystemType);
				AddDetailedVentilationRoom(roomVentilationsElement, 0, true, hasSupplyFromOutside);
			}

			return found;
		}

		/// <summary>
		/// Writes up to four rows from the room's day balance flows for heat loss, one per
		/// component whose magnitude exceeds the threshold. A positive value keeps its direction; a
		/// negative one is written as the opposite direction with its magnitude and keeps its
		/// natural or mechanical flag. Example: supplyMechanical = -50 gives an exhaust row with
		/// FlowRate 50 and ExhaustAirTo 1, while 0.02 gives no row. The system type is returned for
		/// the empty fallback.
		/// </summary>
		private (bool found, VentilationSystemType ventilationSystemType) AddDetailedVentilationRoom(XElement element)
		{
			var flowRatesData = default(VentilationBalanceFlows);
			_roomData.TryDetermineActualFlowRatesVentilation(CalculationModuleType.HeatLoss, TimeOfDayType.Day,
				out flowRatesData);
			double supplyNatural = flowRatesData.SupplyFlowRateNatural.Value;
			double supplyMechanical = flowRatesData.SupplyFlowRateMechanical.Value;
			double exhaustNatural = flowRatesData.ExhaustFlowRateNatural.Value;
			double exhaustMechanical = flowRatesData.ExhaustFlowRateMechanical.Value;
			bool found = false;
			if (supplyNatural > MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, supplyNatural, true, true);
				found = true;
			}

			if (supplyMechanical > MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, supplyMechanical, true, false);
				found = true;
			}

			if (exhaustNatural > MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, exhaustNatural, false, true);
				found = true;
			}

			if (exhaustMechanical > MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, exhaustMechanical, false, false);
				found = true;
			}

			// A component can meet only one of its two checks, so it yields at most one row.
			if (supplyNatural < -MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, -supplyNatural, false, true);
				found = true;
			}

			if (supplyMechanical < -MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, -supplyMechanical, false, false);
				found = true;
			}

			if (exhaustNatural < -MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, -exhaustNatural, true, true);
				found = true;
			}

			if (exhaustMechanical < -MaxFlowRateConsideredZero)
			{
				AddDetailedVentilationRoom(element, -exhaustMechanical, true, false);
				found = true;
			}

			return (found, flowRatesData.VentilationSystemType);
		}

		/// <summary>
		/// Only D and A count as supply from outside; X, C and B do not, and any other value
		/// throws.
		/// </summary>
		private static bool HasSupplyFromOutside(VentilationSystemType ventilationSystemType)
		{
			switch (ventilationSystemType)
			{
				case VentilationSystemType.D:
				case VentilationSystemType.A:
					return true;
				case VentilationSystemType.X:
				case VentilationSystemType.C:
				case VentilationSystemType.B:
					return false;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Rows are tagged with unit code 2, so airFlowRate is written as m3/h. Callers pass true
		/// for natural components, giving code 0, and false for mechanical ones, giving 1; the code
		/// goes into Origin for supply and into ExhaustAirTo for exhaust.
		/// </summary>
		private static void AddDetailedVentilationRoom(XElement element, double airFlowRate, bool isSupply, bool toOrFromOutside)
		{
			var roomVentilationElement = new XElement("RoomVentilation");
			element.Add(roomVentilationElement);

			roomVentilationElement.Add(new XElement("Id", ++_number));
			roomVentilationElement.Add(new XElement("SupplyOrExhaust", GetIntFromBool(!isSupply)));
			roomVentilationElement.Add(new XElement("MethodFlowRate", GetFlowRateMethod(VentilationAmountTypeHeatLoss.UserDefined)));
			roomVentilationElement.Add(new XElement("FlowRate", airFlowRate));
			roomVentilationElement.Add(new XElement("UnitFlowRate", GetFlowRateUnit(FlowRateUnit.Meter3PerHour)));
			if (isSupply)
			{
				roomVentilationElement.Add(new XElement("Origin", toOrFromOutside ? 0 : 1));
			}
			else
			{
				roomVentilationElement.Add(new XElement("ExhaustAirTo", toOrFromOutside ? 0 : 1));
			}
		}

		/// <summary>
		/// Turns a part's net supply flow into one row: a positive flow is supply, and a negative
		/// one is exhaust written with its magnitude, so -30 m3/h becomes an exhaust row with
		/// FlowRate 30. GetOrigin runs for both directions, so an unmapped boundary aborts the
		/// export even for exhaust.
		/// </summary>
		private bool TryGetDetailedVentilationBuildingPart(BuildingPartBase buildingPart, out XElement element)
		{
			if (!TryGetFlowRate(buildingPart, out double flowRate))
			{
				element = null;
				return false;
			}

			element = new XElement("RoomVentilation");

			element.Add(new XElement("Id", ++_number));
			bool isSupply = flowRate > 0.0;
			element.Add(new XElement("SupplyOrExhaust", GetIntFromBool(!isSupply)));
			element.Add(new XElement("MethodFlowRate", GetFlowRateMethod(VentilationAmountTypeHeatLoss.UserDefined)));
			element.Add(new XElement("FlowRate", isSupply ? flowRate : -flowRate));
			element.Add(new XElement("UnitFlowRate", GetFlowRateUnit(FlowRateUnit.Meter3PerHour)));
			(int origin, RoomBase originRoom) = GetOrigin(buildingPart);
			if (isSupply)
			{
				element.Add(new XElement("Origin", origin));
				// Only origin 2 comes with a room from GetOrigin, so that room's unique number is
				// added; for an identical-room boundary this is the exported room itself. Exhaust
				// rows never carry RoomNumber.
				if (origin == 2)
				{
					element.Add(new XElement("RoomNumber", _uniqueNumbers.GetUniqueRoomNumber(originRoom)));
				}
			}
			else
			{
				element.Add(new XElement("ExhaustAirTo", origin));
			}

			return true;
		}

		/// <summary>
		/// A null value, or one whose magnitude is at most the threshold, reports false with 0. The
		/// threshold is applied to the raw value in its own unit, and the caller reads the
		/// direction from the sign of the converted m3/h value.
		/// </summary>
		private bool TryGetFlowRate(BuildingPartBase buildingPart, out double flowRate)
		{
			AirFlowRateValue flowRateValue = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess)
				.DetermineNetSupplyFlowRate(_room, CalculationModuleType.HeatLoss, TimeOfDayType.Day);
			if ((flowRateValue != null) && Math.Abs(flowRateValue.FlowRate) > MaxFlowRateConsideredZero)
			{
				double unitFlowRate = _roomData.ConvertAirFlowRateToMeter3PerHour(CalculationModuleType.HeatLoss, flowRateValue);
				flowRate = unitFlowRate;
				return true;
			}

			flowRate = 0;
			return false;
		}

		/// <summary>
		/// A boundary with a target room gives origin 2 and that room, but only when both rooms
		/// share the same parent group for _buildingGroupDefinitionId, compared by reference;
		/// otherwise a DiagnosticException naming the room and the part is thrown.
		/// </summary>
		private (int origin, RoomBase room) GetOrigin(BuildingPartBase buildingPart)
		{
			var (boundaryConditions, targetRoom) = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess)
				.DetermineBoundary(_room);
			if (targetRoom != null)
			{
				NativeRoomData targetRoomData = targetRoom.GetAspectData<NativeRoomData>(_calculationProcess);
				if (!ReferenceEquals(_roomData.GetParentGroup(_buildingGroupDefinitionId),
					targetRoomData.GetParentGroup(_buildingGroupDefinitionId)))
				{
					throw new DiagnosticException(ErrorKey.ExportNoOriginRoomLevelBeyond, new object[] { _room, buildingPart }, buildingPart);
				}

				return (2, targetRoom);
			}

			// Only outside air, identical room and user-defined boundaries map to an origin code. Every
			// other type aborts the export with a diagnostic naming the room and the part.
			switch (boundaryConditions.Type)
			{
				case BoundaryConditionType.OutsideAir:
				// StronglyVentilatedSpace is treated like outside air and also gives 0.
				case BoundaryConditionType.StronglyVentilatedSpace:
					return (0, null);
				case BoundaryConditionType.IdenticalRoom:
					return (2, _room);
				case BoundaryConditionType.OtherBuilding:
					throw new DiagnosticException(ErrorKey.ExportNoOriginRoomLevelBeyond, new object[] { _room, buildingPart }, buildingPart);
				case BoundaryConditionType.UnconditionedSpace:
				case BoundaryConditionType.CrawlSpace:
					throw new DiagnosticException(ErrorKey.ExportNoOriginRoomUnheated, new object[] { _room, buildingPart }, buildingPart);
				case BoundaryConditionType.Ground:
				case BoundaryConditionType.Water:
					throw new DiagnosticException(ErrorKey.ExportNoOriginRoomMissing, new object[] { _room, buildingPart }, buildingPart);
				case BoundaryConditionType.UserDefined:
					return (3, null);
				default:
					// An enum value not listed here raises InvalidOperationException with a
					// message built from the resource format rather than a diagnostic.
					throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
						Resources.Exception_UnhandledValueFormat, boundaryConditions.Type));
			}
		}

		/// <summary>
		/// The default mapping is true to 1 and false to 0; callers pass !isSupply, so supply rows
		/// get SupplyOrExhaust 0.
		/// </summary>
		private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
		{
			return value ? trueValue : falseValue;
		}
	}
}
