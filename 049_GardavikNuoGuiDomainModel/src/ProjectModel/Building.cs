/*
 * Models a building as a domain object whose identity, name, description, calculation flag and
 * room membership all live in a project Group found through the service locator and cached in
 * _buildingGroup. Each dimension (heights, length, width, perimeter, ground area, volume, usage
 * area, habitable area, floor count) has a stored property and an Actual counterpart. The Actual
 * getter returns the stored value when HasUserDefinedBuildingDimensions is set and otherwise
 * derives it from the rooms' main building parts, either for the current variant or one passed in.
 * Any room query first needs TryGetBuildingGroup to succeed; otherwise most members throw
 * InvalidOperationException. Requirements and control data are variant-aware aspects whose
 * templates and library items can be checked for use.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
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
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
	using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
	using Gardavik.NuoGui.DomainModel.Properties;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
	using Gardavik.NuoGui.DomainModel.ResultsModel;

	using BuildingControlData = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlData;
	using BuildingControlTemplate = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate;
	using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;
	using NumberedName = Gardavik.NuoGui.DomainModel.Components.NamedDomainObject;
	using Position = Gardavik.NuoGui.DomainModel.Helpers.Mathematics.MinimalBoundingBox.Vector2d;
	using Size2D = Gardavik.NuoGui.DomainModel.GeometryModel.Size2D;

	[Serializable]
	[TypeName(Name = "Building", ResourceType = typeof(PublicResources))]
	public class Building : DomainObject, INamedObject, IPartOfGroups, IObjectWithContainers<Room>
	{
		/// <summary>
		/// Identifies the GroupOfGroups definition that counts as a building complex;
		/// GetComplexRooms uses it to find the complex containing this building's group.
		/// </summary>
		private static readonly Guid BuildingComplexGroupDefinitionId = new Guid("7DEF6CAF-0B7A-4321-A427-0838DA0C5F38");

		/// <summary>
		/// Assigned in the constructor with a fresh Guid, so each new instance starts with its own
		/// id.
		/// </summary>
		private readonly DomainProperty<Guid> _objectId;
		private readonly DomainProperty<ProjectManagementModel.Address> _visitAddress = new DomainProperty<ProjectManagementModel.Address>("VisitAddress", true);
		private readonly DomainProperty<QuantityTypeModel.GeoCoordinate> _location = new DomainProperty<QuantityTypeModel.GeoCoordinate>("Location", false);
		private readonly DomainProperty<Aspect<BuildingRequirementsData, BuildingRequirementsTemplate>> _requirements;
		private readonly DomainProperty<Aspect<BuildingControlData, BuildingControlTemplate>> _control;

		private readonly DomainProperty<bool> _hasUserDefinedBuildingDimensions = new DomainProperty<bool>("HasUserDefinedBuildingDimensions", false);
		private readonly DomainProperty<QuantityTypeModel.LengthInMeter> _topFloorHeight = new DomainProperty<QuantityTypeModel.LengthInMeter>("TopFloorHeight", false);
		private readonly DomainProperty<QuantityTypeModel.LengthInMeter> _buildingHeight = new DomainProperty<QuantityTypeModel.LengthInMeter>("BuildingHeight", false);
		private readonly DomainProperty<QuantityTypeModel.LengthInMeter> _buildingLength = new DomainProperty<QuantityTypeModel.LengthInMeter>("BuildingLength", false);
		private readonly DomainProperty<QuantityTypeModel.LengthInMeter> _buildingWidth = new DomainProperty<QuantityTypeModel.LengthInMeter>("BuildingWidth", false);
		private readonly DomainProperty<QuantityTypeModel.LengthInMeter> _grossBuildingPerimeter = new DomainProperty<QuantityTypeModel.LengthInMeter>("GrossBuildingPerimeter", false);
		private readonly DomainProperty<QuantityTypeModel.Area> _grossBuildingGroundArea = new DomainProperty<QuantityTypeModel.Area>("GrossBuildingGroundArea", false);
		private readonly DomainProperty<QuantityTypeModel.VolumeInMeter3> _grossBuildingVolume = new DomainProperty<QuantityTypeModel.VolumeInMeter3>("GrossBuildingVolume", false);
		private readonly DomainProperty<QuantityTypeModel.Area> _usageArea = new DomainProperty<QuantityTypeModel.Area>("UsageArea", false);
		private readonly DomainProperty<QuantityTypeModel.Area> _habitableSpaceArea = new DomainProperty<QuantityTypeModel.Area>("HabitableSpaceArea", false);
		private readonly DomainProperty<int> _numberOfFloors = new DomainProperty<int>("NumberOfFloors", false);
		private readonly DomainProperty<BuildingSignOutProtocol> _buildingSignOutProtocol = new DomainProperty<BuildingSignOutProtocol>("BuildingSignOutProtocol", true);
		private readonly DomainProperty<BuildingDataRecording> _buildingDataRecording = new DomainProperty<BuildingDataRecording>("BuildingDataRecording", true);
		private readonly DomainProperty<EpRegistrationResults> _epRegistrationResults = new DomainProperty<EpRegistrationResults>("EpRegistrationResults", true);
		/// <summary>
		/// Caches the group resolved by TryGetBuildingGroup; once non-null it is returned without
		/// asking the service locator again.
		/// </summary>
		private Group _buildingGroup;

		public Building()
		{
			// Guid.NewGuid runs per construction, so two buildings made with this constructor
			// never share an initial ObjectId.
			_objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
			_requirements = new DomainProperty<Aspect<BuildingRequirementsData, BuildingRequirementsTemplate>>("Requirements", true);
			_control = new DomainProperty<Aspect<BuildingControlData, BuildingControlTemplate>>("Control", true);
		}

		/// <summary>
		/// Resolved from the service locator on every read, so the Actual getters that use it
		/// always follow whichever project version is current at call time.
		/// </summary>
		private static ProjectManagementModel.ProjectVersion ProjectVersion
		{
			get
			{
				return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
			}
		}

		/// <summary>
		/// Not persisted on the building; the value lives on the building group, so with no group
		/// the getter yields null and the setter silently does nothing.
		/// </summary>
		[Persistence(false)]
		public virtual string Name
		{
			get
			{
				return TryGetBuildingGroup(out Group buildingGroup) ? buildingGroup.Name : null;
			}

			set
			{
				if (TryGetBuildingGroup(out Group buildingGroup))
				{
					buildingGroup.Name = value;
				}
			}
		}

		/// <summary>
		/// Excludes this building from the list so its own current name does not influence the
		/// number chosen.
		/// </summary>
		public virtual void SetNumberedName(IEnumerable<Building> list)
		{
			Name = NumberedName.GetNumberedName(list.Where(x => x != this));
		}

		/// <summary>
		/// Implements IObjectWithContainers&lt;Room&gt; by delegating to the group-backed room list
		/// and association.
		/// </summary>
		public virtual IEnumerable<Room> GetDataContainers()
		{
			return GetRooms();
		}

		public virtual void Associate(Room dataContainer)
		{
			AssociateRoom(dataContainer);
		}

		/// <summary>
		/// Same delegation as Name: stored on the building group, null without one, and writes are
		/// dropped when no group resolves.
		/// </summary>
		[Persistence(false)]
		public virtual string Description
		{
			get
			{
				return TryGetBuildingGroup(out Group buildingGroup) ? buildingGroup.Description : null;
			}

			set
			{
				if (TryGetBuildingGroup(out Group buildingGroup))
				{
					buildingGroup.Description = value;
				}
			}
		}

		/// <summary>
		/// The copy is renamed with the localized copy suffix; by C# string concatenation a null
		/// Name yields just the suffix part, e.g. " (Copy)".
		/// </summary>
		public virtual INamedObject CloneWithNameSuffix()
		{
			var clone = (INamedObject)DomainCopy();
			clone.Name = GetCloneName(Name);
			return clone;
		}

		private static string GetCloneName(string name)
		{
			return name + " (" + Properties.Resources.Copy + ")";
		}

		public virtual Guid ObjectId
		{
			get
			{
				return _objectId.Value;
			}

			set
			{
				_objectId.Value = value;
			}
		}

		/// <summary>
		/// Reads false when no group resolves, since the &amp;&amp; short-circuits; writes are
		/// ignored in that case.
		/// </summary>
		[Persistence(false)]
		public virtual bool UseInCalculations
		{
			get
			{
				return TryGetBuildingGroup(out Group buildingGroup) && buildingGroup.UseInCalculations;
			}

			set
			{
				if (TryGetBuildingGroup(out Group buildingGroup))
				{
					buildingGroup.UseInCalculations = value;
				}
			}
		}

		public virtual ProjectManagementModel.Address VisitAddress
		{
			get
			{
				return _visitAddress.Value;
			}

			set
			{
				_visitAddress.Value = value;
			}
		}

		public virtual QuantityTypeModel.GeoCoordinate Location
		{
			get
			{
				return _location.Value;
			}

			set
			{
				_location.Value = value;
			}
		}

		public virtual Aspect<BuildingRequirementsData, BuildingRequirementsTemplate> Requirements
		{
			get
			{
				return _requirements.Value;
			}

			set
			{
				_requirements.Value = value;
			}
		}

		[ExposedDataUsage(ExposedDataType.All)]
		public virtual Aspect<BuildingControlData, BuildingControlTemplate> Control
		{
			get
			{
				return _control.Value;
			}

			set
			{
				_control.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.UnoEisMod | CalculationModuleType.GlobalCalc)]
		[ExposedDataUsage(ExposedDataType.BuildingDimensions)]
		public virtual bool HasUserDefinedBuildingDimensions
		{
			get
			{
				return _hasUserDefinedBuildingDimensions.Value;
			}

			set
			{
				_hasUserDefinedBuildingDimensions.Value = value;
			}
		}

		/// <summary>
		/// Stored value used only when HasUserDefinedBuildingDimensions is true;
		/// ActualTopFloorHeight reads this or the calculated value.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.LengthInMeter TopFloorHeight
		{
			get
			{
				return _topFloorHeight.Value;
			}

			set
			{
				_topFloorHeight.Value = value;
			}
		}

		/// <summary>
		/// The getter picks stored or calculated by the flag, but the setter always writes the
		/// stored value, even while the flag is false and the write has no visible effect.
		/// </summary>
		[Persistence(false)]
		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.LengthInMeter ActualTopFloorHeight
		{
			get
			{
				return HasUserDefinedBuildingDimensions ? TopFloorHeight : CalculateTopFloorHeight();
			}

			set
			{
				TopFloorHeight = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.UnoEisMod | CalculationModuleType.GlobalCalc)]
		[ExposedDataUsage(ExposedDataType.BuildingDimensions)]
		public virtual QuantityTypeModel.LengthInMeter BuildingHeight
		{
			get
			{
				return _buildingHeight.Value;
			}

			set
			{
				_buildingHeight.Value = value;
			}
		}

		/// <summary>
		/// Calculated height covers every room of the building complex, not just this building's
		/// rooms, so it fails when no complex contains this building.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.UnoEisMod | CalculationModuleType.GlobalCalc)]
		[Persistence(false)]
		[ExposedDataUsage(ExposedDataType.BuildingDimensions)]
		public virtual QuantityTypeModel.LengthInMeter ActualBuildingHeight
		{
			get
			{
				return HasUserDefinedBuildingDimensions ? BuildingHeight : CalculateBuildingComplexHeight();
			}

			set
			{
				BuildingHeight = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfortWhh)]
		public virtual QuantityTypeModel.LengthInMeter BuildingLength
		{
			get
			{
				return _buildingLength.Value;
			}

			set
			{
				_buildingLength.Value = value;
			}
		}

		/// <summary>
		/// Calculated length and width both come from the complex's minimal bounding box; length
		/// takes the Height and width the Width of that Size2D.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.ThermalComfortWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.LengthInMeter ActualBuildingLength
		{
			get
			{
				return HasUserDefinedBuildingDimensions ? BuildingLength : CalculateBuildingComplexSize().Height;
			}

			set
			{
				BuildingLength = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfortWhh)]
		public virtual QuantityTypeModel.LengthInMeter BuildingWidth
		{
			get
			{
				return _buildingWidth.Value;
			}

			set
			{
				_buildingWidth.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfortWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.LengthInMeter ActualBuildingWidth
		{
			get
			{
				return HasUserDefinedBuildingDimensions ? BuildingWidth : CalculateBuildingComplexSize().Width;
			}

			set
			{
				BuildingWidth = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.LengthInMeter GrossBuildingPerimeter
		{
			get
			{
				return _grossBuildingPerimeter.Value;
			}

			set
			{
				_grossBuildingPerimeter.Value = value;
			}
		}

		/// <summary>
		/// Uses the project's current variant; call GetActualGrossBuildingPerimeter to evaluate
		/// another variant.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.LengthInMeter ActualGrossBuildingPerimeter
		{
			get
			{
				return GetActualGrossBuildingPerimeter(ProjectVersion.CurrentVariant);
			}

			set
			{
				GrossBuildingPerimeter = value;
			}
		}

		/// <summary>
		/// The calculated perimeter is always evaluated for the CalculationUtilitiesWhh module
		/// type.
		/// </summary>
		public virtual QuantityTypeModel.LengthInMeter GetActualGrossBuildingPerimeter(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? GrossBuildingPerimeter
				: CalculateGrossBuildingPerimeter(CalculationModuleType.CalculationUtilitiesWhh, variant);
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.Area GrossBuildingGroundArea
		{
			get
			{
				return _grossBuildingGroundArea.Value;
			}

			set
			{
				_grossBuildingGroundArea.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.Area ActualGrossBuildingGroundArea
		{
			get
			{
				return GetActualGrossBuildingGroundArea(ProjectVersion.CurrentVariant);
			}

			set
			{
				GrossBuildingGroundArea = value;
			}
		}

		public virtual QuantityTypeModel.Area GetActualGrossBuildingGroundArea(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? GrossBuildingGroundArea
				: CalculateGrossBuildingGroundArea(variant);
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.VolumeInMeter3 GrossBuildingVolume
		{
			get
			{
				return _grossBuildingVolume.Value;
			}

			set
			{
				_grossBuildingVolume.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.VolumeInMeter3 ActualGrossBuildingVolume
		{
			get
			{
				return GetActualGrossBuildingVolume(ProjectVersion.CurrentVariant);
			}

			set
			{
				GrossBuildingVolume = value;
			}
		}

		public virtual QuantityTypeModel.VolumeInMeter3 GetActualGrossBuildingVolume(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? GrossBuildingVolume
				: CalculateGrossBuildingVolume(variant);
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.Area UsageArea
		{
			get
			{
				return _usageArea.Value;
			}

			set
			{
				_usageArea.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.Area ActualUsageArea
		{
			get
			{
				return GetActualUsageArea(ProjectVersion.CurrentVariant);
			}

			set
			{
				UsageArea = value;
			}
		}

		public virtual QuantityTypeModel.Area GetActualUsageArea(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? UsageArea
				: CalculateUsageArea(variant);
		}

		/// <summary>
		/// With exactly one room the area is ground area times floors, e.g. 120 m² ground area and
		/// 3 floors give 360 m²; with zero or several rooms it is the sum of each room's own usage
		/// area, so no rooms gives 0.
		/// </summary>
		private QuantityTypeModel.Area CalculateUsageArea(Variant variant)
		{
			if (TryGetEnvelopeLevelDetail(out Room room))
			{
				// Reached only when the flag is false, so ActualNumberOfFloors and
				// GetActualGrossBuildingGroundArea both resolve to their calculated values here.
				int numberOfFloors = ActualNumberOfFloors;
				return (QuantityTypeModel.Area)((double)GetActualGrossBuildingGroundArea(variant) * numberOfFloors);
			}

			return (QuantityTypeModel.Area)GetRooms().Sum(x => (double)x.GetUsageArea(variant));
		}

		/// <summary>
		/// True only for exactly one room; with no rooms the out value is null and the result is
		/// false, so callers take their multi-room branch and usually sum to zero.
		/// </summary>
		private bool TryGetEnvelopeLevelDetail(out Room room)
		{
			Room[] rooms = GetRooms().ToArray();
			room = rooms.FirstOrDefault();
			return rooms.Length == 1;
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual QuantityTypeModel.Area HabitableSpaceArea
		{
			get
			{
				return _habitableSpaceArea.Value;
			}

			set
			{
				_habitableSpaceArea.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual QuantityTypeModel.Area ActualHabitableSpaceArea
		{
			get
			{
				return GetActualHabitableSpaceArea(ProjectVersion.CurrentVariant);
			}

			set
			{
				HabitableSpaceArea = value;
			}
		}

		public virtual QuantityTypeModel.Area GetActualHabitableSpaceArea(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? HabitableSpaceArea
				: CalculateHabitableSpaceArea(variant);
		}

		/// <summary>
		/// Single room: 0.8 of the usage area if that room is residential, else 0, e.g. 360 m²
		/// gives 288 m². Otherwise it sums the below-plenum internal floor area of rooms that are
		/// both residential and habitable.
		/// </summary>
		private QuantityTypeModel.Area CalculateHabitableSpaceArea(Variant variant)
		{
			if (TryGetEnvelopeLevelDetail(out Room room))
			{
				QuantityTypeModel.Area resisentialUsageArea = room.GetActualOrganization(variant).IsResidential ? GetActualUsageArea(variant) : (QuantityTypeModel.Area)0.0;
				return (QuantityTypeModel.Area)((double)resisentialUsageArea * 0.8);
			}

			return (QuantityTypeModel.Area)GetRooms()
				.Where(x => IsResidentialAndHabitable(x, variant))
				.Sum(x => (double)x.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, variant));
		}

		private static bool IsResidentialAndHabitable(Room room, Variant variant)
		{
			OrganisationData organizationData = room.GetActualOrganization(variant);
			return organizationData.IsResidential && organizationData.IsHabitable;
		}

		/// <summary>
		/// With user-defined dimensions the whole stored HabitableSpaceArea counts as soon as any
		/// residential habitable room has decentral heat recovery, otherwise 0; it is not split per
		/// room.
		/// </summary>
		public virtual QuantityTypeModel.Area GetActualHabitableSpaceWithDecentralizedHeatRecoveryArea(Variant variant)
		{
			return HasUserDefinedBuildingDimensions
				? HasDecentralizedHeatRecovery(variant) ? HabitableSpaceArea : (QuantityTypeModel.Area)0.0
				: CalculateHabitableSpaceWithDecentralizedHeatRecoveryArea(variant);
		}

		private bool HasDecentralizedHeatRecovery(Variant variant)
		{
			return GetRooms().Any(x => IsResidentialAndHabitable(x, variant) && x.HasDecentralHeatRecovery(variant));
		}

		/// <summary>
		/// Single room: the full actual habitable area when that room is residential, habitable and
		/// has decentral heat recovery, else 0. Several rooms: the below-plenum floor area summed
		/// over only the rooms meeting all three conditions.
		/// </summary>
		private QuantityTypeModel.Area CalculateHabitableSpaceWithDecentralizedHeatRecoveryArea(Variant variant)
		{
			if (TryGetEnvelopeLevelDetail(out Room room))
			{
				return IsResidentialAndHabitable(room, variant) && room.HasDecentralHeatRecovery(variant) ? GetActualHabitableSpaceArea(variant) : (QuantityTypeModel.Area)0.0;
			}

			Room[] rooms = GetRooms()
				.Where(x => IsResidentialAndHabitable(x, variant))
				.Where(x => x.HasDecentralHeatRecovery(variant))
				.ToArray();

			return (QuantityTypeModel.Area)(rooms.Any() ? rooms.Sum(x => (double)x.GetFloorArea(AreaType.InternalDimensionsBelowPlenum, variant)) : 0.0);
		}

		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		public virtual int NumberOfFloors
		{
			get
			{
				return _numberOfFloors.Value;
			}

			set
			{
				_numberOfFloors.Value = value;
			}
		}

		/// <summary>
		/// Like the other Actual properties, reads stored or calculated by the flag, while writes
		/// always go to NumberOfFloors.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.CalculationUtilitiesWhh)]
		[Persistence(false)]
		public virtual int ActualNumberOfFloors
		{
			get
			{
				return GetActualNumberOfFloors();
			}

			set
			{
				NumberOfFloors = value;
			}
		}

		private int GetActualNumberOfFloors()
		{
			return HasUserDefinedBuildingDimensions
				? NumberOfFloors
				: CalculateNumberOfFloors();
		}

		/// <summary>
		/// Single room: the part height span divided by 3 and truncated, e.g. 10.5 m gives 3 and
		/// 2.9 m gives 0. Several rooms: each floor part's average height above ground is truncated
		/// to an integer and the distinct integers are counted.
		/// </summary>
		private int CalculateNumberOfFloors()
		{
			if (TryGetEnvelopeLevelDetail(out Room room))
			{
				double buildingHeight = CalculateBuildingHeight(room);
				return (int)(buildingHeight / 3);
			}

			// Grouping truncates toward zero, so floors at 0.0, 0.3 and 3.2 m give groups 0, 0 and
			// 3, i.e. 2 floors; heights of -0.5 and 0.5 also share group 0.
			return GetRooms()
				.SelectMany(GetFloorsPerRoom)
				.Select(x => x.GetHeightAboveGroundLevel(PositionIndication.Average))
				.GroupBy(x => (int)x.Value)
				.Count();
		}

		/// <summary>
		/// Highest maximum minus lowest minimum over the room's main parts, e.g. 9.0 − (−1.5) =
		/// 10.5; no parts gives 0.
		/// </summary>
		private double CalculateBuildingHeight(Room room)
		{
			BuildingPart[] buildingParts = room.GetMainBuildingParts().ToArray();

			LengthInMeter max = buildingParts.Any()
				? buildingParts.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum))
				: (LengthInMeter)0.0;

			LengthInMeter min = !buildingParts.Any()
				? (LengthInMeter)0.0
				: buildingParts.Min(part => part.GetHeightAboveGroundLevel(PositionIndication.Minimum));

			return (double)max - (double)min;
		}

		/// <summary>
		/// Keeps only parts that act as a floor for this particular room, since a part's floor role
		/// depends on which room it is seen from.
		/// </summary>
		private IEnumerable<BuildingPart> GetFloorsPerRoom(Room room)
		{
			return room.GetMainBuildingParts().Where(x => x.IsFloor(room));
		}

		[CalculationModuleUsage(CalculationModuleType.ThermalComfortWhh)]
		public virtual BuildingSignOutProtocol BuildingSignOutProtocol
		{
			get
			{
				return _buildingSignOutProtocol.Value;
			}

			set
			{
				_buildingSignOutProtocol.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.EnergyPerformanceWhh)]
		public virtual BuildingDataRecording BuildingDataRecording
		{
			get
			{
				return _buildingDataRecording.Value;
			}

			set
			{
				_buildingDataRecording.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.EnergyPerformanceWhh)]
		public virtual EpRegistrationResults EpRegistrationResults
		{
			get
			{
				return _epRegistrationResults.Value;
			}

			set
			{
				_epRegistrationResults.Value = value;
			}
		}

		/// <summary>
		/// The group is updated first and the room's CachedBuilding is set only after it succeeds,
		/// so a missing group leaves the cache untouched.
		/// </summary>
		public virtual void AssociateRoom(Room room)
		{
			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			buildingGroup.Associate(room);
			room.CachedBuilding = this;
		}

		/// <summary>
		/// The cache is cleared before the group lookup, so it is cleared even when the lookup
		/// fails and the method throws.
		/// </summary>
		public virtual void DeassociateRoom(Room room)
		{
			room.CachedBuilding = null;

			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			buildingGroup.Deassociate(room);
		}

		/// <summary>
		/// A set CachedBuilding settles the answer without touching the group; a room cached to
		/// another building returns false at once.
		/// </summary>
		public virtual bool IsAssociatedToRoom(Room room)
		{
			if (room.CachedBuilding != null)
			{
				return room.CachedBuilding == this;
			}

			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			return buildingGroup.IsAssociated(room);
		}

		/// <summary>
		/// Returns the cached group when present. Otherwise it needs an IProjectConsistencyGuard in
		/// the container that grants building group access, then gets or creates the group for this
		/// building or its proxy. It returns false with a null group when either step is
		/// unavailable.
		/// </summary>
		public virtual bool TryGetBuildingGroup(out Group group)
		{
			if (_buildingGroup != null)
			{
				group = _buildingGroup;
				return true;
			}

			IBuildingGroupAccess buildingGroupAccess = null;
			// The && short-circuits, so TryGetBuildingGroupAccess is only called when the guard
			// resolves, and buildingGroupAccess stays null otherwise.
			bool canBeCreated = ServiceLocator.Container.TryResolve<IProjectConsistencyGuard>(out IProjectConsistencyGuard projectConsistencyGuard) && projectConsistencyGuard.TryGetBuildingGroupAccess(out buildingGroupAccess);
			// Passes ThisOrProxy rather than this, so the group is keyed to the same object
			// reference the rest of the model holds.
			group = canBeCreated ? buildingGroupAccess.GetOrCreateBuildingGroup((Building)ThisOrProxy) : null;

			if (_buildingGroup != null)
			{
				_buildingGroup.PropertyChanged -= BuildingGroupOnPropertyChanged;
			}

			if (group != null)
			{
				// Subscribing lets Name, Description and UseInCalculations changes made on the
				// group surface as change notifications on this building.
				group.PropertyChanged += BuildingGroupOnPropertyChanged;
			}

			_buildingGroup = group;
			return canBeCreated;
		}

		/// <summary>
		/// Only the three delegated property names are forwarded; any other change on the group is
		/// ignored here.
		/// </summary>
		private void BuildingGroupOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
					OnPropertyChanged("Name");
					break;

				case "Description":
					OnPropertyChanged("Description");
					break;

				case "UseInCalculations":
					OnPropertyChanged("UseInCalculations");
					break;
			}
		}

		/// <summary>
		/// Throws a DiagnosticException naming the aspect when it yields no data for the variant,
		/// so callers never get null.
		/// </summary>
		public virtual BuildingRequirementsData GetActualBuildingRequirements(Variant variant)
		{
			return Requirements.GetActualData(variant)
				   ?? throw new DiagnosticException(ErrorKey.ActualDataRequirementsNull, Requirements);
		}

		public virtual BuildingControlData GetActualBuildingControl(Variant variant)
		{
			return Control.GetActualData(variant)
				   ?? throw new DiagnosticException(ErrorKey.ActualDataControlNull, Control);
		}

		/// <summary>
		/// Each non-null room ORs in Residential or NonResidential and the loop stops once the
		/// accumulated flags equal Combination; with no rooms, or only null entries, the result
		/// stays Undefined.
		/// </summary>
		public virtual ResidentialOrNonResidential IsResidentialOrNonResidential(Variant variant)
		{
			var result = ResidentialOrNonResidential.Undefined;

			foreach (Room room in GetRooms())
			{
				if (room == null)
				{
					continue;
				}

				result |= room.IsResidential(variant) ? ResidentialOrNonResidential.Residential : ResidentialOrNonResidential.NonResidential;

				if (result == ResidentialOrNonResidential.Combination)
				{
					break;
				}
			}

			return result;
		}

		public virtual IEnumerable<Room> Rooms => GetRooms();

		/// <summary>
		/// Every room query depends on this, so all callers throw InvalidOperationException when no
		/// building group can be resolved.
		/// </summary>
		public virtual IEnumerable<Room> GetRooms()
		{
			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			// Cast<Room> throws InvalidCastException if the group holds a container that is not a
			// Room.
			return buildingGroup.GetDataContainers().Cast<Room>();
		}

		/// <summary>
		/// Both this and NumberOfApartments read the variant's requirements conditions, so they
		/// throw when that data is missing.
		/// </summary>
		public virtual bool IsExisting(Variant variant)
		{
			return GetActualBuildingRequirements(variant).Conditions.IsExistingBuilding;
		}

		/// <summary>
		/// A mixed building counts as both residential and non-residential; Undefined counts as
		/// neither.
		/// </summary>
		public virtual bool IsResidential(Variant variant)
		{
			ResidentialOrNonResidential residentialOrNonResidential = IsResidentialOrNonResidential(variant);
			return residentialOrNonResidential == ResidentialOrNonResidential.Residential
				   || residentialOrNonResidential == ResidentialOrNonResidential.Combination;
		}

		public virtual bool IsNonResidential(Variant variant)
		{
			ResidentialOrNonResidential residentialOrNonResidential = IsResidentialOrNonResidential(variant);
			return residentialOrNonResidential == ResidentialOrNonResidential.NonResidential
				   || residentialOrNonResidential == ResidentialOrNonResidential.Combination;
		}

		public virtual int NumberOfApartments(Variant variant)
		{
			return GetActualBuildingRequirements(variant).Conditions.NumberOfApartments;
		}

		/// <summary>
		/// Highest average floor height above ground among this building's rooms, counting only
		/// parts that are floors for their room; no such parts gives 0.
		/// </summary>
		private LengthInMeter CalculateTopFloorHeight()
		{
			var parts =
				from room in GetRooms()
				from part in room.GetMainBuildingParts()
				let pair = new { Room = room, Part = part }
				where pair.Part.IsFloor(pair.Room)
				select pair;

			var array = parts.ToArray();

			return array.Any()
				? array.Max(pair => pair.Part.GetHeightAboveGroundLevel(PositionIndication.Average))
				: (LengthInMeter)0.0;
		}

		/// <summary>
		/// Returns rooms of every building group in the same complex, this one included. It throws
		/// when no complex contains the group, SingleOrDefault throws when more than one does, and
		/// Cast throws when a member group is not a GroupOfRooms.
		/// </summary>
		public virtual IEnumerable<Room> GetComplexRooms()
		{
			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			GroupOfGroups buildingComplexGroup = ProjectVersion.Groups.OfType<GroupOfGroups>().SingleOrDefault(gog => gog.DefinitionId == BuildingComplexGroupDefinitionId && gog.Groups.Contains(buildingGroup));

			if (buildingComplexGroup == null)
			{
				throw new InvalidOperationException("Building group not associated to a building complex");
			}

			return buildingComplexGroup.Groups.Cast<GroupOfRooms>().SelectMany(gor => gor.Rooms);
		}

		/// <summary>
		/// Only the maximum part height is used; ground level is taken as the reference rather than
		/// the lowest part.
		/// </summary>
		private LengthInMeter CalculateBuildingComplexHeight()
		{
			BuildingPart[] buildingParts = GetComplexRooms().SelectMany(room => room.GetMainBuildingParts()).ToArray();

			return buildingParts.Any() ? buildingParts.Max(part => part.GetHeightAboveGroundLevel(PositionIndication.Maximum)) : (LengthInMeter)0;
		}

		/// <summary>
		/// Projects every vertex of every main part in the complex onto X/Y, removes duplicates,
		/// and passes them to MinimalBoundingBox.Calculate. The Size2D gets the smaller box extent
		/// first and the larger second, e.g. 12 by 30 gives (12, 30) either way round.
		/// </summary>
		private Size2D CalculateBuildingComplexSize()
		{
			Helpers.Mathematics.MinimalBoundingBox.MinimalBoundingBox.Calculate(GetComplexRooms().SelectMany(room => room.GetMainBuildingParts()).SelectMany(bp => bp.Face.FaceGeometryEngine.GetVertices().Select(v => new Position((double)v.X, (double)v.Y))).Distinct().ToArray(), out Position result);
			return new Size2D((Geometry)null, (LengthInMeter)Math.Min(result.X, result.Y), (LengthInMeter)Math.Max(result.X, result.Y));
		}

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so a part counts when it is in the facade and starts
		/// at or below ground, or when it is a basement wall reaching above ground; its length is
		/// summed once per room it belongs to.
		/// </summary>
		private LengthInMeter CalculateGrossBuildingPerimeter(CalculationModuleType moduleType, Variant variant)
		{
			return (LengthInMeter)
				(from room in GetRooms()
				 from part in room.GetMainBuildingParts()
				 where part.IsInFacade(moduleType, variant)
					   && (double)part.GetHeightAboveGroundLevel(PositionIndication.Minimum) <= 0.0
					   || (part.IsBasementWall(variant) && (double)part.GetHeightAboveGroundLevel(PositionIndication.Maximum) > 0.0)
				 select (double)part.GetLength()).Sum();
		}

		/// <summary>
		/// Sums the external-dimension area of floor parts adjacent to ground or to a crawl space.
		/// </summary>
		private QuantityTypeModel.Area CalculateGrossBuildingGroundArea(Variant variant)
		{
			return (QuantityTypeModel.Area)(
				from room in GetRooms()
				from part in room.GetMainBuildingParts().Where(x => x.IsFloor(room))
				where part.IsAdjacentToGround(variant) || part.IsAdjacentToCrawlSpace(variant)
				select (double)part.GetArea(null, AreaType.ExternalDimensions, variant, false)).Sum();
		}

		/// <summary>
		/// Adds each room's external-dimension volume for the variant.
		/// </summary>
		private QuantityTypeModel.VolumeInMeter3 CalculateGrossBuildingVolume(Variant variant)
		{
			return (QuantityTypeModel.VolumeInMeter3)GetRooms().Sum(x => (double)x.GetVolume(VolumeType.ExternalDimensions, variant));
		}

		/// <summary>
		/// Both aspects must be initialized through the ORM utility; a null utility throws before
		/// either is touched.
		/// </summary>
		public virtual void InitializeAspects(IOrmUtility ormUtility)
		{
			if (ormUtility == null)
			{
				throw new ArgumentNullException(nameof(ormUtility));
			}

			ormUtility.Initialize(Requirements);
			ormUtility.Initialize(Control);
		}

		/// <summary>
		/// Only requirements and control templates are recognized; any other template item throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public virtual bool IsUsed<TData>(TemplateItem<TData> templateItem) where TData : DomainObject
		{
			if (templateItem == null)
			{
				throw new ArgumentNullException(nameof(templateItem));
			}

			bool isUsed;

			if (TryIsUsed(templateItem, out isUsed))
			{
				return isUsed;
			}

			throw new ArgumentOutOfRangeException(nameof(templateItem));
		}

		/// <summary>
		/// Performs no null check: a null or unrecognized item fails both casts and returns false
		/// with isUsed false.
		/// </summary>
		public virtual bool TryIsUsedByCurrentVariant<TData>(TemplateItem<TData> templateItem, out bool isUsed) where TData : DomainObject
		{
			var requirementsTemplate = templateItem as BuildingRequirementsTemplate;

			if (requirementsTemplate != null)
			{
				isUsed = IsUsedByCurrentVariant(requirementsTemplate);
				return true;
			}

			var controlTemplate = templateItem as BuildingControlTemplate;

			if (controlTemplate != null)
			{
				isUsed = IsUsedByCurrentVariant(controlTemplate);
				return true;
			}

			isUsed = false;
			return false;
		}

		/// <summary>
		/// Overridable dispatch on template type; subclasses can extend it to more aspects and
		/// IsUsed will then accept those templates.
		/// </summary>
		protected virtual bool TryIsUsed<TData>(TemplateItem<TData> templateItem, out bool isUsed) where TData : DomainObject
		{
			var requirementsTemplate = templateItem as BuildingRequirementsTemplate;

			if (requirementsTemplate != null)
			{
				isUsed = IsUsed(requirementsTemplate);
				return true;
			}

			var controlTemplate = templateItem as BuildingControlTemplate;

			if (controlTemplate != null)
			{
				isUsed = IsUsed(controlTemplate);
				return true;
			}

			isUsed = false;
			return false;
		}

		protected virtual bool IsUsed(BuildingRequirementsTemplate template)
		{
			if (template == null)
			{
				throw new ArgumentNullException(nameof(template));
			}

			return Requirements.IsUsed(template);
		}

		protected virtual bool IsUsedByCurrentVariant(BuildingRequirementsTemplate template)
		{
			if (template == null)
			{
				throw new ArgumentNullException(nameof(template));
			}

			return Requirements.IsUsedByCurrentVariant(template);
		}

		protected virtual bool IsUsed(BuildingControlTemplate template)
		{
			if (template == null)
			{
				throw new ArgumentNullException(nameof(template));
			}

			return Control.IsUsed(template);
		}

		protected virtual bool IsUsedByCurrentVariant(BuildingControlTemplate template)
		{
			if (template == null)
			{
				throw new ArgumentNullException(nameof(template));
			}

			return Control.IsUsedByCurrentVariant(template);
		}

		/// <summary>
		/// The library item's type is validated first; only then is the question passed to the
		/// control aspect.
		/// </summary>
		public virtual bool IsUsedInBuildingControlData<TLibrary>(LibraryItem<TLibrary> libraryItem)
			where TLibrary : DataContainerBase
		{
			if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
			{
				throw new ArgumentException(
					$"value must be of type {typeof(LibraryItem<>)} with generic argument of type derived from {typeof(DataContainerBase)}.",
					nameof(libraryItem));
			}

			return Control.IsUsed(libraryItem);
		}

		/// <summary>
		/// Follows each main part to the room on its other side and collects those rooms'
		/// buildings, excluding this building or its proxy. Because of AsParallel the order is not
		/// defined, and Distinct keeps each neighbour once.
		/// </summary>
		public virtual IEnumerable<Building> GetAdjacentBuildings()
		{
			return GetRooms()
				.AsParallel()
				.SelectMany(room => room.GetMainBuildingParts(), (room, buildingPart) => buildingPart.GetOtherRoom(room))
				.Where(otherRoom => otherRoom != null)
				.Select(otherRoom => otherRoom.GetBuilding())
				.Where(otherBuilding => otherBuilding != ThisOrProxy)
				.Distinct();
		}

		/// <summary>
		/// All stored and Actual dimension properties count as relevant only while dimensions are
		/// user-defined; everything else, including the flag itself, defers to the base rule.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(TopFloorHeight):
				case nameof(BuildingHeight):
				case nameof(BuildingLength):
				case nameof(NumberOfFloors):
				case nameof(ActualTopFloorHeight):
				case nameof(ActualBuildingHeight):
				case nameof(ActualBuildingLength):
				case nameof(ActualNumberOfFloors):
				case nameof(BuildingWidth):
				case nameof(ActualBuildingWidth):
				case nameof(GrossBuildingVolume):
				case nameof(GrossBuildingPerimeter):
				case nameof(ActualGrossBuildingPerimeter):
				case nameof(GrossBuildingGroundArea):
				case nameof(ActualGrossBuildingGroundArea):
				case nameof(ActualGrossBuildingVolume):
				case nameof(UsageArea):
				case nameof(ActualUsageArea):
				case nameof(HabitableSpaceArea):
				case nameof(ActualHabitableSpaceArea):
					return HasUserDefinedBuildingDimensions;

				default:
					return base.IsRelevant(propertyName);
			}
		}

		/// <summary>
		/// Parent groups belong to the building group, so lookups delegate to it and need it to
		/// resolve.
		/// </summary>
		public virtual bool TryGetParentGroup(Guid groupDefinitionId, out Group group)
		{
			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			return buildingGroup.TryGetParentGroup(groupDefinitionId, out group);
		}

		/// <summary>
		/// Parent membership cannot be changed through the building; adding or removing a parent
		/// always throws NotSupportedException.
		/// </summary>
		public virtual void AddParentGroup(Group group)
		{
			throw new NotSupportedException();
		}

		public virtual void RemoveParentGroup(Group group)
		{
			throw new NotSupportedException();
		}

		public virtual IEnumerable<Group> GetParentGroups()
		{
			if (!TryGetBuildingGroup(out Group buildingGroup))
			{
				throw new InvalidOperationException("Building not associated to a building group");
			}

			return buildingGroup.GetParentGroups();
		}
	}
}
