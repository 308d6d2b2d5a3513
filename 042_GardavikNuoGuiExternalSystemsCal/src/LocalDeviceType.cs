/*
 * Groups emission devices under one key, made of DeviceType, HeatingOrCooling and Position, and
 * builds up their heating and cooling power and temperature conditions as devices are added. For
 * each device, AddAssociatedDevices takes the larger of its day and night power, raises a
 * non-positive power to 0.1 W with a warning, and merges its conditions: the highest supply
 * temperature for heating, the lowest for cooling, and a power-weighted mean return temperature. A
 * mode's conditions stay null until a device of that mode is added.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using log4net;
using EmissionPowerProperties = Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionPower.EmissionPowerProperties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Equality is defined by the three key fields only, so two instances that hold different
    /// devices can still compare equal.
    /// </summary>
    internal class LocalDeviceType
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(RoomSystemExport));

        /// <summary>
        /// Key field; values 6 to 9 mark a thermally active type.
        /// </summary>
        public int DeviceType { get; set; }
        /// <summary>
        /// Key field. Per the properties below, 0 counts as both heating and cooling, 1 as heating
        /// only, and 2 as cooling only.
        /// </summary>
        public int HeatingOrCooling { get; set; }
        public int Position { get; set; }
        public double ConvectionFraction { get; set; }
        public double InternalHeatExchange { get; set; }
        public EmissionDevice OriginalDevice { get; set; }
        /// <summary>
        /// Every device passed in is appended, including ones that are later rejected for having no
        /// mode.
        /// </summary>
        public IList<EmissionDevice> AssociatedDevices { get; private set; }

        public PowerInWatt TotalHeatingPower { get; private set; }
        /// <summary>
        /// Null until the first heating device is added; readers that call .Value depend on at
        /// least one having been added.
        /// </summary>
        public EmissionPowerProperties? TotalHeatingPowerConditions { get; private set; }
        public PowerInWatt TotalCoolingPower { get; private set; }
        public EmissionPowerProperties? TotalCoolingPowerConditions { get; private set; }

        /// <summary>
        /// Powers start at zero and conditions at null, which is how the first device of each mode
        /// is recognised.
        /// </summary>
        public LocalDeviceType()
            : base()
        {
            AssociatedDevices = new List<EmissionDevice>();

            TotalHeatingPower = (PowerInWatt)0.0;
            TotalHeatingPowerConditions = null;
            TotalCoolingPower = (PowerInWatt)0.0;
            TotalCoolingPowerConditions = null;
        }

        /// <summary>
        /// The range 6 to 9 is inclusive at both ends.
        /// </summary>
        public bool IsThermalActive
        {
            get
            {
                return DeviceType >= 6 && DeviceType <= 9;
            }
        }

        public bool IsHeatingDevice
        {
            get
            {
                // Any value of 1 or below, including 0 and negatives, counts as heating.
                return HeatingOrCooling <= 1;
            }
        }

        public bool IsCoolingDevice
        {
            get
            {
                // Together with IsHeatingDevice, this makes 0 count as both heating and cooling.
                return HeatingOrCooling == 0 || HeatingOrCooling == 2;
            }
        }

        #region Equals and GetHashCode implementation
        /// <summary>
        /// Compares only the key fields. Those properties have public setters, so changing them
        /// while an instance is stored in a hashed collection makes it impossible to find again.
        /// </summary>
        public bool Equals(LocalDeviceType other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return other.DeviceType == DeviceType && other.HeatingOrCooling == HeatingOrCooling && other.Position == Position;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type must match, so an instance of a derived type never equals a
            // LocalDeviceType.
            if (obj.GetType() != typeof(LocalDeviceType)) return false;
            return Equals((LocalDeviceType)obj);
        }

        /// <summary>
        /// Combines the same three fields that Equals compares; unchecked lets the multiplication
        /// wrap on overflow instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = DeviceType;
                result = (result * 397) ^ HeatingOrCooling;
                result = (result * 397) ^ Position;
                return result;
            }
        }

        public static bool operator ==(LocalDeviceType left, LocalDeviceType right)
        {
            // Calls the static object.Equals, which handles null on either side before it reaches
            // the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(LocalDeviceType left, LocalDeviceType right)
        {
            return !Equals(left, right);
        }
        #endregion

        /// <summary>
        /// Adds a device and merges its power and conditions into the heating totals, the cooling
        /// totals, or both, depending on the device's own flags. A device that is both is counted
        /// in both sets of totals.
        /// </summary>
        public void AddAssociatedDevices(EmissionDevice device, Room room)
        {
            // The device is added before any check runs, so it stays in the list even when the
            // call ends up throwing.
            AssociatedDevices.Add(device);

            bool deviceTypeRecognised = false;

            if (device.IsHeatingDevice)
            {
                deviceTypeRecognised = true;

                EmissionPower heatingPower = device.PowerHeating;
                // Takes the larger of the day and night power for this room; for example, 800 W by
                // day and 500 W by night gives 800.
                PowerInWatt powerHeating =
                    new[]
                    {
                        heatingPower.GetPowerInWatt(room, TimeOfDayType.Day),
                        heatingPower.GetPowerInWatt(room, TimeOfDayType.Night)
                    }.Max();

                // Raising a non-positive power to 0.1 W keeps every weight positive, so the
                // weighted means never divide by zero.
                if ((double)powerHeating <= 0.0)
                {
                    logger.Warn(string.Format("Emission power of a heating emission device in room '{0}' is 0.0; the mapping assumes a small value instead", room));
                    powerHeating = (PowerInWatt)0.1;
                }

                var properties = heatingPower.GetPowerSpecificationProperties();
                // The first heating device's conditions are copied unchanged.
                if (TotalHeatingPowerConditions == null)
                {
                    TotalHeatingPowerConditions = new EmissionPowerProperties
                                                  {
                                                      AmbientTemperature = properties.AmbientTemperature,
                                                      SupplyTemperature = properties.SupplyTemperature,
                                                      ReturnTemperature = properties.ReturnTemperature
                                                  };
                }
                else
                {
                    // Worked example: existing totals of 1000 W returning 40, plus a 500 W device
                    // returning 50, give (40000 + 25000) / 1500, about 43.3, and the supply
                    // becomes the higher of the two.
                    var supplyTemperature = new[] {TotalHeatingPowerConditions.Value.SupplyTemperature, properties.SupplyTemperature}.Max();
                    var totalHeatingPower = TotalHeatingPower + powerHeating;
                    // Uses TotalHeatingPower from before this device, which is why the increment
                    // comes only after this merge.
                    var returnTemperature = (TotalHeatingPowerConditions.Value.ReturnTemperature*TotalHeatingPower + properties.ReturnTemperature*powerHeating)/totalHeatingPower;

                    TotalHeatingPowerConditions = new EmissionPowerProperties
                                                  {
                                                      AmbientTemperature = TotalHeatingPowerConditions.Value.AmbientTemperature,
                                                      SupplyTemperature = supplyTemperature,
                                                      ReturnTemperature = returnTemperature
                                                  };
                }

                // Updated last so that the merge above weighs the old totals against the new
                // device.
                TotalHeatingPower += powerHeating;
            }

            if (device.IsCoolingDevice)
            {
                deviceTypeRecognised = true;

                EmissionPower coolingPower = device.PowerCooling;
                PowerInWatt powerCooling =
                    new[]
                    {
                        coolingPower.GetPowerInWatt(room, TimeOfDayType.Day),
                        coolingPower.GetPowerInWatt(room, TimeOfDayType.Night)
                    }.Max();
                
                // Cooling power gets the same 0.1 W floor as heating power.
                if ((double)powerCooling <= 0.0)
                {
                    logger.Warn(string.Format("Emission power of a cooling emission device in room '{0}' is 0.0; the mapping assumes a small value instead", room));
                    powerCooling = (PowerInWatt)0.1;
                }
                
                var properties = coolingPower.GetPowerSpecificationProperties();
                if (TotalCoolingPowerConditions == null)
                {
                    TotalCoolingPowerConditions = new EmissionPowerProperties
                                                  {
                                                      AmbientTemperature = properties.AmbientTemperature,
                                                      SupplyTemperature = properties.SupplyTemperature,
                                                      ReturnTemperature = properties.ReturnTemperature
                                                  };
                }
                else
                {
                    // For cooling the coldest supply temperature is kept.
                    var supplyTemperature = new[] {TotalCoolingPowerConditions.Value.SupplyTemperature, properties.SupplyTemperature}.Min();
                    var totalCoolingPower = TotalHeatingPower + powerCooling;
                    if (totalCoolingPower <= 0.0)
                    {
                        throw new BuildingSimulationException("Emission power of one or more cooling emission devices is 0.0", this);
                    }
                    
                    // Weights the old mean by the cooling power before this device and the new
                    // return temperature by the device's power.
                    var returnTemperature = (TotalCoolingPowerConditions.Value.ReturnTemperature*TotalCoolingPower + properties.ReturnTemperature*powerCooling)/(TotalCoolingPower + powerCooling);

                    TotalCoolingPowerConditions = new EmissionPowerProperties
                                                  {
                                                      AmbientTemperature = TotalCoolingPowerConditions.Value.AmbientTemperature,
                                                      SupplyTemperature = supplyTemperature,
                                                      ReturnTemperature = returnTemperature
                                                  };
                }

                // Added after the merge, for the same reason as the heating total.
                TotalCoolingPower += powerCooling;
            }

            // Raised only when the device is neither a heating nor a cooling device. The totals
            // are unchanged at that point, but the device has already been added to
            // AssociatedDevices.
            if (!deviceTypeRecognised)
            {
                throw new BuildingSimulationException(string.Format("Device '{0}' is neither a heating device nor a cooling device; the mapping cannot handle this", device), this);
            }
        }
    }
}
