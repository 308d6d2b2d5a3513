/*
 * Gathers the heating or cooling load of a single distribution net from two sources: an optional
 * central AHU taken from SystemExport, and the local device types listed by index in
 * DeviceTypeIndices. TotalPower adds up their powers. TotalPowerConditions takes the extreme
 * supply temperature and a power-weighted mean return temperature. IsHeating chooses between the
 * heating and cooling value of every pair that is read, so it must be set, together with
 * HasCentralAhu and the indices, before either total is read. Both totals are recomputed on every
 * read.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// The caller fills in Distribution, HasCentralAhu, IsHeating and DeviceTypeIndices; only the
    /// DistributionExport reference is fixed at construction.
    /// </summary>
    internal class DistributionCharacterization
    {
        private readonly DistributionExport _distributionExport;

        public LibraryItem<DomainModel.ProjectModel.EmissionModel.DistributionNetData> Distribution { get; set; }
        public bool HasCentralAhu { get; set; }
        /// <summary>
        /// These are indices into SystemExport.LocalDeviceTypes. An index listed twice is added
        /// twice to both totals, because each entry is visited separately.
        /// </summary>
        public IList<int> DeviceTypeIndices { get; private set; }

        public DistributionCharacterization(DistributionExport distributionExport)
        {
            _distributionExport = distributionExport;
            DeviceTypeIndices = new List<int>();
        }

        public bool IsHeating { get; set; }

        /// <summary>
        /// Throws unless HasCentralAhu is true and SystemExport actually has a central AHU, so
        /// TotalPowerConditions fails for a net flagged with an AHU when the system has none.
        /// </summary>
        public LibraryItem<DomainModel.ProjectModel.EmissionModel.AhuData> AssociatedCentralAhu
        {
            get
            {
                if (!HasCentralAhu || _distributionExport.SystemExport.CentralAhu == null)
                {
                    throw new BuildingSimulationException("No associated AHU available", this);
                }

                return _distributionExport.SystemExport.CentralAhu;
            }
        }

        /// <summary>
        /// Adds the central AHU's total central power, when flagged, to each listed device type's
        /// power for the chosen mode. With no AHU and no indices the result is 0.
        /// </summary>
        public PowerInWatt TotalPower
        {
            get
            {
                PowerInWatt totalPower = (PowerInWatt)0.0;

                if (HasCentralAhu)
                {
                    totalPower += IsHeating
                                      ? _distributionExport.SystemExport.TotalCentralHeatingPower
                                      : _distributionExport.SystemExport.TotalCentralCoolingPower;
                }

                foreach (int deviceTypeIndex in DeviceTypeIndices)
                {
                    LocalDeviceType localDeviceType = GetLocalDeviceType(deviceTypeIndex);

                    totalPower += IsHeating
                                      ? localDeviceType.TotalHeatingPower
                                      : localDeviceType.TotalCoolingPower;
                }

                return totalPower;
            }
        }

        /// <summary>
        /// Starts from the AHU's coil conditions or from the first device type, and builds up the
        /// sum of return temperature times power across all contributors. The final step divides
        /// that sum by TotalPower, which yields the power-weighted mean return temperature.
        /// </summary>
        public EmissionPowerProperties TotalPowerConditions
        {
            get
            {
                // Null means that no contributor has been seen yet; it decides whether the first
                // device type starts the totals or is merged into them.
                EmissionPowerProperties? totalProperties = null;

                if (HasCentralAhu)
                {
                    if (IsHeating)
                    {
                        var ahu = AssociatedCentralAhu;
                        // The AHU supplies only water temperatures. Its ambient temperature is set
                        // to NaN, and because later merges keep the existing ambient, the result's
                        // ambient stays NaN whenever an AHU is present.
                        var heatingCoil = ahu.Data.HeatingCoil.HeatingCoilPower;

                        // Supply conditions of AHU are copied, but return temperature must be spread out across the entire distribution net too.
                        totalProperties = new EmissionPowerProperties
                        {
                            AmbientTemperature = (AirTemperature)double.NaN,
                            SupplyTemperature = heatingCoil.WaterSupplyTemperature,
                            ReturnTemperature = heatingCoil.WaterReturnTemperature * _distributionExport.SystemExport.TotalCentralHeatingPower
                        };
                    }
                    else
                    {
                        // Works like the heating branch but uses the cooling coil's water
                        // temperatures, weighted by the total central cooling power.
                        var ahu = AssociatedCentralAhu;
                        var coolingCoil = ahu.Data.CoolingCoil.CoolingCoilPower;

                        totalProperties = new EmissionPowerProperties
                        {
                            AmbientTemperature = (AirTemperature)double.NaN,
                            SupplyTemperature = coolingCoil.WaterSupplyTemperature,
                            ReturnTemperature = coolingCoil.WaterReturnTemperature * _distributionExport.SystemExport.TotalCentralCoolingPower
                        };
                    }
                }

                foreach (int deviceTypeIndex in DeviceTypeIndices)
                {
                    LocalDeviceType localDeviceType = GetLocalDeviceType(deviceTypeIndex);
                    // Reading .Value below throws InvalidOperationException if this device type
                    // has no conditions for the chosen mode, which is the case when no device of
                    // that mode was ever added to it.
                    EmissionPowerProperties? conditions = IsHeating
                                                              ? localDeviceType.TotalHeatingPowerConditions
                                                              : localDeviceType.TotalCoolingPowerConditions;
                    PowerInWatt power = IsHeating
                                            ? localDeviceType.TotalHeatingPower
                                            : localDeviceType.TotalCoolingPower;

                    // With no AHU, the first device type supplies the ambient and supply
                    // temperatures and starts the weighted return sum.
                    if (totalProperties == null)
                    {
                        var props = new EmissionPowerProperties
                        {
                                AmbientTemperature = conditions.Value.AmbientTemperature,
                                SupplyTemperature = conditions.Value.SupplyTemperature,
                                ReturnTemperature = conditions.Value.ReturnTemperature*power
                        };
                        totalProperties = props;
                    }
                    else
                    {
                        // For heating the hottest supply wins and for cooling the coldest wins.
                        // For example, heating supplies of 70 and 55 give 70, and cooling supplies
                        // of 7 and 12 give 7.
                        var supplyTemperature = IsHeating
                                                    ? new[] {totalProperties.Value.SupplyTemperature, conditions.Value.SupplyTemperature}.Max()
                                                    : new[] {totalProperties.Value.SupplyTemperature, conditions.Value.SupplyTemperature}.Min();

                        // Here the return temperature is still the device type's own mean; it is
                        // weighted by its power on the next statement.
                        var returnTemperature = conditions.Value.ReturnTemperature;

                        var props = new EmissionPowerProperties
                        {
                            AmbientTemperature = totalProperties.Value.AmbientTemperature,
                            SupplyTemperature = supplyTemperature,
                            ReturnTemperature = totalProperties.Value.ReturnTemperature + returnTemperature * power
                        };
                        totalProperties = props;
                    }
                }

                // Reached only when the net has neither an AHU nor any device type, because each
                // of those paths sets totalProperties.
                if (totalProperties == null)
                {
                    throw new BuildingSimulationException(string.Format("Distribution net '{0}' does not supply to any AHU or device", Distribution), this);
                }

                // Worked example: an AHU of 2000 W returning 30 gives 60000, and a 1000 W device
                // type returning 40 adds 40000. The sum of 100000 divided by a TotalPower of 3000
                // gives a return temperature of about 33.3.
                return new EmissionPowerProperties
                       {
                           AmbientTemperature = totalProperties.Value.AmbientTemperature,
                           SupplyTemperature = totalProperties.Value.SupplyTemperature,
                           ReturnTemperature = totalProperties.Value.ReturnTemperature / (double)TotalPower
                       };
            }
        }

        /// <summary>
        /// Looks up a device type by position in SystemExport.LocalDeviceTypes, so the indices must
        /// refer to that same collection.
        /// </summary>
        public LocalDeviceType GetLocalDeviceType(int deviceTypeIndex)
        {
            return _distributionExport.SystemExport.LocalDeviceTypes[deviceTypeIndex];
        }
    }
}
