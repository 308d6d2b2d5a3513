/*
 * Builds the "Room" XML element that a heat-loss calculation engine reads, from one room's domain
 * data. The constructor resolves the room's and project's aspect data once and stores it in
 * fields. GetRoomSection then calls the Add methods in a fixed order, each appending child
 * elements to the same element. Most values pass through small switch methods that turn domain
 * enums into the engine's integer codes and throw on any value they don't handle. Missing required
 * data, such as an air handling unit, a construction or a reheat factor, raises a
 * DiagnosticException and aborts the section. Softer problems only notify the user through the
 * logger. Room, group and building-part numbers come from the shared UniqueNumbers instance, which
 * is also handed to the VentilationExport and AreaExport objects created here.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;
	using log4net;
	using Gardavik.Elements.Common;
	using Gardavik.Elements.Diagnostics;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.Localization;
	using Gardavik.NuoGui.DomainModel.ProjectModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
	using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
	using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
	using Gardavik.Plugin.Framework;
	using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
	using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
	using LengthInMeter = Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMeter;
	using Gardavik.Plugin.HostModules;
	using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
	using EpgSpaceGroupDefinition = Gardavik.Plugin.HostModules.HostBuildingModule.EpgSpaceGroupDefinition;
	using BuildingGroupDefinition = Gardavik.Plugin.HostModules.HostBuildingModule.BuildingGroupDefinition;

	/// <summary>
	/// Serialises a single room. The fields are filled once in the constructor. Every Add method
	/// reads those fields and appends to the element it is given, so an instance serves one room
	/// and one calculation process.
	/// </summary>
	internal class RoomExport
	{
		/// <summary>
		/// Absolute difference below which two heights, areas or volumes count as equal in
		/// AddGeometricalData. For example, 2.70 against 2.700004 differs by 0.000004, so no extra
		/// below-plenum element is written.
		/// </summary>
		private const double Tolerance = 0.00001;
		private readonly HeatLossCalculationMethod _calculationMethod;
		/// <summary>
		/// Passed unchanged to every AreaExport created in AddAreaData.
		/// </summary>
		private readonly Dictionary<GroupBase, AverageRcBoundaryCondition> _averageRcOfAdjacentBuildings;
		/// <summary>
		/// Read only by GetSupplyTemperature, as the outside condition for the day heating curve of
		/// the air distribution.
		/// </summary>
		private readonly AirTemperature _outsideTemperature;
		private readonly ResidentialOrNonResidential _residentialOrNonResidential;
		/// <summary>
		/// Written as BuildingHeight only for non-residential projects whose infiltration is given
		/// as Qv10.
		/// </summary>
		private readonly LengthInMeter _topFloorHeight;
		/// <summary>
		/// When false and the room's ventilation follows the building decree, the user gets an
		/// information report for this room.
		/// </summary>
		private readonly bool _ventilationIsCheckedToBuildingDecree;
		/// <summary>
		/// Shared numbering, so that Number, ZoneNr and RoomNumber match the numbers written by the
		/// area and ventilation exports.
		/// </summary>
		private readonly UniqueNumbers _uniqueNumbers;

		/// <summary>
		/// Static logger. NotifyUserFormat calls on it report to the user but never stop the
		/// export.
		/// </summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomExport));

		private readonly OrganisationData _organization;
		private readonly EmissionData _emission;
		private readonly VentilationData _ventilation;
		private readonly RoomRequirementsData _requirements;
		/// <summary>
		/// Taken from the requirements' Conditions. It supplies the reheat settings and the winter
		/// design temperatures.
		/// </summary>
		private readonly RoomDesignConditions _roomDesignConditions;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly RoomBase _room;
		private readonly ModuleBase _module;
		/// <summary>
		/// Native room aspect data. It is the source of the organisation, emission, ventilation and
		/// requirements data, and of the geometry and parent-group lookups.
		/// </summary>
		private readonly HostPluginModule.NativeRoomData _roomData;
		private readonly HostPluginModule.NativeProjectData _projectData;
		/// <summary>
		/// Type id of the space-group definition. It is used to find the room's parent group for
		/// ZoneNr in AddOrganizationData and Floor in AddZoneData.
		/// </summary>
		private readonly Guid _epgSpaceGroupDefinitionId;

		/// <summary>
		/// Only room is checked for null explicitly. All aspect data is fetched here, so the Add
		/// methods see the data as it was when the instance was built.
		/// </summary>
		public RoomExport(
			CalculationProcessBase calculationProcess,
			HeatLossCalculationMethod calculationMethod,
			UniqueNumbers uniqueNumbers,
			RoomBase room,
			ModuleBase module,
			ProjectBase project,
			Dictionary<GroupBase, AverageRcBoundaryCondition> averageRcOfAdjacentBuildings,
			ResidentialOrNonResidential residentialOrNonResidential,
			AirTemperature outsideTemperature,
			LengthInMeter topFloorHeight,
			bool ventilationIsCheckedToBuildingDecree)
		{
			_calculationProcess = calculationProcess;
			_calculationMethod = calculationMethod;
			_uniqueNumbers = uniqueNumbers;
			_room = room ?? throw new ArgumentNullException(nameof(room));
			_module = module;
			// The project aspect is needed later only by GetControlMode in AddReheatData.
			_projectData = project.GetAspectData<HostPluginModule.NativeProjectData>(calculationProcess);
			_averageRcOfAdjacentBuildings = averageRcOfAdjacentBuildings;
			_outsideTemperature = outsideTemperature;
			_residentialOrNonResidential = residentialOrNonResidential;
			_topFloorHeight = topFloorHeight;
			_ventilationIsCheckedToBuildingDecree = ventilationIsCheckedToBuildingDecree;

			// Must come before the next five assignments, which all read from the room aspect
			// data.
			_roomData = _room.GetAspectData<HostPluginModule.NativeRoomData>(calculationProcess);
			_organization = _roomData.Organization;
			_emission = _roomData.Emission;
			_ventilation = _roomData.Ventilation;
			_requirements = _roomData.Requirements;
			_roomDesignConditions = _requirements.Conditions;
			// Resolved once here, because both the parent-group lookup for ZoneNr and the one for
			// Floor need the same id.
			_epgSpaceGroupDefinitionId = _module.GetExternalDefinition<EpgSpaceGroupDefinition>().TypeId;
		}

		/// <summary>
		/// Return the Room section data (=XML representation of RoomBase)
		/// </summary>
		public XElement GetRoomSection()
		{
			// The child elements appear in the order of the calls below. An exception from any Add
			// method leaves this element unreturned, so a room is either exported whole or not at
			// all.
			var element = new XElement("Room");

			// Number is the engine-wide unique number. SNumber and Description carry the user's
			// room number and name, passed through FormattedWriter.CleanText.
			int uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(_room);
			element.Add(new XElement("Number", uniqueRoomNumber));
			element.Add(new XElement("SNumber", FormattedWriter.CleanText(_room.RoomNumber)));
			element.Add(new XElement("Description", FormattedWriter.CleanText(_room.Name)));

			// Skip is 1 when the room is not calculated for this module. The remaining data is
			// still written in full.
			bool skipRoom = !_room.CalculatedResolved(_module);
			element.Add(new XElement("Skip", skipRoom ? 1 : 0));
			element.Add(new XElement("Identical", 1));


			#region ReqRoom

			#region StandardDesignTemperature
			// Written first. DesignTemperature follows only when the room does not use the
			// standard winter temperature.
			AddDesignTemperature(element);
			#endregion

			#endregion

			#region OrgRoom

			// The returned building-function code is needed by AddInfiltrationData to pick the
			// default infiltration unit, so organisation data must be added before infiltration.
			int buildingFunction = AddOrganizationData(element);

			#endregion

			AddInfiltrationData(element, buildingFunction);

			#region SysRoom

			// Can throw when the ventilation or emission data lacks an air handling unit or
			// central ventilation that the chosen settings require.
			AddSystemAndVentilationData(element);

			#endregion

			#region Reheat, needed when EquipmentRoom.OperationSchedule > 1

			AddReheatData(element);

			#endregion

			#region GeoRoom

			// Heights, areas and volumes are written after the system and reheat data, matching
			// the order the section expects.
			AddGeometricalData(element);

			#endregion

			#region ZoneRoom

			AddZoneData(element);

			#endregion

			// Appends one or two area sections per building part, so it runs last and may throw
			// for a part without a construction.
			AddAreaData(element);

			return element;
		}

		/// <summary>
		/// Writes the room type, zone and function elements and returns the building-function code
		/// from GetUsageFunction. For example, OfficeFunction gives 2. That adds OccupationClass,
		/// adds FunctionRoom when the room is habitable, and makes the caller default the
		/// infiltration unit to dm3/s per m2.
		/// </summary>
		private int AddOrganizationData(XElement element)
		{
			int roomType = GetRoomType(_organization.RoomType);
			element.Add(new XElement("Type", roomType));

			GroupBase parentGroup = _roomData.GetParentGroup(_epgSpaceGroupDefinitionId);
			// A room without a parent space group is written with ZoneNr 0.
			element.Add(new XElement("ZoneNr", parentGroup != null ? _uniqueNumbers.GetUniqueGroupNumber(parentGroup) : 0));
			element.Add(new XElement("SystemNr", 0));
			if (_residentialOrNonResidential.IsResidential())
			{
				// Within residential projects the element is 1 for the elderly residential function
				// and 0 otherwise.
				bool isElderlyHome = _organization.UsageFunction == UsageFunction.ResidentialFunctionForElderly;
				element.Add(new XElement("ElderlyHome", isElderlyHome ? 1 : 0));
			}
			bool isHabitable = _organization.IsHabitable;
			// Three room types count as cooking areas, but Cooker is written only for habitable
			// rooms. A kitchen that is not habitable gets no Cooker element.
			bool isCookingArea = _organization.RoomType == RoomType.Kitchen || _organization.RoomType == RoomType.HabitableSpaceWithCookingFacility || _organization.RoomType == RoomType.HabitableRoomWithCookingFacility;
			if (isHabitable)
			{
				element.Add(new XElement("Cooker", isCookingArea ? 1 : 0));
			}

			bool isCirculationArea = _organization.RoomType == RoomType.CirculationRoom;
			// A plain circulation room is written as 1 and one in an apartment building as 0.
			// Other room types get no element.
			bool isCirculationAreaThatCanBeCommon = _organization.RoomType == RoomType.CirculationRoomInApartmentBuilding || isCirculationArea;
			if (_residentialOrNonResidential.IsResidential() && isCirculationAreaThatCanBeCommon)
			{	
				element.Add(new XElement("CommonCirculationArea", isCirculationArea ? 1 : 0));
			}

			// Throws ArgumentOutOfRangeException for a usage function GetUsageFunction doesn't
			// handle, which ends the room export.
			var buildingFunction = GetUsageFunction(_organization.UsageFunction);
			if (_residentialOrNonResidential.IsNonResidential())
			{
				// FunctionBuilding appears only for non-residential projects. The code itself is
				// still returned and used below in both cases.
				element.Add(new XElement("FunctionBuilding", buildingFunction));
			}

			// Residential, elderly residential and other functions all map to 1. OccupationClass
			// and FunctionRoom are therefore written only for office and the other non-residential
			// functions.
			if (buildingFunction > 1)
			{
				// The out value of GetActualOccupancyLevel is discarded; only the level itself is
				// mapped from B1–B5 to 1–5.
				var occupancyClass = GetOccupancyClass(_organization.GetActualOccupancyLevel(out _));
				element.Add(new XElement("OccupationClass", occupancyClass));
			}

			if (buildingFunction > 1 && isHabitable)
			{
				int roomFunction = GetRoomFunction();
				element.Add(new XElement("FunctionRoom", roomFunction));
			}

			// Written for every room, independent of the residential and function checks above.
			element.Add(new XElement("OutsideThermalEnvelope", _organization.RoomIsOutsideThermalEnvelope ? 1 : 0));
			return buildingFunction;
		}

		/// <summary>
		/// Picks the detailed mapping for the room's usage function. Office and any function
		/// without a case fall back to 1. For example, health care with BedriddenPatients gives 7.
		/// </summary>
		private int GetRoomFunction()
		{
			int roomFunction;
			switch (_organization.UsageFunction)
			{
				case UsageFunction.RetailFunction:
					roomFunction = GetDetailedRetailFunction(_organization.DetailedRetailFunction);
					break;
				case UsageFunction.AssemblyFunction:
					roomFunction = GetDetailedAssemblyFunction(_organization.DetailedAssemblyFunction);
					break;
				case UsageFunction.DetentionFunction:
					roomFunction = GetDetailedDetentionFunction(_organization.DetailedDetentionFunction);
					break;
				case UsageFunction.HealthCareFunction:
					roomFunction = GetDetailedHealthCareFunction(_organization.DetailedHealthCareFunction);
					break;
				case UsageFunction.TemporaryAccommodationFunction:
					roomFunction = GetDetailedTemporaryAccommodationFunction(_organization.DetailedTemporaryAccommodationFunction);
					break;
				case UsageFunction.EducationFunction:
					roomFunction = GetDetailedEducationFunction(_organization.DetailedEducationFunction);
					break;
				case UsageFunction.SportsFunction:
					roomFunction = GetDetailedSportsFunction(_organization.DetailedSportsFunction);
					break;
				case UsageFunction.IndustrialFunction:
					roomFunction = GetDetailedIndustryFunction(_organization.DetailedIndustryFunction);
					break;
				default:
					roomFunction = 1; // Not specified 
					break;
			}

			return roomFunction;
		}

		/// <summary>
		/// The design temperature is always computed, but it is written only when the winter
		/// temperatures are not the standard defaults.
		/// </summary>
		private void AddDesignTemperature(XElement element)
		{
			GetRoomRequirementsData(out bool hasStandardDesignTemperature, out double designTemperature);
			element.Add(new XElement("StandardDesignTemperature", hasStandardDesignTemperature ? 1 : 0));
			if (!hasStandardDesignTemperature)
			{
				element.Add(new XElement("DesignTemperature", designTemperature));
			}
		}

		/// <summary>
		/// Writes either the Qv10 group (HasQv10 = 1) or the flow-rate group with its unit (HasQv10
		/// = 0). InputReductionZ is always appended after them.
		/// </summary>
		private void AddInfiltrationData(XElement element, int buildingFunction)
		{
			// The out values of the branch that is not written are left at 0 by
			// GetInfiltrationData and are ignored here.
			GetInfiltrationData(buildingFunction, out bool hasQv10, out bool isMaxQv10,
				out double qv10, out double infiltrationFlowRate, out int infiltrationFlowRateUnit);

			element.Add(new XElement("HasQv10", hasQv10 ? 1 : 0));
			if (hasQv10)
			{
				element.Add(new XElement("MaxQv10", isMaxQv10 ? 1 : 0));
				element.Add(new XElement("Qv10", qv10));
				if (_residentialOrNonResidential.IsNonResidential())
				{
					element.Add(new XElement("BuildingHeight", _topFloorHeight.Value));
				}
			}
			else
			{
				element.Add(new XElement("InfiltrationFlowRate", infiltrationFlowRate));
				element.Add(new XElement("UnitInfiltrationFlowRate", infiltrationFlowRateUnit));
			}

			// The facade distribution comes from the heat-loss infiltration settings and is
			// exported whatever infiltration type was chosen.
			var facadeDistributionType = _ventilation.Infiltration.FlowRateHeatLoss.FacadeDistributionType;
			element.Add(new XElement("InputReductionZ", GetFacadeDistributionType(facadeDistributionType)));
		}

		/// <summary>
		/// Maps the four facade distribution kinds to 0–3 and throws for any other value.
		/// </summary>
		private static int GetFacadeDistributionType(RoomFacadeDistributionType facadeDistributionType)
		{
			switch (facadeDistributionType)
			{
				case RoomFacadeDistributionType.AccordingToGeometry:
					return 0;
				case RoomFacadeDistributionType.SingleFacade:
					return 1;
				case RoomFacadeDistributionType.OppositeFacades:
					return 2;
				case RoomFacadeDistributionType.Other:
					return 3;
				default:
					throw new ArgumentOutOfRangeException(nameof(facadeDistributionType), facadeDistributionType, null);
			}
		}

		/// <summary>
		/// Writes heating, circulation and ventilation data in a fixed order. One of three flow
		/// variants is chosen from GetVentilationData. A mechanical block follows for B, D and X,
		/// then persons, then equivalence ventilation for non-A systems outside the 2012 method.
		/// </summary>
		private void AddSystemAndVentilationData(XElement element)
		{
			// GetEmissionData derives the heating-system code, which can notify the user or throw
			// when mechanical supply has no air handling unit.
			GetEmissionData(out int heatingSystem, out VentilationSystemType ventilationSystem,
				out bool exhaustPerRoom, out bool hasVentilationNightSetback);

			element.Add(new XElement("HeatingSystem", heatingSystem));

			// Throws when the supply source is user defined but the room has no central
			// ventilation.
			GetVentilationData(out bool specifiesSupplyFlow, out bool ventilationIsAccordingToBuildingDecree,
				out double ambitionFactor, out VentilationSupplySource ventilationAirSupplySource,
				out double ventilationFlowRate, out FlowRateUnit ventilationFlowRateUnit);

			// Only reports to the user. Its result never changes what is written.
			CheckVentilation(ventilationIsAccordingToBuildingDecree, specifiesSupplyFlow);

			bool hasAirCirculationReductionFactor = TryGetCirculationReductionFactor(out double airCirculationReductionFactor);

			// The flag is inverted for the engine: 0 means a reduction factor follows, 1 means the
			// engine determines it itself.
			element.Add(new XElement("InputReductionCirculation", hasAirCirculationReductionFactor ? 0 : 1));
			if (hasAirCirculationReductionFactor)
			{
				element.Add(new XElement("ReductionCirculation", airCirculationReductionFactor));
			}

			element.Add(new XElement("VentilationSystem", GetVentilationSystem(ventilationSystem)));

			// Uses the organisation's own residential flag, not the project-wide residential
			// setting used elsewhere in this class.
			if (_organization.IsResidential)
			{
				element.Add(new XElement("ExhaustRoom", exhaustPerRoom ? 1 : 0));
			}

			element.Add(new XElement("SupplySource", GetVentilationAirSupplySource(ventilationAirSupplySource)));
			element.Add(new XElement("BuildingCode", ventilationIsAccordingToBuildingDecree ? 1 : 0));
			// BuildingCode is 1 only when the room has no central ventilation. GetVentilationData
			// has already thrown for a user-defined supply in that case, so this branch never
			// meets UserDefined.
			if (ventilationIsAccordingToBuildingDecree)
			{
				if (!_ventilationIsCheckedToBuildingDecree)
				{
					// Reported only when the caller has not already checked the ventilation
					// against the decree.
					Logger.NotifyUserFormat(_ventilation, ErrorKey.InformationReport_Ventilation_According_To_Building_Decree, _room);
				}

				element.Add(new XElement("AmbitionFactor", ambitionFactor));
			}
			else if (ventilationAirSupplySource != VentilationSupplySource.UserDefined)
			{
				element.Add(new XElement("VentilationFlowRate", ventilationFlowRate));
				element.Add(new XElement("UnitVentilationFlowRate", VentilationExport.GetFlowRateUnit(ventilationFlowRateUnit)));
			}
			else
			{
				// A user-defined supply with central ventilation writes detailed room and
				// building-part flows instead of a single flow rate.
				AddDetailedVentilationFlows(element);
			}

			// Only systems B, D and X have a mechanical part. These require an AHU, and
			// AddMechanicalVentilation throws without one.
			switch (ventilationSystem)
			{
				case VentilationSystemType.B:
				case VentilationSystemType.D:
				case VentilationSystemType.X:
					AddMechanicalVentilation(element, hasVentilationNightSetback);
					break;
			}

			// The person count is written in its own unit, and UnitPersons tells the engine which
			// one (1–3).
			element.Add(new XElement("NumberOfPersons", _ventilation.PersonDensity.ValueBasedOnUnit));
			element.Add(new XElement("UnitPersons", GetPersonDensityUnit(_ventilation.PersonDensity.Unit)));

			// AddEquivalenceVentilation throws without an air handling unit. Outside the 2012
			// method this means systems B, C, D and X all require one.
			if (ventilationSystem != VentilationSystemType.A && _calculationMethod != HeatLossCalculationMethod.Method2012)
			{
				AddEquivalenceVentilation(element);
			}
		}

		/// <summary>
		/// Under the 2012 method a factor is always present. Otherwise one is present only when the
		/// 2017 circulation method is not CalculatedReductionFactor. In that case the out value is
		/// NaN and the caller writes no ReductionCirculation.
		/// </summary>
		private bool TryGetCirculationReductionFactor(out double airCirculationReductionFactor)
		{
			var ventilation2020 = _ventilation.Ventilation;
			bool hasAirCirculationReductionFactor;
			if (_calculationMethod == HeatLossCalculationMethod.Method2012)
			{
				hasAirCirculationReductionFactor = true;
				airCirculationReductionFactor = ventilation2020.AirCirculationReductionFactor;
			}
			else
			{
				hasAirCirculationReductionFactor = ventilation2020.CirculationRateMethod2017 != CirculationRateMethod2017.CalculatedReductionFactor;
				airCirculationReductionFactor = hasAirCirculationReductionFactor
					? ventilation2020.AirCirculationReductionFactorMethod2017
					: double.NaN;
			}

			return hasAirCirculationReductionFactor;
		}

		/// <summary>
		/// Only informs the user; it never changes the export. Applies only when ventilation is not
		/// per the decree. D and X need no check, and an unknown system type throws.
		/// </summary>
		private void CheckVentilation(bool ventilationIsAccordingToBuildingDecree, bool specifiesSupplyFlow)
		{
			// Internal rooms get a notice depending on the system type and on whether a supply
			// flow is specified. Systems D and X pass without a notice.
			if (!ventilationIsAccordingToBuildingDecree)
			{
				switch (_emission.VentilationSystemType)
				{
					case VentilationSystemType.D:
					case VentilationSystemType.X:
						break;

					case VentilationSystemType.A:
						if (_roomData.IsInternalSpace())
						{
							ErrorKey errorKey = specifiesSupplyFlow ? ErrorKey.InformationReport_System_A_Internal_Room_Input_Supply : ErrorKey.InformationReport_System_BorC_Internal_Room_Input_Exhaust;
							Logger.NotifyUserFormat(_ventilation, errorKey, _room);
						}
						break;

					case VentilationSystemType.B:
						if (_roomData.IsInternalSpace() && !specifiesSupplyFlow)
						{
							Logger.NotifyUserFormat(_ventilation, ErrorKey.InformationReport_System_BorC_Internal_Room_Input_Exhaust, _room);
						}
						break;

					case VentilationSystemType.C:
						if (_roomData.IsInternalSpace() && !specifiesSupplyFlow)
						{
							Logger.NotifyUserFormat(_ventilation, ErrorKey.InformationReport_System_A_Internal_Room_Input_Supply, _room);
						}
						break;

					default:
						// An unhandled system type is reported through the resource format string
						// with the type's value.
						throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, _emission.VentilationSystemType));
				}
			}
		}

		/// <summary>
		/// Throws without an air handling unit. The heating coil, supply temperature and fan rise
		/// are written only for mechanical air supply, while NightSetback and HeatRecovery are
		/// written for every mechanical system.
		/// </summary>
		private void AddMechanicalVentilation(XElement element, bool hasNightSetback)
		{
			var ahu = _emission.AirHandlingUnit;
			if (ahu == null)
			{
				throw new DiagnosticException(ErrorKey.Export_MechanicalVentilation_AHU_Not_Present, new[]{_room}, _emission);
			}

			var ahuData = ahu.Data;

			if (ahuData.HasMechanicalAirSupply)
			{
				bool hasHeatingCoil = ahuData.HasHeatingCoil;
				element.Add(new XElement("HeatingCoil", hasHeatingCoil ? 1 : 0));
				if (hasHeatingCoil)
				{
					// SupplyTemperature is written only when the unit has a heating coil, since
					// that is the only case where the engine receives a coil.
					AirTemperature supplyTemperature = GetSupplyTemperature(ahuData);
					element.Add(new XElement("SupplyTemperature", supplyTemperature.Value));
				}

				AirTemperatureRise supplyFanAirTemperatureRise = GetSupplyFanAirTemperatureRise(ahuData);
				element.Add(new XElement("HeatGainVentilator", supplyFanAirTemperatureRise.Value));
			}

			element.Add(new XElement("NightSetback", hasNightSetback ? 1 : 0));

			// Under X, heat recovery also needs the emission's decentral heat recovery, so an AHU
			// flag alone can give HeatRecovery 0.
			bool hasHeatRecovery = GetHasHeatRecovery(ahuData);
			element.Add(new XElement("HeatRecovery", hasHeatRecovery ? 1 : 0));
			if (hasHeatRecovery)
			{
				var heatRecovery = ahuData.HeatRecovery;
				var temperatureAfterHeatRecovery = heatRecovery.TemperatureAfterRecovery;
				element.Add(new XElement("TemperatureAfterRecovery", temperatureAfterHeatRecovery.Value));
				int heatRecoveryType = GetHeatRecoveryType(heatRecovery.Type);
				element.Add(new XElement("TypeOfWTW", heatRecoveryType));
				int frostProtectionType = GetFrostProtectionType(heatRecovery.FrostProtectionType);
				element.Add(new XElement("FrostProtectionWTW", frostProtectionType));
				// 1 when the recovery efficiency already includes the fan dissipation.
				element.Add(new XElement("DissipationInCOP", heatRecovery.EfficiencyContainsFanDissipation ? 1 : 0));
			}
		}

		/// <summary>
		/// For X, heat recovery counts only if the emission also has decentral heat recovery. For
		/// the other systems the AHU flag alone decides.
		/// </summary>
		private bool GetHasHeatRecovery(DomainModel.ProjectModel.EmissionModel.AhuData ahuData)
		{
			return ahuData.HasHeatRecovery && (ahuData.VentilationSystemType != VentilationSystemType.X || _emission.HasDecentralHeatRecovery);
		}

		/// <summary>
		/// Groups the ten heat recovery types into four engine classes, for example both
		/// counter-flow materials to 3. Any other value throws.
		/// </summary>
		private static int GetHeatRecoveryType(HeatRecoveryType heatRecoveryType)
		{
			int nativeValue;
			switch (heatRecoveryType)
			{
				case HeatRecoveryType.RotatingHeatExchanger:
				case HeatRecoveryType.EnthalpyHeatExchanger:
					nativeValue = 1;
					break;
				case HeatRecoveryType.CrossFlowHeatExchanger:
				case HeatRecoveryType.PlateHeatExchanger:
				case HeatRecoveryType.TubeHeatExchanger:
					nativeValue = 2;
					break;
				case HeatRecoveryType.CounterFlowHeatExchangerAluminium:
				case HeatRecoveryType.CounterFlowHeatExchangerPlastic:
					nativeValue = 3;
					break;
				case HeatRecoveryType.TwinCoilHeatExchanger:
				case HeatRecoveryType.HeatPipe:
				case HeatRecoveryType.HeatPump:
					nativeValue = 4;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(heatRecoveryType));
			}

			return nativeValue;
		}

		/// <summary>
		/// None gives 0 and fan speed reduction gives 1. The three preheating or mixing methods
		/// share 2, and any other value throws.
		/// </summary>
		private static int GetFrostProtectionType(FrostProtectionType frostProtectionType)
		{
			int nativeValue;
			switch (frostProtectionType)
			{
				case FrostProtectionType.None:
					nativeValue = 0;
					break;
				case FrostProtectionType.FanSpeedReduction:
					nativeValue = 1;
					break;
				case FrostProtectionType.OutsideAirPreheating:
				case FrostProtectionType.OutsideAirPreheatingByRecirculation:
				case FrostProtectionType.MixingWithIndoorAir:
					nativeValue = 2;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(frostProtectionType), frostProtectionType, null);
			}

			return nativeValue;
		}
		/// <summary>
		/// The description and reduction factor are written only when the residential methodology
		/// has equivalence ventilation enabled.
		/// </summary>
		private void AddEquivalenceVentilation(XElement element)
		{
			var ahu = _emission.AirHandlingUnit;
			if (ahu == null)
			{
				throw new DiagnosticException(ErrorKey.Export_AHU_Not_Present, new[]{_room}, _emission);
			}

			var ahuData = ahu.Data;
			var residentialMethodology = ahuData.ResidentialMethodology;
			bool hasEquivalenceVentilation = residentialMethodology.HasEquivalenceVentilation;
			element.Add(new XElement("EquivalenceVentilation", hasEquivalenceVentilation ? 1 : 0));
			if (hasEquivalenceVentilation)
			{
				element.Add(new XElement("DescriptionEquivalenceVentilation", residentialMethodology.Description));
				element.Add(new XElement("ReductionEquivalenceVentilation", residentialMethodology.FlowRateReductionFactor.Value));
			}
		}

		/// <summary>
		/// First writes the room-level ventilation input, then one section per non-null building
		/// part using the part constructor that also takes the unique numbers. Either export may
		/// return null, and then nothing is added.
		/// </summary>
		private void AddDetailedVentilationFlows(XElement element)
		{
			Guid buildingGroupDefinitionId = _module.GetExternalDefinition<BuildingGroupDefinition>().TypeId;
			var ventilationExport = new VentilationExport(_room, buildingGroupDefinitionId, _calculationProcess);
			var roomFlowsElement = ventilationExport.GetVentilationInputSection();
			if (roomFlowsElement != null)
			{
				element.Add(roomFlowsElement);
			}

			foreach (var buildingPart in _room.GetBuildingParts())
			{
				if (buildingPart != null)
				{
					var partExport = new VentilationExport(_room, buildingPart, _uniqueNumbers, buildingGroupDefinitionId, _calculationProcess);
					var partFlowsElement = partExport.GetVentilationInputSection();
					if (partFlowsElement != null)
					{
						element.Add(partFlowsElement);
					}
				}
			}
		}

		/// <summary>
		/// The values including the plenum are always written. The below-plenum values follow only
		/// when they differ by more than Tolerance. For example, with heights 3.0 and 2.6 the
		/// difference is 0.4, so NetHeightFalseCeiling is written as 2.6.
		/// </summary>
		private void AddGeometricalData(XElement element)
		{
			double netHeight = _roomData.GetMaxHeight(LengthType.InternalDimensionsIncludingPlenum);
			element.Add(new XElement("NetHeight", netHeight));
			double netHeightFalseCeiling = _roomData.GetMaxHeight(LengthType.InternalDimensionsBelowPlenum);

			if (Math.Abs(netHeight - netHeightFalseCeiling) > Tolerance)
			{
				element.Add(new XElement("NetHeightFalseCeiling", netHeightFalseCeiling));
			}

			var netArea = _roomData.GetFloorArea(AreaType.InternalDimensionsIncludingPlenum);
			element.Add(new XElement("NetArea", netArea));
			var netEmittingVolume = _roomData.GetVolume(VolumeType.InternalDimensionsIncludingPlenum);
			element.Add(new XElement("NetVolume", netEmittingVolume));
			var nen2580NetArea = _roomData.GetFloorArea(AreaType.InternalDimensionsBelowPlenum);
			if (Math.Abs(netArea - nen2580NetArea) > Tolerance)
			{
				element.Add(new XElement("NetAreaNEN2580", nen2580NetArea));
			}

			double nen2580NetVolume = _roomData.GetVolume(VolumeType.InternalDimensionsBelowPlenum);
			if (Math.Abs(netEmittingVolume - nen2580NetVolume) > Tolerance)
			{
				element.Add(new XElement("NetVolumeNEN2580", nen2580NetVolume));
			}
		}

		/// <summary>
		/// OperationSchedule is always written. The control and reheat-factor block follows only
		/// for night setback. MassFactor and ColdSurfaces are written for every non-residential
		/// room, whatever the operation mode.
		/// </summary>
		private void AddReheatData(XElement element)
		{
			var reheat = _roomDesignConditions.Reheat;
			var reheatOperationMode = reheat.OperationMode;
			element.Add(new XElement("OperationSchedule", GetOperationMode(reheatOperationMode))); // Reheat only if OperationSchedule = 2

			if (reheatOperationMode == ReheatOperationMode.NightSetback)
			{
				// The middle item of the control-mode tuple is not needed here and is discarded.
				var (controlMode, _, roomWithThermostat) = _roomData.GetControlMode(_projectData);

				if (controlMode == ControlMode.RoomThermostat)
				{
					// Thermostat control without a thermostat room notifies the user and falls
					// back to per-room control. ControlMode is then written as 1 and no RoomNumber
					// is added.
					if (roomWithThermostat == null)
					{
						Logger.NotifyUserFormat(_emission, ErrorKey.InformationReport_NoRoomCPT, _room);
						controlMode = ControlMode.PerRoom;
					}
					else
					{
						// The thermostat room is referenced by its unique number, the same number
						// that room gets in its own Number element.
						var uniqueRoomWithThermostatNumber = GetNumberOfRoomWithThermostat(roomWithThermostat);
						element.Add(new XElement("RoomNumber", uniqueRoomWithThermostatNumber));
					}
				}

				element.Add(new XElement("ControlMode", GetControlMode(controlMode)));
				// Always 0 here. The specific reheat factor is supplied per method below.
				element.Add(new XElement("BuildingReheatFactor", 0));
				if (_calculationMethod == HeatLossCalculationMethod.Method2012)
				{
					AddSpecificReheatDataMethod2012(element, reheat);
				}
				else
				{
					AddSpecificReheatDataMethod2017(element, reheat);
				}
			}

			if (_residentialOrNonResidential.IsNonResidential())
			{
				// Export Overridden Values
				double equipmentMassFactor = reheat.MassFactor;
				element.Add(new XElement("MassFactor", equipmentMassFactor));

				// Schedule Reheat Equipment
				double equipmentExtraPowerDueToColdSurfaces = reheat.ExtraPowerDueToColdSurfaces;
				element.Add(new XElement("ColdSurfaces", equipmentExtraPowerDueToColdSurfaces));
			}
		}

		/// <summary>
		/// Continuous gives 1 and night setback gives 2. Any other mode throws.
		/// </summary>
		private static int GetOperationMode(ReheatOperationMode operationMode)
		{
			int mode;
			switch (operationMode)
			{
				case ReheatOperationMode.Continuous:
					mode = 1;
					break;
				case ReheatOperationMode.NightSetback:
					mode = 2;
					break;
				default:
					throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, operationMode));
			}

			return mode;
		}

		private int GetNumberOfRoomWithThermostat(RoomBase roomWithThermostat)
		{
			return _uniqueNumbers.GetUniqueRoomNumber(roomWithThermostat);
		}

		/// <summary>
		/// Method2012 always writes MethodReheatFactor 0 with an explicit factor. A NaN factor
		/// throws a DiagnosticException tied to the room requirements.
		/// </summary>
		private void AddSpecificReheatDataMethod2012(XElement element, Reheat reheat)
		{
			element.Add(new XElement("MethodReheatFactor", 0));
			var reheatFactor = reheat.SpecificReheatMethod2012.GetReheatFactor();
			if (double.IsNaN(reheatFactor))
			{
				throw new DiagnosticException(ErrorKey.Export_Reheat_NoFactor, _requirements);
			}

			element.Add(new XElement("SpecificReheatFactor", reheatFactor));
		}

		/// <summary>
		/// MethodReheatFactor is written for every type. All setback, reheat-time, cooling and
		/// air-change selectors are written too, whether or not the engine derives the factor.
		/// </summary>
		private static void AddSpecificReheatDataMethod2017(XElement element, Reheat reheat)
		{
			var specificReheat = reheat.SpecificReheatMethod2017;
			var reheatType = specificReheat.Type;
			element.Add(new XElement("MethodReheatFactor", GetMethodReheatFactor(reheatType)));

			// A specific factor is written only for the UserDefined type. The other types
			// let the engine derive it.
			if (reheatType == ReheatTypeMethod2017.UserDefined)
			{
				double reheatFactor = specificReheat.ReheatFactor;
				element.Add(new XElement("SpecificReheatFactor", reheatFactor));
			}

			element.Add(new XElement("DegreesSetbackResidential", GetNightSetbackTypeResidential(specificReheat.NightSetbackTypeResidential)));
			element.Add(new XElement("ReheatTimeResidential", GetReheatTimeTypeResidential(specificReheat.ReheatTimeTypeResidential)));
			element.Add(new XElement("MethodCoolingDown", GetCoolingType(specificReheat.CoolingType)));
			element.Add(new XElement("ReheatTimeFreeUtility", GetReheatTimeTypeNonResidentialFree(specificReheat.ReheatTimeTypeNonResidentialFree)));
			element.Add(new XElement("HoursSetbackFreeUtility", GetNightSetbackTypeNonResidentialFree(specificReheat.NightSetbackTypeNonResidentialFree)));
			element.Add(new XElement("NumberOfAirChanges", GetAirChangeType(specificReheat.AirChangeType)));

			element.Add(new XElement("ReheatTimeLimitedUtility", GetReheatTimeTypeResidential(specificReheat.ReheatTimeTypeResidential)));
			element.Add(new XElement("DegreesSetbackLimitedUtility", GetNightSetbackTypeNonResidentialLimited(specificReheat.NightSetbackTypeNonResidentialLimited)));

			// Mass and specific heat of the equipment come from the reheat settings, not the 2017
			// specific-reheat object.
			double equipmentMassOfEquipment = reheat.MassOfEquipment;
			element.Add(new XElement("MassOfMachinery", equipmentMassOfEquipment));

			double equipmentSpecificHeatOfEquipment = reheat.SpecificHeatOfEquipment;
			element.Add(new XElement("SpecificHeatMachinery", equipmentSpecificHeatOfEquipment));
		}

		/// <summary>
		/// UserDefined gives 0, the non-residential wizard gives 1 and the residential wizard gives
		/// 2. Any other type throws.
		/// </summary>
		private static int GetMethodReheatFactor(ReheatTypeMethod2017 reheatType)
		{
			int nativeValue;
			switch (reheatType)
			{
				case ReheatTypeMethod2017.UserDefined:
					nativeValue = 0;
					break;
				case ReheatTypeMethod2017.WizardNonResidentialBuilding:
					nativeValue = 1;
					break;
				case ReheatTypeMethod2017.WizardResidentialBuilding:
					nativeValue = 2;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(reheatType), reheatType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// The five setback steps of half a kelvin, from 1 K to 3 K, map in order to 1–5.
		/// </summary>
		private static int GetNightSetbackTypeResidential(NightSetbackTypeResidential nightSetbackType)
		{
			int nativeValue;
			switch (nightSetbackType)
			{
				case NightSetbackTypeResidential.OneKelvin:
					nativeValue = 1;
					break;
				case NightSetbackTypeResidential.OneAndAHalfKelvin:
					nativeValue = 2;
					break;
				case NightSetbackTypeResidential.TwoKelvin:
					nativeValue = 3;
					break;
				case NightSetbackTypeResidential.TwoAndAHalfKelvin:
					nativeValue = 4;
					break;
				case NightSetbackTypeResidential.ThreeKelvin:
					nativeValue = 5;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// The five reheat times, from half an hour to four hours, map in order to 1–5.
		/// </summary>
		private static int GetReheatTimeTypeResidential(ReheatTimeTypeResidential reheatTimeType)
		{
			int nativeValue;
			switch (reheatTimeType)
			{
				case ReheatTimeTypeResidential.HalfHour:
					nativeValue = 1;
					break;
				case ReheatTimeTypeResidential.OneHour:
					nativeValue = 2;
					break;
				case ReheatTimeTypeResidential.TwoHours:
					nativeValue = 3;
					break;
				case ReheatTimeTypeResidential.ThreeHours:
					nativeValue = 4;
					break;
				case ReheatTimeTypeResidential.FourHours:
					nativeValue = 5;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(reheatTimeType), reheatTimeType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// The order here is reversed from the enum listing: free cooling gives 2 and limited
		/// cooling gives 1.
		/// </summary>
		private static int GetCoolingType(ReheatCoolingType coolingType)
		{
			int nativeValue;
			switch (coolingType)
			{
				case ReheatCoolingType.FreeCooling:
					nativeValue = 2;
					break;
				case ReheatCoolingType.LimitedCooling:
					nativeValue = 1;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(coolingType), coolingType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// The seven reheat times, from half an hour to twelve hours, map in order to 1–7.
		/// </summary>
		private static int GetReheatTimeTypeNonResidentialFree(ReheatTimeTypeNonResidentialFree reheatTimeType)
		{
			int nativeValue;
			switch (reheatTimeType)
			{
				case ReheatTimeTypeNonResidentialFree.HalfHour:
					nativeValue = 1;
					break;
				case ReheatTimeTypeNonResidentialFree.OneHour:
					nativeValue = 2;
					break;
				case ReheatTimeTypeNonResidentialFree.TwoHours:
					nativeValue = 3;
					break;
				case ReheatTimeTypeNonResidentialFree.ThreeHours:
					nativeValue = 4;
					break;
				case ReheatTimeTypeNonResidentialFree.FourHours:
					nativeValue = 5;
					break;
				case ReheatTimeTypeNonResidentialFree.SixHours:
					nativeValue = 6;
					break;
				case ReheatTimeTypeNonResidentialFree.TwelveHours:
					nativeValue = 7;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(reheatTimeType), reheatTimeType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// Eight, fourteen and sixty-two hours of setback map to 1, 2 and 3.
		/// </summary>
		private static int GetNightSetbackTypeNonResidentialFree(NightSetbackTypeNonResidentialFree nightSetbackType)
		{
			int nativeValue;
			switch (nightSetbackType)
			{
				case NightSetbackTypeNonResidentialFree.EightHours:
					nativeValue = 1;
					break;
				case NightSetbackTypeNonResidentialFree.FourteenHours:
					nativeValue = 2;
					break;
				case NightSetbackTypeNonResidentialFree.SixtyTwoHours:
					nativeValue = 3;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// Low gives 1, high gives 2, and any other value throws.
		/// </summary>
		private static int GetAirChangeType(AirChangeType airChangeType)
		{
			int nativeValue;
			switch (airChangeType)
			{
				case AirChangeType.Low:
					nativeValue = 1;
					break;
				case AirChangeType.High:
					nativeValue = 2;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(airChangeType), airChangeType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// The five kelvin steps of 1–5 K map to 1–5.
		/// </summary>
		private static int GetNightSetbackTypeNonResidentialLimited(NightSetbackTypeNonResidentialLimited nightSetbackType)
		{
			int nativeValue;
			switch (nightSetbackType)
			{
				case NightSetbackTypeNonResidentialLimited.OneKelvin:
					nativeValue = 1;
					break;
				case NightSetbackTypeNonResidentialLimited.TwoKelvin:
					nativeValue = 2;
					break;
				case NightSetbackTypeNonResidentialLimited.ThreeKelvin:
					nativeValue = 3;
					break;
				case NightSetbackTypeNonResidentialLimited.FourKelvin:
					nativeValue = 4;
					break;
				case NightSetbackTypeNonResidentialLimited.FiveKelvin:
					nativeValue = 5;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(nightSetbackType), nightSetbackType, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// Any missing link in the chain (no parent group, no space aspect or no zone data) writes
		/// Floor 0 instead of throwing.
		/// </summary>
		private void AddZoneData(XElement element)
		{
			var epgZone = _roomData.GetParentGroup(_epgSpaceGroupDefinitionId)?.GetAspectData<HostPluginModule.NativeEpgSpaceData>(_calculationProcess)?.ZoneData;
			int residentialPosition = epgZone != null ? GetResidentialPosition(epgZone.ResidentialPosition) : 0;
			element.Add(new XElement("Floor", residentialPosition));
		}

		/// <summary>
		/// Only the storey matters to the engine: 2 below the top floor and 4 on the top floor.
		/// </summary>
		private static int GetResidentialPosition(ResidentialPosition residentialPosition)
		{
			int nativeValue;
			switch (residentialPosition)
			{
				case ResidentialPosition.InBetweenPosition:
				case ResidentialPosition.CornerPosition:
					nativeValue = 2;
					break;
				case ResidentialPosition.InBetweenPositionOnTopFloor:
				case ResidentialPosition.CornerPositionOnTopFloor:
					nativeValue = 4;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(residentialPosition), residentialPosition, null);
			}

			return nativeValue;
		}

		/// <summary>
		/// Each non-null building part must have a construction. Windows with a frame get separate
		/// glazing and frame sections, while other parts get one full section. A section the area
		/// export returns as null is skipped.
		/// </summary>
		private void AddAreaData(XElement element)
		{
			foreach (var buildingPart in _room.GetBuildingParts())
			{
				if (buildingPart != null)
				{
					// The building-group definition id is looked up again for each part, and each
					// part gets its own AreaExport.
					Guid buildingGroupDefinitionId = _module.GetExternalDefinition<BuildingGroupDefinition>().TypeId;
					var areaExport = new AreaExport(buildingPart, _uniqueNumbers, _room, _calculationMethod, _averageRcOfAdjacentBuildings, buildingGroupDefinitionId, _calculationProcess);

					// The construction check runs before any section is requested, so a part
					// without one throws before anything is added for it.
					if (buildingPart.GetConstruction(_calculationProcess) == null)
					{
						throw new DiagnosticException(ErrorKey.Export_ConstructionArea_NoConstruction, new[]{buildingPart}, buildingPart);
					}

					if (buildingPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess).IsWindowWithFrame)
					{
						// Write glazing & frame data independently
						var glazingSection = areaExport.GetAreaSection(AreaExport.AreaExportType.Glazing);
						if (glazingSection != null)
						{
							element.Add(glazingSection);
						}

						var frameSection = areaExport.GetAreaSection(AreaExport.AreaExportType.Frame);
						if (frameSection != null)
						{
							element.Add(frameSection);
						}
					}
					else
					{
						var areaSection = areaExport.GetAreaSection(AreaExport.AreaExportType.Full);
						if (areaSection != null)
						{
							element.Add(areaSection);
						}
					}
				}
			}
		}

		/// <summary>
		/// Levels B1 to B5 map directly to 1–5. Any other level throws.
		/// </summary>
		private static int GetOccupancyClass(OccupancyLevel level)
		{
			switch (level)
			{
				case OccupancyLevel.B1: return 1;
				case OccupancyLevel.B2: return 2;
				case OccupancyLevel.B3: return 3;
				case OccupancyLevel.B4: return 4;
				case OccupancyLevel.B5: return 5;
				default:
					throw new ArgumentOutOfRangeException(nameof(level), level, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}

		/// <summary>
		/// Per room gives 1, room thermostat gives 2 and adaptive gives 3. AddReheatData may have
		/// replaced a thermostat mode with per room before this is called.
		/// </summary>
		private static int GetControlMode(ControlMode controlMode)
		{
			switch (controlMode)
			{
				case ControlMode.PerRoom: return 1;
				case ControlMode.RoomThermostat: return 2;
				case ControlMode.Adaptive: return 3;
				default:
					throw new ArgumentOutOfRangeException(nameof(controlMode), controlMode, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}

		/// <summary>
		/// Without return-air regulation the supply temperature is the day outlet temperature of
		/// the distribution curve at the design outside temperature. With it, the maximum return
		/// temperature of the day curve is used instead.
		/// </summary>
		private AirTemperature GetSupplyTemperature(DomainModel.ProjectModel.EmissionModel.AhuData ahuData)
		{
			if (!ahuData.IsRegulationOnReturnAir)
			{
				return ahuData.AirDistribution.DistributionTemperature.GetOutletTemperature(_outsideTemperature, TimeOfDayType.Day);
			}

			return ahuData.AirDistribution.DistributionTemperature.GetMaxReturnTemperatureCurveDay;
		}

		/// <summary>
		/// Reads the temperature rise of the supply fans; it is written as HeatGainVentilator.
		/// </summary>
		private static AirTemperatureRise GetSupplyFanAirTemperatureRise(DomainModel.ProjectModel.EmissionModel.AhuData ahuData)
		{
			var fans = ahuData.FansSystem.SupplyFans;
			return fans.AirTemperatureRise;
		}

		/// <summary>
		/// The default unit comes from the building function and is replaced only for
		/// InfiltrationAmount. For example, an office (function 2) defaults to dm3/s per m2, but an
		/// amount given in another unit is exported with that unit. Values for the branch not taken
		/// are left at 0.
		/// </summary>
		private void GetInfiltrationData(int buildingFunction, out bool hasQv10, out bool isMaxQv10, out double qv10, out double infiltrationFlowRate, out int infiltrationFlowRateUnit)
		{
			infiltrationFlowRateUnit = VentilationExport.GetFlowRateUnit(GetDefaultInfiltrationUnit(buildingFunction));
			var infiltration = _ventilation.Infiltration.FlowRateHeatLoss;
			switch (infiltration.TypeForHeatLoss)
			{
				case InfiltrationTypeHeatLoss.MaximumQv10:
					hasQv10 = true;
					isMaxQv10 = true;
					qv10 = GetMaximumQv10();
					infiltrationFlowRate = 0;
					break;
				case InfiltrationTypeHeatLoss.Qv10:
					hasQv10 = true;
					isMaxQv10 = false;
					qv10 = infiltration.Qv10.Value;
					infiltrationFlowRate = 0;
					break;
				case InfiltrationTypeHeatLoss.InfiltrationAmount:
					hasQv10 = false;
					isMaxQv10 = false;
					qv10 = 0;
					var flowRate = infiltration.FlowRate;
					infiltrationFlowRate = flowRate.FlowRate;
					infiltrationFlowRateUnit = VentilationExport.GetFlowRateUnit(flowRate.Unit);
					break;
				default:
					throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, infiltration.TypeForHeatLoss));
			}
		}

		private static double GetMaximumQv10()
		{
			return 0.0;
		}

		/// <summary>
		/// buildingFunction 1 (not specified or residential) defaults to m3/s per m2. Every other
		/// function defaults to dm3/s per m2.
		/// </summary>
		private static FlowRateUnit GetDefaultInfiltrationUnit(int buildingFunction)
		{
			FlowRateUnit result;
			if (buildingFunction == 1) // Not specified 
			{
				result = FlowRateUnit.Meter3PerSecPerMeter2Floor;
			}
			else
			{
				result = FlowRateUnit.DeciMeter3PerSecPerMeter2Floor;
			}

			return result;
		}

		/// <summary>
		/// The decree flag is simply the absence of central ventilation. With central ventilation
		/// the flow rate and unit are taken from it, except for a user-defined supply, which keeps
		/// 0 because detailed flows are written separately. Without central ventilation, a
		/// user-defined supply throws; otherwise the ambition factor is read and the flow stays 0
		/// in dm3/s.
		/// </summary>
		private void GetVentilationData(out bool specifiesSupplyFlow, out bool ventilationIsAccordingToBuildingDecree, out double ambitionFactor, out VentilationSupplySource ventilationAirSupplySource, out double ventilationFlowRate, out FlowRateUnit ventilationFlowRateUnit)
		{
			ambitionFactor = 1.0;
			ventilationFlowRate = 0.0;
			ventilationFlowRateUnit = FlowRateUnit.DeciMeter3PerSec;

			var ventilation2020 = _ventilation.Ventilation;
			specifiesSupplyFlow = ventilation2020.SpecifiesSupplyFlow;

			var supplySource = ventilation2020.SupplySource;
			ventilationAirSupplySource = supplySource;

			bool hasCentralVentilation = _roomData.TryGetCentralVentilation(CalculationModuleType.HeatLoss, TimeOfDayType.Day, out var centralVentilationFlow);
			ventilationIsAccordingToBuildingDecree = !hasCentralVentilation;
			if (hasCentralVentilation)
			{
				if (supplySource == VentilationSupplySource.UserDefined)
				{
					// The defaults set above stay in place. AddSystemAndVentilationData writes
					// detailed flows for this case, not VentilationFlowRate.
					return;
				}

				var flowRate = centralVentilationFlow.FlowRate;
				ventilationFlowRate = flowRate.FlowRate;
				ventilationFlowRateUnit = flowRate.Unit;
				return;
			}

			if (supplySource == VentilationSupplySource.UserDefined)
			{
				throw new DiagnosticException(ErrorKey.Export_CentralVentilation_NotPresent, new[] { _room }, _ventilation);
			}

			// Read only in the decree case. In every other case the ambition factor keeps its
			// default of 1.0.
			ambitionFactor = ventilation2020.GetAmbitionFactor(CalculationModuleType.HeatLoss);
		}

		/// <summary>
		/// Automatically determined gives 1, according to system type gives 2 and user defined
		/// gives 4. Any other value throws.
		/// </summary>
		private static int GetVentilationAirSupplySource(VentilationSupplySource ventilationSupplySource)
		{
			switch (ventilationSupplySource)
			{
				case VentilationSupplySource.AutomaticallyDetermined: return 1;
				case VentilationSupplySource.AccordingToSystemType: return 2;
				case VentilationSupplySource.UserDefined: return 4;
				default:
					throw new ArgumentOutOfRangeException(nameof(ventilationSupplySource), ventilationSupplySource, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}

		/// <summary>
		/// The temperature is the heat-loss winter day value. Whether it counts as standard comes
		/// from the winter design temperatures' default flag.
		/// </summary>
		private void GetRoomRequirementsData(out bool hasStandardDesignTemperature, out double designTemperature)
		{
			designTemperature = _roomData.GetDesignTemperature(CalculationModuleType.HeatLoss, SeasonType.Winter, TimeOfDayType.Day);

			var designTemperatures = _roomDesignConditions.DesignTemperaturesWinter;
			hasStandardDesignTemperature = designTemperatures.HasDefaultTemperature;
		}

		/// <summary>
		/// Without an air handling unit, the local exhaust and ventilation night setback flags are
		/// both false, and no exception is thrown here.
		/// </summary>
		private void GetEmissionData(out int heatingSystem, out VentilationSystemType ventilationSystem, out bool exhaustPerRoom, out bool hasVentilationNightSetback)
		{
			heatingSystem = GetHeatingSystem();
			ventilationSystem = _emission.VentilationSystemType;

			if (_emission.AirHandlingUnit != null)
			{
				var ahuData = _emission.AirHandlingUnit.Data;
				exhaustPerRoom = ahuData.HasLocalExhaust;
				hasVentilationNightSetback = ahuData.HasVentilationNightSetback;
			}
			else
			{
				exhaustPerRoom = false;
				hasVentilationNightSetback = false;
			}
		}

		/// <summary>
		/// The engine order differs from the enum names: C gives 2 and B gives 3. A, D and X give
		/// 1, 4 and 5.
		/// </summary>
		private int GetVentilationSystem(VentilationSystemType ventilationSystemType)
		{
			switch (ventilationSystemType)
			{
				case VentilationSystemType.A: return 1;
				case VentilationSystemType.C: return 2;
				case VentilationSystemType.B: return 3;
				case VentilationSystemType.D: return 4;
				case VentilationSystemType.X: return 5;
				default:
					throw new ArgumentOutOfRangeException(nameof(ventilationSystemType), ventilationSystemType, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}

		/// <summary>
		/// Local heating devices take precedence over the air handling unit. With none, mechanical
		/// air supply requires an air handling unit, and its heating coil gives 19. Without heating
		/// devices or a coil the code stays 1.
		/// </summary>
		private int GetHeatingSystem()
		{
			int nativeValue = 1;

			var heatingDevices = _emission.EmissionDevices.Where(dev => dev.IsHeatingDevice).ToArray();
			if (heatingDevices.Any())
			{
				nativeValue = GetLocalHeatingSystem(heatingDevices);
			}
			else if (_emission.HasMechanicalAirSupply)
			{
				var ahu = _emission.AirHandlingUnit;
				if (ahu == null)
				{
					throw new DiagnosticException(ErrorKey.Export_AHU_Not_Present, new[]{_room}, _emission);
				}

				// Retrieve the heating appliance from the AHU: the "Heating coil" value
				if (ahu.Data.HasHeatingCoil)
				{
					nativeValue = 19;
				}
			}

			return nativeValue;
		}

		/// <summary>
		/// Combines the heating devices in list order into one engine code, starting from 1. For
		/// example, floor heating then a high-temperature radiator gives 6 and then the final 7.
		/// Because the radiator is the last device, no notice follows. With a third device, the
		/// user is told the rest is ignored.
		/// </summary>
		private int GetLocalHeatingSystem(EmissionDevice[] devices)
		{
			int result = 1; // No heating (default value)
			bool typeIsFinal = false;

			int deviceIndex = 0;
			foreach (var device in devices)
			{
				// Counts every device, including those skipped by continue, so comparing with the
				// array length shows whether any device remains after a final one.
				deviceIndex++;

				switch (device.Type)
				{
					case EmissionDeviceType.Heating:
						(result, typeIsFinal) = GetLocalHeatingSystemHeating(device, result);
						break;

					case EmissionDeviceType.HeatingAndCoolingSeparated:
						// Separated or combined units are accepted only as the first contributing
						// device. After another device they are reported and the current code is
						// kept.
						if (result == 1)
						{
							result = GetLocalHeatingSystemHeatingAndCoolingSeparated(device);
							typeIsFinal = true;
						}
						else
						{
							Logger.NotifyUserFormat(_emission, ErrorKey.InformationReport_LocalHeatingAndCoolingSeparated_NotFirstDevice, _room, device.SubtypeHeatingAndCoolingSeparated.GetDisplayName());
						}
						break;

					case EmissionDeviceType.HeatingAndCoolingCombined:
						if (result == 1)
						{
							result = GetLocalHeatingSystemHeatingAndCoolingCombined(device);
							typeIsFinal = true;
						}
						else
						{
							Logger.NotifyUserFormat(_emission, ErrorKey.InformationReport_LocalHeatingAndCoolingSeparated_NotFirstDevice, _room, device.SubtypeHeatingAndCoolingCombined.GetDisplayName());
						}
						break;

					default:
						// When it is the cooling or ventilation appliances: then we continue to analyze the other
						// emission characteristics (even if it is selected a single cooling batch)
						continue;
				}

				// Once a code is final the loop stops. The notice is sent only when devices remain
				// beyond the current one.
				if (typeIsFinal)
				{
					if (deviceIndex >= devices.Length)
					{
						break;
					}

					Logger.NotifyUserFormat(_emission, ErrorKey.InformationReport_LocalHeatingAndCoolingSeparated_OtherDevicesIgnored, _room);
					break;
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the new code and whether it is final. The code is unchanged whenever the subtype
		/// does not combine with the current code, and that case is reported to the user at the
		/// end.
		/// </summary>
		private Tuple<int, bool> GetLocalHeatingSystemHeating(EmissionDevice device, int currentHeatingSystem)
		{
			int heatingSystem = currentHeatingSystem;
			// The local function below assigns this variable and heatingSystem through closure
			// capture, so both must be declared before it.
			bool typeIsFinal = false; // Specific heating systems have been described with their type: even doesn't matter at the rank of the appliance, then we stop analysis

			// Floor-type devices combine with what came before them. After nothing (1) the code
			// becomes 6. After a high (2) or low (3) temperature radiator it becomes 7 or 8, and
			// after wall heating (11) it becomes 9. Those last three are final. For any other
			// prior code, the prior code is kept.
			int GetHeatingSystemForFloorHeating()
			{
				switch (currentHeatingSystem)
				{
					case 1:
						heatingSystem = 6;
						break;
					case 2:
						// Towards external calculation engine: model close to TABS system For the
						// final use, then nominal heating capacity to be considered is the
						// equivalent heating capacity during transient regime and not the
						// declared one in the coating up
						heatingSystem = 7;
						typeIsFinal = true;
						break;
					case 3:
						// Towards external calculation engine: model close to TABS system For the
						// final use, then nominal heating capacity to be considered is the
						// equivalent heating capacity during transient regime and not the
						// declared one in the coating up
						heatingSystem = 8;
						typeIsFinal = true;
						break;
					case 11:
						heatingSystem = 9;
						typeIsFinal = true;
						break;
				}

				return heatingSystem;
			}

			var subtype = device.SubtypeHeating;
			switch (subtype)
			{
				case EmissionDeviceTypeHeating.Radiator:
					// Radiators count only as the first device or after floor heating (6). After
					// any other code the code stays the same and the user is notified below.
					switch (currentHeatingSystem)
					{
						case 1:
							// When it is the first appliance: classic radiators or fan convectors
							heatingSystem = device.RadiatorIsFanDriven
								? 20 // Hot radiator (with convectors)
								: device.IsLowTemperature
									? 3 // Low temperature radiator
									: 2; // High temperature radiator
							break;

						case 6:
							// When it is the second appliance after floor heating system: high
							// temperature radiators, low temperature radiators, fan convectors or
							// "water storage floor heating"
							heatingSystem = device.IsLowTemperature ? 8 : 7;
							typeIsFinal = true;
							break;
					}
					break;

				case EmissionDeviceTypeHeating.LocalAirHeating:
					// As the first device, local air heating gives 5 when low temperature and 4
					// otherwise, and the code is final.
					if (currentHeatingSystem == 1)
					{
						heatingSystem = device.IsLowTemperature ? 5 : 4;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
					// When it is the first appliance: specific heating batches for high-rise rooms with high
					// radiant fractions
					if (currentHeatingSystem == 1)
					{
						// Each radiant heater kind for high spaces has its own final code, 14–16.
						// An unknown kind throws.
						switch (device.RadiantHeaterForHighSpacesType)
						{
							case RadiantHeaterForHighSpacesType.RadiantHeatingTube:
								heatingSystem = 14;
								typeIsFinal = true;
								break;

							case RadiantHeaterForHighSpacesType.OpenRadiantHeater:
								heatingSystem = 15;
								typeIsFinal = true;
								break;

							case RadiantHeaterForHighSpacesType.IndirectlyHeatedRadiantPanel:
								heatingSystem = 16;
								typeIsFinal = true;
								break;

							default:
								throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, device.RadiantHeaterForHighSpacesType));
						}
					}
					break;

				case EmissionDeviceTypeHeating.FloorHeating:
				case EmissionDeviceTypeHeating.FloorHeatingBelow27:
					// Delegates to the local function so that floor heating combines with the code
					// reached so far rather than only acting as the first device.
					heatingSystem = GetHeatingSystemForFloorHeating();
					break;

				case EmissionDeviceTypeHeating.HeatedCeiling:
					if (currentHeatingSystem == 1)
					{
						// When it is the first appliance: large irradiation gas heating
						heatingSystem = 12;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.LocalElectricHeating:
				case EmissionDeviceTypeHeating.LocalGasHeating:
				case EmissionDeviceTypeHeating.LocalOilHeating:
				case EmissionDeviceTypeHeating.LocalBiomassDevice:
					// When it is the first appliance: direct electric resistors
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 17;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.SingleSplitUnit:
				case EmissionDeviceTypeHeating.MultiSplitUnit:
					// Split units as the first device share code 5 with low-temperature air
					// heating.
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 5;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.TwoPipeFancoilUnit:
				case EmissionDeviceTypeHeating.TwoPipeInductionUnit:
				case EmissionDeviceTypeHeating.ThermalActiveCeiling:
				case EmissionDeviceTypeHeating.ThermalActiveFloor:
					// Fan coils, induction units and thermally active ceilings or floors share the
					// final code 10 as the first device.
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 10;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.WallHeating:
					switch (currentHeatingSystem)
					{
						case 1:
							// Wall heating as the first device gives 11 without finishing, so a
							// later floor-type device can still turn it into 9.
							heatingSystem = 11;
							break;
						// Wall heating after a floor-type device (6) gives the final code 9,
						// the same code that floor-type after wall heating (11) yields.
						case 6:
							// TABS is close to the structure (overheat effect), it's not like adding over heating effect of
							// floor heating plus overheat effect of high temperature radiator: it's better to select first
							// TABS with higher capacity of Heating! => Towards external calculation engine: model by direct
							// convection+ overheat effect on structure
							heatingSystem = 9;
							typeIsFinal = true;
							break;
					}
					break;

				case EmissionDeviceTypeHeating.RadiantHeatingCeiling:
					// When it is the first appliance: IH, MO-OG, MO-RW
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 18;
						typeIsFinal = true;
					}
					break;

				case EmissionDeviceTypeHeating.RadiantHeatingPanel:
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 21;
						typeIsFinal = true;
					}
					break;

				// Infrared wall and ceiling heaters have no engine code of their own. They are
				// exported as 17, the direct-electric code, and the user is told they count as
				// local electric heating.
				case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
				case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
					if (currentHeatingSystem == 1)
					{
						heatingSystem = 17;
						typeIsFinal = true;
						Logger.NotifyUserFormat(device, ErrorKey.Format_EnumValueNotApplicable,
							Properties.Resources.EmissionDeviceTypeText,
							ResourceEnumConverter.ConvertToString(subtype),
							ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.LocalElectricHeating));
					}
					break;

				default:
					throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, device.SubtypeHeating));
			}

			// The same code before and after means this device added nothing, so the user is told
			// it was not taken into account for this room.
			if (heatingSystem == currentHeatingSystem)
			{
				Logger.NotifyUserFormat(_emission, ErrorKey.InformationReport_LocalHeatingAndCoolingSeparated_NotFirstDevice, _room, device.SubtypeHeating.GetDisplayName());
			}

			return Tuple.Create(heatingSystem, typeIsFinal);
		}

		/// <summary>
		/// Separated heating/cooling units share codes with pure heating. Fan coil and induction
		/// units map to 5 or 4 by temperature level, and the climate ceiling maps to 18.
		/// </summary>
		private static int GetLocalHeatingSystemHeatingAndCoolingSeparated(EmissionDevice device)
		{
			int nativeValue;
			switch (device.SubtypeHeatingAndCoolingSeparated)
			{
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling: nativeValue = 18; break;
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit:
				case EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit: nativeValue = device.IsLowTemperature ? 5 : 4; break;
				default:
					throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, device.SubtypeHeatingAndCoolingSeparated));
			}

			return nativeValue;
		}

		/// <summary>
		/// The combined units reuse the pure-heating codes: 10 for thermally active structures, and
		/// 5 or 4 by temperature for induction units.
		/// </summary>
		private static int GetLocalHeatingSystemHeatingAndCoolingCombined(EmissionDevice device)
		{
			int nativeValue;
			switch (device.SubtypeHeatingAndCoolingCombined)
			{
				// The heated-and-chilled ceiling gets 22 and both split units get 5 whatever their
				// temperature level. Any other subtype throws.
				case EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling: nativeValue = 22; break;
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling:
				case EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor: nativeValue = 10; break;
				case EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit: nativeValue = device.IsLowTemperature ? 5 : 4; break;
				case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
				case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit: nativeValue = 5; break;
				default:
					throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, device.SubtypeHeatingAndCoolingCombined));
			}

			return nativeValue;
		}

		/// <summary>
		/// Both handled industrial functions give the general code 1. Any other value throws.
		/// </summary>
		private static int GetDetailedIndustryFunction(DetailedIndustryFunction detailedIndustryFunction)
		{
			int nativeValue;
			switch (detailedIndustryFunction)
			{
				case DetailedIndustryFunction.OtherSpace:
				case DetailedIndustryFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (Industrie)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedIndustryFunction), detailedIndustryFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// Both sports practice kinds give 8, while other and polluting spaces give 1.
		/// </summary>
		private static int GetDetailedSportsFunction(DetailedSportsFunction detailedSportsFunction)
		{
			int nativeValue;
			switch (detailedSportsFunction)
			{
				case DetailedSportsFunction.SportsPractice: nativeValue = 8; break;
				case DetailedSportsFunction.SportsPracticeModeratelyHeated: nativeValue = 8; break;
				case DetailedSportsFunction.OtherSpace:
				case DetailedSportsFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (overig)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedSportsFunction), detailedSportsFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		private static int GetDetailedEducationFunction(DetailedEducationFunction detailedEducationFunction)
		{
			int nativeValue;
			switch (detailedEducationFunction)
			{
				case DetailedEducationFunction.OtherSpace:
				case DetailedEducationFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (Onderwijsfunctie)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedEducationFunction), detailedEducationFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// The two temporary accommodation kinds are told apart by whether the room lies in a
		/// temporary accommodation building: 10 if so, 11 if not.
		/// </summary>
		private static int GetDetailedTemporaryAccommodationFunction(DetailedTemporaryAccommodationFunction detailedTemporaryAccommodationFunction)
		{
			int nativeValue;
			switch (detailedTemporaryAccommodationFunction)
			{
				case DetailedTemporaryAccommodationFunction.InTemporaryAccommodationBuilding: nativeValue = 10; break; // Besturing gebouwinstallatie (=HVA) is afgestemd op hotelfunctie
				case DetailedTemporaryAccommodationFunction.NotInTemporaryAccommodationBuilding: nativeValue = 11; break; // Besturing gebouwinstallatie (=HVA) is afgestemd op logiesfunctie
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedTemporaryAccommodationFunction), detailedTemporaryAccommodationFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		private static int GetDetailedHealthCareFunction(DetailedHealthCareFunction detailedHealthCareFunction)
		{
			int nativeValue;
			switch (detailedHealthCareFunction)
			{
				case DetailedHealthCareFunction.OtherSpace:
				case DetailedHealthCareFunction.Visit: nativeValue = 6; break; // Besturing gebouwinstallatie (=HVA) is afgestemd op Gezondheidszorgfunctie
				case DetailedHealthCareFunction.BedriddenPatients: nativeValue = 7; break; // Besturing gebouwinstallatie (=HVA) is afgestemd op Gezondheidszorgfunctie, Continuïteitszorgafdeling
				case DetailedHealthCareFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (overig)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedHealthCareFunction), detailedHealthCareFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// With and without toilet share a code: day-and-night accommodation gives 13 and other
		/// accommodation gives 15. Visits give 4 and the rest 1.
		/// </summary>
		private static int GetDetailedDetentionFunction(DetailedDetentionFunction detailedDetentionFunction)
		{
			int nativeValue;
			switch (detailedDetentionFunction)
			{
				case DetailedDetentionFunction.DayNightAccommodationWithToilet:
				case DetailedDetentionFunction.DayNightAccommodationWithoutToilet: nativeValue = 13; break;
				case DetailedDetentionFunction.NonDayNightAccommodationWithToilet:
				case DetailedDetentionFunction.NonDayNightAccommodationWithoutToilet: nativeValue = 15; break;
				case DetailedDetentionFunction.Visit: nativeValue = 4; break;
				case DetailedDetentionFunction.OtherSpace:
				case DetailedDetentionFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (overig)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedDetentionFunction), detailedDetentionFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// Watching sports gives 3, alcohol use 4 and child care 2, while other and polluting
		/// spaces give 1.
		/// </summary>
		private static int GetDetailedAssemblyFunction(DetailedAssemblyFunction detailedAssemblyFunction)
		{
			int nativeValue;
			switch (detailedAssemblyFunction)
			{
				case DetailedAssemblyFunction.WatchingSports: nativeValue = 3; break;
				case DetailedAssemblyFunction.AlcoholUse: nativeValue = 4; break;
				case DetailedAssemblyFunction.OtherSpace:
				case DetailedAssemblyFunction.PollutingActivities: nativeValue = 1; break; // Besturing gebouwinstallatie (=HVA) is algemeen (overig)
				case DetailedAssemblyFunction.ChildCare: nativeValue = 2; break;
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedAssemblyFunction), detailedAssemblyFunction, Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// Only public shopping space gets 9. Other and polluting spaces give 1.
		/// </summary>
		private static int GetDetailedRetailFunction(DetailedRetailFunction detailedRetailFunction)
		{
			int nativeValue;
			switch (detailedRetailFunction)
			{
				case DetailedRetailFunction.SpaceForShoppingPublic:
					nativeValue = 9;
					break; // Besturing gebouwinstallatie (=HVA) is afgestemd op detailhandelfunctie
				case DetailedRetailFunction.OtherSpace:
				case DetailedRetailFunction.PollutingActivities:
					nativeValue = 1;
					break; // Besturing gebouwinstallatie (=HVA) is algemeen (overig)
				default:
					throw new ArgumentOutOfRangeException(nameof(detailedRetailFunction), detailedRetailFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return nativeValue;
		}

		/// <summary>
		/// Residential, elderly residential and other functions share 1. That value makes
		/// AddOrganizationData skip OccupationClass and FunctionRoom, and makes the infiltration
		/// unit default to m3/s per m2.
		/// </summary>
		private static int GetUsageFunction(UsageFunction usageFunction)
		{
			int buildingFunction;
			switch (usageFunction)
			{
				case UsageFunction.ResidentialFunction:
				case UsageFunction.ResidentialFunctionForElderly:
				case UsageFunction.OtherFunction:
					buildingFunction = 1;
					break;
				case UsageFunction.OfficeFunction:
					buildingFunction = 2;
					break;
				case UsageFunction.EducationFunction:
					buildingFunction = 5;
					break;
				case UsageFunction.HealthCareFunction:
					buildingFunction = 4;
					break;
				case UsageFunction.TemporaryAccommodationFunction:
					buildingFunction = 8;
					break;
				case UsageFunction.RetailFunction:
					buildingFunction = 7;
					break;
				case UsageFunction.AssemblyFunction:
					buildingFunction = 3;
					break;
				case UsageFunction.SportsFunction:
					buildingFunction = 6;
					break;
				case UsageFunction.DetentionFunction:
					buildingFunction = 10;
					break;
				case UsageFunction.IndustrialFunction:
					buildingFunction = 9;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(usageFunction), usageFunction, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return buildingFunction;
		}

		/// <summary>
		/// Several room types share a code. For example, kitchens and bathrooms are 2, and both
		/// circulation kinds are 3.
		/// </summary>
		private static int GetRoomType(RoomType roomType)
		{
			switch (roomType)
			{
				case RoomType.LivingRoom:
				case RoomType.HabitableSpace:
				case RoomType.HabitableSpaceWithCookingFacility:
				case RoomType.HabitableRoomWithCookingFacility:
					return 1;
				case RoomType.Bathroom:
				case RoomType.Kitchen:
					return 2;
				case RoomType.CirculationRoomInApartmentBuilding:
				case RoomType.CirculationRoom:
				case RoomType.Elevator:
					return 3;
				case RoomType.WasteStorage:
				case RoomType.MeterRoom:
				case RoomType.BuildingServicesRoom:
					return 8;
				case RoomType.Sunspace:
					return 11;
				case RoomType.HabitableRoom:
					return 12;
				// Other and strongly ventilated spaces share 13. The codes aren't contiguous,
				// since no room type maps to 5, 6, 7 or 9.
				case RoomType.Other:
				case RoomType.StronglyVentilatedSpace:
					return 13;
				case RoomType.ToiletCompartment:
					return 4;
				case RoomType.ParkingOfMotorVehicles:
					return 10;
				default:
					throw new ArgumentOutOfRangeException(nameof(roomType), roomType, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}
		
		/// <summary>
		/// Absolute persons give 1, persons per m2 give 2 and m2 per person gives 3. Any other unit
		/// throws.
		/// </summary>
		private static int GetPersonDensityUnit(PersonDensityUnit personDensityUnit)
		{
			switch (personDensityUnit)
			{
				case PersonDensityUnit.Persons: return 1;
				case PersonDensityUnit.PersonsPerMeter2: return 2;
				case PersonDensityUnit.Meter2PerPerson: return 3;
				default:
					throw new ArgumentOutOfRangeException(nameof(personDensityUnit), personDensityUnit, CalculationEngines.HeatLossCalculation.Properties.Resources.ArgumentOutOfRangeException_UnhandledValue);
			}
		}
	}
}
