/*
 * Holds user inputs for external lighting, lifts, escalators and catering, and derives lookup
 * figures from them. Each group has a present flag; the presentation methods combine those flags
 * with the load unit or the catering building type, and the Visible attributes name those methods
 * as strings to decide which inputs show. For catering, the per-meal getters return the stored
 * user values only when catering is present and the building type is UserDefined. Otherwise they
 * fall through to the Fixed properties, which search a table that CreateConsumptionPerMeal
 * rebuilds on each call. Lift figures come from switch lookups on the energy label and the
 * application category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Aspects.Model;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
	/// <summary>
	/// Plain data model whose constructor fills every input with a default. All setters store
	/// values without checking them, so the Range attributes are the only stated bounds and nothing
	/// in this class enforces them.
	/// </summary>
	[Serializable, HelpUrl(Namespace = "https://support.example/support/elements/online-help/projectgegevens/ongereguleerd-energieverbruik/")]
	public class UnregulatedEnergyUse
	{
		#region Constants

		/// <summary>
		/// Standby figures per lift energy label; each step from A to G doubles the one before,
		/// from 37.5 up to 2400, and GetEnergyUseLiftStandby picks one by EnergyLabelLift.
		/// </summary>
		internal const double EnergyUseLiftStandbyLabelA = 37.5;
		internal const double EnergyUseLiftStandbyLabelB = 75.0;
		internal const double EnergyUseLiftStandbyLabelC = 150.0;
		internal const double EnergyUseLiftStandbyLabelD = 300.0;
		internal const double EnergyUseLiftStandbyLabelE = 600.0;
		internal const double EnergyUseLiftStandbyLabelF = 1200.0;
		internal const double EnergyUseLiftStandbyLabelG = 2400.0;
		/// <summary>
		/// Travel figures per label; each is about 1.5 times the one before, rounded to three
		/// decimals, for example 1.575 × 1.5 = 2.3625, stored as 2.363. GetEnergyUseLiftTravel
		/// reads them.
		/// </summary>
		internal const double EnergyUseLiftTravelLabelA  = 0.467;
		internal const double EnergyUseLiftTravelLabelB  = 0.7;
		internal const double EnergyUseLiftTravelLabelC  = 1.05;
		internal const double EnergyUseLiftTravelLabelD  = 1.575;
		internal const double EnergyUseLiftTravelLabelE  = 2.363;
		internal const double EnergyUseLiftTravelLabelF  = 3.544;
		internal const double EnergyUseLiftTravelLabelG  = 5.316;

		/// <summary>
		/// GetOperatingTimeLift picks one of these by ApplicationCategory One to Five; they rise
		/// with the category.
		/// </summary>
		internal const double OperatingTimeLiftCategory1 = 0.2;
		internal const double OperatingTimeLiftCategory2 = 0.5;
		internal const double OperatingTimeLiftCategory3 = 1.5;
		internal const double OperatingTimeLiftCategory4 = 3.0;
		internal const double OperatingTimeLiftCategory5 = 6.0;

		/// <summary>
		/// NominalLoad uses this to turn a load given in persons into kilograms.
		/// </summary>
		internal const int WeightAveragePerson = 75;

		/// <summary>
		/// The constructor applies these defaults once, through the property setters.
		/// </summary>
		private const bool DefaultExternalLightingPresent = false;
		private const int DefaultNumberOfLights = 0;
		private const int DefaultPowerPerLight = 0;
		private const int DefaultAnnualOperatingHours = 0;
		private const bool DefaultLiftsPresent = false;
		private const int DefaultNumberOfLifts = 0;
		/// <summary>
		/// The default label G maps to the largest standby and travel figures of the seven labels.
		/// </summary>
		private const EnergyLabel DefaultEnergyLabelLift = EnergyLabel.G;
		private const ApplicationCategory DefaultApplicationCategory = ApplicationCategory.One;
		private const int DefaultOperatingTimePerYear = 365;
		private const int DefaultNominalLoadPersons = 0;
		private const int DefaultNominalLoadKg = 0;
		private const NominalLoadUnit DefaultNominalLoadUnit = NominalLoadUnit.Persons;
		private const double DefaultNominalSpeed = 1.0;
		private const bool DefaultEscalatorsPresent = false;
		private const int DefaultNumberOfEscalators = 0;
		private const int DefaultAnnualEnergyUse = 0;
		private const bool DefaultCateringPresent = false;
		private const int DefaultPersons = 1;
		private const int DefaultNumberOfDaysPerYearInUseCatering = 230;
		/// <summary>
		/// MealsPerDayPerPersonFixed also returns this, so every building type other than
		/// UserDefined uses one meal per person per day.
		/// </summary>
		private const double DefaultMealsPerDayPerPerson = 1.0;
		private const double DefaultGasConsumptionPerMeal = 0.0;
		private const double DefaultElectricityConsumptionPerMeal = 0.0;
		private const int DefaultDhwConsumptionPerMeal = 0;

		#endregion

		/// <summary>
		/// Stored catering use. The CateringUse getter can return Standard instead of this value,
		/// so the field and the property can differ.
		/// </summary>
		private CateringUse _cateringUse;
		/// <summary>
		/// These four per-meal fields hold user entries. Their getters return them only for a
		/// present, user-defined catering type and show table values otherwise, while the stored
		/// entry is kept.
		/// </summary>
		private double _mealsPerDayPerPerson;
		private double _gasConsumptionPerMeal;
		private double _electricityConsumptionPerMeal;
		private int _dhwConsumptionPerMeal;
		//data 
		private bool _externalLightingPresent;
		private int _numberOfLights;
		private int _powerPerLight;
		private int _annualOperatingHours;
		private bool _liftsPresent;
		private int _numberOfLifts;
		private EnergyLabel _energyLabelLift;
		private ApplicationCategory _applicationCategory;
		private int _operatingTimePerYear;
		private int _nominalLoadPersons;
		private int _nominalLoadKg;
		private NominalLoadUnit _nominalLoadUnit;
		private double _nominalSpeed;
		private bool _escalatorsPresent;
		private int _numberOfEscalators;
		private int _annualEnergyUse;
		private bool _cateringPresent;
		private CateringBuildingType _cateringBuildingType;
		private int _personsCatering;
		private int _numberOfDaysPerYearInUseCatering;

		/// <summary>
		/// Every assignment goes through a setter that only writes its backing field, so the order
		/// of these lines does not change any stored value; the computed getters read the fields
		/// later.
		/// </summary>
		public UnregulatedEnergyUse()
		{
			ExternalLightingPresent = DefaultExternalLightingPresent;
			NumberOfLights = DefaultNumberOfLights;
			PowerPerLight = DefaultPowerPerLight;
			AnnualOperatingHours = DefaultAnnualOperatingHours;

			LiftsPresent = DefaultLiftsPresent;
			NumberOfLifts = DefaultNumberOfLifts;
			EnergyLabelLift = DefaultEnergyLabelLift;
			ApplicationCategory = DefaultApplicationCategory;
			OperatingTimePerYear  = DefaultOperatingTimePerYear;
			NominalLoadPersons = DefaultNominalLoadPersons;
			NominalLoadKg = DefaultNominalLoadKg;
			NominalLoadUnit = DefaultNominalLoadUnit;
			NominalSpeed = DefaultNominalSpeed;

			EscalatorsPresent = DefaultEscalatorsPresent;
			NumberOfEscalators = DefaultNumberOfEscalators;
			AnnualEnergyUse = DefaultAnnualEnergyUse;

			// With catering off and Office as the type, the per-meal getters return Office table
			// values. Switching to UserDefined then exposes the stored 1.0, 0.0, 0.0 and 0 set
			// below.
			CateringPresent = DefaultCateringPresent;
			CateringBuildingType = CateringBuildingType.Office;
			CateringUse = CateringUse.Standard;
			PersonsCatering = DefaultPersons;
			NumberOfDaysPerYearInUseCatering = DefaultNumberOfDaysPerYearInUseCatering;
			MealsPerDayPerPerson = DefaultMealsPerDayPerPerson;
			GasConsumptionPerMeal = DefaultGasConsumptionPerMeal;
			ElectricityConsumptionPerMeal = DefaultElectricityConsumptionPerMeal;
			DhwConsumptionPerMeal = DefaultDhwConsumptionPerMeal;
		}

		#region Data
		#region External lighting

		[Help(Keyword = "externe-verlichting")]
		[Display(GroupName = "ExternalLighting", Name = "ExternalLightingPresent", ShortName = "ExternalLightingPresentForOutput", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible(true)]
		public bool ExternalLightingPresent
		{
			get { return _externalLightingPresent; }
			set { _externalLightingPresent = value; }
		}

		/// <summary>
		/// The three lighting inputs show only while IsExternalLightingPresent returns true; hiding
		/// them does not clear their values.
		/// </summary>
		[Help(Keyword = "externe-verlichting"), UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 9999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0001"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "ExternalLighting", Name = "NumberOfLights", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsExternalLightingPresent")]
		public int NumberOfLights
		{
			get { return _numberOfLights; }
			set { _numberOfLights = value; }
		}

		[Help(Keyword = "externe-verlichting"), UnitOfMeasurement(UnitOfMeasurement = "W"), Range(0, 999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0002"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "ExternalLighting", Name = "PowerPerLight", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsExternalLightingPresent")]
		public int PowerPerLight
		{
			get { return _powerPerLight; }
			set { _powerPerLight = value; }
		}

		/// <summary>
		/// 8784 is 366 × 24, the hours in a leap year.
		/// </summary>
		[Help(Keyword = "externe-verlichting"), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "HoursPerYear"), Range(0, 8784, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0003"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "ExternalLighting", Name = "AnnualOperatingHours", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsExternalLightingPresent")]
		public int AnnualOperatingHours
		{
			get { return _annualOperatingHours; }
			set { _annualOperatingHours = value; }
		}

		#endregion

		#region Lift

		[Help(Keyword = "liften")]
		[Display(GroupName = "Lifts", Name = "LiftsPresent", ShortName = "LiftsPresentForOutput", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible(true)]
		public bool LiftsPresent
		{
			get { return _liftsPresent; }
			set { _liftsPresent = value; }
		}

		/// <summary>
		/// Shares ErrorMessage0002 with PowerPerLight, whose range is also 0 to 999.
		/// </summary>
		[Help(Keyword = "liften"),UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0002"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "Lifts", Name = "NumberOfLifts", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public int NumberOfLifts
		{
			get { return _numberOfLifts; }
			set { _numberOfLifts = value; }
		}

		[Help(Keyword = "liften"), Display(GroupName = "Lifts", Name = "EnergyLabelLift", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public EnergyLabel EnergyLabelLift
		{
			get { return _energyLabelLift; }
			set { _energyLabelLift = value; }
		}

		[Help(Keyword = "liften"), UnitOfMeasurement(UnitOfMeasurement = "-")]
		[Display(GroupName = "Lifts", Name = "ApplicationCategory", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public ApplicationCategory ApplicationCategory
		{
			get { return _applicationCategory; }
			set { _applicationCategory = value; }
		}
		
		/// <summary>
		/// The upper bound of 365 equals the constructor default, so a new model starts at the top
		/// of the range.
		/// </summary>
		[Help(Keyword = "liften"), Range(0, 365, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0006"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "DaysPerYear")]
		[Display(GroupName = "Lifts", Name = "OperatingTime", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public int OperatingTimePerYear
		{
			get { return _operatingTimePerYear; }
			set { _operatingTimePerYear = value; }
		}

		/// <summary>
		/// NominalLoadPersons and NominalLoadKg share the display name NominalLoad. Their Visible
		/// conditions show only the one that matches NominalLoadUnit, but both keep their values.
		/// </summary>
		[Help(Keyword = "liften"), Range(0, 9999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0001"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "Lifts", Name = "NominalLoad", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresentAndNominalLoadUnitIsPersons")]
		public int NominalLoadPersons
		{
			get { return _nominalLoadPersons; }
			set { _nominalLoadPersons = value; }
		}

		[Help(Keyword = "liften"), Range(0, 9999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0001"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "Lifts", Name = "NominalLoad", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresentAndNominalLoadUnitIsKg")]
		public int NominalLoadKg
		{
			get { return _nominalLoadKg; }
			set { _nominalLoadKg = value; }
		}

		/// <summary>
		/// Load in kilograms. It returns the kg entry when the unit is Kg and otherwise persons ×
		/// 75; for example, 8 persons give 600, and a leftover NominalLoadKg is then ignored.
		/// </summary>
		[Visible(false)]
		public int NominalLoad => NominalLoadUnit == NominalLoadUnit.Kg ?
			NominalLoadKg :
			NominalLoadPersons * WeightAveragePerson;

		[Help(Keyword = "liften")]
		[Display(GroupName = "Lifts", Name = "NominalLoadUnit", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public NominalLoadUnit NominalLoadUnit
		{
			get { return _nominalLoadUnit; }
			set { _nominalLoadUnit = value; }
		}

		/// <summary>
		/// The default of 1.0 lies inside the 0 to 9.99 range and is shown with two decimals.
		/// </summary>
		[Help(Keyword = "liften"), Range(0.0, 9.99, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0005"), DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true), UnitOfMeasurement(UnitOfMeasurement = "m/s")]
		[Display(GroupName = "Lifts", Name = "NominalSpeed", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsLiftsPresent")]
		public double NominalSpeed
		{
			get { return _nominalSpeed; }
			set { _nominalSpeed = value; }
		}

		#endregion

		#region Escalators

		[Help(Keyword = "roltrappen")]
		[Display(GroupName = "Escalators", Name = "EscalatorsPresent", ShortName = "EscalatorsPresentForOutput", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible(true)]
		public bool EscalatorsPresent
		{
			get { return _escalatorsPresent; }
			set { _escalatorsPresent = value; }
		}

		[Help(Keyword = "roltrappen"),UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0002"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "Escalators", Name = "NumberOfEscalators", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsEscalatorsPresent")]
		public int NumberOfEscalators
		{
			get { return _numberOfEscalators; }
			set { _numberOfEscalators = value; }
		}

		/// <summary>
		/// Escalator use is entered directly as an annual figure; nothing in this class derives it
		/// from NumberOfEscalators.
		/// </summary>
		[Help(Keyword = "roltrappen"), Range(0, 99999, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0004"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "KiloWattHourPerYear")]
		[Display(GroupName = "Escalators", Name = "AnnualEnergyUse", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsEscalatorsPresent")]
		public int AnnualEnergyUse
		{
			get { return _annualEnergyUse; }
			set { _annualEnergyUse = value; }
		}

		#endregion
		#region Kitchen

		/// <summary>
		/// This flag gates every catering input and also decides, through the presentation methods,
		/// whether the per-meal getters may return stored entries.
		/// </summary>
		[Help(Keyword = "keuken-en-catering")]
		[Display(GroupName = "KitchenAndCatering", Name = "CateringPresent", ShortName = "CateringPresentForOutput", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible(true)]
		public bool CateringPresent
		{
			get { return _cateringPresent; }
			set { _cateringPresent = value; }
		}

		[Help(Keyword = "keuken-en-catering")]
		[Display(GroupName = "KitchenAndCatering", Name = "CateringBuildingType", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresent")]
		public CateringBuildingType CateringBuildingType
		{
			get { return _cateringBuildingType; }
			set { _cateringBuildingType = value; }
		}

		[Help(Keyword = "keuken-en-catering"), Display(GroupName = "KitchenAndCatering", Name = "CateringUse", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsNotHospitalOrOfficeOrUserDefined")]
		public CateringUse CateringUse
		{
			// For Hospital and Office the getter forces Standard, whatever was stored. The setter
			// still writes the field, so switching to another building type brings the stored
			// choice back.
			get { return (CateringBuildingType == CateringBuildingType.Hospital || CateringBuildingType == CateringBuildingType.Office) ?
				CateringUse.Standard :
				_cateringUse; }
			set { _cateringUse = value; }
		}

		/// <summary>
		/// Read-only text shown in place of the CateringUse choice for Hospital and Office, so the
		/// forced value is visible but cannot be edited.
		/// </summary>
		[Help(Keyword = "keuken-en-catering"), Display(GroupName = "KitchenAndCatering", Name = "CateringUse", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsHospitalOrOffice")]
		public string CateringUseFixed => CateringUseResource.Standard;

		[Help(Keyword = "keuken-en-catering"),UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 2000, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0007"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "KitchenAndCatering", Name = "PersonsCatering", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresent")]
		public int PersonsCatering
		{
			get { return _personsCatering; }
			set { _personsCatering = value; }
		}

		[Help(Keyword = "keuken-en-catering"), Range(0, 365, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0006"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "Days")]
		[Display(GroupName = "KitchenAndCatering", Name = "NumberOfDaysPerYearInUseCatering", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresent")]
		public int NumberOfDaysPerYearInUseCatering
		{
			get { return _numberOfDaysPerYearInUseCatering; }
			set { _numberOfDaysPerYearInUseCatering = value; }
		}

		/// <summary>
		/// This property and MealsPerDayPerPersonFixed share the display name MealsPerDayPerPerson.
		/// Their Visible conditions are mutually exclusive, so at most one shows.
		/// </summary>
		[Help(Keyword = "keuken-en-catering"),UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 10, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0008"), DisplayFormat(DataFormatString = "0.0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "KitchenAndCatering", Name = "MealsPerDayPerPerson", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsUserDefined")]
		public double MealsPerDayPerPerson
		{
			// Only a present, user-defined catering type returns the stored value. With catering
			// off, the getter returns the fixed 1.0 even when the type is UserDefined.
			get { return IsCateringPresentAndBuildingTypeIsUserDefined() ?
				_mealsPerDayPerPerson :
				MealsPerDayPerPersonFixed; }
			set { _mealsPerDayPerPerson = value; }
		}

		[Help(Keyword = "keuken-en-catering"), UnitOfMeasurement(UnitOfMeasurement = "-"), Range(0, 10, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0008"), DisplayFormat(DataFormatString = "0.0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "KitchenAndCatering", Name = "MealsPerDayPerPerson", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsNotUserDefined")]
		public double MealsPerDayPerPersonFixed => DefaultMealsPerDayPerPerson;

		[Help(Keyword = "keuken-en-catering"), Range(0, 50, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0009"), DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "KiloWattHour")]
		[Display(GroupName = "KitchenAndCatering", Name = "GasConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsUserDefined")]
		public double GasConsumptionPerMeal
		{
			// Outside that case this is the table figure for the building type and the effective
			// CateringUse; for example, LuxeRestaurant gives 5.31 for Economical and 3.03 for
			// Standard.
			get { return IsCateringPresentAndBuildingTypeIsUserDefined() ?
				_gasConsumptionPerMeal :
				GasConsumptionPerMealFixed; }
			set { _gasConsumptionPerMeal = value; }
		}

		[Help(Keyword = "keuken-en-catering"), Range(0, 50, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0009"), DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "KiloWattHour")]
		[Display(GroupName = "KitchenAndCatering", Name = "GasConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsNotUserDefined")]
		public double GasConsumptionPerMealFixed => GetConsumptionPerMeal(EnergySourceType.Gas);

		[Help(Keyword = "keuken-en-catering"), Range(0, 50, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0009"), DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "KiloWattHour")]
		[Display(GroupName = "KitchenAndCatering", Name = "ElectricityConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsUserDefined")]
		public double ElectricityConsumptionPerMeal
		{
			// The same rule applies; Office, for example, gives 1.46 for either catering use.
			get { return IsCateringPresentAndBuildingTypeIsUserDefined() ?
				_electricityConsumptionPerMeal :
				ElectricityConsumptionPerMealFixed; }
			set { _electricityConsumptionPerMeal = value; }
		}

		[Help(Keyword = "keuken-en-catering"), Range(0, 50, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0009"), DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "KiloWattHour")]
		[Display(GroupName = "KitchenAndCatering", Name = "ElectricityConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsNotUserDefined")]
		public double ElectricityConsumptionPerMealFixed => GetConsumptionPerMeal(EnergySourceType.Electricity);

		[Help(Keyword = "keuken-en-catering"), Range(0, 200, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0010"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "Liter")]
		[Display(GroupName = "KitchenAndCatering", Name = "DhwConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsUserDefined")]
		public int DhwConsumptionPerMeal
		{
			get { return IsCateringPresentAndBuildingTypeIsUserDefined() ?
				_dhwConsumptionPerMeal :
				DhwConsumptionPerMealFixed; }
			set { _dhwConsumptionPerMeal = value; }
		}

		[Help(Keyword = "keuken-en-catering"), Range(0, 200, ErrorMessageResourceType = typeof(UnregulatedEnergyUseResource), ErrorMessageResourceName = "ErrorMessage0010"), DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true), UnitOfMeasurement(ResourceType = typeof(UnregulatedEnergyUseResource), UnitOfMeasurement = "Liter")]
		[Display(GroupName = "KitchenAndCatering", Name = "DhwConsumptionPerMeal", ResourceType = typeof(UnregulatedEnergyUseResource)), Visible("IsCateringPresentAndBuildingTypeIsNotUserDefined")]
		public int DhwConsumptionPerMealFixed => (int)GetConsumptionPerMeal(EnergySourceType.DomesticHotWater);
		[Visible(false)]
		public double DhwYearConsumption => PersonsCatering * MealsPerDayPerPerson *
		                                    NumberOfDaysPerYearInUseCatering * DhwConsumptionPerMeal;
		#endregion

		#endregion

		#region Presentation logic

		/// <summary>
		/// The Visible attributes above name these methods as strings, so renaming one means
		/// changing every matching string.
		/// </summary>
		public bool IsExternalLightingPresent()
		{
			return ExternalLightingPresent;
		}

		public bool IsLiftsPresent()
		{
			return LiftsPresent;
		}

		public bool IsLiftsPresentAndNominalLoadUnitIsPersons()
		{
			return IsLiftsPresent() && NominalLoadUnit == NominalLoadUnit.Persons;
		}

		public bool IsLiftsPresentAndNominalLoadUnitIsKg()
		{
			return IsLiftsPresent() && NominalLoadUnit == NominalLoadUnit.Kg;
		}

		public bool IsEscalatorsPresent()
		{
			return EscalatorsPresent;
		}

		public bool IsCateringPresent()
		{
			return CateringPresent;
		}

		/// <summary>
		/// The four per-meal getters call this as well as the Visible attributes, so changing it
		/// alters computed values and not only what is shown.
		/// </summary>
		public bool IsCateringPresentAndBuildingTypeIsUserDefined()
		{
			return IsCateringPresent() && CateringBuildingType == CateringBuildingType.UserDefined;
		}

		public bool IsCateringPresentAndBuildingTypeIsNotUserDefined()
		{
			// Together with the method above, this covers every building type while catering is
			// present; both return false when catering is absent.
			return IsCateringPresent() && !(CateringBuildingType == CateringBuildingType.UserDefined);
		}

		public bool IsCateringPresentAndBuildingTypeIsNotHospitalOrOfficeOrUserDefined()
		{
			// Selects the types whose CateringUse is editable. It excludes Hospital and Office,
			// where the getter forces Standard, and UserDefined, where the per-meal figures are
			// entered directly.
			return IsCateringPresent() && !(CateringBuildingType == CateringBuildingType.Hospital || CateringBuildingType == CateringBuildingType.Office || CateringBuildingType == CateringBuildingType.UserDefined);
		}

		/// <summary>
		/// Shows CateringUseFixed exactly for the two types that the CateringUse getter forces to
		/// Standard.
		/// </summary>
		public bool IsCateringPresentAndBuildingTypeIsHospitalOrOffice()
		{
			return IsCateringPresent() && (CateringBuildingType == CateringBuildingType.Hospital || CateringBuildingType == CateringBuildingType.Office);
		}
		#endregion

		/// <summary>
		/// Maps the label to its standby figure. An EnergyLabel value outside A to G, such as a
		/// cast integer, throws ArgumentOutOfRangeException. The result does not look at
		/// LiftsPresent or NumberOfLifts.
		/// </summary>
		public double GetEnergyUseLiftStandby()
		{
			switch (EnergyLabelLift)
			{
				case EnergyLabel.A:
					return EnergyUseLiftStandbyLabelA;
				case EnergyLabel.B:
					return EnergyUseLiftStandbyLabelB;
				case EnergyLabel.C:
					return EnergyUseLiftStandbyLabelC;
				case EnergyLabel.D:
					return EnergyUseLiftStandbyLabelD;
				case EnergyLabel.E:
					return EnergyUseLiftStandbyLabelE;
				case EnergyLabel.F:
					return EnergyUseLiftStandbyLabelF;
				case EnergyLabel.G:
					return EnergyUseLiftStandbyLabelG;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Uses the same label as the standby lookup; label C, for example, gives 1.05 here and
		/// 150.0 there.
		/// </summary>
		public double GetEnergyUseLiftTravel()
		{
			switch (EnergyLabelLift)
			{
				case EnergyLabel.A:
					return EnergyUseLiftTravelLabelA;
				case EnergyLabel.B:
					return EnergyUseLiftTravelLabelB;
				case EnergyLabel.C:
					return EnergyUseLiftTravelLabelC;
				case EnergyLabel.D:
					return EnergyUseLiftTravelLabelD;
				case EnergyLabel.E:
					return EnergyUseLiftTravelLabelE;
				case EnergyLabel.F:
					return EnergyUseLiftTravelLabelF;
				case EnergyLabel.G:
					return EnergyUseLiftTravelLabelG;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Category Three, for example, gives 1.5; a value outside One to Five throws.
		/// </summary>
		public double GetOperatingTimeLift()
		{
			switch (ApplicationCategory)
			{
				case ApplicationCategory.One:
					return OperatingTimeLiftCategory1;
				case ApplicationCategory.Two:
					return OperatingTimeLiftCategory2;
				case ApplicationCategory.Three:
					return OperatingTimeLiftCategory3;
				case ApplicationCategory.Four:
					return OperatingTimeLiftCategory4;
				case ApplicationCategory.Five:
					return OperatingTimeLiftCategory5;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Builds a new table on each call: 11 building types × 6 rows = 66 entries, wrapped
		/// read-only. There is no UserDefined row, and each combination of type, source and use
		/// appears once, so FirstOrDefault never has to choose between duplicates.
		/// </summary>
		internal static IList<ConsumptionPerMeal> CreateConsumptionPerMeal()
		{
			List<ConsumptionPerMeal> result = new List<ConsumptionPerMeal>();
			result.AddRange(Convert(CateringBuildingType.Cafe, 0.90, 0.53, 4d, 1.03, 0.60, 4.0));
			result.AddRange(Convert(CateringBuildingType.SnackBar, 0.53, 0.90, 4.0, 0.74, 0.98, 4));
			result.AddRange(Convert(CateringBuildingType.LuxeRestaurant, 5.31, 3.14, 8.0, 3.03, 3.52, 8));
			result.AddRange(Convert(CateringBuildingType.TraditionalRestaurant, 2.16, 1.54, 8.0, 2.97, 1.73, 8));
			result.AddRange(Convert(CateringBuildingType.HolidayHotel, 4.23, 2.43, 14, 8.48, 3.39, 14));
			result.AddRange(Convert(CateringBuildingType.LuxeHotel, 5.29, 2.43, 14, 9.53, 3.39, 14));
			result.AddRange(Convert(CateringBuildingType.SmallHotel, 3.18, 2.43, 14, 6.35, 2.43, 14));
			result.AddRange(Convert(CateringBuildingType.ElementarySchool, 0.68, 0.13, 6, 0.98, 0.19, 6));
			result.AddRange(Convert(CateringBuildingType.HighSchool, 0.65, 0.15, 6, 0.86, 0.20, 6));
			// Hospital and Office pass the same three figures for economical and standard, so the
			// forced Standard in the CateringUse getter gives the same result either choice would.
			result.AddRange(Convert(CateringBuildingType.Hospital, 0.50, 1.50, 14d, 0.50, 1.50, 14));
			result.AddRange(Convert(CateringBuildingType.Office, 2.47, 1.46, 10d, 2.47, 1.46, 10d));
			return result.AsReadOnly();
		}

		/// <summary>
		/// Filters by the current CateringBuildingType and the CateringUse getter, so Hospital and
		/// Office always match Standard rows. Each call rebuilds the whole table, so every Fixed
		/// getter allocates a new list.
		/// </summary>
		public double GetConsumptionPerMeal(EnergySourceType energySource)
		{
			// Takes the first matching entry; without a match this returns the default value (which is 0.0).
			var consumptionPerMeal = (from x in CreateConsumptionPerMeal()
				where x.BuildingType == CateringBuildingType
				where x.CateringUse == CateringUse
				where x.EnergySource == energySource
				select x.Consumption).FirstOrDefault();
			return consumptionPerMeal;
		}

		/// <summary>
		/// The six values must be passed in this order: economical gas, electricity and hot water,
		/// then standard gas, electricity and hot water. Swapping economicalElectricity and economicalHotWater, for example, would
		/// store a hot-water figure as electricity without any error.
		/// </summary>
		private static IEnumerable<ConsumptionPerMeal> Convert(CateringBuildingType buildingType,
			double economicalGas, double economicalElectricity, double economicalHotWater, double standardGas, double standardElectricity, double standardHotWater)
		{
			// The iterator runs lazily. AddRange in CreateConsumptionPerMeal enumerates it fully,
			// so each call adds exactly six rows, one per energy source and catering use.
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.Gas, CateringUse.Economical, economicalGas);
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.Electricity, CateringUse.Economical, economicalElectricity);
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.DomesticHotWater, CateringUse.Economical, economicalHotWater);
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.Gas, CateringUse.Standard, standardGas);
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.Electricity, CateringUse.Standard, standardElectricity);
			yield return new ConsumptionPerMeal(buildingType, EnergySourceType.DomesticHotWater, CateringUse.Standard, standardHotWater);
		}
	}
}
