/*
 * Models building energy simulation results for display. BuildingResultsBase declares the columns:
 * abstract read-only properties whose attributes supply resource captions, number formats, "---"
 * for nulls and units. BuildingEnergyResults is the building-level row. It takes every figure in
 * its constructor and also holds settable lists of per-carrier rows for gas, electricity, external
 * heat, external cold, biomass and oil. BuildingEnergyCarrierResults is one carrier row built by
 * one of three constructors. Anything those constructors do not set stays null, or is fixed at
 * null or 0. BuildingEnergyResultsDefinition registers BuildingEnergyResults with a fixed TypeId
 * and couples it to the host's building group definition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using HostBuildingModule = Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.BuildingSimulation.Properties;

namespace Gardavik.Plugin.BuildingSimulation.Results
{
	/// <summary>
	/// The building-level summary row. Its scalar figures are fixed at construction, while the six
	/// carrier lists can be replaced afterwards through their setters.
	/// </summary>
	[Serializable]
	public class BuildingEnergyResults : BuildingResultsBase
	{
		#region Constructors

		/// <summary>
		/// Copies every argument into a readonly field with no validation or derivation. Nullable
		/// arguments may be null, and a null becomes a "---" cell through the base class
		/// attributes. The carrier lists are not set here, so they stay null until assigned.
		/// </summary>
		public BuildingEnergyResults(String energyUsage, double? production, double energyCosts,
			double? mbe, bool? mbeConclusion, double? cvRmse, bool? cvRmseConclusion, double? simplePaybackTime, int? notProductiveHours, double? specificNotProductiveHours,
			double simulatedCostSavingProductivity, double simulatedSpecificCostSavingProductivity)
		{
			_energyUsage = energyUsage;
			_production = production;
			_energyCosts = energyCosts;
			_mbe = mbe;
			_mbeConclusion = mbeConclusion;
			_cvRmse = cvRmse;
			_cvRmseConclusion = cvRmseConclusion;
			_simplePaybackTime = simplePaybackTime;
			_notProductiveHours = notProductiveHours;
			_specificNotProductiveHours = specificNotProductiveHours;
			_simulatedCostSavingProductivity = simulatedCostSavingProductivity;
			_simulatedSpecificCostSavingProductivity = simulatedSpecificCostSavingProductivity;
		}
		#endregion

		#region Some public Properties
		/// <summary>
		/// Returns whatever list was last assigned, by reference, so the caller and this object
		/// share it. The value is null until the setter runs.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "ForGasCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForGas
		{
			get { return _forGas; }
			set { _forGas = value; }
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ForElectricityCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForElectricity
		{
			get { return _forElectricity; }
			set { _forElectricity = value; }
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ForExternalHeatCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForExternalHeat
		{
			get { return _forExternalHeat; }
			set { _forExternalHeat = value; }
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ForExternalColdCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForExternalCold
		{
			get { return _forExternalCold; }
			set { _forExternalCold = value; }
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ForBiomassCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForBiomass
		{
			get { return _forBiomass; }
			set { _forBiomass = value; }
		}

		[System.ComponentModel.DataAnnotations.Display(Name = "ForOilCaption", ResourceType = typeof(Gardavik.Plugin.BuildingSimulation.Properties.PublicResources))]
		public List<BuildingEnergyCarrierResults> ForOil
		{
			get { return _forOil; }
			set { _forOil = value; }
		}

		/// <summary>
		/// Always empty, unlike carrier rows, which return the caption passed to their constructor.
		/// </summary>
		public override string Caption
		{
			get { return String.Empty; }
		}

		public override String EnergyUsage
		{
			get { return _energyUsage; }
		}

		public override double? Production
		{
			get { return _production; }
		}

		/// <summary>
		/// A plain double, so a value is always present. It is 0 only if 0 was passed in.
		/// </summary>
		public override double EnergyCosts
		{
			get { return _energyCosts; }
		}

		public override double? Mbe
		{
			get { return _mbe; }
		}

		public override bool? MbeConclusion
		{
			get { return _mbeConclusion; }
		}

		public override double? CvRmse
		{
			get { return _cvRmse; }
		}

		public override bool? CvRmseConclusion
		{
			get { return _cvRmseConclusion; }
		}

		public override double? SimplePaybackTime
		{
			get { return _simplePaybackTime; }
		}

		public override int? NotProductiveHours
		{
			get { return _notProductiveHours; }
		}

		public override double? SpecificNotProductiveHours
		{
			get { return _specificNotProductiveHours; }
		}

		public override double SimulatedCostSavingProductivity
		{
			get { return _simulatedCostSavingProductivity; }
		}

		public override double SimulatedSpecificCostSavingProductivity
		{
			get { return _simulatedSpecificCostSavingProductivity; }
		}

		#endregion

		#region Members
		/// <summary>
		/// These six fields have no initializer and are the only mutable fields in the class.
		/// </summary>
		private List<BuildingEnergyCarrierResults> _forGas;
		private List<BuildingEnergyCarrierResults> _forElectricity;
		private List<BuildingEnergyCarrierResults> _forExternalHeat;
		private List<BuildingEnergyCarrierResults> _forExternalCold;
		private List<BuildingEnergyCarrierResults> _forBiomass;
		private List<BuildingEnergyCarrierResults> _forOil;
		/// <summary>
		/// Readonly, so the constructor is the only place these fields receive values.
		/// </summary>
		private readonly String _energyUsage;
		private readonly double? _production;
		private readonly double _energyCosts;
		private readonly double? _mbe;
		private readonly bool? _mbeConclusion;
		private readonly double? _cvRmse;
		private readonly bool? _cvRmseConclusion;
		private readonly double? _simplePaybackTime;
		private readonly int? _notProductiveHours;
		private readonly double? _specificNotProductiveHours;
		private readonly double _simulatedCostSavingProductivity;
		private readonly double _simulatedSpecificCostSavingProductivity;
		#endregion
	}

	/// <summary>
	/// One row of results for a single energy carrier. Each constructor fills a different subset of
	/// fields, and the rest keep their default of null. SpecificNotProductiveHours and both
	/// simulated cost-saving figures are constants, not stored values.
	/// </summary>
	[Serializable]
	public class BuildingEnergyCarrierResults : BuildingResultsBase
	{
		/// <summary>
		/// Sets only caption, usage, production and costs. Mbe, CvRmse, both conclusions, payback
		/// time and non-productive hours stay null.
		/// </summary>
		public BuildingEnergyCarrierResults(String caption, String energyUsage, double? production, double energyCosts)
		{
			_caption = caption;
			_energyUsage = energyUsage;
			_production = production;
			_energyCosts = energyCosts;
		}

		/// <summary>
		/// Adds the MBE and CV(RMSE) values and their conclusions. SimplePaybackTime and
		/// NotProductiveHours stay null.
		/// </summary>
		public BuildingEnergyCarrierResults(String caption, String energyUsage, double? production, 
			double energyCosts, double? mbe, bool? mbeConclusion, double? cvRmse, bool? cvRmseConclusion)
		{
			_caption = caption;
			_energyUsage = energyUsage;
			_production = production;
			_energyCosts = energyCosts;
			_mbe = mbe;
			_mbeConclusion = mbeConclusion;
			_cvRmse = cvRmse;
			_cvRmseConclusion = cvRmseConclusion;
		}

		/// <summary>
		/// Adds payback time and non-productive hours. The MBE and CV(RMSE) fields and both
		/// conclusions stay null.
		/// </summary>
		public BuildingEnergyCarrierResults(string caption, string energyUsage,  double? production, double energyCosts,
			double? simplePayback,	int? notProductiveHours)
		{
			_caption = caption;
			_energyUsage = energyUsage;
			_production = production;
			_energyCosts = energyCosts;
			_simplePaybackTime = simplePayback;
			_notProductiveHours = notProductiveHours;
		}

		public override String Caption
		{
			get { return _caption; }
		}

		public override String EnergyUsage
		{
			get { return _energyUsage; }
		}

		public override double? Production
		{
			get { return _production; }
		}

		public override double EnergyCosts
		{
			get { return _energyCosts; }
		}

		public override double? Mbe
		{
			get { return _mbe; }
		}

		public override bool? MbeConclusion
		{
			get { return _mbeConclusion; }
		}

		public override double? CvRmse
		{
			get { return _cvRmse; }
		}

		public override bool? CvRmseConclusion
		{
			get { return _cvRmseConclusion; }
		}

		public override double? SimplePaybackTime
		{
			get { return _simplePaybackTime; }
		}

		public override int? NotProductiveHours
		{
			get { return _notProductiveHours; }
		}

		/// <summary>
		/// Always null for a carrier row, so this column shows the NullDisplayText "---" regardless
		/// of which constructor was used.
		/// </summary>
		public override double? SpecificNotProductiveHours
		{
			get { return null; }
		}

		/// <summary>
		/// Always 0 for a carrier row. Because it is a non-nullable double it never shows as "---",
		/// only as 0.00.
		/// </summary>
		public override double SimulatedCostSavingProductivity
		{
			get { return 0; }
		}

		public override double SimulatedSpecificCostSavingProductivity
		{
			get { return 0; }
		}

		private readonly String _caption;
		private readonly String _energyUsage;
		private readonly double? _production;
		private readonly double _energyCosts;
		private readonly double? _mbe;
		private readonly bool? _cvRmseConclusion;
		private readonly double? _cvRmse;
		private readonly bool? _mbeConclusion;
		private readonly double? _simplePaybackTime;
		private readonly int? _notProductiveHours;
	}
	
	/// <summary>
	/// Declares every column as an abstract getter, so each subclass must supply all thirteen
	/// values. Captions and unit labels are looked up in PublicResources by key; they are not
	/// literal text. DisplayFormat's NullDisplayText applies only when a value is null, which can
	/// happen only for the nullable properties.
	/// </summary>
	[Serializable]
	public abstract class BuildingResultsBase
	{
		[Display(Name = "CaptionCaption", ResourceType = typeof(PublicResources))]
		public abstract String Caption { get; }

		/// <summary>
		/// EnergyUsage is a string, yet it uses MemberDisplayFormat with a right alignment instead
		/// of the DisplayFormat used by the numeric columns.
		/// </summary>
		[Display(Name = "EnergyUsage", ResourceType = typeof(PublicResources))]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---", HorizontalAlign = HorizontalAlign.Right)]
		public abstract String EnergyUsage { get; }

		[Display(Name = "Production", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "ProductionUnit", ResourceType = typeof(PublicResources))]
		public abstract double? Production { get; }

		[Display(Name = "EnergyCosts", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "CostsUnit", ResourceType = typeof(PublicResources))]
		public abstract double EnergyCosts { get; }

		/// <summary>
		/// The custom format "0.0" shows one decimal, so 12.34 appears as 12.3. A null Mbe appears
		/// as "---".
		/// </summary>
		[Display(Name = "Mbe", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "PercentageUnit", ResourceType = typeof(PublicResources))]
		public abstract double? Mbe { get; }

		/// <summary>
		/// This caption key is also used on CvRmseConclusion. A null conclusion shows "---".
		/// </summary>
		[Display(Name = "Complies", ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		[ColorSchemeAttribute(0, 1)]
		public abstract bool? MbeConclusion { get; }

		[Display(Name = "CvRmse", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "PercentageUnit", ResourceType = typeof(PublicResources))]
		public abstract double? CvRmse { get; }

		[Display(Name = "Complies", ResourceType = typeof(PublicResources))]
		[DisplayFormat(NullDisplayText = "---")]
		[ColorSchemeAttribute(0, 1)]
		public abstract bool? CvRmseConclusion { get; }

		[Display(Name = "SimplePaybackTime", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "YearsUnit", ResourceType = typeof(PublicResources))]
		public abstract double? SimplePaybackTime { get; }

		/// <summary>
		/// The format "0" shows whole hours with no decimals, matching the int? type.
		/// </summary>
		[Display(Name = "NotProductiveHours", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "HoursUnit", ResourceType = typeof(PublicResources))]
		public abstract int? NotProductiveHours { get; }

		[Display(Name = "SpecificNotProductiveHours", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.0", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "SpecificNotProductiveHoursUnit", ResourceType = typeof(PublicResources))]
		public abstract double? SpecificNotProductiveHours { get; }

		[Display(Name = "CostSavingProductivity", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "CostsUnit", ResourceType = typeof(PublicResources))]
		public abstract double SimulatedCostSavingProductivity { get; }

		[Display(Name = "SpecificCostSavingProductivity", ResourceType = typeof(PublicResources))]
		[DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[UnitOfMeasurement(UnitOfMeasurement = "SpecificCostsUnit", ResourceType = typeof(PublicResources))]
		public abstract double SimulatedSpecificCostSavingProductivity { get; }
	}

	#region BuildingEnergyResultsDefinition
	/// <summary>
	/// Registers BuildingEnergyResults as a result type. Its coupling specification comes from the
	/// host building module, not from a fixed CouplingLevel like the KPI definitions.
	/// </summary>
	public class BuildingEnergyResultsDefinition : ResultDefinition<BuildingEnergyResults>
	{
		/// <summary>
		/// Asks the module for the host's BuildingGroupDefinition and builds the coupling
		/// specification from it. This is the only place the get-only CouplingSpecification
		/// property gets its value.
		/// </summary>
		public BuildingEnergyResultsDefinition(Module module)
		{
			var buildingGroupDef = module.GetExternalDefinition<HostBuildingModule.BuildingGroupDefinition>();
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(buildingGroupDef);
		}

		/// <summary>
		/// A constant Guid, so the same TypeId is reported for every instance and every module.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("295C36C8-BE78-4B59-BE19-F5BDF30C8220");
		public override string Caption
		{
			get { return String.Empty; }
		}
		/// <summary>
		/// A get-only auto-property, so after the constructor has run it cannot change.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; }
	}
	#endregion
}
