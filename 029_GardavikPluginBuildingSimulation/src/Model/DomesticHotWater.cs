/*
 * Holds a building's domestic hot water inputs in private fields behind properties: water demand,
 * hot water generation and distribution. Attributes on the properties set each input's display
 * group, format, declared range, help keyword and unit. Many of the Visible attributes name one of
 * the public boolean methods as a string, so those methods decide at display time which inputs
 * appear. Two values are derived rather than stored: WarmWaterDemand picks a fixed figure per
 * building type or falls back to the user-defined value, and GetDistributionEfficiency maps the
 * circulation and isolation flags to one of three constants. Fuel types are stored as FuelType but
 * edited as DhwFuelType through two converters, and the constructor fills every field, mostly from
 * the default constants.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    /// <summary>
    /// Being [Serializable], its state is the private fields below; the properties add no storage
    /// of their own, and the derived ones are recomputed from those fields on each read.
    /// </summary>
    [Serializable]
    [HelpUrl(Namespace = "https://support.example/support/elements/online-help/projectgegevens/tapwater/")]
    public class DomesticHotWater
    {
        /// <summary>
        /// Both head-count fields are kept at once; NumberOfPersonsUnit only chooses which one the
        /// editor shows, so switching the unit neither converts nor clears the other value.
        /// </summary>
        private double _numberOfPersons;
        private double _numberOfPersonsPerM2;

        private NumberOfPersonsUnit _numberOfPersonsUnit;
        private BuildingType _buildingType;
        /// <summary>
        /// Read only by WarmWaterDemand, and only when BuildingType reaches its default branch,
        /// such as UserDefined.
        /// </summary>
        private int _warmWaterDemandUserDefined;
        private int _coldWaterDemand;
        private int _buildingInUse;

        /// <summary>
        /// The additional-generator fields below are stored and defaulted even in the
        /// single-generator setup; GeneratorSetup only changes whether they are shown.
        /// </summary>
        private GeneratorSetupType _generatorSetup;
        private double _annualDemandGenerator;
        private double _meanEfficiencyGenerator;
        /// <summary>
        /// Stored as the wider FuelType, while the editable DhwFuelType properties convert on every
        /// get and set.
        /// </summary>
        private FuelType _fuelTypeGenerator;
        private double _additionalMeanEfficiencyGenerator;
        private FuelType _additionalFuelTypeGenerator;

        private bool _circulationPresent;
        private int _lengthCirculation;
        private bool _isolationPresent;

        #region Constants
        /// <summary>
        /// Fixed demand values that WarmWaterDemand returns for the listed building types, in the
        /// LiterPerPersonPerDay unit that property declares.
        /// </summary>
        private const int WarmWaterDemandHotel = 137;
        private const int WarmWaterDemandOffice = 8;
        private const int WarmWaterDemandRestaurant = 7;
        private const int WarmWaterDemandSchool = 6;
        private const int WarmWaterDemandShop = 10;

        private const double DefaultNumberOfPersons = 1.0;
        private const double DefaultNumberOfPersonsPerM2 = 0.125;
        private const NumberOfPersonsUnit DefaultNumberOfPersonsUnit = NumberOfPersonsUnit.PersonsPerM2;
        private const BuildingType DefaultBuildingType = BuildingType.Office;
        /// <summary>
        /// Default for the user-defined demand only; with the default Office type, WarmWaterDemand
        /// reads 8 until BuildingType is set to one that reaches the default branch.
        /// </summary>
        private const int DefaultWarmWaterDemand = 25;
        private const int DefaultColdWaterDemand = 25;
        private const int DefaultBuildingInUse = 250;

        private const double DefaultAnnualDemandGenerator = 50.0;
        private const double DefaultMeanEfficiencyGenerator = 0.975;
        private const FuelType DefaultFuelTypeGenerator = FuelType.Gas;
        private const double DefaultAdditionalMeanEfficiencyGenerator = 0.975;
        private const FuelType DefaultAdditionalFuelTypeGenerator = FuelType.Gas;

        private const bool DefaultCirculationPresent = false;
        private const int DefaultLengthCirculation = 50;
        private const bool DefaultIsolationPresent = true;

        /// <summary>
        /// Possible results of GetDistributionEfficiency, internal so the rest of the assembly can
        /// use them.
        /// </summary>
        internal const double FullDistributionEfficiency = 1.0;
        internal const double HalfDistributionEfficiency = 0.5;
        internal const double QuarterDistributionEfficiency = 0.25;
        #endregion Constants

        #region Input Properties
        // Basic - Warm Water Demand
        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "NumberOfPersons",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0.0", ApplyFormatInEditMode = true)]
        [Range(0, 9999.9,
            ErrorMessageResourceType = typeof (DomesticHotWaterResource),
            ErrorMessageResourceName = "ErrorMessage0001")]
        [Visible("IsNumberOfPersonsUnitPersons")]
        public double NumberOfPersons
        {
            // The setter stores any value as given; the Range attribute only declares 0 to 9999.9
            // for whatever validation reads it, and the same holds for the other ranged setters.
            get { return _numberOfPersons; }
            set { _numberOfPersons = value; }
        }

        /// <summary>
        /// Shares the display name NumberOfPersons with the property above; their Visible
        /// conditions are opposite, so for Persons or PersonsPerM2 only one of the two shows.
        /// </summary>
        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "NumberOfPersons",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Range(0, 9.999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0002")]
        [Visible("IsNumberOfPersonsUnitPersonsPerM2")]
        public double NumberOfPersonsPerM2
        {
            get { return _numberOfPersonsPerM2; }
            set { _numberOfPersonsPerM2 = value; }
        }

        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "NumberOfPersonsUnit",
            ResourceType = typeof (DomesticHotWaterResource))]
        public NumberOfPersonsUnit NumberOfPersonsUnit
        {
            get { return _numberOfPersonsUnit; }
            set { _numberOfPersonsUnit = value; }
        }

        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "BuildingType", 
            ResourceType = typeof (DomesticHotWaterResource))]
        public BuildingType BuildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }

        /// <summary>
        /// Shown only for BuildingType.UserDefined, while the computed WarmWaterDemand below shows
        /// otherwise; both use the display name WarmWaterDemand.
        /// </summary>
        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "WarmWaterDemand",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
        [Range(0, 999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0003")]
        [UnitOfMeasurement(UnitOfMeasurement = "LiterPerPersonPerDay",
            ResourceType = typeof(DomesticHotWaterResource))]
        [Visible("IsBuildingTypeUserDefined")]
        public int WarmWaterDemandUserDefined
        {
            get { return _warmWaterDemandUserDefined; }
            set { _warmWaterDemandUserDefined = value; }
        }

        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "WarmWaterDemand",
            ShortName = "WarmWaterDemandForOutput",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
        [Range(0, 999,
            ErrorMessageResourceType = typeof(DomesticHotWaterResource),
            ErrorMessageResourceName = "ErrorMessage0003")]
        [UnitOfMeasurement(UnitOfMeasurement = "LiterPerPersonPerDay",
            ResourceType = typeof(DomesticHotWaterResource))]
        [Visible("IsBuildingTypeNotUserDefined", true)]
        public int WarmWaterDemand
        {
            get
            {
                // Example: Hotel returns 137 whatever WarmWaterDemandUserDefined holds, while
                // UserDefined or any type not listed returns the stored user value, which is 25
                // after construction.
                switch (BuildingType)
                {
                    case BuildingType.Hotel:
                        return WarmWaterDemandHotel;
                    case BuildingType.Office:
                        return WarmWaterDemandOffice;
                    case BuildingType.Restaurant:
                        return WarmWaterDemandRestaurant;
                    case BuildingType.School:
                        return WarmWaterDemandSchool;
                    case BuildingType.Shop:
                        return WarmWaterDemandShop;
                    default:
                        return WarmWaterDemandUserDefined;
                }
            }
        }

        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "ColdWaterDemand",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
        [Range(0, 999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0003")]
        [UnitOfMeasurement(UnitOfMeasurement = "LiterPerPersonPerDay",
            ResourceType = typeof(DomesticHotWaterResource))]
        [Visible(false)]
        public int ColdWaterDemand
        {
            // Hidden from the editor by Visible(false), yet still stored and set to its default in
            // the constructor.
            get { return _coldWaterDemand; }
            set { _coldWaterDemand = value; }
        }

        [Help(Keyword = @"tapwater-vraag")]
        [Display(GroupName = "DomesticWaterDemand",
            Name = "BuildingInUse",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
        [Range(0, 366,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0004")]
        [UnitOfMeasurement(UnitOfMeasurement = "DayPerYear",
            ResourceType = typeof(DomesticHotWaterResource))]
        public int BuildingInUse
        {
            // Declared range is 0 to 366 in the DayPerYear unit; like the other setters it stores
            // values outside that range unchanged.
            get { return _buildingInUse; }
            set { _buildingInUse = value; }
        }

        // Basic - Hot Water Generation
        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "Setup",
            ResourceType = typeof (DomesticHotWaterResource))]
        public GeneratorSetupType GeneratorSetup
        {
            // Setting MultipleGenerator reveals the main and additional labels, the annual demand
            // share and the additional efficiency and fuel; the main efficiency and fuel stay
            // visible in both setups.
            get { return _generatorSetup; }
            set { _generatorSetup = value; }
        }

        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "MainGenerator",
            ResourceType = typeof (DomesticHotWaterResource))]
        [Visible("IsGeneratorSetupTypeMultipleGenerator")]
        public string MainGenerator
        {
            // Always returns an empty string and has no backing field; only its attributes, shown
            // in the multiple-generator setup, carry information.
            get { return string.Empty; }
        }

        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "AnnualDemandHeating",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0.0", ApplyFormatInEditMode = true)]
        [Range(0.0, 100.0,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0005")]
        [UnitOfMeasurement(UnitOfMeasurement = @"%")]
        [Visible("IsGeneratorSetupTypeMultipleGenerator")]
        public double AnnualDemandGenerator
        {
            // Declared as a percentage from 0 to 100; the default is 50.
            get { return _annualDemandGenerator; }
            set { _annualDemandGenerator = value; }
        }
        
        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "MeanEfficiency",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Range(0.001, 39.999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0006")]
        [UnitOfMeasurement(UnitOfMeasurement = @"-")]
        public double MeanEfficiencyGenerator
        {
            // The declared range starts at 0.001, excluding zero, and the same range applies to
            // the additional efficiency.
            get { return _meanEfficiencyGenerator; }
            set { _meanEfficiencyGenerator = value; }
        }

        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "FuelType",
            ResourceType = typeof (DomesticHotWaterResource))]
        public DhwFuelType DhwFuelTypeGenerator
        {
            // The conversion runs on every read; a stored FuelType outside the cases
            // FuelTypeToDhwFuelType handles makes this getter throw ArgumentOutOfRangeException.
            get { return FuelTypeToDhwFuelType(_fuelTypeGenerator); }
            // A DhwFuelType outside the five mapped cases throws before the assignment, so the
            // stored fuel stays unchanged.
            set { _fuelTypeGenerator = DhwFuelTypeToFuelType(value); }
        }

        [Visible(false)]
        public FuelType FuelTypeGenerator
        {
            // Hidden from the editor and read-only, it returns the stored FuelType without
            // conversion, unlike DhwFuelTypeGenerator.
            get { return _fuelTypeGenerator; }
        }
        
        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "AdditionalGenerator",
            ResourceType = typeof (DomesticHotWaterResource))]
        [Visible("IsGeneratorSetupTypeMultipleGenerator")]
        public string AdditionalGenerator
        {
            // Always returns an empty string and has no backing field.
            get { return string.Empty; }
        }

        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "MeanEfficiency",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Range(0.001, 39.999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0006")]
        [UnitOfMeasurement(UnitOfMeasurement = @"-")]
        [Visible("IsGeneratorSetupTypeMultipleGenerator")]
        public double AdditionalMeanEfficiencyGenerator
        {
            get { return _additionalMeanEfficiencyGenerator; }
            set { _additionalMeanEfficiencyGenerator = value; }
        }

        [Help(Keyword = @"tapwater")]
        [Display(GroupName = "DomesticHotWaterGeneration",
            Name = "FuelType",
            ResourceType = typeof (DomesticHotWaterResource))]
        [Visible("IsGeneratorSetupTypeMultipleGenerator")]
        public DhwFuelType AdditionalDhwFuelTypeGenerator
        {
            // Uses the same conversion pair as DhwFuelTypeGenerator, applied to the separate
            // additional-generator field.
            get { return FuelTypeToDhwFuelType(_additionalFuelTypeGenerator); }
            set { _additionalFuelTypeGenerator = DhwFuelTypeToFuelType(value); }
        }

        [Visible(false)]
        public FuelType AdditionalFuelTypeGenerator
        {
            get { return _additionalFuelTypeGenerator; }
        }

        // Basic - Hot Water Distribution
        [Help(Keyword = @"tapwater-distributie")]
        [Display(GroupName = "DomesticHotWaterDistribution",
            Name = "CirculationPresent",
            ResourceType = typeof (DomesticHotWaterResource))]
        public bool CirculationPresent
        {
            // Turning this off hides LengthCirculation and IsolationPresent but keeps their
            // values, and makes GetDistributionEfficiency return 1.0 whatever IsolationPresent
            // holds.
            get { return _circulationPresent; }
            set { _circulationPresent = value; }
        }

        [Help(Keyword = @"tapwater-distributie")]
        [Display(GroupName = "DomesticHotWaterDistribution",
            Name = "LengthCirculation",
            ResourceType = typeof (DomesticHotWaterResource))]
        [DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
        [Range(0, 9999,
          ErrorMessageResourceType = typeof(DomesticHotWaterResource),
          ErrorMessageResourceName = "ErrorMessage0001")]
        [UnitOfMeasurement(UnitOfMeasurement = "m")]
        [Visible("IsCirculationPresent")]
        public int LengthCirculation
        {
            // GetDistributionEfficiency does not read this length; that result depends only on the
            // two flags.
            get { return _lengthCirculation; }
            set { _lengthCirculation = value; }
        }

        [Help(Keyword = @"tapwater-distributie")]
        [Display(GroupName = "DomesticHotWaterDistribution",
            Name = "IsolationPresent",
            ResourceType = typeof (DomesticHotWaterResource))]
        [Visible("IsCirculationPresent")]
        public bool IsolationPresent
        {
            get { return _isolationPresent; }
            set { _isolationPresent = value; }
        }
        #endregion Input Properties

        #region Visibility
        /// <summary>
        /// The Visible attributes name these methods as strings, so renaming one means changing the
        /// matching attribute strings as well.
        /// </summary>
        public bool IsNumberOfPersonsUnitPersons()
        {
            return NumberOfPersonsUnit == NumberOfPersonsUnit.Persons;
        }

        public bool IsNumberOfPersonsUnitPersonsPerM2()
        {
            return NumberOfPersonsUnit == NumberOfPersonsUnit.PersonsPerM2;
        }

        public bool IsBuildingTypeUserDefined()
        {
            return BuildingType == BuildingType.UserDefined;
        }

        /// <summary>
        /// Exact complement of IsBuildingTypeUserDefined, so the two WarmWaterDemand properties
        /// never show at the same time.
        /// </summary>
        public bool IsBuildingTypeNotUserDefined()
        {
            return BuildingType != BuildingType.UserDefined;
        }

        public bool IsGeneratorSetupTypeMultipleGenerator()
        {
            return GeneratorSetup == GeneratorSetupType.MultipleGenerator;
        }

        public bool IsCirculationPresent()
        {
            return CirculationPresent;
        }
        #endregion Visibility

        /// <summary>
        /// The checks run in order: no circulation gives 1.0 whatever IsolationPresent holds,
        /// circulation with isolation gives 0.5, and circulation without isolation gives 0.25; with
        /// the constructor defaults the result is 1.0.
        /// </summary>
        public double GetDistributionEfficiency()
        {
            if (!IsCirculationPresent())
            {
                return FullDistributionEfficiency;
            }
            if (!IsolationPresent)
            {
                return QuarterDistributionEfficiency;
            }
            return HalfDistributionEfficiency;
        }

        /// <summary>
        /// Maps each DhwFuelType case to the FuelType member of the same name; any other value
        /// throws ArgumentOutOfRangeException, which passes through the property setters.
        /// </summary>
        internal FuelType DhwFuelTypeToFuelType(DhwFuelType dhwFuelType)
        {
            switch (dhwFuelType)
            {
                case DhwFuelType.Gas:
                    return FuelType.Gas;
                case DhwFuelType.Electricity:
                    return FuelType.Electricity;
                case DhwFuelType.ExternalHeat:
                    return FuelType.ExternalHeat;
                case DhwFuelType.Biomass:
                    return FuelType.Biomass;
                case DhwFuelType.Oil:
                    return FuelType.Oil;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Many-to-one: both ExternalHeat and ExternalCold become DhwFuelType.ExternalHeat, so a
        /// field holding ExternalCold reads as ExternalHeat and is stored as ExternalHeat if that
        /// value is written back through the property.
        /// </summary>
        internal DhwFuelType FuelTypeToDhwFuelType(FuelType fuelType)
        {
            switch (fuelType)
            {
                case FuelType.Gas:
                    return DhwFuelType.Gas;
                case FuelType.Electricity:
                    return DhwFuelType.Electricity;
                case FuelType.ExternalHeat:
                case FuelType.ExternalCold:
                    return DhwFuelType.ExternalHeat;
                case FuelType.Biomass:
                    return DhwFuelType.Biomass;
                case FuelType.Oil:
                    return DhwFuelType.Oil;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Sets every value through its property, so each fuel default goes from FuelType to
        /// DhwFuelType and back through both converters, with Gas mapping to Gas both ways. A new
        /// instance is an Office building with the per-m2 head count of 0.125 shown, one generator
        /// and no circulation.
        /// </summary>
        public DomesticHotWater()
        {
            NumberOfPersons = DefaultNumberOfPersons;
            NumberOfPersonsPerM2 = DefaultNumberOfPersonsPerM2;
            NumberOfPersonsUnit = DefaultNumberOfPersonsUnit;
            BuildingType = DefaultBuildingType;
            WarmWaterDemandUserDefined = DefaultWarmWaterDemand;
            ColdWaterDemand = DefaultColdWaterDemand;
            BuildingInUse = DefaultBuildingInUse;

            // The only value not taken from a constant; SingleGenerator keeps the
            // multiple-generator inputs hidden, while their defaults are still set below.
            GeneratorSetup = GeneratorSetupType.SingleGenerator;
            AnnualDemandGenerator = DefaultAnnualDemandGenerator;
            MeanEfficiencyGenerator = DefaultMeanEfficiencyGenerator;
            DhwFuelTypeGenerator = FuelTypeToDhwFuelType(DefaultFuelTypeGenerator);
            AdditionalMeanEfficiencyGenerator = DefaultAdditionalMeanEfficiencyGenerator;
            AdditionalDhwFuelTypeGenerator = FuelTypeToDhwFuelType(DefaultAdditionalFuelTypeGenerator);

            CirculationPresent = DefaultCirculationPresent;
            LengthCirculation = DefaultLengthCirculation;
            IsolationPresent = DefaultIsolationPresent;
        }
    }
}
