/*
 * Holds one hour of simulated results for a room, covering temperatures, heating and cooling
 * supply, heat gains, comfort, air flow, productivity loss, floor temperature and PCM values, and
 * stores them through .NET custom serialization. Writing always stores every field under its field
 * name, together with the current version number. Reading selects a loader by the stored version.
 * Older layouts are mapped onto the same fields, so fields an old layout lacks keep their
 * defaults. Beyond plain get/set access, the class derives totals of heat and cold supply and a
 * weighted PMV value used for counting hours above or below a comfort threshold.
 */
using System;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.Runtime.Serialization;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter does not copy fields by
    /// reflection. It calls GetObjectData when writing and the protected constructor when reading,
    /// so any new field must be added to both places by hand.
    /// </summary>
    [Serializable]
    public class HourlyRoomResults : ISerializable
    {
        /// <summary>
        /// Version number written by GetObjectData and expected by LoadLatestVersion. If a field is
        /// added, this goes up by one, and the previous number needs its own case in the
        /// constructor switch so older data can still be read.
        /// </summary>
        private const int LatestVersion = 4;
        /// <summary>
        /// Set only in the deserialization constructor, where it ends as LatestVersion. An instance
        /// made with the parameterless constructor keeps 0, but GetObjectData writes the constant,
        /// not this field, so that does not affect what is stored.
        /// </summary>
        private readonly int _version;

        private AirTemperature _indoorAirTemperature;
        private AirTemperature _comfortTemperature;

        /// <summary>
        /// The two local devices are kept apart for heat and for cold. GetLocalDevicesHeatSupply
        /// and GetLocalDevicesColdSupply add each pair, and the GetSystem methods then add the
        /// supply-air part.
        /// </summary>
        private EnergyInWattHour _localDevice1HeatSupply;
        private EnergyInWattHour _localDevice2HeatSupply;
        private EnergyInWattHour _localDevice1ColdSupply;
        private EnergyInWattHour _localDevice2ColdSupply;
        private EnergyInWattHour _supplyAirHeatSupply;
        private EnergyInWattHour _supplyAirColdSupply;

        private EnergyInWattHour _solarGain;
        private EnergyInWattHour _internalHeatGain;
        /// <summary>
        /// The three parts of internal heat gain are stored next to _internalHeatGain, but the
        /// class never adds them up or checks them against it. Whether they match depends entirely
        /// on whoever sets them.
        /// </summary>
        private EnergyInWattHour _internalHeatGainPersons;
        private EnergyInWattHour _internalHeatGainDevices;
        private EnergyInWattHour _internalHeatGainLighting;

        /// <summary>
        /// Read directly by GetIsDuringUse, which treats only OperationMode.OnDay as a use hour.
        /// </summary>
        private OperationMode _operationMode;
        /// <summary>
        /// Acts as a gate for both threshold methods. When false, an hour is never counted above or
        /// below the threshold, whatever its PMV.
        /// </summary>
        private bool _hourIsCounted;

        /// <summary>
        /// Compared with ±0.5 by the threshold methods and limited to ±2 in GetRgdWeighedPmv.
        /// </summary>
        private PmvIndex _pmv;
        private Percentage _relativeAirHumidity;
        private Concentration _co2Concentration;
        private bool _blinds;

        //Ventilation system (no infiltration or natural or window ventilation)
        private AirFlowRateInMeter3PerHour _mechanicalSupplyVentilation;
        private AirFlowRateInMeter3PerHour _mechanicalExhaustVentilation;
        private AirFlowRateInMeter3PerHour _mechanicalOutsideAirSupplyFlowRate; //Part of _mechanicalSupplyVentilation, not infiltration through cracks
        private AirFlowRateInMeter3PerHour _naturalVentilationSupplyFlowRate;

        //Productivity
        private Percentage _productivityLossDueToShortSickLeave;
        /// <summary>
        /// The overall _productivityLoss is stored as given. It is not computed from the four
        /// separate loss percentages here.
        /// </summary>
        private Percentage _productivityLossDueToVentilation;
        private Percentage _productivityLossDueToAirQuality;
        private Percentage _productivityLossDueToTemperature;
        private Percentage _productivityLoss;
        /// <summary>
        /// Plain doubles with no unit type, unlike the Percentage fields around them.
        /// </summary>
        private double _productivityLossNumberOfCountedHours;
        private double _productivityLossNumberOfLostHours;

        /// <summary>
        /// Only data of version 3 or later contains this value. Results read from version 1 or 2
        /// leave it at the default of AirTemperature.
        /// </summary>
        private AirTemperature _floorTemperature;

        /// <summary>
        /// The three PCM values are read only from version 4 data. For every older version they
        /// stay 0.0.
        /// </summary>
        private double _heatEmissionByPcm;
        private double _heatAbsorptionByPcm;
        private double _moltenPcmPercentage;

        /// <summary>
        /// Leaves every field at its default and _version at 0. The simulation code fills the
        /// values through the properties.
        /// </summary>
        public HourlyRoomResults()
        {

        }

        /// <summary>
        /// Called by the formatter when reading. It finds the stored version, sends the reading to
        /// the matching loader, and then marks the instance as latest.
        /// </summary>
        protected HourlyRoomResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // SerializationInfo.GetInt32 throws SerializationException when no entry has this
                // name. Data with no version entry therefore lands in the catch below.
                _version = info.GetInt32("_version");
            }
            catch (SerializationException)
            {
                // Data without a version entry is treated as the oldest layout, which stores
                // values under property names.
                _version = 1;
            }

            // Only 1, 2, 3 and LatestVersion (4) are known. Zero, negative numbers and anything
            // above 4 fall to the default branch.
            switch (_version)
            {
                //Legacy version
                case 1:
                    ConvertFromVersionOneToLatestVersion(info);
                    break;
                case 2:
                    ConvertFromVersionTwoToLatestVersion(info);
                    break;
                case 3:
                    ConvertFromVersionThreeToLatestVersion(info);
                    break;
                //Current version
                case LatestVersion:
                    LoadLatestVersion(info);
                    break;
                //Unknown legacy versions
                default:
                    // Reading stops with a SerializationException that names the version, rather
                    // than filling the object half-way.
                    throw new SerializationException(string.Format("Unknown version: {0}", _version));
            }

            // Whatever layout was read, the object now holds the latest set of fields, so the
            // version becomes 4.
            _version = LatestVersion;
        }

        /// <summary>
        /// Reads the oldest layout. Unlike every later version, its entries are keyed by property
        /// names, for example "IndoorAirTemperature" instead of "_indoorAirTemperature". Floor
        /// temperature and the PCM values are not read, so they keep their defaults.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            // GetAutoPropertyFieldValue gets the property name. The key it really looks up is
            // decided inside that helper.
            _indoorAirTemperature = info.GetAutoPropertyFieldValue<AirTemperature>("IndoorAirTemperature");
            _comfortTemperature = info.GetAutoPropertyFieldValue<AirTemperature>("ComfortTemperature");

            _localDevice1HeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("LocalDevice1HeatSupply");
            _localDevice2HeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("LocalDevice2HeatSupply");
            _localDevice1ColdSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("LocalDevice1ColdSupply");
            _localDevice2ColdSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("LocalDevice2ColdSupply");
            _supplyAirHeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("SupplyAirHeatSupply");
            _supplyAirColdSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("SupplyAirColdSupply");

            _solarGain = info.GetAutoPropertyFieldValue<EnergyInWattHour>("SolarGain");
            _internalHeatGain = info.GetAutoPropertyFieldValue<EnergyInWattHour>("InternalHeatGain");
            _internalHeatGainPersons = info.GetAutoPropertyFieldValue<EnergyInWattHour>("InternalHeatGainPersons");
            _internalHeatGainDevices = info.GetAutoPropertyFieldValue<EnergyInWattHour>("InternalHeatGainDevices");
            _internalHeatGainLighting = info.GetAutoPropertyFieldValue<EnergyInWattHour>("InternalHeatGainLighting");

            _operationMode = info.GetAutoPropertyFieldValue<OperationMode>("OperationMode");
            _hourIsCounted = info.GetAutoPropertyFieldValue<bool>("HourIsCounted");

            _pmv = info.GetAutoPropertyFieldValue<PmvIndex>("Pmv");
            _relativeAirHumidity = info.GetAutoPropertyFieldValue<Percentage>("RelativeAirHumidity");
            _co2Concentration = info.GetAutoPropertyFieldValue<Concentration>("Co2Concentration");
            _blinds = info.GetAutoPropertyFieldValue<bool>("Blinds");

            _mechanicalSupplyVentilation = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("MechanicalSupplyVentilation");
            _mechanicalExhaustVentilation = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("MechanicalExhaustVentilation");
            _mechanicalOutsideAirSupplyFlowRate = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("MechanicalOutsideAirSupplyFlowRate");
            _naturalVentilationSupplyFlowRate = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("NaturalVentilationSupplyFlowRate");

            //Productivity
            _productivityLossDueToShortSickLeave = info.GetAutoPropertyFieldValue<Percentage>("ProductivityLossDueToShortSickLeave");
            _productivityLossDueToVentilation = info.GetAutoPropertyFieldValue<Percentage>("ProductivityLossDueToVentilation");
            _productivityLossDueToAirQuality = info.GetAutoPropertyFieldValue<Percentage>("ProductivityLossDueToAirQuality");
            _productivityLossDueToTemperature = info.GetAutoPropertyFieldValue<Percentage>("ProductivityLossDueToTemperature");
            _productivityLoss = info.GetAutoPropertyFieldValue<Percentage>("ProductivityLoss");
            _productivityLossNumberOfCountedHours = info.GetAutoPropertyFieldValue<double>("ProductivityLossNumberOfCountedHours");
            _productivityLossNumberOfLostHours = info.GetAutoPropertyFieldValue<double>("ProductivityLossNumberOfLostHours");

        }

        /// <summary>
        /// Reads the field-name layout that versions 2 to 4 share. Versions 3 and 4 call this first
        /// and then read their extra fields. The keys here must stay the same as those written in
        /// GetObjectData.
        /// </summary>
        private void ConvertFromVersionTwoToLatestVersion(SerializationInfo info)
        {
            // GetBackingFieldValue gets the field name exactly as GetObjectData passes it to
            // AddBackingFieldValue.
            _indoorAirTemperature = info.GetBackingFieldValue<AirTemperature>("_indoorAirTemperature");
            _comfortTemperature = info.GetBackingFieldValue<AirTemperature>("_comfortTemperature");

            _localDevice1HeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_localDevice1HeatSupply");
            _localDevice2HeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_localDevice2HeatSupply");
            _localDevice1ColdSupply = info.GetBackingFieldValue<EnergyInWattHour>("_localDevice1ColdSupply");
            _localDevice2ColdSupply = info.GetBackingFieldValue<EnergyInWattHour>("_localDevice2ColdSupply");
            _supplyAirHeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_supplyAirHeatSupply");
            _supplyAirColdSupply = info.GetBackingFieldValue<EnergyInWattHour>("_supplyAirColdSupply");

            _solarGain = info.GetBackingFieldValue<EnergyInWattHour>("_solarGain");
            _internalHeatGain = info.GetBackingFieldValue<EnergyInWattHour>("_internalHeatGain");
            _internalHeatGainPersons = info.GetBackingFieldValue<EnergyInWattHour>("_internalHeatGainPersons");
            _internalHeatGainDevices = info.GetBackingFieldValue<EnergyInWattHour>("_internalHeatGainDevices");
            _internalHeatGainLighting = info.GetBackingFieldValue<EnergyInWattHour>("_internalHeatGainLighting");

            _operationMode = info.GetBackingFieldValue<OperationMode>("_operationMode");
            _hourIsCounted = info.GetBackingFieldValue<bool>("_hourIsCounted");

            _pmv = info.GetBackingFieldValue<PmvIndex>("_pmv");
            _relativeAirHumidity = info.GetBackingFieldValue<Percentage>("_relativeAirHumidity");
            _co2Concentration = info.GetBackingFieldValue<Concentration>("_co2Concentration");
            _blinds = info.GetBackingFieldValue<bool>("_blinds");

            _mechanicalSupplyVentilation = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_mechanicalSupplyVentilation");
            _mechanicalExhaustVentilation = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_mechanicalExhaustVentilation");
            _mechanicalOutsideAirSupplyFlowRate = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_mechanicalOutsideAirSupplyFlowRate");
            _naturalVentilationSupplyFlowRate = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_naturalVentilationSupplyFlowRate");

            //Productivity
            _productivityLossDueToShortSickLeave = info.GetBackingFieldValue<Percentage>("_productivityLossDueToShortSickLeave");
            _productivityLossDueToVentilation = info.GetBackingFieldValue<Percentage>("_productivityLossDueToVentilation");
            _productivityLossDueToAirQuality = info.GetBackingFieldValue<Percentage>("_productivityLossDueToAirQuality");
            _productivityLossDueToTemperature = info.GetBackingFieldValue<Percentage>("_productivityLossDueToTemperature");
            _productivityLoss = info.GetBackingFieldValue<Percentage>("_productivityLoss");
            _productivityLossNumberOfCountedHours = info.GetBackingFieldValue<double>("_productivityLossNumberOfCountedHours");
            _productivityLossNumberOfLostHours = info.GetBackingFieldValue<double>("_productivityLossNumberOfLostHours");
        }

        /// <summary>
        /// Version 3 is version 2 plus the floor temperature, so the shared fields are loaded first
        /// and then the one extra entry.
        /// </summary>
        private void ConvertFromVersionThreeToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionTwoToLatestVersion(info);

            // The floor temperature is stored as an AirTemperature value, the same type used for
            // the indoor and comfort temperatures.
            _floorTemperature = info.GetBackingFieldValue<AirTemperature>("_floorTemperature");
        }

        /// <summary>
        /// Version 4 is version 3 plus the three PCM values. The chain runs four, then three, then
        /// two, so every field of the current layout is read once.
        /// </summary>
        private void ConvertFromVersionFourToLatestVersion(SerializationInfo info)
        {
            ConvertFromVersionThreeToLatestVersion(info);

            _heatEmissionByPcm = info.GetBackingFieldValue<double>("_heatEmissionByPcm");
            _heatAbsorptionByPcm = info.GetBackingFieldValue<double>("_heatAbsorptionByPcm");
            _moltenPcmPercentage = info.GetBackingFieldValue<double>("_moltenPcmPercentage");
        }

        /// <summary>
        /// The entry point for data of the current version. If a version 5 is introduced, this is
        /// where its loader would plug in, and case 4 would then need to call
        /// ConvertFromVersionFourToLatestVersion directly.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Because of the chain, every field is loaded, from the 28 in the version 2 layout to
            // the floor temperature and the three PCM values.
            ConvertFromVersionFourToLatestVersion(info);
        }

        /// <summary>
        /// Writes the version and then every field under its own name, in the latest layout. It is
        /// virtual, so a derived class can add entries, and it should call this base method so the
        /// keys read by the loaders are still written.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The constant is written instead of _version, so newly built objects are saved as
            // version 4 as well.
            info.AddValue("_version", LatestVersion);

            // The names written from here on are the same strings the version 2 loader reads.
            // Renaming a field here without changing the loaders would break reading of saved
            // results.
            info.AddBackingFieldValue("_indoorAirTemperature", _indoorAirTemperature);
            info.AddBackingFieldValue("_comfortTemperature", _comfortTemperature);

            info.AddBackingFieldValue("_localDevice1HeatSupply", _localDevice1HeatSupply);
            info.AddBackingFieldValue("_localDevice2HeatSupply", _localDevice2HeatSupply);
            info.AddBackingFieldValue("_localDevice1ColdSupply", _localDevice1ColdSupply);
            info.AddBackingFieldValue("_localDevice2ColdSupply", _localDevice2ColdSupply);
            info.AddBackingFieldValue("_supplyAirHeatSupply", _supplyAirHeatSupply);
            info.AddBackingFieldValue("_supplyAirColdSupply", _supplyAirColdSupply);

            info.AddBackingFieldValue("_solarGain", _solarGain);
            info.AddBackingFieldValue("_internalHeatGain", _internalHeatGain);
            info.AddBackingFieldValue("_internalHeatGainPersons", _internalHeatGainPersons);
            info.AddBackingFieldValue("_internalHeatGainDevices", _internalHeatGainDevices);
            info.AddBackingFieldValue("_internalHeatGainLighting", _internalHeatGainLighting);

            info.AddBackingFieldValue("_operationMode", _operationMode);
            info.AddBackingFieldValue("_hourIsCounted", _hourIsCounted);

            info.AddBackingFieldValue("_pmv", _pmv);
            info.AddBackingFieldValue("_relativeAirHumidity", _relativeAirHumidity);
            info.AddBackingFieldValue("_co2Concentration", _co2Concentration);
            info.AddBackingFieldValue("_blinds", _blinds);

            info.AddBackingFieldValue("_mechanicalSupplyVentilation", _mechanicalSupplyVentilation);
            info.AddBackingFieldValue("_mechanicalExhaustVentilation", _mechanicalExhaustVentilation);
            info.AddBackingFieldValue("_mechanicalOutsideAirSupplyFlowRate", _mechanicalOutsideAirSupplyFlowRate);
            info.AddBackingFieldValue("_naturalVentilationSupplyFlowRate", _naturalVentilationSupplyFlowRate);

            //Productivity
            info.AddBackingFieldValue("_productivityLossDueToShortSickLeave", _productivityLossDueToShortSickLeave);
            info.AddBackingFieldValue("_productivityLossDueToVentilation", _productivityLossDueToVentilation);
            info.AddBackingFieldValue("_productivityLossDueToAirQuality", _productivityLossDueToAirQuality);
            info.AddBackingFieldValue("_productivityLossDueToTemperature", _productivityLossDueToTemperature);
            info.AddBackingFieldValue("_productivityLoss", _productivityLoss);
            info.AddBackingFieldValue("_productivityLossNumberOfCountedHours", _productivityLossNumberOfCountedHours);
            info.AddBackingFieldValue("_productivityLossNumberOfLostHours", _productivityLossNumberOfLostHours);

            // The floor temperature is written for every save, although only version 3 and later
            // readers expect it.
            info.AddBackingFieldValue("_floorTemperature", _floorTemperature);

            // The PCM entries are the newest part of the layout and are read only through
            // ConvertFromVersionFourToLatestVersion.
            info.AddBackingFieldValue("_heatEmissionByPcm", _heatEmissionByPcm);
            info.AddBackingFieldValue("_heatAbsorptionByPcm", _heatAbsorptionByPcm);
            info.AddBackingFieldValue("_moltenPcmPercentage", _moltenPcmPercentage);
        }

        /// <summary>
        /// Several properties are virtual. The threshold and weighting methods read through the
        /// HourIsCounted and Pmv properties, so a derived class that overrides a property also
        /// changes what those methods compute.
        /// </summary>
        public virtual AirTemperature IndoorAirTemperature
        {
            get { return _indoorAirTemperature; }
            set { _indoorAirTemperature = value; }
        }

        public virtual AirTemperature ComfortTemperature
        {
            get { return _comfortTemperature; }
            set { _comfortTemperature = value; }
        }

        public EnergyInWattHour LocalDevice1HeatSupply
        {
            get { return _localDevice1HeatSupply; }
            set { _localDevice1HeatSupply = value; }
        }

        public EnergyInWattHour LocalDevice2HeatSupply
        {
            get { return _localDevice2HeatSupply; }
            set { _localDevice2HeatSupply = value; }
        }

        public EnergyInWattHour LocalDevice1ColdSupply
        {
            get { return _localDevice1ColdSupply; }
            set { _localDevice1ColdSupply = value; }
        }

        public EnergyInWattHour LocalDevice2ColdSupply
        {
            get { return _localDevice2ColdSupply; }
            set { _localDevice2ColdSupply = value; }
        }

        public EnergyInWattHour SupplyAirHeatSupply
        {
            get { return _supplyAirHeatSupply; }
            set { _supplyAirHeatSupply = value; }
        }

        public EnergyInWattHour SupplyAirColdSupply
        {
            get { return _supplyAirColdSupply; }
            set { _supplyAirColdSupply = value; }
        }

        public virtual EnergyInWattHour SolarGain
        {
            get { return _solarGain; }
            set { _solarGain = value; }
        }

        public virtual EnergyInWattHour InternalHeatGain
        {
            get { return _internalHeatGain; }
            set { _internalHeatGain = value; }
        }

        public virtual EnergyInWattHour InternalHeatGainPersons
        {
            get { return _internalHeatGainPersons; }
            set { _internalHeatGainPersons = value; }
        }

        public virtual EnergyInWattHour InternalHeatGainDevices
        {
            get { return _internalHeatGainDevices; }
            set { _internalHeatGainDevices = value; }
        }

        public virtual EnergyInWattHour InternalHeatGainLighting
        {
            get { return _internalHeatGainLighting; }
            set { _internalHeatGainLighting = value; }
        }

        public OperationMode OperationMode
        {
            get { return _operationMode; }
            set { _operationMode = value; }
        }

        public bool HourIsCounted
        {
            get { return _hourIsCounted; }
            set { _hourIsCounted = value; }
        }

        public PmvIndex Pmv
        {
            get { return _pmv; }
            set { _pmv = value; }
        }

        public Percentage RelativeAirHumidity
        {
            get { return _relativeAirHumidity; }
            set { _relativeAirHumidity = value; }
        }

        public Concentration Co2Concentration
        {
            get { return _co2Concentration; }
            set { _co2Concentration = value; }
        }

        public bool Blinds
        {
            get { return _blinds; }
            set { _blinds = value; }
        }

        public AirFlowRateInMeter3PerHour MechanicalSupplyVentilation
        {
            get { return _mechanicalSupplyVentilation; }
            set { _mechanicalSupplyVentilation = value; }
        }

        public AirFlowRateInMeter3PerHour MechanicalExhaustVentilation
        {
            get { return _mechanicalExhaustVentilation; }
            set { _mechanicalExhaustVentilation = value; }
        }

        public AirFlowRateInMeter3PerHour MechanicalOutsideAirSupplyFlowRate
        {
            get { return _mechanicalOutsideAirSupplyFlowRate; }
            set { _mechanicalOutsideAirSupplyFlowRate = value; }
        }

        public AirFlowRateInMeter3PerHour NaturalVentilationSupplyFlowRate
        {
            get { return _naturalVentilationSupplyFlowRate; }
            set { _naturalVentilationSupplyFlowRate = value; }
        }

        //Productivity
        public Percentage ProductivityLossDueToShortSickLeave
        {
            get { return _productivityLossDueToShortSickLeave; }
            set { _productivityLossDueToShortSickLeave = value; }
        }

        public Percentage ProductivityLossDueToVentilation
        {
            get { return _productivityLossDueToVentilation; }
            set { _productivityLossDueToVentilation = value; }
        }

        public Percentage ProductivityLossDueToAirQuality
        {
            get { return _productivityLossDueToAirQuality; }
            set { _productivityLossDueToAirQuality = value; }
        }

        public Percentage ProductivityLossDueToTemperature
        {
            get { return _productivityLossDueToTemperature; }
            set { _productivityLossDueToTemperature = value; }
        }

        public Percentage ProductivityLoss
        {
            get { return _productivityLoss; }
            set { _productivityLoss = value; }
        }

        public double ProductivityLossNumberOfCountedHours
        {
            get { return _productivityLossNumberOfCountedHours; }
            set { _productivityLossNumberOfCountedHours = value; }
        }

        public double ProductivityLossNumberOfLostHours
        {
            get { return _productivityLossNumberOfLostHours; }
            set { _productivityLossNumberOfLostHours = value; }
        }

        public virtual AirTemperature FloorTemperature
        {
            get { return _floorTemperature; }
            set { _floorTemperature = value; }
        }

        public virtual double HeatEmissionByPcm
        {
            get { return _heatEmissionByPcm; }
            set { _heatEmissionByPcm = value; }
        }

        public virtual double HeatAbsorptionByPcm
        {
            get { return _heatAbsorptionByPcm; }
            set { _heatAbsorptionByPcm = value; }
        }

        public virtual double MoltenPcmPercentage
        {
            get { return _moltenPcmPercentage; }
            set { _moltenPcmPercentage = value; }
        }

        /// <summary>
        /// An hour counts as too warm only when it is counted and its PMV is strictly above 0.5. A
        /// PMV of exactly 0.5 counts here as neither too warm nor too cold.
        /// </summary>
        public virtual bool IsUsedForRgdWeighedHoursAboveThreshold()
        {
            // HourIsCounted is checked first. When it is false, the PMV comparison is skipped
            // because of short-circuit evaluation.
            return HourIsCounted && Pmv > 0.5;
        }

        /// <summary>
        /// This mirrors the method above for the cold side. The hour must be counted and its PMV
        /// strictly below -0.5, so -0.5 itself is not included.
        /// </summary>
        public virtual bool IsUsedForRgdWeighedHoursBelowThreshold()
        {
            return HourIsCounted && Pmv < -0.5;
        }

        /// <summary>
        /// Turns the hour's PMV into a weighting factor. The PMV is first limited to [-2, 2] and
        /// made positive, then a fourth-degree polynomial is applied. Warm and cold deviations of
        /// the same size therefore get the same weight.
        /// </summary>
        public virtual double GetRgdWeighedPmv()
        {
            // The first step raises anything below -2 up to -2, and the second step lowers
            // anything above 2 down to 2. For example, a PMV of 3 becomes 2 and a PMV of -2.7
            // becomes -2.
            var capPmv = (new[] { -2, Pmv.Value }).Max();
            capPmv = (new[] { capPmv, 2 }).Min();

            // With the absolute value, -1 and 1 give the same result. The input to the polynomial
            // is always between 0 and 2.
            var regulatedPmv = Math.Abs(capPmv);

            // Some values traced through: PMV 0 gives 0.47. PMV 1 or -1 gives 0.47 + 0.22 + 1.3 +
            // 0.97 - 0.39 = 2.57. PMV 2 and anything limited to 2 gives 0.47 + 0.44 + 5.2 + 7.76 -
            // 6.24 = 7.63. The weight grows with the deviation across this range.
            return 0.47 + 0.22 * regulatedPmv + 1.3 * Math.Pow(regulatedPmv, 2) + 0.97 * Math.Pow(regulatedPmv, 3) - 0.39 * Math.Pow(regulatedPmv, 4);
        }

        #region Utility methods

        /// <summary>
        /// Adds the heat of both local devices. The sum is cast back to EnergyInWattHour, so the
        /// result keeps the energy type.
        /// </summary>
        public virtual EnergyInWattHour GetLocalDevicesHeatSupply()
        {
            return (EnergyInWattHour)(LocalDevice1HeatSupply + LocalDevice2HeatSupply);
        }

        /// <summary>
        /// Builds on GetLocalDevicesHeatSupply and adds the supply-air heat. For example, devices
        /// giving 100 Wh and 50 Wh plus 30 Wh from supply air give 180 Wh. Since it is virtual, an
        /// override of the local sum also changes this total.
        /// </summary>
        public virtual EnergyInWattHour GetSystemHeatSupply()
        {
            return (EnergyInWattHour)(GetLocalDevicesHeatSupply() + SupplyAirHeatSupply);
        }

        /// <summary>
        /// Works like the heat version, but with the two local cooling amounts.
        /// </summary>
        public virtual EnergyInWattHour GetLocalDevicesColdSupply()
        {
            return (EnergyInWattHour)(LocalDevice1ColdSupply + LocalDevice2ColdSupply);
        }

        /// <summary>
        /// The total cold supply is the local cooling plus the supply-air cooling. For example, 40
        /// Wh and 0 Wh from the devices plus 25 Wh from supply air give 65 Wh.
        /// </summary>
        public virtual EnergyInWattHour GetSystemColdSupply()
        {
            return (EnergyInWattHour)(GetLocalDevicesColdSupply() + SupplyAirColdSupply);
        }

        /// <summary>
        /// True only when the operation mode is OnDay. Every other mode counts as outside use.
        /// </summary>
        public bool GetIsDuringUse()
        {
            return _operationMode == OperationMode.OnDay;
        }

        #endregion
    }
}
