/*
 * Models a room as a domain object whose state lives in DomainProperty fields. Six aspects
 * (emission, ventilation, organisation, room requirements, architectural and hot water emission)
 * each resolve per-variant data, and the GetActual methods throw a DiagnosticException when a
 * variant has none. The room owns one cell, and the cell's faces yield the building parts from
 * which floor, envelope and facade areas, adjacency, internal-space checks and aspect-based
 * constructions are derived. Building, EPG space and parent groups are looked up in the current
 * project version once and then cached on the room. Air flows in any listed unit are converted to
 * m³/h here, and the template, library, module-aspect and result members serve the data container
 * interfaces.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    [Serializable]
	[TypeName(Name = "Room", ResourceType = typeof(Gardavik.NuoGui.DomainModel.Properties.PublicResources))]
    public partial class Room : NamedDomainObject, IRoom, IDataContainer, IUniqueObject, IPartOfGroups
    {
        /// <summary>
        /// Fallback values for the room number and the calculation flag. They are declared with
        /// new, so they hide any same-named members of the base class.
        /// </summary>
        public new static readonly string DefaultRoomNumber = string.Empty;
        public new static readonly bool DefaultUseInCalculations = true;

        #region domain properties

        /// <summary>
        /// Identity of the room. The constructor gives it a new Guid, and it is exposed through
        /// ObjectId.
        /// </summary>
        private readonly DomainProperty<Guid>
                _objectId;

        private readonly DomainProperty<Aspect<EmissionData, EmissionTemplate>>
                _emission;

        private readonly DomainProperty<Aspect<VentilationData, VentilationTemplate>>
            _ventilation;

        private readonly DomainProperty<Aspect<OrganisationData, OrganizationTemplate>>
            _organization;

        private readonly DomainProperty<Aspect<RoomRequirementsData, RoomRequirementsTemplate>> 
            _roomRequirements;

        private readonly DomainProperty<Aspect<ArchitecturalData, ArchitecturalTemplate>> 
            _architectural;

        private readonly DomainProperty<Aspect<EmissionDhwData, EmissionDhwTemplate>>
            _emissionDhw;


        /// <summary>
        /// Cache behind GetBuilding. It stays null until the first lookup, and its property is
        /// marked not to be persisted.
        /// </summary>
        private readonly DomainProperty<Building>
                _cachedBuilding = new DomainProperty<Building>(nameof(CachedBuilding), false, null);

        /// <summary>
        /// Cache behind GetEpgSpace, filled the same way as the building cache.
        /// </summary>
        private readonly DomainProperty<EpgSpace>
                _cachedEpgSpace = new DomainProperty<EpgSpace>(nameof(CachedEpgSpace), false, null);

        private readonly DomainProperty<VolumeInfo>
                _volumeInfo = new DomainProperty<VolumeInfo>(nameof(VolumeInfo), true);

        private readonly DomainStringProperty
        	_roomNumber = new DomainStringProperty(nameof(RoomNumber), DefaultRoomNumber);

        private readonly DomainProperty<Cell>
        	_cell;

        private readonly DomainProperty<InputStateType>
        	_inputState = new DomainProperty<InputStateType>(nameof(InputState), false);

        private readonly DomainProperty<bool>
            _useInCalculations = new DomainProperty<bool>(nameof(UseInCalculations), false, DefaultUseInCalculations);

        private readonly DomainProperty<IAssociationCollection<RoomAspect>>
            _moduleAspects = new DomainProperty<IAssociationCollection<RoomAspect>>(nameof(ModuleAspects), true);

        private readonly DomainProperty<IAssociationCollection<RoomResult>>
            _moduleResults = new DomainProperty<IAssociationCollection<RoomResult>>(nameof(ModuleResults), true);

        #endregion

        /// <summary>
        /// Parent groups keyed by group definition id. A null value records a lookup that found no
        /// group, so the search is not repeated. AddParentGroup overwrites such an entry, and
        /// GetParentGroups skips it.
        /// </summary>
        private readonly Dictionary<Guid, Group> _parentGroups = new Dictionary<Guid, Group>();

        /// <summary>
        /// Creates a room with no cell, through the cell constructor.
        /// </summary>
        public Room()
            : this(null)
        {
        }

        /// <summary>
        /// Builds every domain property. The object id starts as a fresh Guid, and the cell is the
        /// given one, which may be null.
        /// </summary>
        public Room(Cell cell) 
        {
            _objectId = new DomainProperty<Guid>(nameof(ObjectId), false, Guid.NewGuid());
            _cell = new DomainProperty<Cell>(nameof(Cell), false, cell);

            // Points the cell back at this room so the link is held on both sides. The Cell setter
            // keeps that link when the cell is later replaced.
            if (cell != null)
            {
                cell.Room = this;
            }

            _emission = new DomainProperty<Aspect<EmissionData, EmissionTemplate>>(
                nameof(Emission), true);

            _ventilation = new DomainProperty<Aspect<VentilationData, VentilationTemplate>>(
                nameof(Ventilation), true);

            _organization = new DomainProperty<Aspect<OrganisationData, OrganizationTemplate>>(
                nameof(Organisation), true);

            _roomRequirements = new DomainProperty<Aspect<RoomRequirementsData, RoomRequirementsTemplate>>(
                nameof(RoomRequirements), true);

            _architectural = new DomainProperty<Aspect<ArchitecturalData, ArchitecturalTemplate>>(
                nameof(Architectural), true);

            _emissionDhw = new DomainProperty<Aspect<EmissionDhwData, EmissionDhwTemplate>>(
                nameof(EmissionDhw), true);

        }


        #region properties

        [Persistence(false)]
        public virtual Building CachedBuilding
        {
            get => _cachedBuilding.Value;
            set => _cachedBuilding.Value = value;
        }

        [Persistence(false)]
        public virtual EpgSpace CachedEpgSpace
        {
            get => _cachedEpgSpace.Value;
            set => _cachedEpgSpace.Value = value;
        }

        /// <summary>
        /// Resolved from the project manager on every access, so lookups always use the version
        /// that is current when they run.
        /// </summary>
        private static ProjectVersion ProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;

        public virtual string RoomNumber
        {
            // A null stored number reads as an empty string, so callers never see null here.
            get => _roomNumber.Value ?? string.Empty;
            set => _roomNumber.Value = value;
        }

        public virtual VolumeInfo VolumeInfo
        {
            get => _volumeInfo.Value;
            set => _volumeInfo.Value = value;
        }

        public virtual Guid ObjectId
        {
            get => _objectId.Value;
            set => _objectId.Value = value;
        }

        /// <summary>
        /// Maps an aspect data type to the aspect that holds it; for example,
        /// GetAspect&lt;EmissionData&gt;() returns Emission. Any type outside the six aspect data
        /// types returns null.
        /// </summary>
        public virtual IAspect GetAspect<TData>()
            where TData : DomainObject, ILibraryItemUser
        {
            Type type = typeof(TData);

            if (type == typeof(RoomRequirementsData))
            {
                return RoomRequirements;
            }
            else if (type == typeof(OrganisationData))
            {
                return Organisation;
            }
            else if (type == typeof(ArchitecturalData))
            {
                return Architectural;
            }
            else if (type == typeof(VentilationData))
            {
                return Ventilation;
            }
            else if (type == typeof(EmissionData))
            {
                return Emission;
            }
            else if (type == typeof(EmissionDhwData))
            {
                return EmissionDhw;
            }
            else
            {
                return null;
            }
        }

        [ExposedDataUsage(ExposedDataType.EmissionSchedules)]
        public virtual Aspect<EmissionData, EmissionTemplate> Emission
        {
            get => _emission.Value;
            set => _emission.Value = value;
        }

        [ExposedDataUsage(ExposedDataType.EquipmentSchedules | ExposedDataType.LightingSchedules | ExposedDataType.PeopleSchedules)]
        public virtual Aspect<VentilationData, VentilationTemplate> Ventilation
        {
            get => _ventilation.Value;
            set => _ventilation.Value = value;
        }

        [ExposedDataUsage(ExposedDataType.EquipmentSchedules | ExposedDataType.LightingSchedules | ExposedDataType.PeopleSchedules| ExposedDataType.AvailabilityLightingSchedules | ExposedDataType.AvailabilityEquipmentSchedules)]
        public virtual Aspect<OrganisationData, OrganizationTemplate> Organisation
        {
            get => _organization.Value;
            set => _organization.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.Geometries)]
        public virtual Aspect<RoomRequirementsData, RoomRequirementsTemplate> RoomRequirements
        {
            get => _roomRequirements.Value;
            set => _roomRequirements.Value = value;
        }

        public virtual Aspect<ArchitecturalData, ArchitecturalTemplate> Architectural
        {
            get => _architectural.Value;
            set => _architectural.Value = value;
        }

        [CalculationModuleUsage(CalculationModuleType.Emission_Dhw)]
        public virtual Aspect<EmissionDhwData, EmissionDhwTemplate> EmissionDhw
        {
            get => _emissionDhw.Value;
            set => _emissionDhw.Value = value;
        }

        /// <summary>
        /// The cell being owned by this room.
        /// </summary>
        public virtual Cell Cell
        {
            get => _cell.Value;
            // Keeps the back reference in step. The old cell's Room is cleared, the new cell is
            // stored, and the new cell is pointed at ThisOrProxy. Assigning the same cell again
            // changes nothing.
            set
            {
                if (this.Cell != value)
                {
                    if (this.Cell != null)
                    {
                        this.Cell.Room = null;
                    }

                    _cell.Value = value;

                    if (this.Cell != null)
                    {
                        this.Cell.Room = (Room)ThisOrProxy;
                    }
                }
            }
        }

        public virtual InputStateType InputState
        {
            get => _inputState.Value;
            set => _inputState.Value = value;
        }

        /// <summary>
        /// Indicates whether the room should be part of calculations.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Geometries)]
        [ExposedDataUsage(ExposedDataType.UseInCalculations)]
        public virtual bool UseInCalculations
        {
            get => _useInCalculations.Value;
            set => _useInCalculations.Value = value;
        }

        public virtual IAssociationCollection<RoomAspect> ModuleAspects
        {
            get => _moduleAspects.Value;
            protected set => _moduleAspects.Value = value;
        }

        public virtual IAssociationCollection<RoomResult> ModuleResults
        {
            get => _moduleResults.Value;
            protected set => _moduleResults.Value = value;
        }

        #endregion

        /// <summary>
        /// With name "Kitchen" and number "1.02" this gives "1.02 - Kitchen". With only one of the
        /// two set, that value alone is returned, and with neither it returns an empty string.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Name))
            {
                return string.IsNullOrEmpty(this.RoomNumber) ? string.Empty : this.RoomNumber;
            }
            else
            {
                return string.IsNullOrEmpty(this.RoomNumber) ? this.Name : this.RoomNumber + " - " + this.Name;
            }
        }

        /// <summary>
        /// On a cache miss, searches the current version's groups of this definition for the one
        /// associated with this room and caches the answer, null included. SingleOrDefault throws
        /// when the room is associated with more than one group of that definition.
        /// </summary>
        public virtual bool TryGetParentGroup(Guid groupDefinitionId, out Group group)
        {

            if (!_parentGroups.TryGetValue(groupDefinitionId, out group))
            {
                Room thisRoom = (Room)ThisOrProxy;

                group = ProjectVersion.GetGroups(groupDefinitionId).SingleOrDefault(g => g.IsAssociated(thisRoom));
                _parentGroups.Add(groupDefinitionId, group);

            }

            return group != null;
        }

        public virtual void AddParentGroup(Group group)
        {
            // Replaces any cached entry for the group's definition, including a recorded miss.
            _parentGroups[group.DefinitionId] = group;
        }

        public virtual void RemoveParentGroup(Group group)
        {
            // Drops the entry entirely, so the next TryGetParentGroup for this definition searches
            // the project again.
            _parentGroups.Remove(group.DefinitionId);
        }

        public virtual IEnumerable<Group> GetParentGroups()
        {
            // Null values are recorded misses, not groups, so they are left out.
            return _parentGroups.Values.Where(g => g != null);
        }

        /// <summary>
        /// Each GetActual method returns the aspect's data for the variant. It throws a
        /// DiagnosticException carrying the aspect when the variant has no data.
        /// </summary>
        public virtual ArchitecturalData GetActualArchitectural(Variant variant)
        {
            return this.Architectural.GetActualData(variant)
                   ?? throw new DiagnosticException(ErrorKey.ArchitecturalDataNotFound, this.Architectural);
        }

        public virtual EmissionData GetActualEmission(Variant variant)
        {
            return this.Emission.GetActualData(variant)
                   ?? throw new DiagnosticException(ErrorKey.EmissionDataNotFound, this.Emission);
        }

        /// <summary>
        /// Uses the current variant of the current project version.
        /// </summary>
        public virtual EmissionData ActualEmission => GetActualEmission(ProjectVersion.CurrentVariant);

        /// <summary>
        /// The building must take part in calculations. The room's own UseInCalculations flag is
        /// consulted only when useOnlyBuildingIsCalculated is false.
        /// </summary>
        public virtual bool IsCalculated(bool useOnlyBuildingIsCalculated = false)
        {
            return GetBuilding().UseInCalculations && (useOnlyBuildingIsCalculated || UseInCalculations);
        }

        public virtual OrganisationData GetActualOrganization(Variant variant)
        {
            return this.Organisation.GetActualData(variant) 
                   ?? throw new DiagnosticException(ErrorKey.OrganisationDataNotFound, this.Organisation);
        }

        public virtual RoomRequirementsData GetActualRoomRequirements(Variant variant)
        {
            return this.RoomRequirements.GetActualData(variant)
                   ?? throw new DiagnosticException(ErrorKey.RoomRequirementsDataNotFound, this.RoomRequirements);
        }

        public virtual VentilationData GetActualVentilation(Variant variant)
        {
            return this.Ventilation.GetActualData(variant)
                   ?? throw new DiagnosticException(ErrorKey.VentilationDataNotFound, this.Ventilation);
        }

        public virtual EmissionDhwData GetActualEmissionDhw(Variant variant)
        {
            return this.EmissionDhw.GetActualData(variant)
                   ?? throw new DiagnosticException(ErrorKey.EmissionDhwDataNotFound, this.EmissionDhw);
        }

        public virtual UsageFunction UsageFunction(Variant variant)
        {
            return GetActualOrganization(variant).UsageFunction;
        }

        public virtual RoomType GetRoomType(Variant variant)
        {
            return this.Organisation.GetActualData(variant).RoomType;
        }

        public virtual void SetRoomType(Variant variant, RoomType roomType)
        {
            this.GetActualOrganization(variant).RoomType = roomType;
        }

        /// <summary>
        /// The count comes from the person density in the variant's ventilation data, which
        /// receives this room as ThisOrProxy.
        /// </summary>
        public virtual double NumberOfPersons(Variant variant)
        {
            return GetActualVentilation(variant).PersonDensity.NumberOfPersons((Room)ThisOrProxy, variant);
        }

        /// <summary>
        /// Local heat generation takes precedence and gives LocalHeating; otherwise a
        /// non-residential room gives OfficeOrRetail. A residential room maps its building's style:
        /// detached, semi-detached and row houses give RowDwelling, and the apartment styles give
        /// PiledBuilding. PiledBuilding is also the result when the building has no design
        /// conditions.
        /// </summary>
        public virtual BuildingType GetBuildingType(Variant variant)
        {
            BuildingType buildingType = BuildingType.PiledBuilding;

            if (GetActualEmission(variant).HasLocalHeatGeneration)
            {
                buildingType = BuildingType.LocalHeating;
            }
            else if (!this.IsResidential(variant))
            {
                buildingType = BuildingType.OfficeOrRetail;
            }
            else
            {
                BuildingDesignConditions buildingDesignConditions = GetBuilding().GetActualBuildingRequirements(variant).Conditions;

                if (buildingDesignConditions != null)
                {
                    switch (buildingDesignConditions.BuildingStyle)
                    {
                        case BuildingStyle.Detached:
                        case BuildingStyle.SemiDetached:
                        case BuildingStyle.RowHouse:
                            buildingType = BuildingType.RowDwelling;
                            break;
                        case BuildingStyle.ApartmentTwoNeighbors:
                        case BuildingStyle.ApartmentThreeNeighbors:
                        case BuildingStyle.ApartmentFourOrMoreNeighbors:
                        case BuildingStyle.ApartmentBuilding:
                            buildingType = BuildingType.PiledBuilding;
                            break;
                        default:
                            // Any building style not listed above throws rather than falling back
                            // to a type.
                            throw DomainObject.CreateValueNotHandledException(buildingDesignConditions.BuildingStyle);
                    }
                }
            }
            return buildingType;
        }

        public virtual AdjacentBuildingFunction GetBuildingFunction(Variant variant)
        {
            return this.IsResidential(variant)
                ? AdjacentBuildingFunction.ResidentialBuilding
                : AdjacentBuildingFunction.OtherBuilding;
        }

        public virtual int GetAdjacentBuildingsCount(Variant variant, bool countOnlyDwellings)
        {
            return GetAdjacentDwellingsCountGeometry(variant, countOnlyDwellings);
        }

        /// <summary>
        /// Counts distinct buildings, other than this room's own, that are reached through the
        /// rooms on the far side of its parts, child parts included. Parts with no room on the far
        /// side are skipped. With countOnlyDwellings, only wall-like parts and residential
        /// neighbouring rooms count. Example: two walls to rooms of one other building and one wall
        /// to a third building give 2.
        /// </summary>
        private int GetAdjacentDwellingsCountGeometry(Variant variant, bool countOnlyDwellings)
        {
            Building building = this.GetBuilding();
            Room proxiedThisRoom = (Room) this.ThisOrProxy;

            return this.GetBuildingParts().Where(x => !countOnlyDwellings || x.IsWallLike).Select(x => x.GetOtherRoom(proxiedThisRoom)).Where(x => x != null && (!countOnlyDwellings || x.IsResidential(variant))).Select(x => x.GetBuilding()).Distinct().Where(x => x != building).Count();
        }

        /// <summary>
        /// Found on first use and cached. Single throws unless exactly one building of the current
        /// version is associated with this room.
        /// </summary>
        public virtual Building GetBuilding()
        {
            if (this.CachedBuilding == null)
            {
                this.CachedBuilding = ProjectVersion.Buildings.Single(x => x.IsAssociatedToRoom((Room)this.ThisOrProxy));
            }

            return this.CachedBuilding;
        }

        /// <summary>
        /// Same lazy lookup as GetBuilding, over the EPG spaces; it throws unless exactly one space
        /// matches.
        /// </summary>
        public virtual EpgSpace GetEpgSpace()
        {
            if (this.CachedEpgSpace == null)
            {
                this.CachedEpgSpace = ProjectVersion.EpgSpaces.Single(x => x.IsAssociatedToRoom((Room)this.ThisOrProxy));
            }

            return this.CachedEpgSpace;
        }

        /// <summary>
        /// Unheated when the room type is sunspace or strongly ventilated space, or when the
        /// emission data has no heat emission.
        /// </summary>
        public virtual bool IsUnheatedSpace(Variant variant)
        {
            return this.IsUnconditionedSpaceAccordingToRoomType(variant) || this.IsUnheatedSpaceAccordingToEmission(variant);
        }

        public virtual bool IsSunspace(Variant variant)
        {
            return GetRoomType(variant) == RoomType.Sunspace;
        }

        public virtual bool IsStronglyVentilatedSpace(Variant variant)
        {
            return GetRoomType(variant) == RoomType.StronglyVentilatedSpace;
        }

        /// <summary>
        /// Unlike IsUnheatedSpace, ignores the room type. A sunspace with heat emission therefore
        /// counts as heated here.
        /// </summary>
        public virtual bool IsUnheatedSpaceForEpg(Variant variant)
        {
            return this.IsUnheatedSpaceAccordingToEmission(variant);
        }
        
        private bool IsUnconditionedSpaceAccordingToRoomType(Variant variant)
        {
            return this.IsSunspace(variant) || this.IsStronglyVentilatedSpace(variant);
        }

        private bool IsUnheatedSpaceAccordingToEmission(Variant variant)
        {
            return !GetActualEmission(variant).HasHeatEmission;
        }

        public virtual bool IsUncooledSpace(CalculationModuleType moduleType, Variant variant)
        {
            return this.IsUnconditionedSpaceAccordingToRoomType(variant) ||
                   this.IsUncooledSpaceAccordingToEmission(moduleType, variant);
        }

        /// <summary>
        /// EnergyBalance decides by HasCooling. Ventilation_Cooling, LoadTables_Heating and
        /// BuildingSimulation decide by HasColdEmission. Every other module throws.
        /// </summary>
        private bool IsUncooledSpaceAccordingToEmission(CalculationModuleType moduleType, Variant variant)
        {
            switch (moduleType)
            {
                case CalculationModuleType.EnergyBalance:
                    return !GetActualEmission(variant).HasCooling;
                case CalculationModuleType.Ventilation_Cooling:
                case CalculationModuleType.LoadTables_Heating:
                case CalculationModuleType.BuildingSimulation:
                    return !GetActualEmission(variant).HasColdEmission;
                default:
                    throw new ArgumentOutOfRangeException("moduleType");
            }
        }

        public virtual bool IsResidential(Variant variant)
        {
            return GetActualOrganization(variant).IsResidential;
        }


        public virtual bool IsHabitable(Variant variant)
        {
            return GetActualOrganization(variant).IsHabitable;
        }

        public virtual bool HasAirHandling(Variant variant)
        {
            EmissionData emissionData = GetActualEmission(variant);
            // Mechanical supply counts only when an air handling unit is set on the emission data
            // and that unit's data reports mechanical air supply.
            return emissionData.AirHandlingUnit != null && emissionData.AirHandlingUnit.Data.HasMechanicalAirSupply;
        }

        public virtual bool HasAdaptiveTemperatureLimitsControl(Variant variant)
        {
            return GetActualEmission(variant).HasAdaptiveTemperatureLimitsControl;
        }

        /// <summary>
        /// Returns emission device at the specified index. When the device is a VAV device, the VAV device skipped.
        /// </summary>
        /// <param name="deviceIndex">Index being returned</param>
        /// <param name="variant"></param>
        /// <param name="emissionDevice">The emission device at the specified index or null</param>
        /// <returns></returns>
        public virtual bool TryGetEmissionDevice(int deviceIndex, Variant variant,
            out EmissionDevice emissionDevice)
        {
            // Indices count non-VAV devices only. With devices [R1, VAV, R2], index 1 gives R2,
            // and index 2 gives null and false.
            EmissionDevice[] emissionDevices = GetActualEmission(variant).EmissionDevices.Where(x => !x.IsVavDevice).ToArray();

            emissionDevice = deviceIndex < emissionDevices.Length ? emissionDevices[deviceIndex] : null;

            return emissionDevice != null;
        }

        /// <summary>
        /// Returns the index of the specified emission device. Skips VAV devices
        /// </summary>
        /// <param name="emissionDevice">The emission device</param>
        /// <param name="variant"></param>
        /// <returns>Index of the emission device</returns>
        public virtual bool TryGetEmissionDeviceIndex(EmissionDevice emissionDevice, Variant variant, out int deviceIndex)
        {
            EmissionDevice[] emissionDevices = GetActualEmission(variant).EmissionDevices.Where(x => !x.IsVavDevice).ToArray();
            // FindIndex gives -1 when the device is absent or is a VAV device, because VAV devices
            // are not in the list.
            deviceIndex = Array.FindIndex(emissionDevices, x => x == emissionDevice);

            return deviceIndex > -1;
        }

        public virtual IEnumerable<DistributionNet> GetDistributionNetsWithThermostaticControl(
            Variant variant)
        {
            // Only heating nets are considered, and ToArray fixes the selection at call time.
            return GetActualEmission(variant).GetAllNets(SystemType.Heating).Where(net => net.Data.ControlMode == ControlMode.RoomThermostat).ToArray();
        }

        public virtual IEnumerable<DistributionNet> GetDistributionNetsWithAdaptiveControl(Variant variant)
        {
            return GetActualEmission(variant).GetAllNets(SystemType.Heating).Where(net => net.Data.ControlMode == ControlMode.Adaptive).ToArray();
        }

        public virtual bool HasLayeredThermalActiveCeiling(Variant variant)
        {
            // Child parts are included. A part counts only when it is a ceiling as seen from this
            // room and has a construction for the variant.
            return this.GetBuildingParts().Any(part =>
            {
                Construction construction = part.GetActualConstruction(variant);
                return part.IsCeiling((IRoom)ThisOrProxy) && construction != null && construction.Data.IsLayeredThermalActive;
            });
        }

        public virtual bool HasLayeredThermalActiveFloor(Variant variant)
        {
            return this.GetBuildingParts().Any(part =>
            {
                Construction construction = part.GetActualConstruction(variant);
                return part.IsFloor((IRoom)ThisOrProxy) && construction != null && construction.Data.IsLayeredThermalActive;
            });
        }

        /// <summary>
        /// True when every main part passes. A part with a room on the far side passes unless that
        /// room is strongly ventilated. A part without one passes when it is a floor of this room,
        /// or when its boundary is neither outside air nor strongly ventilated space. A room with
        /// no main parts counts as internal, because All over an empty set is true.
        /// </summary>
        public virtual bool IsInternalSpace(Variant variant)
        {
            return this.GetMainBuildingParts().All(part =>
            {
                var result = part.DetermineBoundary((Room)ThisOrProxy, variant);
                var boundaryCondition = result.Boundary;
                var boundingRoom = result.AdjacentRoom;

                if (boundingRoom != null)
                {
                    return !boundingRoom.IsStronglyVentilatedSpace(variant);
                }

                return part.IsFloor((IRoom)ThisOrProxy) || boundaryCondition.Type != BoundaryConditionType.OutsideAir &&
                       boundaryCondition.Type !=
                       BoundaryConditionType.StronglyVentilatedSpace;
            });
        }

        public virtual bool IsBasement(Variant variant)
        {
            // Only main parts are checked; child parts cannot make a room a basement.
            return this.GetMainBuildingParts().Any(part => part.IsBasementWall(variant));
        }

        /// <summary>
        /// One part per face of the cell, in face order, returned as a new list on each call.
        /// </summary>
        public virtual IList<BuildingPart> GetMainBuildingParts()
        {
            return this.Cell.Faces.Select(face => face.BuildingPart).ToList();
        }

        public virtual IList<BuildingPart> GetBuildingParts()
        {
            return DetermineBuildingParts();
        }

        /// <summary>
        /// Main parts come first, followed by the parts of every nested child face, reached through
        /// GetDeepAllChildFaces on each face.
        /// </summary>
        private IList<BuildingPart> DetermineBuildingParts()
        {
            IList<BuildingPart> mainParts = GetMainBuildingParts();
            IEnumerable<BuildingPart> childParts = this.Cell.Faces.SelectMany(face => face.GetDeepAllChildFaces()).Select(face => face.BuildingPart);

            return mainParts.Concat(childParts).ToList();
        }

        /// <summary>
        /// For an envelope part, the boundary type chooses the construction. Outside air,
        /// unconditioned or strongly ventilated space, crawl space, ground and water use the
        /// envelope construction for the part type and its orientation from north. Identical-room
        /// and user-defined boundaries use the inside construction with this room's type on both
        /// sides. Another building uses the other-building construction. A part with no boundary
        /// falls back to the envelope construction.
        /// </summary>
        public virtual Construction GetConstructionBasedOnAspect(BuildingPart buildingPart,
            Variant variant)
        {
            if (buildingPart == null)
            {
                throw new ArgumentNullException("buildingPart");
            }

            Construction constructionBasedOnAspect = null;

            if (buildingPart.IsEnvelopePart)
            {
                BoundaryConditions boundaryConditions = buildingPart.DetermineBoundary(variant);

                if (boundaryConditions != null)
                {
                    switch (boundaryConditions.Type)
                    {
                        case BoundaryConditionType.OutsideAir:
                        case BoundaryConditionType.UnconditionedSpace:
                        case BoundaryConditionType.StronglyVentilatedSpace:
                        case BoundaryConditionType.CrawlSpace:
                        case BoundaryConditionType.Ground:
                        case BoundaryConditionType.Water:
                            constructionBasedOnAspect = GetActualArchitectural(variant).Envelope.GetConstruction(
                                buildingPart.BuildingPartType,
                                buildingPart.GetOrientationFromNorth((Room)this.ThisOrProxy));
                            break;
                        case BoundaryConditionType.IdenticalRoom:
                        case BoundaryConditionType.UserDefined:
                            constructionBasedOnAspect = GetActualArchitectural(variant).Inside.GetConstruction(
                                buildingPart.BuildingPartType, this.GetRoomType(variant), this.GetRoomType(variant));
                            break;
                        case BoundaryConditionType.OtherBuilding:
                            constructionBasedOnAspect = GetActualArchitectural(variant).Inside.GetConstructionAdjacentToOtherBuilding(buildingPart.BuildingPartType);
                            break;
                        default:
                            // Any other boundary type throws, so a new type needs its own case
                            // here.
                            throw DomainObject.CreateValueNotHandledException(boundaryConditions.Type);
                    }
                }
                else
                {
                    constructionBasedOnAspect = GetActualArchitectural(variant).Envelope.GetConstruction(
                        buildingPart.BuildingPartType,
                        buildingPart.GetOrientationFromNorth((Room)this.ThisOrProxy));
                }
            }
            else
            {
                // An interior part is treated as lying between two rooms, so it needs at least two
                // bounding rooms. The checks run in order: different buildings, then different EPG
                // spaces, then the pair of room types.
                Room[] boundingRooms = buildingPart.GetRooms().ToArray();

                Room firstRoom = boundingRooms[0];
                Room secondRoom = boundingRooms[1];

                if (firstRoom.GetBuilding() != secondRoom.GetBuilding())
                {
                    constructionBasedOnAspect =
                        GetActualArchitectural(variant).Inside.GetConstructionAdjacentToOtherBuilding(buildingPart.BuildingPartType);

                }

                // Reached only when no other-building construction was set. Rooms in different EPG
                // spaces then get the other-zone construction.
                if (constructionBasedOnAspect == null && firstRoom.GetEpgSpace() != secondRoom.GetEpgSpace())
                {
                    constructionBasedOnAspect =
                        GetActualArchitectural(variant).Inside.GetConstructionAdjacentToOtherZone(buildingPart.BuildingPartType);
                }

                if (constructionBasedOnAspect == null)
                {
                    // Last fallback: the inside construction chosen by the part type and the types
                    // of both bounding rooms.
                    constructionBasedOnAspect = GetActualArchitectural(variant).Inside.GetConstruction(buildingPart.BuildingPartType,
                        boundingRooms[0].GetRoomType(variant), boundingRooms[1].GetRoomType(variant));
                }
            }

            return constructionBasedOnAspect;
        }

        /// <summary>
        /// Sums the areas of main parts that are floors of this room. The zero seed makes a room
        /// with no floor return 0 instead of throwing.
        /// </summary>
        public virtual Area GetFloorArea(AreaType areaType, Variant variant)
        {
            IRoom proxiedThisRoom = (IRoom) this.ThisOrProxy;

            return
                this.GetMainBuildingParts().Where(
                        buildingPart => buildingPart != null && buildingPart.IsFloor(proxiedThisRoom))
                    .Aggregate((Area) 0.0,
                        (current, buildingPart) =>
                            (Area) ((double) current + (double) buildingPart.GetArea(proxiedThisRoom, areaType, variant))); 
        }

        /// <summary>
        /// The usage area, the area above 150 centimeters and the internal heat gain area are all
        /// the floor area measured with a different area type.
        /// </summary>
        public virtual Area GetUsageArea(Variant variant)
        {
            return this.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, variant);    
        }

        public virtual Area GetUsageAreaAbove150Centimeter(Variant variant)
        {
            return this.GetFloorArea(AreaType.VentilationDimensions, variant);
        }

        public virtual Area GetInternalHeatGainArea(Variant variant)
        {
            return this.GetFloorArea(AreaType.InternalHeatGainDimensions, variant);
        }

        /// <summary>
        /// Sums the areas of main parts that count as facade for the module. Sum over no parts
        /// gives 0.
        /// </summary>
        public virtual Area GetEnvelopeWallArea(CalculationModuleType moduleType, AreaType areaType, Variant variant)
        {
            return (Area) this.GetMainBuildingParts()
                .Where(part => part.IsInFacade(moduleType, variant)).Sum(
                        part => (double) part.GetArea((IRoom)ThisOrProxy, areaType, variant));
        }

        public virtual Area GetEnvelopeAreaByType(AreaType areaType, ConstructionType constructionType, Variant variant)
        {
            return this.GetEnvelopeAreaByType(areaType, constructionType, variant, false);
        }

        /// <summary>
        /// Determines total envelope area by construction type. Possible to exclude provided construction type, so that the opposite of provided construction type is returned.
        /// </summary>
        /// <param name="areaType"></param>
        /// <param name="constructionType"></param>
        /// <param name="variant"></param>
        /// <param name="exclude">True: exclude Construction Type to be selected, return all envelope with opposite construction type.</param>
        /// <returns></returns>
        public virtual Area GetEnvelopeAreaByType(AreaType areaType, ConstructionType constructionType, Variant variant, bool exclude)
        {
            // Unlike the other area sums, this one also covers child parts. Parts without a
            // construction, parts that are not envelope parts and parts next to an identical room
            // are left out. With exclude true, a part counts when its construction type differs
            // from constructionType; with exclude false, only when it matches.
            IRoom proxiedThisRoom = (IRoom) this.ThisOrProxy;
            return (Area) this.GetBuildingParts()
                .Where(part =>
                {
                    bool retVal = false;
                    Construction construction = part.GetActualConstruction(variant);
                    if (construction != null)
                    {
                        ConstructionType actualConstructionType = construction.Data.Type;
                        retVal = part.IsEnvelopePart &&
                                 !part.IsAdjacentToIdenticalRoom(variant) &&
                                 ((!exclude && actualConstructionType == constructionType) ||
                                  (exclude && actualConstructionType != constructionType));
                    }
                    return retVal;
                })
                .Sum(part => (double) part.GetArea(proxiedThisRoom, areaType, variant, true));
        }

        /// <summary>
        /// Counterpart of GetEnvelopeWallArea: it selects main parts by IsAdjacentToOutsideAir
        /// instead of the facade test, and null parts are skipped.
        /// </summary>
        public virtual Area GetEnvelopeArea(CalculationModuleType moduleType, AreaType areaType, Variant variant)
        {
            return this.GetMainBuildingParts()
                .Where(buildingPart => buildingPart != null && buildingPart.IsAdjacentToOutsideAir(moduleType, variant)).Aggregate(
                    (Area) 0.0,
                    (current, buildingPart) =>
                        (Area) ((double) current + (double) buildingPart.GetArea((IRoom)ThisOrProxy, areaType, variant)));
        }

        public virtual LengthInMeter GetMaxHeight(LengthType lengthType, Variant variant)
        {
            // Delegates to VariantVolumeInfo, passing this room as ThisOrProxy.
            return VariantVolumeInfo.GetMaxHeight((Room)ThisOrProxy, lengthType, variant);
        }

        public virtual VolumeInMeter3 GetVolume(VolumeType volumeType, Variant variant)
        {
            // Volumes are stored per variant inside VolumeInfo, so reads and writes affect only
            // the given variant.
            return this.VolumeInfo.GetVariantVolumeInfo(variant).GetVolume(volumeType);
        }

        public virtual void SetVolume(VolumeType volumeType, VolumeInMeter3 value, Variant variant)
        {
            this.VolumeInfo.GetVariantVolumeInfo(variant).SetVolume(volumeType, value);
        }

        /// <summary>
        /// Turns a flow in any listed unit into m³/h. Relative units are multiplied by this room's
        /// internal volume, facade area, envelope area or floor area below the plenum, or by its
        /// number of persons. Second-based units are multiplied by 3600, and dm³ units are also
        /// divided by 1000.
        /// </summary>
        public virtual AirFlowRateInMeter3PerHour ConvertAirFlowRateToMeter3PerHour(CalculationModuleType moduleType, AirFlowRateValue airFlowRate, Variant variant)
        {
            AirFlowRateInMeter3PerHour airFlowRateInMeter3PerHour;

            switch (airFlowRate.Unit)
            {
                case FlowRateUnit.PerHour:
                    // Air changes per hour times the volume: 0.5 per hour in a 50 m³ room gives 25
                    // m³/h.
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetVolume(VolumeType.InternalDimensionsBelowPlenum, variant));
                    break;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Facade:
                    // Example: 1.2 dm³/s per m² over 20 m² of facade gives 1.2 × 20 × 3600 / 1000
                    // = 86.4 m³/h.
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetEnvelopeWallArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0 / 1000.0);
                    break;
                case FlowRateUnit.Meter3PerSecPerMeter2Facade:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetEnvelopeWallArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0);
                    break;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Envelope:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetEnvelopeArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0 / 1000.0);
                    break;
                case FlowRateUnit.Meter3PerSecPerMeter2Envelope:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetEnvelopeArea(moduleType, AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0);
                    break;
                case FlowRateUnit.DeciMeter3PerSecPerMeter2Floor:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0 / 1000.0);
                    break;
                case FlowRateUnit.Meter3PerSecPerMeter2Floor:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * (double) this.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, variant) * 3600.0);
                    break;
                case FlowRateUnit.Meter3PerHourPerPerson:
                    // An infinite occupancy is reported as a diagnostic for this room instead of
                    // producing an infinite flow.
                    if (Double.IsPositiveInfinity(this.NumberOfPersons(variant)))
                    {
                        throw new DiagnosticException(ErrorKey.ModuleCalc_Ventilation_NumberOfPersonsIsInfinite, new Room[]{this}, ThisOrProxy);
                    }
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * this.NumberOfPersons(variant));
                    break;
                case FlowRateUnit.Meter3PerSecPerPerson:
                    if (Double.IsPositiveInfinity(this.NumberOfPersons(variant)))
                    {
                        throw new DiagnosticException(ErrorKey.ModuleCalc_Ventilation_NumberOfPersonsIsInfinite, new Room[]{this}, ThisOrProxy);
                    }
                    airFlowRateInMeter3PerHour =
                        (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * this.NumberOfPersons(variant) * 3600.0);
                    break;
                case FlowRateUnit.Meter3PerHour:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) airFlowRate.FlowRate;
                    break;
                case FlowRateUnit.Meter3PerSec:
                    // 0.01 m³/s becomes 36 m³/h; the dm³/s case below divides the same product by
                    // 1000.
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * 3600.0);
                    break;
                case FlowRateUnit.DeciMeter3PerSec:
                    airFlowRateInMeter3PerHour = (AirFlowRateInMeter3PerHour) (airFlowRate.FlowRate * 3600.0 / 1000.0);
                    break;
                default:
                    // Any unit without a case throws InvalidOperationException, with the unit
                    // named in the message.
                    throw new InvalidOperationException(
                        String.Format(CultureInfo.InvariantCulture,
                                                  Properties.Resources.Room_ConvertAirFlowRateToMeter3PerHour_AirFlowRateUnitNotSupported,
                                                  airFlowRate.Unit));
            }
            return airFlowRateInMeter3PerHour;
        }

        #region Template usage

        /// <summary>
        /// Hands each of the six aspects to the ORM utility in turn; a null utility throws.
        /// </summary>
        public virtual void InitializeAspects(IOrmUtility ormUtility)
        {
            if (ormUtility == null)
            {
                throw new ArgumentNullException(nameof(ormUtility));
            }

            ormUtility.Initialize(Emission);
            ormUtility.Initialize(Ventilation);
            ormUtility.Initialize(Organisation);
            ormUtility.Initialize(RoomRequirements);
            ormUtility.Initialize(Architectural);
            ormUtility.Initialize(EmissionDhw);
        }

        /// <summary>
        /// Throws for a null template. It also throws ArgumentOutOfRangeException when TryIsUsed
        /// does not recognise the template type, so an unrecognised type never silently counts as
        /// unused.
        /// </summary>
        public virtual bool IsUsed<TData>(TemplateItem<TData> templateItem)
            where TData : DomainObject
        {
            if (templateItem == null)
            {
                throw new ArgumentNullException("templateItem");
            }

            bool isUsed;
            if (this.TryIsUsed(templateItem, out isUsed))
            {
                return isUsed;
            }

            throw new ArgumentOutOfRangeException("templateItem");
        }

        /// <summary>
        /// Tries each of the six template types in turn and forwards to the matching aspect's
        /// current-variant check. For any other type, or for null, every cast fails, so isUsed is
        /// false and the result is false.
        /// </summary>
        public virtual bool TryIsUsedByCurrentVariant<TData>(TemplateItem<TData> templateItem, out bool isUsed)
            where TData : DomainObject
        {
            

            ArchitecturalTemplate architecturalTemplate = templateItem as ArchitecturalTemplate;
            if (architecturalTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(architecturalTemplate);
                return true;
            }

            EmissionTemplate emissionTemplate = templateItem as EmissionTemplate;
            if (emissionTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(emissionTemplate);
                return true;
            }

            EmissionDhwTemplate emissionDhwTemplate = templateItem as EmissionDhwTemplate;
            if (emissionDhwTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(emissionDhwTemplate);
                return true;
            }


            OrganizationTemplate organizationTemplate = templateItem as OrganizationTemplate;
            if (organizationTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(organizationTemplate);
                return true;
            }

            RoomRequirementsTemplate roomRequirementsTemplate = templateItem as RoomRequirementsTemplate;
            if (roomRequirementsTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(roomRequirementsTemplate);
                return true;
            }

            VentilationTemplate ventilationTemplate = templateItem as VentilationTemplate;
            if (ventilationTemplate != null)
            {
                isUsed = this.IsUsedByCurrentVariant(ventilationTemplate);
                return true;
            }

            isUsed = false;
            return false;
        }

        /// <summary>
        /// Same dispatch as TryIsUsedByCurrentVariant, but it asks whether the template is used at
        /// all. Being protected virtual, it can be overridden to handle further template types.
        /// </summary>
        protected virtual bool TryIsUsed<TData>(TemplateItem<TData> templateItem, out bool isUsed)
            where TData : DomainObject
        {
            

            ArchitecturalTemplate architecturalTemplate = templateItem as ArchitecturalTemplate;
            if (architecturalTemplate != null)
            {
                isUsed = this.IsUsed(architecturalTemplate);
                return true;
            }

            EmissionTemplate emissionTemplate = templateItem as EmissionTemplate;
            if (emissionTemplate != null)
            {
                isUsed = this.IsUsed(emissionTemplate);
                return true;
            }

            EmissionDhwTemplate emissionDhwTemplate = templateItem as EmissionDhwTemplate;
            if (emissionDhwTemplate != null)
            {
                isUsed = this.IsUsed(emissionDhwTemplate);
                return true;
            }

            OrganizationTemplate organizationTemplate = templateItem as OrganizationTemplate;
            if (organizationTemplate != null)
            {
                isUsed = this.IsUsed(organizationTemplate);
                return true;
            }

            RoomRequirementsTemplate roomRequirementsTemplate = templateItem as RoomRequirementsTemplate;
            if (roomRequirementsTemplate != null)
            {
                isUsed = this.IsUsed(roomRequirementsTemplate);
                return true;
            }

            VentilationTemplate ventilationTemplate = templateItem as VentilationTemplate;
            if (ventilationTemplate != null)
            {
                isUsed = this.IsUsed(ventilationTemplate);
                return true;
            }

            isUsed = false;
            return false;
        }

        /// <summary>
        /// Each typed IsUsed and IsUsedByCurrentVariant overload rejects null and forwards to the
        /// one aspect of the matching template type.
        /// </summary>
        protected virtual bool IsUsed(ArchitecturalTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Architectural.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(ArchitecturalTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Architectural.IsUsedByCurrentVariant(template);
        }

        protected virtual bool IsUsed(EmissionTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Emission.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(EmissionTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Emission.IsUsedByCurrentVariant(template);
        }

        protected virtual bool IsUsed(EmissionDhwTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.EmissionDhw.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(EmissionDhwTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.EmissionDhw.IsUsedByCurrentVariant(template);
        }

        protected virtual bool IsUsed(OrganizationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Organisation.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(OrganizationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Organisation.IsUsedByCurrentVariant(template);
        }

        protected virtual bool IsUsed(RoomRequirementsTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.RoomRequirements.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(RoomRequirementsTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.RoomRequirements.IsUsedByCurrentVariant(template);
        }

        protected virtual bool IsUsed(VentilationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Ventilation.IsUsed(template);
        }

        protected virtual bool IsUsedByCurrentVariant(VentilationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.Ventilation.IsUsedByCurrentVariant(template);
        }

        /// <summary>
        /// Each IsUsedIn method first rejects items that IsLibraryItemOrSubtype does not accept,
        /// and then asks only the aspect named in the method.
        /// </summary>
        public virtual bool IsUsedInArchitecturalData<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            return this.Architectural.IsUsed(libraryItem);
        }

        public virtual bool IsUsedInOrganizationData<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            return this.Organisation.IsUsed(libraryItem);
        }

        public virtual bool IsUsedInRoomRequirementsData<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            return this.RoomRequirements.IsUsed(libraryItem);
        }

        public virtual bool IsUsedInEmissionData<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            return this.Emission.IsUsed(libraryItem);
        }

        public virtual bool IsUsedInEmissionDhwData<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            return this.EmissionDhw.IsUsed(libraryItem);
        }

        #endregion

        /// <summary>
        /// The room's Name matters only when the module flags include LoadTables_Heating. For
        /// example, LoadTables_Heating combined with another flag passes the mask test. Every other
        /// property defers to the base rule.
        /// </summary>
        protected override bool IsRelevantForModule(CalculationModuleType modules, ExposedDataType exposedTypes, string propertyName)
        {
            if (propertyName == nameof(Name))
            {
                return (modules & CalculationModuleType.LoadTables_Heating) == CalculationModuleType.LoadTables_Heating;
            }

            return base.IsRelevantForModule(modules, exposedTypes, propertyName);
        }


        #region IDataContainer Members

        [Persistence(false)]
        public virtual string TagNumber
        {
            // The room number serves as the container's tag, and it is not persisted separately.
            get { return RoomNumber; }
        }

        public virtual ContainerLevel ContainerLevel
        {
            get { return ContainerLevel.Room; }
        }

        /// <summary>
        /// Applied module aspects come first, then module results, copied into a new array.
        /// </summary>
        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            IList<AppliedAspectBase> aspects = this.GetModuleAspects();
            IEnumerable<IAppliedData> roomResults = this.GetModuleResults() ;

            return aspects.Concat(roomResults).ToArray();
        }

        private IList<AppliedAspectBase> GetModuleAspects()
        {
            return ModuleAspects.Cast<AppliedAspectBase>().ToList();
        }


        public virtual AspectTemplate GetDefaultAspectTemplate(Guid aspectDefinitionId)
        {
            // First project-level aspect template whose data carries the given definition id, or
            // null when there is none.
            return ProjectVersion.ModuleAspectTemplates.FirstOrDefault(template => template.Data.DefinitionId == aspectDefinitionId);
        }

        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException("aspectTemplate");
            }

            // Wraps the template in a new RoomAspect, adds it to ModuleAspects and returns it, so
            // the caller can edit the applied aspect.
            RoomAspect aspect = new RoomAspect(aspectTemplate);
            ModuleAspects.Add(aspect);
            return aspect;
        }

        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            if (customAspectData == null)
            {
                throw new ArgumentNullException("customAspectData");
            }

            RoomAspect aspect = new RoomAspect(customAspectData);
            ModuleAspects.Add(aspect);
            return aspect;
        }

        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
            {
                throw new ArgumentNullException("aspectTemplate");
            }

            // True when any applied aspect of this room uses the template.
            return ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }

        private IList<ResultBase> GetModuleResults()
        {
            return ModuleResults.Cast<ResultBase>().ToList();
        }

        public virtual ResultBase AddNewResult(Guid definitionId)
        {
            // Adds a new empty result for the definition to ModuleResults; repeated calls add
            // further results.
            RoomResult result = new RoomResult(definitionId);
            ModuleResults.Add(result);
            return result;
        }

        public virtual void AddNewSettings(SettingsData settingsData)
        {
            // Rooms accept no settings, so this always throws NotSupportedException.
            throw new NotSupportedException();
        }

        #endregion

        #region IDataContainer Members

        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer { get; set; }

        #endregion

        /// <summary>
        /// Always throws, so a room cannot be copied through DoDomainCopy.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            throw new InvalidOperationException("Cloning through the domain model is not supported due to undesirable side effects");
        }
    }

}
