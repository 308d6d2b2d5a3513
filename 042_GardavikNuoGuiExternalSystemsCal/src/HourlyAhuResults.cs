/*
 * Holds one hour of results for an air handling unit: supply and return air temperatures,
 * mechanical flow rates, coil, fan, humidifier and dehumidifier energies, and absolute humidity
 * before and after the unit. Each value sits in a private field behind a virtual property that
 * does no checking. Two methods add selected energies into total heat and total cold.
 * Serialization stores a version number beside the fields, and the deserializing constructor uses
 * it to read either keys named after the properties or keys named after the fields, so streams
 * written before the version entry existed still load.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public class HourlyAhuResults : ISerializable
    {
        /// <summary>
        /// GetObjectData writes this value into every stream, but the deserializing constructor
        /// compares against the literal 2, so changing this constant also means changing those
        /// comparisons.
        /// </summary>
        private const int LatestVersion = 2;
        /// <summary>
        /// Only the deserializing constructor assigns it, and it always ends there as 2 whatever
        /// was read; the parameterless constructor leaves it at 0.
        /// </summary>
        private readonly int _version;

        /// <summary>
        /// Each of the nineteen fields is written by GetObjectData and read back by
        /// LoadLatestVersion under the same key string, so renaming a field's key in one place and
        /// not the other breaks round trips.
        /// </summary>
        private AirTemperature _supplyAirTemperature;
        private AirTemperature _supplyAirTemperatureCurve;
        private AirTemperature _returnAirTemperature;
        private AirFlowRateInMeter3PerHour _mechanicalSupplyFlowRate;
        private AirFlowRateInMeter3PerHour _mechanicalExhaustFlowRate;
        private EnergyInWattHour _heatingCoilHeatSupply;
        private EnergyInWattHour _coolingCoilColdSupply;
        private EnergyInWattHour _coolingCoilColdSupplySensible;
        private EnergyInWattHour _coolingCoilColdSupplyLatent;
        private EnergyInWattHour _fanEnergy;
        private EnergyInWattHour _fanEnergySupply;
        private EnergyInWattHour _fanEnergyDrain;
        private EnergyInWattHour _humidifierHeatSupply;
        private EnergyInWattHour _dehumidifierHeatSupply;
        private EnergyInWattHour _dehumidifierColdSupply;
        private EnergyInWattHour _dehumidifierColdSupplySensible;
        private EnergyInWattHour _dehumidifierColdSupplyLatent;
        private Humidity _absoluteHumidityBeforeAhu;
        private Humidity _absoluteHumidityAfterAhu;

        /// <summary>
        /// Every field starts at its default, and values are filled in later through the property
        /// setters.
        /// </summary>
        public HourlyAhuResults()
        {
        }

        /// <summary>
        /// For example, a stream without "_version" gets 1 and is read by property names, and a
        /// stream holding 2 is read by field names. A stream holding 3 matches neither branch, so
        /// every field keeps its default. In every case the object then records version 2.
        /// </summary>
        protected HourlyAhuResults(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // SerializationInfo.GetInt32 throws SerializationException when the entry is
                // absent, and that is how a version 1 stream is recognized.
                _version = info.GetInt32("_version");
            }
            catch (SerializationException) //Version added in version 2
            {
                _version = 1;
            }
            if (_version < 2)
            {
                ConvertFromVersionOneToLatestVersion(info);
            }
            // An equality test rather than an else means a version above 2 skips both loads
            // instead of being read as the latest layout.
            if (_version == 2)
            {
                LoadLatestVersion(info);
            }
            _version = 2;
        }

        /// <summary>
        /// All reads sit inside one try block, so the first read that throws SerializationException
        /// ends the sequence. Fields read before it keep their values, the rest stay at their
        /// defaults, and no error reaches the caller.
        /// </summary>
        private void ConvertFromVersionOneToLatestVersion(SerializationInfo info)
        {
            try
            {
                // Version 1 keys are the property names read through GetAutoPropertyFieldValue,
                // while LoadLatestVersion uses the field names through GetBackingFieldValue.
                _supplyAirTemperature = info.GetAutoPropertyFieldValue<AirTemperature>("SupplyAirTemperature");
                _supplyAirTemperatureCurve = info.GetAutoPropertyFieldValue<AirTemperature>("SupplyAirTemperatureCurve");
                _returnAirTemperature = info.GetAutoPropertyFieldValue<AirTemperature>("ReturnAirTemperature");
                _mechanicalSupplyFlowRate = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("MechanicalSupplyFlowRate");
                _mechanicalExhaustFlowRate = info.GetAutoPropertyFieldValue<AirFlowRateInMeter3PerHour>("MechanicalExhaustFlowRate");
                _heatingCoilHeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("HeatingCoilHeatSupply");
                _coolingCoilColdSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("CoolingCoilColdSupply");
                _coolingCoilColdSupplySensible = info.GetAutoPropertyFieldValue<EnergyInWattHour>("CoolingCoilColdSupplySensible");
                _coolingCoilColdSupplyLatent = info.GetAutoPropertyFieldValue<EnergyInWattHour>("CoolingCoilColdSupplyLatent");
                _fanEnergy = info.GetAutoPropertyFieldValue<EnergyInWattHour>("FanEnergy");
                _fanEnergySupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("FanEnergySupply");
                _fanEnergyDrain = info.GetAutoPropertyFieldValue<EnergyInWattHour>("FanEnergyDrain");
                _humidifierHeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("HumidifierHeatSupply");
                _dehumidifierHeatSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("DehumidifierHeatSupply");
                _dehumidifierColdSupply = info.GetAutoPropertyFieldValue<EnergyInWattHour>("DehumidifierColdSupply");
                _dehumidifierColdSupplySensible = info.GetAutoPropertyFieldValue<EnergyInWattHour>("DehumidifierColdSupplySensible");
                _dehumidifierColdSupplyLatent = info.GetAutoPropertyFieldValue<EnergyInWattHour>("DehumidifierColdSupplyLatent");
                _absoluteHumidityBeforeAhu = info.GetAutoPropertyFieldValue<Humidity>("AbsoluteHumidityBeforeAhu");
                _absoluteHumidityAfterAhu = info.GetAutoPropertyFieldValue<Humidity>("AbsoluteHumidityAfterAhu");
            }
            catch (SerializationException)
            {
            }
        }

        /// <summary>
        /// Reads exactly the keys GetObjectData writes. Unlike the version 1 path, nothing here is
        /// caught, so any exception leaves the constructor and deserialization fails.
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            _supplyAirTemperature = info.GetBackingFieldValue<AirTemperature>("_supplyAirTemperature");
            _supplyAirTemperatureCurve = info.GetBackingFieldValue<AirTemperature>("_supplyAirTemperatureCurve");
            _returnAirTemperature = info.GetBackingFieldValue<AirTemperature>("_returnAirTemperature");
            _mechanicalSupplyFlowRate = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_mechanicalSupplyFlowRate");
            _mechanicalExhaustFlowRate = info.GetBackingFieldValue<AirFlowRateInMeter3PerHour>("_mechanicalExhaustFlowRate");
            _heatingCoilHeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_heatingCoilHeatSupply");
            _coolingCoilColdSupply = info.GetBackingFieldValue<EnergyInWattHour>("_coolingCoilColdSupply");
            _coolingCoilColdSupplySensible = info.GetBackingFieldValue<EnergyInWattHour>("_coolingCoilColdSupplySensible");
            _coolingCoilColdSupplyLatent = info.GetBackingFieldValue<EnergyInWattHour>("_coolingCoilColdSupplyLatent");
            _fanEnergy = info.GetBackingFieldValue<EnergyInWattHour>("_fanEnergy");
            _fanEnergySupply = info.GetBackingFieldValue<EnergyInWattHour>("_fanEnergySupply");
            _fanEnergyDrain = info.GetBackingFieldValue<EnergyInWattHour>("_fanEnergyDrain");
            _humidifierHeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_humidifierHeatSupply");
            _dehumidifierHeatSupply = info.GetBackingFieldValue<EnergyInWattHour>("_dehumidifierHeatSupply");
            _dehumidifierColdSupply = info.GetBackingFieldValue<EnergyInWattHour>("_dehumidifierColdSupply");
            _dehumidifierColdSupplySensible = info.GetBackingFieldValue<EnergyInWattHour>("_dehumidifierColdSupplySensible");
            _dehumidifierColdSupplyLatent = info.GetBackingFieldValue<EnergyInWattHour>("_dehumidifierColdSupplyLatent");
            _absoluteHumidityBeforeAhu = info.GetBackingFieldValue<Humidity>("_absoluteHumidityBeforeAhu");
            _absoluteHumidityAfterAhu = info.GetBackingFieldValue<Humidity>("_absoluteHumidityAfterAhu");
        }

        /// <summary>
        /// Writes the version entry and then each field under its own field name, which is the
        /// layout LoadLatestVersion expects. Because the method is virtual, an override that does
        /// not call this one drops these entries.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_supplyAirTemperature", _supplyAirTemperature);
            info.AddBackingFieldValue("_supplyAirTemperatureCurve", _supplyAirTemperatureCurve);
            info.AddBackingFieldValue("_returnAirTemperature", _returnAirTemperature);
            info.AddBackingFieldValue("_mechanicalSupplyFlowRate", _mechanicalSupplyFlowRate);
            info.AddBackingFieldValue("_mechanicalExhaustFlowRate", _mechanicalExhaustFlowRate);
            info.AddBackingFieldValue("_heatingCoilHeatSupply", _heatingCoilHeatSupply);
            info.AddBackingFieldValue("_coolingCoilColdSupply", _coolingCoilColdSupply);
            info.AddBackingFieldValue("_coolingCoilColdSupplySensible", _coolingCoilColdSupplySensible);
            info.AddBackingFieldValue("_coolingCoilColdSupplyLatent", _coolingCoilColdSupplyLatent);
            info.AddBackingFieldValue("_fanEnergy", _fanEnergy);
            info.AddBackingFieldValue("_fanEnergySupply", _fanEnergySupply);
            info.AddBackingFieldValue("_fanEnergyDrain", _fanEnergyDrain);
            info.AddBackingFieldValue("_humidifierHeatSupply", _humidifierHeatSupply);
            info.AddBackingFieldValue("_dehumidifierHeatSupply", _dehumidifierHeatSupply);
            info.AddBackingFieldValue("_dehumidifierColdSupply", _dehumidifierColdSupply);
            info.AddBackingFieldValue("_dehumidifierColdSupplySensible", _dehumidifierColdSupplySensible);
            info.AddBackingFieldValue("_dehumidifierColdSupplyLatent", _dehumidifierColdSupplyLatent);
            info.AddBackingFieldValue("_absoluteHumidityBeforeAhu", _absoluteHumidityBeforeAhu);
            info.AddBackingFieldValue("_absoluteHumidityAfterAhu", _absoluteHumidityAfterAhu);
        }

        /// <summary>
        /// The properties pass values straight through. GetHeatSupply and GetColdSupply read them
        /// through these virtual properties, so overrides change the totals, while serialization
        /// reads the fields directly and ignores overrides.
        /// </summary>
        public virtual AirTemperature SupplyAirTemperature
        {
            get { return _supplyAirTemperature; }
            set { _supplyAirTemperature = value; }
        }

        public virtual AirTemperature SupplyAirTemperatureCurve
        {
            get { return _supplyAirTemperatureCurve; }
            set { _supplyAirTemperatureCurve = value; }
        }

        public virtual AirTemperature ReturnAirTemperature
        {
            get { return _returnAirTemperature; }
            set { _returnAirTemperature = value; }
        }

        public virtual AirFlowRateInMeter3PerHour MechanicalSupplyFlowRate
        {
            get { return _mechanicalSupplyFlowRate; }
            set { _mechanicalSupplyFlowRate = value; }
        }

        public virtual AirFlowRateInMeter3PerHour MechanicalExhaustFlowRate
        {
            get { return _mechanicalExhaustFlowRate; }
            set { _mechanicalExhaustFlowRate = value; }
        }

        public virtual EnergyInWattHour HeatingCoilHeatSupply
        {
            get { return _heatingCoilHeatSupply; }
            set { _heatingCoilHeatSupply = value; }
        }

        public virtual EnergyInWattHour CoolingCoilColdSupply
        {
            get { return _coolingCoilColdSupply; }
            set { _coolingCoilColdSupply = value; }
        }

        /// <summary>
        /// The sensible and latent parts are kept beside the total, and GetColdSupply uses only
        /// CoolingCoilColdSupply, not these parts.
        /// </summary>
        public virtual EnergyInWattHour CoolingCoilColdSupplySensible
        {
            get { return _coolingCoilColdSupplySensible; }
            set { _coolingCoilColdSupplySensible = value; }
        }

        public virtual EnergyInWattHour CoolingCoilColdSupplyLatent
        {
            get { return _coolingCoilColdSupplyLatent; }
            set { _coolingCoilColdSupplyLatent = value; }
        }

        /// <summary>
        /// Neither GetHeatSupply nor GetColdSupply includes any of the fan energies.
        /// </summary>
        public virtual EnergyInWattHour FanEnergy
        {
            get { return _fanEnergy; }
            set { _fanEnergy = value; }
        }

        public virtual EnergyInWattHour FanEnergySupply
        {
            get { return _fanEnergySupply; }
            set { _fanEnergySupply = value; }
        }

        public virtual EnergyInWattHour FanEnergyDrain
        {
            get { return _fanEnergyDrain; }
            set { _fanEnergyDrain = value; }
        }

        public virtual EnergyInWattHour HumidifierHeatSupply
        {
            get { return _humidifierHeatSupply; }
            set { _humidifierHeatSupply = value; }
        }

        public virtual EnergyInWattHour DehumidifierHeatSupply
        {
            get { return _dehumidifierHeatSupply; }
            set { _dehumidifierHeatSupply = value; }
        }

        public virtual EnergyInWattHour DehumidifierColdSupply
        {
            get { return _dehumidifierColdSupply; }
            set { _dehumidifierColdSupply = value; }
        }

        public virtual EnergyInWattHour DehumidifierColdSupplySensible
        {
            get { return _dehumidifierColdSupplySensible; }
            set { _dehumidifierColdSupplySensible = value; }
        }

        public virtual EnergyInWattHour DehumidifierColdSupplyLatent
        {
            get { return _dehumidifierColdSupplyLatent; }
            set { _dehumidifierColdSupplyLatent = value; }
        }

        public virtual Humidity AbsoluteHumidityBeforeAhu
        {
            get { return _absoluteHumidityBeforeAhu; }
            set { _absoluteHumidityBeforeAhu = value; }
        }

        public virtual Humidity AbsoluteHumidityAfterAhu
        {
            get { return _absoluteHumidityAfterAhu; }
            set { _absoluteHumidityAfterAhu = value; }
        }

        /// <summary>
        /// Converts each energy to double, adds heating coil, humidifier and dehumidifier heat, and
        /// converts the sum back through the type's explicit conversion. For example, 1200 + 150 +
        /// 0 gives 1350.
        /// </summary>
        public virtual EnergyInWattHour GetHeatSupply()
        {
            return
                (EnergyInWattHour) ((double) HeatingCoilHeatSupply + (double) HumidifierHeatSupply + (double) DehumidifierHeatSupply);
        }

        /// <summary>
        /// Only the cooling coil and dehumidifier totals are added; the sensible and latent parts,
        /// fan energy and humidifier heat are left out. For example, 800 + 200 gives 1000.
        /// </summary>
        public virtual EnergyInWattHour GetColdSupply()
        {
            return (EnergyInWattHour) ((double) CoolingCoilColdSupply + (double) DehumidifierColdSupply);
        }
    }
}
