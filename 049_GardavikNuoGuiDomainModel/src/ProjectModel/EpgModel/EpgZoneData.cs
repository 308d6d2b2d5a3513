/*
 * Holds per-zone data for an EpgSpace zone: optional user overrides for usage area and outside
 * perimeter, a residential position, and area figures summed over the zone's calculated rooms.
 * Several area values come in pairs. One is a property that resolves the current variant through
 * the project manager from the service locator, and the other is a method taking an explicit
 * variant. Override flags decide which values are returned and, through IsRelevant, whether the
 * stored override values count as relevant.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using ProjectManagementModel;
	using QuantityTypeModel;

	[Serializable]
	public class EpgZoneData : DomainObject
	{
		public static readonly bool DefaultHasUserDefinedUsageArea = false;

		public static readonly Area DefaultUsageArea = 0.0;

		public static readonly bool DefaultHasUserDefinedOutsidePerimeter = false;
		
		public static readonly LengthInMeter DefaultOutsidePerimeter = 0.0;

		private readonly DomainProperty<EpgSpace> _zone;
		
		private readonly DomainProperty<bool> _hasUserDefinedUsageArea = new DomainProperty<bool>("HasUserDefinedUsageArea", false, DefaultHasUserDefinedUsageArea);
		
		private readonly DomainProperty<Area> _usageArea = new DomainProperty<Area>("UsageArea", false, DefaultUsageArea);

		private readonly DomainProperty<bool> _hasUserDefinedOutsidePerimeter = new DomainProperty<bool>("HasUserDefinedOutsidePerimeter", false, DefaultHasUserDefinedOutsidePerimeter);
		
		private readonly DomainProperty<LengthInMeter> _outsidePerimeter = new DomainProperty<LengthInMeter>("OutsidePerimeter", false, DefaultOutsidePerimeter);

		private readonly DomainProperty<ResidentialPosition> _residentialPosition = new DomainProperty<ResidentialPosition>("ResidentialPosition", false, ResidentialPosition.InBetweenPosition);

		private static ProjectVersion ProjectVersion
		{
			// The current project version is resolved from the container on each access, so the
			// variant follows whichever project is current at the moment of the call.
			get { return Elements.Common.ServiceLocator.Container.Resolve<Interfaces.IProjectManager>().CurrentProjectVersion; }
		}

		/// <summary>
		/// Zone starts as null here. It must be set before the room-based area, ventilation or
		/// emission members are used, as they dereference it.
		/// </summary>
		public EpgZoneData()
			: this(null)
		{
		}

		public EpgZoneData(EpgSpace zone)
		{
			_zone = new DomainProperty<EpgSpace>("Zone", false, zone);
		}

		[Persistence(false)]
		public virtual EpgSpace Zone
		{
			get { return _zone.Value; }
			set { _zone.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
		[ExposedDataUsage(ExposedDataType.DomesticHotWater)]
		public virtual bool HasUserDefinedUsageArea
		{
			get { return _hasUserDefinedUsageArea.Value; }
			set { _hasUserDefinedUsageArea.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
		[ExposedDataUsage(ExposedDataType.DomesticHotWater)]
		public virtual Area UsageArea
		{
			get { return _usageArea.Value; }
			set { _usageArea.Value = value; }
		}

		/// <summary>
		/// Without an override, the zone's computed area is used when it is nonzero. With an
		/// override, or with a zone area of exactly zero, the stored UsageArea is returned instead,
		/// which defaults to 0.
		/// </summary>
		public virtual Area GetActualUsageArea(ProjectManagementModel.Variant variant)
		{
			if (!HasUserDefinedUsageArea && HasZoneUsageArea(variant))
			{
				return GetZoneUsageArea(variant);
			}
			return UsageArea;
		}

		public virtual bool HasZoneUsageArea(Variant variant)
		{
			// This is an exact comparison with zero, so any tiny nonzero sum counts as having a
			// zone usage area.
			return GetZoneUsageArea(variant) != (Area)0.0;
		}

		[CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
		[ExposedDataUsage(ExposedDataType.DomesticHotWater)]
		public virtual bool HasUserDefinedOutsidePerimeter
		{
			get { return _hasUserDefinedOutsidePerimeter.Value; }
			set { _hasUserDefinedOutsidePerimeter.Value = value; }
		}
		
		[CalculationModuleUsage(CalculationModuleType.DomesticHotWater)]
		[ExposedDataUsage(ExposedDataType.DomesticHotWater)]
		public virtual LengthInMeter OutsidePerimeter
		{
			// Without the override flag the getter returns 0 whatever is stored. The setter still
			// stores its value, so a stored value survives turning the flag off and on again.
			get { return HasUserDefinedOutsidePerimeter ? _outsidePerimeter.Value : DefaultOutsidePerimeter; }
			set { _outsidePerimeter.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heating)]
		public virtual ResidentialPosition ResidentialPosition
		{
			get { return _residentialPosition.Value; }
			set { _residentialPosition.Value = value; }
		}

		public virtual Area UsageAreaCorrection(ProjectManagementModel.Variant variant)
		{
			// With an override, GetActualUsageArea returns UsageArea, so a zone area of 100 with
			// an override of 80 gives 20. Without an override the correction is 0.
			return HasUserDefinedUsageArea ? GetZoneUsageArea(variant) - GetActualUsageArea(variant) : 0.0;
		}

		public virtual Area ExternalFloorArea
		{
			get { return GetExternalFloorArea(ProjectVersion.CurrentVariant); }
		}

		public virtual Area GetExternalFloorArea(ProjectManagementModel.Variant variant)
		{
			return Zone.GetCalculatedRooms().Sum(room => room.GetFloorArea(ProjectModel.BuildingPartModel.AreaType.ExternalDimensions, variant));
		}

		public virtual Area FloorAreaOfEnvelopeParts
		{
			get { return GetFloorAreaOfEnvelopeParts(ProjectVersion.CurrentVariant); }
		}

		public virtual Area GetFloorAreaOfEnvelopeParts(ProjectManagementModel.Variant variant)
		{
			// For each room, this subtracts the internal floor area below the plenum from the
			// external-dimension area. A room with 110 external and 100 internal adds 10.
			return Zone.GetCalculatedRooms().Sum(room => room.GetFloorArea(ProjectModel.BuildingPartModel.AreaType.ExternalDimensions, variant) - room.GetFloorArea(ProjectModel.BuildingPartModel.AreaType.InternalDimensionsBelowPlenum, variant));
		}

		public virtual Area FloorAreaOfInternalParts
		{
			// This is fixed at zero and has no variant-based counterpart, unlike the other floor
			// areas.
			get { return (Area)0.0; }
		}

		public virtual Area FloorAreaBelowMinVentilationHeight
		{
			get { return GetFloorAreaBelowMinVentilationHeight(ProjectVersion.CurrentVariant); }
		}

		public virtual Area GetFloorAreaBelowMinVentilationHeight(ProjectManagementModel.Variant variant)
		{
			// For each room, this subtracts the ventilation-dimension area from the internal area
			// below the plenum. Values of 100 and 92 add 8.
			return Zone.GetCalculatedRooms().Sum(room => room.GetFloorArea(ProjectModel.BuildingPartModel.AreaType.InternalDimensionsBelowPlenum, variant) - room.GetFloorArea(ProjectModel.BuildingPartModel.AreaType.VentilationDimensions, variant));
		}

		public virtual Factor UsageAreaCorrectionFactor(ProjectManagementModel.Variant variant)
		{
			// Actual area over zone area, 1.0 without an override or with a zone area of zero.
			// With an override of 80 on a zone of 100 this gives 0.8.
			return HasUserDefinedUsageArea && HasZoneUsageArea(variant) ? GetActualUsageArea(variant) / GetZoneUsageArea(variant) : 1.0;
		}

		public virtual Area ZoneUsageArea
		{
			get { return GetZoneUsageArea(ProjectVersion.CurrentVariant); }
		}

		public virtual Area GetZoneUsageArea(ProjectManagementModel.Variant variant)
		{
			// Each room contributes its usage area above 150 cm. This sum is the reference for
			// HasZoneUsageArea and for both correction methods.
			return Zone.GetCalculatedRooms().Sum(room => room.GetUsageAreaAbove150Centimeter(variant));
		}

		public virtual IEnumerable<ProjectModel.VentilationModel.VentilationData> GetAvailableVentilationTemplates(ProjectManagementModel.Variant variant)
		{
			// Duplicates are removed by comparing infiltration only. Two rooms with different
			// ventilation data but equal infiltration yield one entry, and Distinct keeps the
			// first one met.
			return Zone.GetCalculatedRooms().Select(room => room.GetActualVentilation(variant)).Distinct(new VentilationComparerForEpg());
		}

		public virtual ProjectModel.EmissionModel.EmissionData RepresentativeEmission(ProjectManagementModel.Variant variant)
		{
			return Zone.ActualEmission(variant);
		}

		/// <summary>
		/// The hot water emission of the zone's first calculated room; null without calculated rooms.
		/// </summary>
		public virtual ProjectModel.EmissionModel.EmissionDhwData RepresentativeEmissionDhw(ProjectManagementModel.Variant variant)
		{
			return Zone.GetCalculatedRooms().Select(room => room.GetActualEmissionDhw(variant)).FirstOrDefault();
		}

		/// <summary>
		/// A zone lies in one building: its calculated rooms all belong to the same building.
		/// </summary>
		public virtual bool HasValidRoomCollection
		{
			// A zone with no calculated rooms also passes, since zero distinct buildings is at
			// most one.
			get { return Zone.GetCalculatedRooms().Select(room => room.GetBuilding()).Distinct().Count() <= 1; }
		}

		public virtual IEnumerable<ProjectModel.EmissionModel.EmissionDevice> GetSpecialEmissionDevices(ProjectManagementModel.Variant variant)
		{
			return Zone.GetSpecialEmissionDevices(variant);
		}

		protected override bool IsRelevant(string propertyName)
		{
			// A stored override value counts as relevant only while its flag is set. Any other
			// property name defers to the base rule.
			switch (propertyName)
			{
				case "UsageArea":
					{
						return HasUserDefinedUsageArea;
					}
				case "OutsidePerimeter":
					{
						return HasUserDefinedOutsidePerimeter;
					}
				default:
					{
						return base.IsRelevant(propertyName);
					}
			}
		}

		private class VentilationComparerForEpg : IEqualityComparer<ProjectModel.VentilationModel.VentilationData>
		{
			public bool Equals(ProjectModel.VentilationModel.VentilationData x, ProjectModel.VentilationModel.VentilationData y)
			{
				if (x == null || y == null)
				{
					return false;
				}
				if (x == y)
				{
					return true;
				}
				return Equals(x.Infiltration, y.Infiltration);
			}
			public int GetHashCode(ProjectModel.VentilationModel.VentilationData obj)
			{
				// The hash uses infiltration alone so that it agrees with Equals, which compares
				// only that member.
				return obj.Infiltration.GetHashCode();
			}
		}
	}
}
