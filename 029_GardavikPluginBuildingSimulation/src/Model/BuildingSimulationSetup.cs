/*
 * Holds the energy prices and conversion factors a building simulation uses: calorific values, CO2
 * emission coefficients and primary energy factors. Attribute metadata on each property tells an
 * editor how to label, format, group, show and range-check the value. The constructor fills each
 * property with a built-in default. Three flags decide, per factor group, whether the getters
 * return the values the user stored or the built-in constants, which are also exposed through
 * read-only Fixed twins. The unit conversion helpers read the flag-aware getters, and after
 * deserialization a version number drives an upgrade that fills in defaults for values that older
 * saved data lacks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using ComponentModelDataAnnotationsDisplayAttribute = System.ComponentModel.DataAnnotations.DisplayAttribute;
using ComponentModelDataAnnotationsVisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;
using SystemComponentModelDataAnnotationsRangeAttribute = System.ComponentModel.DataAnnotations.RangeAttribute;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    /// <summary>
    /// The state of this serializable type is the set of private fields below, not the properties.
    /// Any change to the field set has to be matched by raising LatestVersion and adding a matching
    /// step in OnDeserialized, or data saved under the old layout will load with missing values.
    /// </summary>
    [Serializable]
    [HelpUrl(Namespace = "https://support.acme.example/support/elements/online-help/projectgegevens/instellingen-energie-en-kosten/")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class BuildingSimulationSetup
    {
        #region DefaultValues
        //Energy

        // Van https://www.milieucentraal.nl/energie-besparen/warmte-en-koude/energiekosten-verbrandingswaarde-en-co2-uitstoot/
        // op 8 augustus 2017
        // Moet eventueel jaarlijks geactualiseerd worden. 
        private const double DefaultNaturalGasPrice = 0.57; //In Euro/m3
        /// <summary>
        /// Prices are plain euro amounts per native unit of each carrier. The Range attributes
        /// further down limit the gas and electricity prices to 0 through 9.999 per unit, and the
        /// external heat, external cold, biomass and fuel oil prices to 0 through 9999.999.
        /// </summary>
        private const double DefaultElectricityPrice = 0.17; //In Euro/kWh

        // Van VISI
        private const double DefaultExternalHeatPrice = 22.00; //In Euro/GJ
        /// <summary>
        /// External heat and cold are priced per GJ, not per kWh. As an example, 22.00 €/GJ over 1
        /// GJ, which ConvertFromGigaJouleToKwh turns into about 277.78 kWh, works out to about
        /// 0.079 €/kWh.
        /// </summary>
        private const double DefaultExternalColdPrice = 15.00; //In Euro/GJ
        private const double DefaultBiomassPrice = 0.285; //In Euro/kg
        private const double DefaultFuelOilPrice = 0.54; //In Euro/l

        // Calorische waarde
        // Van https://www.milieucentraal.nl/energie-besparen/warmte-en-koude/energiekosten-verbrandingswaarde-en-co2-uitstoot/
        // op 8 augustus 2017
        // Moet eventueel jaarlijks geactualiseerd worden.
        internal const double DefaultCalorificValueGas = 9.77; //In kWh/m3
        /// <summary>
        /// These internal calorific constants serve three uses: they are the constructor defaults,
        /// they are the values the Fixed properties return, and for biomass and fuel oil they are
        /// also the values the version upgrade writes back into the fields.
        /// </summary>
        internal const double DefaultCalorificValueBiomass = 4.19; //In kWh/kg
        internal const double DefaultCalorificValueFuelOil = 10.64; //In kWh/l

        // Co2-uitstootcoefficient
        // Van https://www.milieucentraal.nl/energie-besparen/warmte-en-koude/energiekosten-verbrandingswaarde-en-co2-uitstoot/
        // op 8 augustus 2017
        internal const double DefaultCo2EmissionCoefficientGas = 1.78; //In kg/m3
        /// <summary>
        /// CO2 coefficients are in kg per native unit of each carrier: per m³ for gas, per kWh for
        /// electricity, per GJ for external heat and cold, per kg for biomass and per litre for
        /// fuel oil. For example, 100 m³ of gas at 1.78 gives 178 kg of CO2.
        /// </summary>
        internal const double DefaultCo2EmissionCoefficientElectricity = 0.57; //In kg/kWh

        // Van VISI
        internal const double DefaultCo2EmissionCoefficientExternalHeat = 31.40; //In kg/GJ
        internal const double DefaultCo2EmissionCoefficientExternalCold = 25.00; //In kg/GJ
        internal const double DefaultCo2EmissionCoefficientBiomass = 0.03; //In kg/kg
        internal const double DefaultCo2EmissionCoefficientFuelOil = 3.05; //In kg/l

        // Primaryenergiefactoren
        // Waarden voor gas , elektriciteit en extern koude/warmte uit rapport:'Primary energy factors for national building regulations.' (2010, Advies Energie Transitie)
        // En waarde voor biomassa model2 en brandstof uit eigen berekening
        // Deze waarden moeten uitgewisseld kunnen worden om te gebruiken met de wijzers.
        internal const double DefaultPrimaryEnergyFactorGas = 1;
        /// <summary>
        /// Primary energy factors carry no unit; their UnitOfMeasurement is "-". Among the
        /// defaults, only electricity (1.45) and external cold (0.83) differ from 1.
        /// </summary>
        internal const double DefaultPrimaryEnergyFactorElectricity = 1.45;
        internal const double DefaultPrimaryEnergyFactorExternalHeat = 1;
        internal const double DefaultPrimaryEnergyFactorExternalCold = 0.83;
        internal const double DefaultPrimaryEnergyFactorBiomass = 1;
        internal const double DefaultPrimaryEnergyFactorFuelOil = 1;

        #endregion DefaultValues

        #region DataElements

        //Version

        private int? _version;
        /// <summary>
        /// The constructor sets _version to LatestVersion. When it is still null after
        /// deserialization, the stream held no version, and OnDeserialized treats the data as
        /// version 1. LatestVersion and the last branch of OnDeserialized must stay in step with
        /// each other.
        /// </summary>
        private const int LatestVersion = 3;

        //Energy
        private double _naturalGasPrice;
        /// <summary>
        /// Each of these fields backs exactly one property. For the fifteen factor fields further
        /// down, the stored value is kept even while the group's flag is off. That is why turning
        /// custom mode back on shows the numbers the user last entered rather than the defaults.
        /// </summary>
        private double _electricityPrice;
        private double _externalHeatPrice;
        private double _externalColdPrice;
        private double _biomassPrice;
        private double _fuelOilPrice;
        /// <summary>
        /// No property, constructor line or setter writes this flag. Its only read is in
        /// ConversionOneToTwo, which copies it into the three per-group flags, so the value that
        /// matters is the one loaded from version 1 data.
        /// </summary>
        private bool _customConversionFactors;

        // Calorische waarde
        private bool _customCalorificValues;
        /// <summary>
        /// Several backing fields, such as _conversionFactorGas and
        /// _conversionFactorGasCo2Emission, have names that differ from their properties. Because
        /// this type is serialized field by field, the field names, not the property names,
        /// determine where saved values land, so renaming them changes what older data loads into.
        /// </summary>
        private double _conversionFactorGas;
        private double _calorificValueBiomass;
        private double _calorificValueFuelOil;

        // Co2-uitstootcoefficient
        private bool _customCo2EmissionCoefficients;
        /// <summary>
        /// These CO2 fields hold the user's own coefficients. Through the properties they are only
        /// visible when CustomCo2EmissionCoefficients is true.
        /// </summary>
        private double _conversionFactorGasCo2Emission;
        private double _conversionFactorElectricityCo2Emission;
        private double _co2EmissionCoefficientExternalHeat;
        private double _co2EmissionCoefficientExternalCold;
        private double _co2EmissionCoefficientBiomass;
        private double _co2EmissionCoefficientFuelOil;

        // Primaryenergiefactoren
        private bool _customPrimaryEnergyFactors;
        /// <summary>
        /// These primary energy factor fields hold the user's own factors. Their getters return
        /// them only when CustomPrimaryEnergyFactors is true; otherwise the Default constants are
        /// returned.
        /// </summary>
        private double _conversionFactorPrimaryElectricity;
        private double _conversionFactorPrimaryGas;
        private double _primaryEnergyFactorExternalHeat;
        private double _primaryEnergyFactorExternalCold;
        private double _primaryEnergyFactorBiomass;
        private double _primaryEnergyFactorFuelOil;

        #endregion DataElements

        /// <summary>
        /// The constructor stamps the current version and then assigns every property through its
        /// setter. The factor setters write their backing fields without looking at the flag, so
        /// each custom field starts equal to its default. As a result, switching a group to custom
        /// mode first shows the defaults as editable starting values rather than zeros.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        public BuildingSimulationSetup()
        {
            // All properties/fields are set here to support defaulting on deserialize
            _version = LatestVersion;

            // Energy
            NaturalGasPrice = DefaultNaturalGasPrice;
            ElectricityPrice = DefaultElectricityPrice;

            // Van VISI
            ExternalHeatPrice = DefaultExternalHeatPrice;
            ExternalColdPrice = DefaultExternalColdPrice;
            BiomassPrice = DefaultBiomassPrice;
            FuelOilPrice = DefaultFuelOilPrice;

            // Calorische waarde
            CustomCalorificValues = false;
            // The flag is cleared before the factors are assigned. The order does not change what
            // gets stored, because setters ignore the flag, but with the flag false the getters
            // return the Fixed constants from here on.
            CalorificValueGas = DefaultCalorificValueGas;
            CalorificValueBiomass = DefaultCalorificValueBiomass;
            CalorificValueFuelOil = DefaultCalorificValueFuelOil;

            // Co2-uitstootcoefficient
            CustomCo2EmissionCoefficients = false;
            // Like the calorific group, the CO2 group starts with its flag off. Both fields below
            // therefore hold the defaults while the getters answer from
            // Co2EmissionCoefficientGasFixed and Co2EmissionCoefficientElectricityFixed.
            Co2EmissionCoefficientGas = DefaultCo2EmissionCoefficientGas;
            Co2EmissionCoefficientElectricity = DefaultCo2EmissionCoefficientElectricity;

            // Van VISI
            Co2EmissionCoefficientExternalHeat = DefaultCo2EmissionCoefficientExternalHeat;
            Co2EmissionCoefficientExternalCold = DefaultCo2EmissionCoefficientExternalCold;
            Co2EmissionCoefficientBiomass = DefaultCo2EmissionCoefficientBiomass;
            Co2EmissionCoefficientFuelOil = DefaultCo2EmissionCoefficientFuelOil;

            // Primaryenergiefactoren
            CustomPrimaryEnergyFactors = false;
            // The primary energy factor group starts in default mode too. The gas factor 1 and
            // electricity factor 1.45 are stored in the fields, but PrimaryEnergyFactorsDefault()
            // is true, so the Fixed twins are the ones shown.
            PrimaryEnergyFactorGas = DefaultPrimaryEnergyFactorGas;
            PrimaryEnergyFactorElectricity = DefaultPrimaryEnergyFactorElectricity;

            // Van VISI
            PrimaryEnergyFactorExternalHeat = DefaultPrimaryEnergyFactorExternalHeat;
            PrimaryEnergyFactorExternalCold = DefaultPrimaryEnergyFactorExternalCold;
            PrimaryEnergyFactorBiomass = DefaultPrimaryEnergyFactorBiomass;
            PrimaryEnergyFactorFuelOil = DefaultPrimaryEnergyFactorFuelOil;
        }

        #region Energy

        /// <summary>
        /// The Range, DisplayFormat, Display and Visible attributes are metadata for the editing
        /// and validation code; the setter itself accepts any double, including negative numbers.
        /// DisplayFormat "0.000" shows three decimals both when viewing and when editing, and
        /// ShortName supplies the resource key for the label used in output.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/m³")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9.999, ErrorMessageResourceName = "ErrorMessage0001", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "NaturalGasPrice",
            ShortName = "NaturalGasPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double NaturalGasPrice
        {
            get { return _naturalGasPrice; }
            // This is a plain store with no flag and no Fixed twin, so a price entered by the user
            // always takes effect. Prices have no default mode.
            set { _naturalGasPrice = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/kWh")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9.999, ErrorMessageResourceName = "ErrorMessage0001", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "ElectricityPrice",
            ShortName = "ElectricityPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double ElectricityPrice
        {
            get { return _electricityPrice; }
            set { _electricityPrice = value; }
        }

        /// <summary>
        /// The wider Range of 0 through 9999.999, with ErrorMessage0003, fits a per-GJ price such
        /// as the default 22.00, which the 9.999 limit used for gas and electricity would reject.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/GJ")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "ExternalHeatPrice",
            ShortName = "ExternalHeatPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double ExternalHeatPrice
        {
            get { return _externalHeatPrice; }
            set { _externalHeatPrice = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/GJ")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "ExternalColdPrice",
            ShortName = "ExternalColdPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double ExternalColdPrice
        {
            get { return _externalColdPrice; }
            set { _externalColdPrice = value; }
        }

        /// <summary>
        /// The biomass price is per kg and shares the wider 9999.999 limit.
        /// ConversionTowToLatestVersion resets it to 0.285 when loading data older than version 3.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/kg")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "BiomassPrice",
            ShortName = "BiomassPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double BiomassPrice
        {
            get { return _biomassPrice; }
            set { _biomassPrice = value; }
        }

        /// <summary>
        /// The fuel oil price is per litre. ConversionOneToTwo resets it to 0.54 when loading
        /// version 1 data.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [UnitOfMeasurement(UnitOfMeasurement = "€/l")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "EnergyCosts", Name = "FuelOilPrice",
            ShortName = "FuelOilPriceForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        [Visible(true)]
        public double FuelOilPrice
        {
            get { return _fuelOilPrice; }
            set { _fuelOilPrice = value; }
        }

        /// <summary>
        /// This flag switches all three calorific getters at once between the stored fields and the
        /// constants. It is exposed to the Visible attributes through CalorificValuesUserDefined
        /// and CalorificValuesDefault.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "CustomCalorificValues", ResourceType = typeof(BuildingSimulationSetupResource))]
        public bool CustomCalorificValues
        {
            get { return _customCalorificValues; }
            set { _customCalorificValues = value; }
        }

        /// <summary>
        /// The Visible attribute ties this editable property to CalorificValuesUserDefined, while
        /// its Fixed twin is tied to CalorificValuesDefault. Both carry the display Name
        /// "NaturalGas" in the same group, so one label appears, showing either the editable value
        /// or the read-only constant depending on the flag.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerM3",
          ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "NaturalGas",
            ShortName = "CalorificvalueNaturalGasForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueGas
        {
            // The getter picks its source from the flag. For example, with CustomCalorificValues
            // false and 10 stored, it returns 9.77; once the flag is set to true, the same call
            // returns 10.
            get { return CalorificValuesUserDefined() ? _conversionFactorGas : CalorificValueGasFixed; }
            // The setter stores the value even when the flag is off. Such a value stays hidden
            // from every reader of the getter until CustomCalorificValues becomes true.
            set { _conversionFactorGas = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerM3",
          ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "NaturalGas", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueGasFixed
        {
            // There is no setter, so this twin is a read-only view of the constant. Editing the
            // default therefore means changing DefaultCalorificValueGas itself.
            get
            {
                return DefaultCalorificValueGas;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerKg", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "Biomass",
            ShortName = "CalorificvalueBiomassForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueBiomass
        {
            // This follows the same flag pattern as CalorificValueGas: the stored biomass value,
            // which defaults to 4.19 kWh/kg, is returned only in custom mode.
            // ConvertBiomassFromKgToKwh and its inverse read through here.
            get { return CalorificValuesUserDefined() ? _calorificValueBiomass : CalorificValueBiomassFixed; }
            set { _calorificValueBiomass = value; }
        }

        /// <summary>
        /// This read-only twin declares a Range of 0.00 through 9999.99, while the editable
        /// property allows 0.01 through 99.99. The twin has no setter, so its Range only affects
        /// how validation treats the shown constant.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerKg", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "Biomass", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueBiomassFixed
        {
            get
            {
                return DefaultCalorificValueBiomass;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerL", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "FuelOil",
            ShortName = "CalorificvalueFuelOilForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueFuelOil
        {
            // This is the fuel oil counterpart, defaulting to 10.64 kWh/l. Both fuel oil
            // conversion helpers depend on this getter, so switching the flag changes their
            // results.
            get { return CalorificValuesUserDefined() ? _calorificValueFuelOil : CalorificValueFuelOilFixed; }
            set { _calorificValueFuelOil = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("CalorificValuesDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KWhPerL", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "CalorificValues", Name = "FuelOil", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double CalorificValueFuelOilFixed
        {
            get
            {
                return DefaultCalorificValueFuelOil;
            }
        }

        /// <summary>
        /// This flag switches all six CO2 coefficient getters between the stored fields and the
        /// constants. It is read through Co2EmissionCoefficientsUserDefined and
        /// Co2EmissionCoefficientsDefault.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "CustomCo2EmissionCoefficients", ResourceType = typeof(BuildingSimulationSetupResource))]
        public bool CustomCo2EmissionCoefficients
        {
            get { return _customCo2EmissionCoefficients; }
            set { _customCo2EmissionCoefficients = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerM3",
          ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "NaturalGas",
            ShortName = "Co2EmissionCoefficientNaturalGasForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientGas
        {
            // In custom mode this returns the user's gas coefficient; otherwise it returns 1.78
            // kg/m³ from the Fixed twin. Whatever was stored stays in the field in either mode.
            get { return Co2EmissionCoefficientsUserDefined() ? _conversionFactorGasCo2Emission : Co2EmissionCoefficientGasFixed; }
            set { _conversionFactorGasCo2Emission = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerM3",
          ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "NaturalGas", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientGasFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientGas;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerKWh", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "Electricity",
            ShortName = "Co2EmissionCoefficientElectricityForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientElectricity
        {
            // This is the electricity coefficient per kWh. In default mode it returns 0.57, so
            // 1000 kWh corresponds to 570 kg of CO2.
            get { return Co2EmissionCoefficientsUserDefined() ? _conversionFactorElectricityCo2Emission : Co2EmissionCoefficientElectricityFixed; }
            set { _conversionFactorElectricityCo2Emission = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerKWh", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "Electricity", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientElectricityFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientElectricity;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerGJ", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "ExternalHeatSupply",
            ShortName = "Co2EmissionCoefficientExternalHeatSupplyForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientExternalHeat
        {
            // The coefficient is per GJ, which is why its range reaches 9999.99 and starts at
            // 0.00, unlike the gas and electricity limits of 0.01 through 99.99.
            // ConversionOneToTwo resets the field to 31.40 for version 1 data.
            get { return Co2EmissionCoefficientsUserDefined() ? _co2EmissionCoefficientExternalHeat : Co2EmissionCoefficientExternalHeatFixed; }
            set { _co2EmissionCoefficientExternalHeat = value; }
        }

        /// <summary>
        /// This is the read-only twin for external heat and returns 31.40. It shows while
        /// CustomCo2EmissionCoefficients is false.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerGJ", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "ExternalHeatSupply", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientExternalHeatFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientExternalHeat;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerGJ", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "ExternalColdSupply",
            ShortName = "Co2EmissionCoefficientExternalColdSupplyForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientExternalCold
        {
            // This is the external cold coefficient per GJ, defaulting to 25.00. It follows the
            // same flag and is likewise reset by ConversionOneToTwo.
            get { return Co2EmissionCoefficientsUserDefined() ? _co2EmissionCoefficientExternalCold : Co2EmissionCoefficientExternalColdFixed; }
            set { _co2EmissionCoefficientExternalCold = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerGJ", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "ExternalColdSupply", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientExternalColdFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientExternalCold;
            }
        }

        /// <summary>
        /// This is the only CO2 coefficient shown with three decimals ("0.000") and limited to
        /// 9999.999 with ErrorMessage0003. At two decimals the default of 0.03 kg/kg would keep
        /// just one significant digit.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerKg", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "Biomass",
            ShortName = "Co2EmissionCoefficientBiomassForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientBiomass
        {
            // The stored biomass coefficient is returned only in custom mode.
            // ConversionTowToLatestVersion overwrites the field with 0.03 for data saved before
            // version 3.
            get { return Co2EmissionCoefficientsUserDefined() ? _co2EmissionCoefficientBiomass : Co2EmissionCoefficientBiomassFixed; }
            set { _co2EmissionCoefficientBiomass = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerKg", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.999, ErrorMessageResourceName = "ErrorMessage0003", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "Biomass", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.000", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientBiomassFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientBiomass;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerL", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "FuelOil",
            ShortName = "Co2EmissionCoefficientFuelOilForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientFuelOil
        {
            // This is the fuel oil coefficient per litre, defaulting to 3.05. For example, 100 l
            // gives 305 kg in default mode.
            get { return Co2EmissionCoefficientsUserDefined() ? _co2EmissionCoefficientFuelOil : Co2EmissionCoefficientFuelOilFixed; }
            set { _co2EmissionCoefficientFuelOil = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("Co2EmissionCoefficientsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "KgPerL", ResourceType = typeof(BuildingSimulationSetupResource))]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "Co2EmissionCoefficients", Name = "FuelOil", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double Co2EmissionCoefficientFuelOilFixed
        {
            get
            {
                return DefaultCo2EmissionCoefficientFuelOil;
            }
        }

        /// <summary>
        /// This flag switches all six primary energy factor getters. It is read through
        /// PrimaryEnergyFactorsUserDefined and PrimaryEnergyFactorsDefault.
        /// </summary>
        [Help(Keyword = "instellingen-energie-&-kosten")]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "CustomPrimaryEnergyFactors", ResourceType = typeof(BuildingSimulationSetupResource))]
        public bool CustomPrimaryEnergyFactors
        {
            get { return _customPrimaryEnergyFactors; }
            set { _customPrimaryEnergyFactors = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "NaturalGas",
            ShortName = "PrimaryEnergyFactorNaturalGasForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorGas
        {
            // In custom mode this returns the stored gas factor; otherwise it returns 1. The field
            // name _conversionFactorPrimaryGas is what serialized data is keyed on.
            get { return PrimaryEnergyFactorsUserDefined() ? _conversionFactorPrimaryGas : PrimaryEnergyFactorGasFixed; }
            set { _conversionFactorPrimaryGas = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "NaturalGas", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorGasFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorGas;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "Electricity",
            ShortName = "PrimaryEnergyFactorElectricityForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorElectricity
        {
            // This is the electricity factor. In default mode it returns 1.45, so 100 kWh of
            // delivered electricity counts as 145 kWh of primary energy if a caller multiplies by
            // it.
            get { return PrimaryEnergyFactorsUserDefined() ? _conversionFactorPrimaryElectricity : PrimaryEnergyFactorElectricityFixed; }
            set { _conversionFactorPrimaryElectricity = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.01, 99.99, ErrorMessageResourceName = "ErrorMessage0002", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "Electricity", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorElectricityFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorElectricity;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "ExternalHeatSupply",
            ShortName = "PrimaryEnergyFactorExternalHeatSupplyForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorExternalHeat
        {
            // This is the external heat factor, with a range of 0.00 through 9999.99. Its default
            // of 1 is also what ConversionOneToTwo writes for version 1 data.
            get { return PrimaryEnergyFactorsUserDefined() ? _primaryEnergyFactorExternalHeat : PrimaryEnergyFactorExternalHeatFixed; }
            set { _primaryEnergyFactorExternalHeat = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "ExternalHeatSupply", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorExternalHeatFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorExternalHeat;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "ExternalColdSupply",
            ShortName = "PrimaryEnergyFactorExternalColdSupplyForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorExternalCold
        {
            // This is the external cold factor, whose default of 0.83 is below 1. It follows the
            // primary energy flag like the other five.
            get { return PrimaryEnergyFactorsUserDefined() ? _primaryEnergyFactorExternalCold : PrimaryEnergyFactorExternalColdFixed; }
            set { _primaryEnergyFactorExternalCold = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "ExternalColdSupply", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorExternalColdFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorExternalCold;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "Biomass",
            ShortName = "PrimaryEnergyFactorBiomassForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorBiomass
        {
            // This is the biomass factor. Both the constructor and ConversionTowToLatestVersion
            // put 1 in its field.
            get { return PrimaryEnergyFactorsUserDefined() ? _primaryEnergyFactorBiomass : PrimaryEnergyFactorBiomassFixed; }
            set { _primaryEnergyFactorBiomass = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "Biomass", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorBiomassFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorBiomass;
            }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsUserDefined", true)]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "FuelOil",
            ShortName = "PrimaryEnergyFactorFuelOilForOutput", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorFuelOil
        {
            // This is the fuel oil factor, defaulting to 1. ConversionOneToTwo resets it when
            // upgrading version 1 data.
            get { return PrimaryEnergyFactorsUserDefined() ? _primaryEnergyFactorFuelOil : PrimaryEnergyFactorFuelOilFixed; }
            set { _primaryEnergyFactorFuelOil = value; }
        }

        [Help(Keyword = "instellingen-energie-&-kosten")]
        [Visible("PrimaryEnergyFactorsDefault")]
        [UnitOfMeasurement(UnitOfMeasurement = "-")]
        [SystemComponentModelDataAnnotationsRangeAttribute(0.00, 9999.99, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(BuildingSimulationSetupResource))]
        [ComponentModelDataAnnotationsDisplayAttribute(GroupName = "PrimaryEnergyFactors", Name = "FuelOil", ResourceType = typeof(BuildingSimulationSetupResource))]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        public double PrimaryEnergyFactorFuelOilFixed
        {
            get
            {
                return DefaultPrimaryEnergyFactorFuelOil;
            }
        }
        #endregion Energy

        #region Visible checkers

        /// <summary>
        /// The Visible attributes refer to these checkers by name as strings, so a rename must be
        /// mirrored there. Each pair returns exact opposites, so exactly one of a user-defined
        /// property and its Fixed twin is reported visible at a time.
        /// </summary>
        public bool CalorificValuesUserDefined()
        {
            return CustomCalorificValues;
        }

        /// <summary>
        /// This negates CustomCalorificValues. It selects the three read-only calorific twins for
        /// display.
        /// </summary>
        public bool CalorificValuesDefault()
        {
            return !CustomCalorificValues;
        }

        /// <summary>
        /// This reports CustomCo2EmissionCoefficients for the six editable CO2 properties.
        /// </summary>
        public bool Co2EmissionCoefficientsUserDefined()
        {
            return CustomCo2EmissionCoefficients;
        }

        /// <summary>
        /// This is the inverse of the method above and selects the six CO2 Fixed twins.
        /// </summary>
        public bool Co2EmissionCoefficientsDefault()
        {
            return !CustomCo2EmissionCoefficients;
        }

        /// <summary>
        /// This reports CustomPrimaryEnergyFactors for the six editable primary energy factors.
        /// </summary>
        public bool PrimaryEnergyFactorsUserDefined()
        {
            return CustomPrimaryEnergyFactors;
        }

        /// <summary>
        /// This is the inverse of the method above and selects the six primary energy Fixed twins.
        /// </summary>
        public bool PrimaryEnergyFactorsDefault()
        {
            return !CustomPrimaryEnergyFactors;
        }
        #endregion Visible checkers

        #region Helper function to make units conversions

        public double ConvertGasFromM3ToKwh(double gasM3)
        {
            // The conversion goes through the flag-aware getter, so it uses the custom value only
            // in custom mode. For example, 100 m³ × 9.77 = 977 kWh with defaults.
            return gasM3 * CalorificValueGas;
        }

        public double ConvertGasFromKwhToM3(double gaskWh)
        {
            // This is the inverse of the method above: 977 kWh / 9.77 = 100 m³. The setter does
            // not apply the Range limits, so if a custom calorific value of 0 is active, the
            // division yields infinity, or NaN for 0 kWh.
            return gaskWh / CalorificValueGas;
        }

        public double ConvertBiomassFromKgToKwh(double biomassInKg)
        {
            // The getter decides between the custom and default biomass value. For example, 10 kg
            // × 4.19 = 41.9 kWh with the default.
            return biomassInKg * CalorificValueBiomass;
        }

        public double ConvertBiomassFromKwhToKg(double biomassInKwh)
        {
            // This divides by the same getter, so 41.9 kWh gives back 10 kg. Division by a zero
            // custom value behaves as in ConvertGasFromKwhToM3.
            return biomassInKwh / CalorificValueBiomass;
        }

        /// <summary>
        /// Convert liters to KWh
        /// </summary>
        /// <param name="oilInLiters">
        /// volume in liters
        /// </param>
        /// <returns>
        /// energy in KWh
        /// </returns>
        public double ConvertFuelOilFromLiterToKwh(double oilInLiters)
        {
            // For example, 10 l × 10.64 = 106.4 kWh in default mode.
            return oilInLiters * CalorificValueFuelOil;
        }

        public double ConvertFuelOilFromKwhToLiter(double oilInKwh)
        {
            // This divides by the same flag-aware getter: 106.4 kWh gives 10 l.
            return oilInKwh / CalorificValueFuelOil;
        }

        /// <summary>
        /// Convert gigajoules to KWh
        /// </summary>
        /// <param name="gigaJoule">
        /// gigaJoule in GJ
        /// </param>
        /// <returns>
        /// gigajoule in KWh
        /// </returns>
        public double ConvertFromGigaJouleToKwh(double gigaJoule)
        {
            // One kWh is 3.6 MJ, or 0.0036 GJ, so dividing by 0.0036 converts GJ to kWh: 1 GJ
            // gives about 277.78 kWh. Unlike the other helpers, this one reads no setup value and
            // is unaffected by any flag.
            return gigaJoule / 0.0036;
        }

        #endregion Helper function to make units conversion

        #region Serialization & deserialization

        //Een methode die wordt gebruikt om de waarden die wel/niet gedefineerd waren van oudere versies naar de laatste versie om te zetten. 
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // A null version means the stream carried none, and that data is treated as version 1.
            // For example, null becomes 1, and both upgrade steps below then run.
            _version = _version ?? 1;
            // Data already at LatestVersion or above passes through untouched.
            if (_version.Value < LatestVersion)
            {
                // _version is not changed between these checks, so every check compares against
                // the loaded version. Version 1 data runs both steps in order, while version 2
                // data runs only the second.
                if (_version < 2)
                {
                    ConversionOneToTwo();
                }
                // The two steps write disjoint sets of fields, so their relative order changes no
                // result as written. A later step that reads fields set by an earlier one would
                // depend on this order.
                if (_version < 3)
                {
                    ConversionTowToLatestVersion();
                }
                // The version is raised only after all steps have run, so saving the object again
                // records version 3 and a later load skips the upgrade. Adding a version 4
                // requires raising LatestVersion and this target value together.
                if (_version < 3)
                {
                    _version = 3;
                }

            }
        }

        /// <summary>
        /// Version 1 data had a single custom flag, which is copied here into each of the three
        /// group flags, so custom mode carries over to every group. Gas and electricity values are
        /// kept from the stream. Carriers introduced in version 2, namely external heat, external
        /// cold and fuel oil, receive defaults. The biomass fields are left to
        /// ConversionTowToLatestVersion.
        /// </summary>
        private void ConversionOneToTwo()
        {
            // These assignments overwrite whatever the stream held for the fields, so values
            // stored for these carriers in version 1 data are never kept.
            _externalHeatPrice = DefaultExternalHeatPrice;
            _externalColdPrice = DefaultExternalColdPrice;
            _fuelOilPrice = DefaultFuelOilPrice;

            // Copying the old flag before any getter is read means a version 1 user in custom mode
            // still sees their stored gas calorific value rather than the constant.
            _customCalorificValues = _customConversionFactors;
            _calorificValueFuelOil = DefaultCalorificValueFuelOil;

            // The CO2 group inherits the same old flag. Only the gas and electricity coefficients
            // come from the stream; the rest are set to defaults here or in the next step.
            _customCo2EmissionCoefficients = _customConversionFactors;
            _co2EmissionCoefficientExternalHeat = DefaultCo2EmissionCoefficientExternalHeat;
            _co2EmissionCoefficientExternalCold = DefaultCo2EmissionCoefficientExternalCold;
            _co2EmissionCoefficientFuelOil = DefaultCo2EmissionCoefficientFuelOil;

            // The primary energy factors follow the same rule: the flag is copied, the gas and
            // electricity factors are kept, and the external heat, external cold and fuel oil
            // factors are reset to their constants.
            _customPrimaryEnergyFactors = _customConversionFactors;
            _primaryEnergyFactorExternalHeat = DefaultPrimaryEnergyFactorExternalHeat;
            _primaryEnergyFactorExternalCold = DefaultPrimaryEnergyFactorExternalCold;
            _primaryEnergyFactorFuelOil = DefaultPrimaryEnergyFactorFuelOil;
        }

        /// <summary>
        /// This step runs for version 1 and version 2 data and sets the biomass price and the three
        /// biomass factors to their defaults. Biomass values from such data, if any, are replaced
        /// rather than kept.
        /// </summary>
        private void ConversionTowToLatestVersion()
        {
            // After this step, each biomass field equals the value the constructor would give it,
            // so loaded data ends in the same biomass state as a new setup.
            _biomassPrice = DefaultBiomassPrice;
            _calorificValueBiomass = DefaultCalorificValueBiomass;
            _co2EmissionCoefficientBiomass = DefaultCo2EmissionCoefficientBiomass;
            _primaryEnergyFactorBiomass = DefaultPrimaryEnergyFactorBiomass;
        }
        #endregion Serialization & deserialization
    }
}
