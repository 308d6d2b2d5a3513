using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Security.Permissions;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using static Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.Ventilation;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	/// <summary>
	/// Room aspect data used within the plugin scripting.
	/// </summary>
	[ Serializable ]
	public class NativeRoomData : INativeAccess
	{
		/// <summary>
		/// Cache to prevent the costly wrapping.
		/// </summary>
		[ NonSerialized ]
		private Room _room = null;

		/// <summary>
		/// Cashed version for the active variant to improve performance.
		/// </summary>
		[ NonSerialized ]
		private Variant _variant = null;

		/// <summary>
		/// Sets the native data for the plugin aspect.
		/// </summary>
		/// <param name="dataContainer"></param>
		/// <param name="dataContainerContext"></param>
		/// <param name="variant"></param>
		public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
		{
			// A null variant falls back to the current variant of the current project version, and
			// this happens on every call, so the variant can change between calls while the room
			// stays the same.
			_variant =
				variant
				?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
			// The room is bound only once; later calls with a different container keep the first
			// room and only update the variant.
			if (_room == null)
			{
				Room room = dataContainer as Room;
				if (null != room)
				{
					_room = room;
				}
				else
				{
					// Any container that is not a Room is rejected, so every member below can
					// assume a non-null room after a successful Init.
					throw new ArgumentException(Resources.DataContainerIsNotRoom, nameof(dataContainer));
				}
			}
		}

		/// <summary>
		/// Gets the emission data describing the heating of the room.
		/// </summary>
		[Visible(false)]
		public virtual EmissionData Emission => _room.GetActualEmission(_variant);

		/// <summary>
		/// Gets the ventilation data describing the ventilation of the room.
		/// </summary>
		[Visible(false)]
		public virtual VentilationData Ventilation => _room.GetActualVentilation(_variant);

		/// <summary>
		/// Gets the organization data describing the usage of the room.
		/// </summary>
		[Visible(false)]
		public virtual OrganisationData Organization => _room.GetActualOrganization(_variant);

		/// <summary>
		/// Gets the room requirements data describing the conditions of the room.
		/// </summary>
		[Visible(false)]
		public virtual Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsData Requirements => _room.GetActualRoomRequirements(_variant);

		/// <summary>
		/// Gets the architectural data describing the architecture of the room.
		/// </summary>
		[Visible(false)]
		public virtual ArchitecturalData Architectural => _room.GetActualArchitectural(_variant);


        /// <summary>
        /// Gets the emission dhw data describing the room.
        /// </summary>
        [Visible(false)]
        public virtual EmissionDhwData EmissionDhw => _room.GetActualEmissionDhw(_variant);


        /// <summary>
        /// Gets the parent group of the room for the specified group definition.
        /// </summary>
        public virtual GroupBase GetParentGroup( Guid groupDefinitionId )
        {
            // A missing group throws instead of returning null, so scripts must not call this for
            // a group definition the room may not belong to.
            return _room.TryGetParentGroup( groupDefinitionId, out Group group ) ? (GroupBase) group.ModuleDataContainer : throw new InvalidOperationException( "Parent group not found" );
        }

		/// <summary>
		/// Gets the type of the associated building.
		/// </summary>
		[Visible(false)]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
		public virtual BuildingType GetBuildingType()
		{
			// Like the other getters here, the answer depends on the variant captured in Init, not
			// on the variant active when the method is called.
			return _room.GetBuildingType(_variant);
		}

		/// <summary>
		/// Gets the type of the neighboring space from the perspective of the room.
		/// </summary>
		[Visible(false)]
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
		public virtual AdjacentBuildingFunction GetBuildingFunction()
		{
			return _room.GetBuildingFunction(_variant);
		}

		/// <summary>
		/// Gets the design temperature for the specified conditions determined by the associated Building.
		/// </summary>
		public virtual double GetDesignTemperature(
			CalculationModuleType moduleType,
			SeasonType seasonType,
			TimeOfDayType timeOfDayType)
		{
			// The building that owns the room supplies the temperature; the room only passes the
			// conditions and the cached variant through.
			return _room.GetDesignTemperature(moduleType, seasonType, timeOfDayType, _variant);
		}

		/// <summary>
		/// Gets a value indicating whether this room is internal space according to the global positions.
		/// </summary>
		[Visible(false)]
		public virtual bool IsInternalSpace()
		{
			return _room.IsInternalSpace(_variant);
		}

		/// <summary>
		/// Gets the number of adjacent buildings of this room.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
		[Visible(false)]
		public virtual int GetAdjacentBuildingsCount(bool countOnlyDwellings)
		{
			return _room.GetAdjacentBuildingsCount(_variant, countOnlyDwellings);
		}

		/// <summary>
		/// Gets the maximum height of the room in [m].
		/// </summary>
		/// <param name="lengthType">
		/// The output height type. This could be the height, height (incl. ceiling), or the height
		/// in supply flow conditions (includes ceiling type)
		/// </param>
		public virtual double GetMaxHeight(LengthType lengthType)
		{
			return _room.GetMaxHeight(lengthType, _variant);
		}

		/// <summary>
		/// Gets the floor area of the room in [m2].
		/// </summary>
		/// <param name="areaType">The output area type. This could be the area or the useful area.</param>
		public virtual double GetFloorArea(AreaType areaType)
		{
			return _room.GetFloorArea(areaType, _variant);
		}

		/// <summary>
		/// Gets the volume of the room in [m3].
		/// </summary>
		/// <param name="volumeType">The volume type. This could be zero value or ventilation space.</param>
		public virtual double GetVolume(VolumeType volumeType)
		{
			return _room.GetVolume(volumeType, _variant);
		}

		/// <summary>
		/// Gets the control state of this room.
		/// </summary>
		/// <param name="projectData">projectData.</param>
		public virtual
			(ControlMode stateOfControl,
			DistributionNet connectedDistributionNetWithThermostaticControl,
			RoomBase roomConnectedDistributionNetWithThermostaticControl)
			GetControlMode(NativeProjectData projectData)
		{
			// Checked before any lookup so a missing project never looks like a room without
			// thermostatic control.
			if( projectData == null )
			{
				throw new ArgumentNullException(nameof(projectData));
			}

			ControlMode stateOfControl;
			IEnumerable<DistributionNet> adjacentDistributionNetsWithThermostaticControl =
				_room.GetDistributionNetsWithThermostaticControl(_variant).ToArray();
			DistributionNet distributionNetWithThermostaticControl = null;
			RoomBase roomWithThermostaticControlAssociatedWithDistributionNet = null;
			// Thermostatic control takes precedence: adaptive control is only looked at when no
			// thermostatic net is adjacent.
			if( adjacentDistributionNetsWithThermostaticControl.Any() )
			{
				// The mode is thermostatic even when no control room is found below; in that case
				// both returned references stay null.
				stateOfControl = ControlMode.RoomThermostat;
				(DistributionNet distributionNetWithThermostaticControl,
					RoomBase roomWithThermostaticControlAssociatedWithDistributionNet)[] otherModuleRoomsTuple =
					projectData
						.GetDistributionNetControlRooms()
						.ToArray();
				foreach( DistributionNet distributionNet in adjacentDistributionNetsWithThermostaticControl )
				{
					(DistributionNet distributionNetWithThermostaticControl,
						RoomBase roomWrapper) tuple =
						otherModuleRoomsTuple
							.FirstOrDefault(x => x.distributionNetWithThermostaticControl == distributionNet && x.roomWithThermostaticControlAssociatedWithDistributionNet != null);
					DistributionNet preferableDistributionNet = tuple.distributionNetWithThermostaticControl;
					RoomBase preferableRoomWrapper = tuple.roomWrapper;
					// A default tuple has a null net, which is how "no match for this net" shows
					// up here.
					if( null != preferableDistributionNet )
					{
						distributionNetWithThermostaticControl = distributionNet;
						roomWithThermostaticControlAssociatedWithDistributionNet = preferableRoomWrapper;
						// The first adjacent net, in the room's order, that has a control room
						// wins; later nets are ignored.
						break;
					}
				}
			}
			else
			{
				// With neither thermostatic nor adaptive nets, the room counts as passive and both
				// references are null.
				stateOfControl =
					_room.GetDistributionNetsWithAdaptiveControl(_variant).Any() ?
						ControlMode.Adaptive
						: ControlMode.PerRoom;
			}

			return (stateOfControl, distributionNetWithThermostaticControl, roomWithThermostaticControlAssociatedWithDistributionNet);
		}

		/// <summary>
		/// Gets a value indicating whether this room has a decentralized (DCV) mechanical
		/// ventilation system, because that DCV system could be simulated via a {CentralVentilationSpecification}
		/// </summary>
		public virtual bool TryGetCentralVentilation(CalculationModuleType moduleType, TimeOfDayType timeOfDayType,
			out CentralVentilationSpecification centralVentilationSpecification)
		{
			return
				_room.TryGetCentralVentilation(moduleType, timeOfDayType, _variant, out centralVentilationSpecification);
		}

		/// <summary>
		/// Converts the specified airflow rate to cubic meters per hour.
		/// </summary>
		/// <param name="moduleType">The module type.</param>
		/// <param name="airFlowRate">The airflow rate to be converted.</param>
		public virtual double ConvertAirFlowRateToMeter3PerHour(CalculationModuleType moduleType,
			AirFlowRateValue airFlowRate)
		{
			return _room.ConvertAirFlowRateToMeter3PerHour(moduleType, airFlowRate, _variant);
		}

		/// <summary>
		/// Tries to determine the net and exchange flow rates.
		/// </summary>
		/// <param name="moduleType">Type of the module.</param>
		/// <param name="timeOfDayType">Type of the time of day.</param>
		/// <param name="ventilationBalanceFlows">The net supply flow rate.</param>
		public virtual bool TryDetermineActualFlowRatesVentilation(CalculationModuleType moduleType,
			TimeOfDayType timeOfDayType,
			out VentilationBalanceFlows ventilationBalanceFlows)
		{
			return
				_room.TryDetermineActualFlowRatesVentilation(
					moduleType,
					timeOfDayType,
					_variant,
					out ventilationBalanceFlows);
		}

		/// <summary>
		/// Gets the position of the inner corners.
		/// </summary>
		public virtual BasicVector3D[] GetComfortCubeLocations()
		{
			return _room.GetComfortCubeLocations();
		}

		/// <summary>
		/// Gets the cell of the room
		/// </summary>
		public virtual Cell Cell => _room.Cell;

		/// <summary>
		/// Gets a value indicating whether this room is uncooled for the specified calculation module type.
		/// </summary>
		/// <param name="moduleType">Type of the module.</param>
		public virtual bool IsUncooledSpace(CalculationModuleType moduleType)
		{
			return _room.IsUncooledSpace(moduleType, _variant);
		}

		/// <summary>
		/// Gets the power in Watt for the specific IHG power (watt or watt/m2).
		/// </summary>
		/// <exception cref="ArgumentNullException">power.</exception>
		public virtual double GetPowerInWatt(IhgPower power)
		{
			if( power == null )
			{
				throw new ArgumentNullException(nameof(power));
			}

			// The power decides how to resolve itself against this room, for example multiplying a
			// per-area value by the room's area.
			return power.GetPowerInWatt(_room, _variant);
		}

		/// <summary>
		/// Gets the amount of power in Watt due to persons because there is an amount-of-persons determinant.
		/// </summary>
		/// <exception cref="ArgumentNullException">power.</exception>
		public virtual bool TryGetPowerInWatt(IhgPowerPersons power, out double powerInWatt)
		{
			if( power == null )
			{
				throw new ArgumentNullException(nameof(power));
			}

			// Returns false when the power cannot be resolved for this room, and powerInWatt then
			// holds whatever the power's own method set.
			return power.TryGetPowerInWatt(_room, _variant, out powerInWatt);
		}

		/// <summary>
		/// Gets the internal heat gain area which is the floor area limited to 60 m2.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
		public virtual double GetInternalHeatGainArea()
		{
			// The 60 m2 limit described above is applied by the room's area calculation for this
			// area type, not here.
			return GetFloorArea(AreaType.InternalHeatGainDimensions);
		}

		/// <summary>
		/// Tries to get power density of radiator/convector x in W/m2 as function of time of the day
		/// </summary>
		/// <param name="emissionDevice"></param>
		/// <param name="forHeating">true for heating; false for cooling</param>
		/// <param name="timeOfDayType"></param>
		/// <param name="power"></param>
		/// <returns></returns>
		public virtual bool TryGetEmissionPowerInWattPerMeter2(EmissionDevice emissionDevice, bool forHeating,
			TimeOfDayType timeOfDayType, out double power)
		{
			// A device that belongs to another room or variant throws instead of returning false;
			// false is kept for a missing power value.
			if( !_room.TryGetEmissionDeviceIndex(emissionDevice, _variant, out int emissionDeviceIndex) )
			{
				throw new InvalidOperationException("Emission device is not found in room");
			}

			bool success = SimplifiedInputDataContainerFacade.TryGetEmissionPowerInWattPerMeter2(_room,
				emissionDeviceIndex, forHeating, timeOfDayType, _variant, out PowerInWattPerMeter2 powerInWattPerMeter2);
			// The typed quantity is converted implicitly to a plain double for scripts.
			power = powerInWattPerMeter2;
			return success;
		}

		/// <summary>
		/// Tries to get heat flux in watt at design condition on radiator/convector x, heating or cooling as function of time
		/// </summary>
		/// <param name="emissionDevice"></param>
		/// <param name="forHeating">true for heating; false for cooling</param>
		/// <param name="timeOfDayType"></param>
		/// <param name="power"></param>
		/// <returns></returns>
		public virtual bool TryGetEmissionPowerInWatt(EmissionDevice emissionDevice, bool forHeating,
			TimeOfDayType timeOfDayType, out double power)
		{
			// Same rule as the per-area variant: an unknown device throws, and a missing value
			// returns false.
			if( !_room.TryGetEmissionDeviceIndex(emissionDevice, _variant, out int emissionDeviceIndex) )
			{
				throw new InvalidOperationException("Emission device is not found in room");
			}

			bool success = SimplifiedInputDataContainerFacade.TryGetEmissionPowerInWatt(_room, emissionDeviceIndex,
				forHeating, timeOfDayType, _variant, out PowerInWatt powerInWatt);
			power = powerInWatt;
			return success;
		}

		/// <summary>
		/// Gets the setpoint of radiator/convector x deviceOne in C as function of time of the day
		/// </summary>
		public virtual double GetSetpointTemperaturesHeating(EmissionDevice emissionDevice,
			CalculationModuleType moduleType, TimeOfDayType timeOfDayType)
		{
			if( emissionDevice == null )
			{
				throw new ArgumentNullException(nameof(emissionDevice));
			}

			// VAV devices carry their own setpoints and skip the room's device index lookup, so
			// they need not be indexed in the room.
			if( emissionDevice.IsVavDevice )
			{
				return
					emissionDevice.SetPointTemperaturesHeating.GetSetPointTemperature(moduleType, _room, true, timeOfDayType, _variant);
			}

			// Non-VAV devices are looked up by index; an unknown device or a missing setpoint both
			// throw instead of returning a default.
			if( !_room.TryGetEmissionDeviceIndex(emissionDevice, _variant, out int emissionDeviceIndex) )
			{
				throw new InvalidOperationException("Emission device is not found in room");
			}

			bool success = SimplifiedInputDataContainerFacade.TryGetEmissionSetpoint(
				_room,
				emissionDeviceIndex,
				true,
				timeOfDayType,
				_variant,
				out AirTemperature airTemperature);
			if( !success )
			{
				throw new InvalidOperationException("Setpoint of emission device is not found");
			}

			return airTemperature;
		}

		/// <summary>
		/// Gets the setpoint of radiator/convector x deviceOne in C as function of time of the day
		/// </summary>
		public virtual double GetSetpointTemperaturesCooling(EmissionDevice emissionDevice,
			CalculationModuleType moduleType, TimeOfDayType timeOfDayType)
		{
			if( emissionDevice == null )
			{
				throw new ArgumentNullException(nameof(emissionDevice));
			}

			// Same path split as the heating setpoint, with the heating flag set to false.
			if( emissionDevice.IsVavDevice )
			{
				return
					emissionDevice.SetPointTemperaturesCooling.GetSetPointTemperature(moduleType, _room, false, timeOfDayType, _variant);
			}

			if( !_room.TryGetEmissionDeviceIndex(emissionDevice, _variant, out int emissionDeviceIndex) )
			{
				throw new InvalidOperationException("Emission device is not found in room");
			}

			bool success = SimplifiedInputDataContainerFacade.TryGetEmissionSetpoint(
				_room,
				emissionDeviceIndex,
				false,
				timeOfDayType,
				_variant,
				out AirTemperature airTemperature);
			if( !success )
			{
				throw new InvalidOperationException("Setpoint of emission device is not found");
			}

			return airTemperature;
		}

		/// <summary>
		/// Gets the usable first level Service Locator helper class getting the room's connected facades.
		/// </summary>
		protected internal virtual ISimplifiedInputDataContainerFacade SimplifiedInputDataContainerFacade
		{
			get
			{
				// Resolved on every access instead of cached, so the current registration is
				// always used and the serialized object holds no reference to it.
				return ServiceLocator.Container.Resolve<ISimplifiedInputDataContainerFacade>();
			}
		}

		/// <summary>
		/// Gets a value indicating whether current room has active ceiling with thermal gentle emission
		/// </summary>
		public virtual bool HasLayeredThermalActiveCeiling
		{
			get
			{
				return _room.HasLayeredThermalActiveCeiling(_variant);
			}
		}

		/// <summary>
		/// Gets a value indicating whether current room has active floor with thermal gentle emission
		/// </summary>
		public virtual bool HasLayeredThermalActiveFloor
		{
			get
			{
				return _room.HasLayeredThermalActiveFloor(_variant);
			}
		}

		/// <summary>
		/// Gets polynomial coefficients c0 + ... + cn (incl. conversion from m3/s to 1/h)
		/// </summary>
		public virtual double[]
			GetFlowRatePolynomialCoefficientsForUnitOnePerHour(AirFlowRateWindDependent airflowRateWindDependent)
		{
			if( airflowRateWindDependent == null )
			{
				throw new ArgumentNullException(nameof(airflowRateWindDependent));
			}

			return airflowRateWindDependent.GetPolynomialCoefficientsForUnitOnePerHour(_room, _variant);
		}

		/// <summary>
		/// Gets a value indicating whether the room possesses ventilation suited for ventilation heat recovery
		/// So: there is intake or exhaust air, no recirculation, and system type C or D
		/// </summary>
		public virtual bool HasAirHandling
		{
			get
			{
				return _room.HasAirHandling(_variant);
			}
		}

		/// <summary>
		/// Gets the ventilation system type of the room.
		/// </summary>
		public virtual VentilationSystemType VentilationSystemType
		{
			get
			{
				return _room.GetVentilationSystemType(_variant);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the room possesses decentralized heat recovery because a
		/// {VentilationHeatRecovery} can be fixed with {DcvSingleRoomControlStrategy}.
		/// </summary>
		public virtual bool HasDecentralizedHeatRecovery
		{
			get
			{
				return _room.HasDecentralHeatRecovery(_variant);
			}
		}

		/// <summary>
		/// For decentralized flows between two rooms in the calculation server the net supply flow rate should
		/// be identical in both rooms. This method determines to correct net supply flow rate to be used.
		/// </summary>
		/// <param name="moduleType">The module type to be determined</param>
		/// <param name="timeOfDayType">The time of day type.</param>
		/// <param name="adjacentRoom">The other room.</param>
		public virtual double DetermineNetSupplyFlowRateByAirExchangeWithRoom(CalculationModuleType moduleType,
			TimeOfDayType timeOfDayType, RoomBase adjacentRoom)
		{
			// The adjacent room is unwrapped to its domain Room; a null adjacent room is passed on
			// as null.
			return
				_room.DetermineNetSupplyFlowRateByAirExchangeWithRoom(moduleType, timeOfDayType,
					GetWrappedDataContainer(adjacentRoom), _variant);
		}

		/// <summary>
		/// For decentralized flows between two rooms in the calculation server the exchange flow rate should
		/// be identical in both rooms. This method determines to correct exchange flow rate to be used.
		/// </summary>
		/// <param name="moduleType">The module type to be determined</param>
		/// <param name="adjacentRoom">The other room.</param>
		public virtual double DetermineExchangeFlowRateByAirExchangeWithRoom(CalculationModuleType moduleType,
			RoomBase adjacentRoom)
		{
			return
				_room.DetermineExchangeFlowRateByAirExchangeWithRoom(moduleType, GetWrappedDataContainer(adjacentRoom),
					_variant);
		}

		/// <summary>
		/// Gets a value indicating whether room has valid boundary conditions with the neighboring room.
		/// </summary>
		/// <param name="adjacentRoom">The other room.</param>
		public virtual bool GetHasValidBoundaryConditions(RoomBase adjacentRoom)
		{
			return _room.HasValidBoundaryConditions(GetWrappedDataContainer(adjacentRoom), _variant);
		}

		/// <summary>
		/// Gets the wrapped data container.
		/// </summary>
		/// <param name="room">The room.</param>
		private static Room GetWrappedDataContainer(RoomBase room)
		{
			// The cast throws InvalidCastException for any RoomBase that is not a ModuleRoom; null
			// passes through as null.
			return (Room) ((ModuleRoom) room)?.WrappedDataContainer;
		}
	}
}
