/*
 * Holds the settings that describe what lies beyond a building part's boundary, and decides which
 * of those settings apply. Each public property reads and writes its own private DomainProperty,
 * which is built with the property's name and, for most, a public Default value. The chosen Type,
 * together with a few follow-up choices, drives IsRelevant, which answers by property name and
 * passes any other name to the DomainObject base. The CalculationModuleUsage tags mark which
 * calculation module uses each setting.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel
{
	/// <summary>
	/// Serializable, so every DomainProperty field and its value type must stay serializable too.
	/// </summary>
	[Serializable]
	public class BoundaryConditions : DomainObject
	{
		/// <summary>
		/// Unlike most fields below, the Type field is given no default value, so its start value
		/// comes from DomainProperty itself.
		/// </summary>
		private readonly DomainProperty<BoundaryConditionType> _type = new DomainProperty<BoundaryConditionType>(nameof(Type), false);
		private readonly DomainProperty<UnheatedSpaceType> _adjacentUnheatedSpaceType = new DomainProperty<UnheatedSpaceType>(nameof(AdjacentUnheatedSpaceType), false, DefaultAdjacentUnheatedSpaceType);
		private readonly DomainProperty<BuildingType> _adjacentBuildingType = new DomainProperty<BuildingType>(nameof(AdjacentBuildingType), false, DefaultAdjacentBuildingType);
		private readonly DomainProperty<AdjacentBuildingFunction> _adjacentBuildingFunction = new DomainProperty<AdjacentBuildingFunction>(nameof(AdjacentBuildingFunction), false, DefaultAdjacentBuildingFunction);
		private readonly DomainProperty<int> _numberOfAdjacentDwellings = new DomainProperty<int>(nameof(NumberOfAdjacentDwellings), false, DefaultNumberOfAdjacentDwellings);
		/// <summary>
		/// These two defaults are written as enum members inline, with no public Default constant,
		/// so code that needs them must repeat the enum value.
		/// </summary>
		private readonly DomainProperty<NumberOfAdjacentBuildings> _numberOfAdjacentBuildings = new DomainProperty<NumberOfAdjacentBuildings>(nameof(NumberOfAdjacentBuildings), false, NumberOfAdjacentBuildings.One);
		private readonly DomainProperty<AdjacentYearOfConstruction> _adjacentYearOfConstruction = new DomainProperty<AdjacentYearOfConstruction>(nameof(AdjacentYearOfConstruction), false, AdjacentYearOfConstruction.Before1975);
		private readonly DomainProperty<AverageRcBoundaryCondition> _adjacentAverageRcBuilding = new DomainProperty<AverageRcBoundaryCondition>(nameof(AdjacentAverageRcBuilding), false, DefaultAdjacentAverageRcBuilding);
		/// <summary>
		/// These three fields take true as their second argument and get no default; the other
		/// fields take false.
		/// </summary>
		private readonly DomainProperty<BoundaryTemperatures> _boundaryTemperaturesWinter = new DomainProperty<BoundaryTemperatures>(nameof(BoundaryTemperaturesWinter), true);
		private readonly DomainProperty<BoundaryTemperatures> _boundaryTemperaturesSummer = new DomainProperty<BoundaryTemperatures>(nameof(BoundaryTemperaturesSummer), true);
		private readonly DomainProperty<GroundHeatConduction> _groundHeatConduction = new DomainProperty<GroundHeatConduction>(nameof(GroundHeatConduction), true);
		private readonly DomainProperty<VentilationRateType> _crawlSpaceVentilationRateType = new DomainProperty<VentilationRateType>(nameof(CrawlSpaceVentilationRateType), false, DefaultCrawlSpaceVentilationRateType);
		private readonly DomainProperty<LengthInMilliMeter> _crawlSpaceHeight = new DomainProperty<LengthInMilliMeter>(nameof(CrawlSpaceHeight), false, DefaultCrawlSpaceHeight);
		private readonly DomainProperty<LengthInMilliMeter> _wallThicknessAgainstGround = new DomainProperty<LengthInMilliMeter>(nameof(WallThicknessAgainstGround), false, DefaultWallThicknessAgainstGround);
		private readonly DomainProperty<HeatResistance> _wallRcAgainstGround = new DomainProperty<HeatResistance>(nameof(WallRcAgainstGround), false, DefaultWallRcAgainstGround);
		private readonly DomainProperty<FloorCrawlSpaceType> _floorCrawlSpaceType = new DomainProperty<FloorCrawlSpaceType>(nameof(FloorCrawlSpaceType), false, DefaultFloorCrawlSpaceType);
		private readonly DomainProperty<HeatResistance> _rcFloorCrawlSpace = new DomainProperty<HeatResistance>(nameof(RcFloorCrawlSpace), false, DefaultRcFloorCrawlSpace);
		private readonly DomainProperty<bool> _isCrawlSpacePartlyAboveGround = new DomainProperty<bool>(nameof(IsCrawlSpacePartlyAboveGround), false, DefaultIsCrawlSpacePartlyAboveGround);
		private readonly DomainProperty<LengthInMilliMeter> _heightAboveGroundLevel = new DomainProperty<LengthInMilliMeter>(nameof(HeightAboveGroundLevel), false, DefaultHeightAboveGroundLevel);
		private readonly DomainProperty<HeatResistance> _rcAboveGroundLevel = new DomainProperty<HeatResistance>(nameof(RcAboveGroundLevel), false, DefaultRcAboveGroundLevel);
		private readonly DomainProperty<SpecificArea> _specificVentilationOpeningsArea = new DomainProperty<SpecificArea>(nameof(SpecificVentilationOpeningsArea), false, DefaultSpecificVentilationOpeningsArea);

		/// <summary>
		/// The defaults are declared below the instance fields that read them, which works because
		/// static fields are set at type initialization, before any instance initializer runs.
		/// </summary>
		public static readonly UnheatedSpaceType DefaultAdjacentUnheatedSpaceType = UnheatedSpaceType.InternalSpace;
		public static readonly BuildingType DefaultAdjacentBuildingType = BuildingType.RowDwelling;
		public static readonly AdjacentBuildingFunction DefaultAdjacentBuildingFunction = AdjacentBuildingFunction.ResidentialBuilding;
		/// <summary>
		/// One adjacent dwelling; this only matters while NumberOfAdjacentDwellings is relevant,
		/// that is for a residential neighbouring building.
		/// </summary>
		public static readonly int DefaultNumberOfAdjacentDwellings = 1;
		public static readonly AverageRcBoundaryCondition DefaultAdjacentAverageRcBuilding = AverageRcBoundaryCondition.BetweenTwoAndFourForOneBuilding;
		public static readonly VentilationRateType DefaultCrawlSpaceVentilationRateType = VentilationRateType.Strong;
		/// <summary>
		/// Quantity defaults are plain doubles cast to their quantity types, e.g. 500 becomes a
		/// LengthInMilliMeter.
		/// </summary>
		public static readonly LengthInMilliMeter DefaultCrawlSpaceHeight = (LengthInMilliMeter)500d;
		public static readonly LengthInMilliMeter DefaultWallThicknessAgainstGround = (LengthInMilliMeter)350d;
		public static readonly HeatResistance DefaultWallRcAgainstGround = (HeatResistance)3.5;
		public static readonly FloorCrawlSpaceType DefaultFloorCrawlSpaceType = FloorCrawlSpaceType.Ground;
		public static readonly HeatResistance DefaultRcFloorCrawlSpace = (HeatResistance)3.5;
		public static readonly LengthInMilliMeter DefaultHeightAboveGroundLevel = (LengthInMilliMeter)0d;
		public static readonly HeatResistance DefaultRcAboveGroundLevel = (HeatResistance)3.5;
		public static readonly SpecificArea DefaultSpecificVentilationOpeningsArea = (SpecificArea)0.0012;
		/// <summary>
		/// A const, unlike the static readonly defaults, is copied into callers when they compile,
		/// so changing it needs those callers rebuilt.
		/// </summary>
		public const bool DefaultIsCrawlSpacePartlyAboveGround = false;

		/// <summary>
		/// Nearly every relevance rule in IsRelevant starts from this value, so changing it can
		/// switch whole groups of settings on or off.
		/// </summary>
		public virtual BoundaryConditionType Type
		{
			get { return _type.Value; }
			set { _type.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual UnheatedSpaceType AdjacentUnheatedSpaceType
		{
			get { return _adjacentUnheatedSpaceType.Value; }
			set { _adjacentUnheatedSpaceType.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual BuildingType AdjacentBuildingType
		{
			get { return _adjacentBuildingType.Value; }
			set { _adjacentBuildingType.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual AdjacentBuildingFunction AdjacentBuildingFunction
		{
			get { return _adjacentBuildingFunction.Value; }
			set { _adjacentBuildingFunction.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual int NumberOfAdjacentDwellings
		{
			get { return _numberOfAdjacentDwellings.Value; }
			set { _numberOfAdjacentDwellings.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual NumberOfAdjacentBuildings NumberOfAdjacentBuildings
		{
			get { return _numberOfAdjacentBuildings.Value; }
			set { _numberOfAdjacentBuildings.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual AdjacentYearOfConstruction AdjacentYearOfConstruction
		{
			get { return _adjacentYearOfConstruction.Value; }
			set { _adjacentYearOfConstruction.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual AverageRcBoundaryCondition AdjacentAverageRcBuilding
		{
			get { return _adjacentAverageRcBuilding.Value; }
			set { _adjacentAverageRcBuilding.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.HeatingEnergy)]
		public virtual BoundaryTemperatures BoundaryTemperaturesWinter
		{
			get { return _boundaryTemperaturesWinter.Value; }
			set { _boundaryTemperaturesWinter.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.AboveHeating)]
		public virtual BoundaryTemperatures BoundaryTemperaturesSummer
		{
			get { return _boundaryTemperaturesSummer.Value; }
			set { _boundaryTemperaturesSummer.Value = value; }
		}

		/// <summary>
		/// Has no CalculationModuleUsage tag, and is relevant only when Type is Ground.
		/// </summary>
		public virtual GroundHeatConduction GroundHeatConduction
		{
			get { return _groundHeatConduction.Value; }
			set { _groundHeatConduction.Value = value; }
		}

		/// <summary>
		/// Has no case in IsRelevant, so the base class alone decides whether it applies, whatever
		/// Type is.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.Ventilation)]
		public virtual VentilationRateType CrawlSpaceVentilationRateType
		{
			get { return _crawlSpaceVentilationRateType.Value; }
			set { _crawlSpaceVentilationRateType.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual LengthInMilliMeter CrawlSpaceHeight
		{
			get { return _crawlSpaceHeight.Value; }
			set { _crawlSpaceHeight.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual LengthInMilliMeter WallThicknessAgainstGround
		{
			get { return _wallThicknessAgainstGround.Value; }
			set { _wallThicknessAgainstGround.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual HeatResistance WallRcAgainstGround
		{
			get { return _wallRcAgainstGround.Value; }
			set { _wallRcAgainstGround.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual FloorCrawlSpaceType FloorCrawlSpaceType
		{
			get { return _floorCrawlSpaceType.Value; }
			set { _floorCrawlSpaceType.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual HeatResistance RcFloorCrawlSpace
		{
			get { return _rcFloorCrawlSpace.Value; }
			set { _rcFloorCrawlSpace.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual bool IsCrawlSpacePartlyAboveGround
		{
			get { return _isCrawlSpacePartlyAboveGround.Value; }
			set { _isCrawlSpacePartlyAboveGround.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual LengthInMilliMeter HeightAboveGroundLevel
		{
			get { return _heightAboveGroundLevel.Value; }
			set { _heightAboveGroundLevel.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual HeatResistance RcAboveGroundLevel
		{
			get { return _rcAboveGroundLevel.Value; }
			set { _rcAboveGroundLevel.Value = value; }
		}

		[CalculationModuleUsage(CalculationModuleType.Heatdemand)]
		public virtual SpecificArea SpecificVentilationOpeningsArea
		{
			get { return _specificVentilationOpeningsArea.Value; }
			set { _specificVentilationOpeningsArea.Value = value; }
		}

		/// <summary>
		/// Answers by property name; the case labels use nameof, so they follow a property rename,
		/// but a new property with no case falls through to the base rule.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(AdjacentBuildingType):
				case nameof(AdjacentBuildingFunction):
				case nameof(AdjacentAverageRcBuilding):
				{
					// These three settings only describe a neighbouring building, so they apply
					// only when Type is OtherBuilding.
					return (Type == BoundaryConditionType.OtherBuilding);
				}
				case nameof(NumberOfAdjacentDwellings):
				{
					// Reuses the rule above through a recursive call, so this needs both Type
					// OtherBuilding and a residential function. For example, OtherBuilding with
					// ResidentialBuilding makes this true and the two settings below false.
					return IsRelevant(nameof(AdjacentBuildingFunction)) && (AdjacentBuildingFunction == AdjacentBuildingFunction.ResidentialBuilding);
				}
				case nameof(NumberOfAdjacentBuildings):
				case nameof(AdjacentYearOfConstruction):
				{
					// The counterpart of the dwellings rule: with Type OtherBuilding and function
					// OtherBuilding, the building count and year apply, and the dwelling count
					// does not.
					return IsRelevant(nameof(AdjacentBuildingFunction)) && (AdjacentBuildingFunction == AdjacentBuildingFunction.OtherBuilding);
				}
				case nameof(AdjacentUnheatedSpaceType):
				{
					return (Type == BoundaryConditionType.UnconditionedSpace);
				}
				case nameof(BoundaryTemperaturesSummer):
				{
					// Summer temperatures apply for both UserDefined and CrawlSpace, while winter
					// temperatures below apply only for UserDefined.
					return (Type == BoundaryConditionType.UserDefined) || (Type == BoundaryConditionType.CrawlSpace);
				}
				case nameof(BoundaryTemperaturesWinter):
				{
					return (Type == BoundaryConditionType.UserDefined);
				}
				case nameof(GroundHeatConduction):
				{
					return (Type == BoundaryConditionType.Ground);
				}
				case nameof(WallThicknessAgainstGround):
				case nameof(CrawlSpaceHeight):
				case nameof(WallRcAgainstGround):
				case nameof(FloorCrawlSpaceType):
				case nameof(IsCrawlSpacePartlyAboveGround):
				case nameof(SpecificVentilationOpeningsArea):
				{
					// The core crawl space settings depend on Type alone; the two rules below add
					// a second condition on top of this one.
					return (Type == BoundaryConditionType.CrawlSpace);
				}
				case nameof(RcFloorCrawlSpace):
				{
					// For example, with Type CrawlSpace and FloorCrawlSpaceType Construction this
					// is false, while the default Ground makes it true.
					return (Type == BoundaryConditionType.CrawlSpace) && (FloorCrawlSpaceType != FloorCrawlSpaceType.Construction);
				}
				case nameof(HeightAboveGroundLevel):
				case nameof(RcAboveGroundLevel):
				{
					// The above-ground height and Rc only apply once the crawl space is marked
					// partly above ground, which is false by default.
					return (Type == BoundaryConditionType.CrawlSpace) && (IsCrawlSpacePartlyAboveGround);
				}
			}
			// Reached for Type, CrawlSpaceVentilationRateType and any name not listed above.
			return base.IsRelevant(propertyName);
		}
	}
}
