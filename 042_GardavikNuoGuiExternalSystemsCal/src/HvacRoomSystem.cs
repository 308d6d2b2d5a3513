/*
 * Reads one room's air handling unit, an optional VAV device and up to two other emission devices
 * from the room's native data, checks them against the simulation's limits, and combines power and
 * temperatures of the devices coupled to a given distribution net. The room data is fetched once
 * at construction. Init must run before Validate or the aggregation methods, since until then Ahu
 * is null and Devices is empty. Validate throws on the first broken rule. The aggregation methods
 * pick devices from Devices by the heating or cooling net each device reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class HvacRoomSystem
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(HvacRoomSystem));
        private readonly CalculationProcessBase _calculationProcess;

        public HvacRoomSystem(RoomBase room, CalculationProcessBase calculationProcess)
        {
            _calculationProcess = calculationProcess;
            Room = room ?? throw new ArgumentNullException(nameof(room));
            // Fetched for this calculation process and kept, because both Init and the
            // thermal-active checks read from it later.
            _roomData = room.GetAspectData<HostPluginModule.NativeRoomData>(calculationProcess);
            Devices = new List<EmissionDevice>();
        }

        public virtual RoomBase Room { get; }
        public virtual Ahu Ahu { get; private set; }
        public EmissionDevice VavDevice { get; private set; }
        public List<EmissionDevice> Devices { get; }

        public int GetDeviceNumber(EmissionDevice device)
        {
            if (device == null) throw new ArgumentNullException(nameof(device));
            // The number is 1-based, and a device not in Devices gets 0 because IndexOf returns
            // -1; this includes VavDevice, which is never added to Devices.
            return 1 + Devices.IndexOf(device);
        }


        private IEnumerable<EmissionDevice> GetCoupledDevices(DistributionNet net, bool forHeating)
        {
            // A device with no net of the requested kind is left out, so a device can count toward
            // heating of one net and cooling of another.
            return forHeating ?
                Devices.Where(x => x.TryGetHeatingNet(out DistributionNet n) && n == net) :
                                Devices.Where(x => x.TryGetCoolingNet(out DistributionNet n) && n == net);
        }

        /// <summary>
        /// Gets known emission devices and sums up their power. This value can then be used as the only load source of the respective distribution net.
        /// </summary>
        public PowerInWatt GetAggregatedPowerOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            // Each device's power is evaluated for this room and calculation process; the
            // return-temperature method below uses this sum as its divisor.
            return GetCoupledDevices(net, forHeating).Sum(x => x.GetPowerInWatt(forHeating, Room, _calculationProcess));
        }

        /// <summary>
        /// For test purposes, also used by / required by the NetZeroTool
        /// </summary>
        public WaterTemperature? GetAggregatedSupplyTemperatureOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            var devices = GetCoupledDevices(net, forHeating).ToArray();
            if (!devices.Any())
                return null;

            // Heating takes the highest supply temperature and cooling the lowest; e.g. heating
            // devices at 55 and 45 yield 55.
            return forHeating ?
                devices.Max(x => x.GetSupplyTemperature(true)) :
                devices.Min(x => x.GetSupplyTemperature(false));
        }

        /// <summary>
        /// For test purposes, also used by / required by the NetZeroTool
        ///
        /// Calculates the average return temperature of an aggregation of devices belonging to the same net.
        /// </summary>
        public WaterTemperature? GetAggregatedReturnTemperatureOfCoupledDevices(DistributionNet net, bool forHeating)
        {
            // Power-weighted sum: devices returning 30 at 1000 W and 40 at 3000 W give (30000 +
            // 120000) / 4000 = 37.5.
            var sum = GetCoupledDevices(net, forHeating).Sum(x => x.GetReturnTemperature(forHeating) * x.GetPowerInWatt(forHeating, Room, _calculationProcess));
            var powerSum = GetAggregatedPowerOfCoupledDevices(net, forHeating);

            // A total power within 0.1 of zero, including the case with no coupled devices, yields
            // null instead of dividing.
            if (Math.Abs(powerSum) > 0.1)
                return sum / powerSum; // Average return temperature
            else
                return null;
        }

        public void Validate()
        {
            // Ahu is set only by Init, so calling Validate before Init fails here.
            if (Ahu == null)
                throw new DiagnosticException(ErrorKey.GenerateAHUKeyMissing, new object[] { Room }, Room);

            var data = Ahu.Data;
            if (data.HasHeatingCoil && !data.HeatingCoil.CheckDistributionNet())
                throw new DiagnosticException(ErrorKey.GenerateAHUMustHaveDistributionNetWithTemperatureLevelAssigned, new object[] { Ahu }, Ahu);
            if (data.HasCoolingCoil && !data.CoolingCoil.CheckDistributionNet())
                throw new DiagnosticException(ErrorKey.GenerateAHUMustHaveDistributionNetForCoolingWithTemperatureLevelAssigned, new object[] { Ahu }, Ahu);

            // A VAV device must itself be flagged as VAV, and the unit must both supply air
            // mechanically and be a VAV system.
            if (VavDevice != null && !VavDevice.IsVavDevice) // From DomainLogik
                throw new InvalidOperationException($"Emission device '{VavDevice}' in room '{Room}' is not a VAV device");
            if (VavDevice != null && (!Ahu.Data.HasMechanicalAirSupply || !Ahu.Data.IsVavSystem)) // From DomainLogik
                throw new DiagnosticException(ErrorKey.GenerateAHUVavFail, new object[] { Room }, Room);
            // AddEmissionDevices already stops at MaxNumDevices, so this catches devices added to
            // the public list afterwards.
            if (Devices.Count > MaxNumDevices)
                throw new InvalidOperationException($"Room '{Room}' has more than {MaxNumDevices} emission devices");
            // The thermal-active checks run before the net check, so their errors take precedence.
            ValidateThermalActiveDevices();

            // Only the first device whose nets fail the check is reported.
            var notCorrect = Devices.FirstOrDefault(dev => !dev.CheckDistributionNets());
            if (notCorrect != null)
                throw new DiagnosticException(ErrorKey.GenerateEmissionDeviceMustHaveDistributionNetWithTemperatureLevelAssigned, new object[] { Room, notCorrect }, notCorrect);
        }

        private void ValidateThermalActiveDevices()
        {
            // More than one thermally active device is rejected before the floor, ceiling and wall
            // checks.
            if (Devices.Count(dev => dev.IsThermalActive) > MaxNumThermalActiveDevices)
                throw new DiagnosticException(ErrorKey.GenerateEmissionDeviceTooManyThermalActives, new object[] { Room, MaxNumThermalActiveDevices }, Room); // Only 1 thermal active device supported

            var infloor = Devices.FirstOrDefault(dev => dev.IsInFloor);
            // An in-floor device needs a layered thermally active floor in the room data; the
            // ceiling check below follows the same rule.
            if (infloor != null && !_roomData.HasLayeredThermalActiveFloor)
                throw new DiagnosticException(ErrorKey.GenerateEmissionDeviceThermalActiveFloor, new object[] { Room, infloor }, infloor); // Ground is not thermal active

            var inCeiling = Devices.FirstOrDefault(dev => dev.IsInCeiling);
            if (inCeiling != null && !_roomData.HasLayeredThermalActiveCeiling)
                throw new DiagnosticException(ErrorKey.GenerateEmissionDeviceThermalActiveCeiling, new object[] { Room, inCeiling }, inCeiling); // Ceiling is not thermal active

            // Wall data is not layered
            var inWall = Devices.FirstOrDefault(dev => dev.IsInWall);
            // Any in-wall device is rejected whatever the room data says.
            if (inWall != null)
                throw new DiagnosticException(ErrorKey.GenerateEmissionDeviceThermalActiveEnvelope,
                    new object[] { Room, inWall, ResourceEnumConverter.ConvertToString(EmissionDeviceTypeHeating.WallHeating) }, inWall); // Wall is not thermal active
        }

        public void Init()
        {
            AddAhu();
            AddEmissionDevices();
        }

        private void AddAhu()
        {
            Ahu = _roomData.Emission.AirHandlingUnit;
        }

        public const int MaxNumDevices = 2;
        public const int MaxNumAhus = 1;
        private const int MaxNumThermalActiveDevices = 1;

        private readonly HostPluginModule.NativeRoomData _roomData;

        private void AddEmissionDevices()
        {
            // Clearing first lets Init run again without duplicating devices.
            Devices.Clear();
            var devices = _roomData.Emission.EmissionDevices;
            var vavDevices = devices.Where(x => x.IsVavDevice).ToArray();
            var vavDeviceCount = vavDevices.Length;

            // With several VAV devices the user is notified and only the first is kept.
            if (vavDeviceCount > 1)
                Logger.NotifyUserFormat(Room, ErrorKey.GenerateGenericErrorWithFallback, Room);

            VavDevice = vavDeviceCount >= 1 ? vavDevices[0] : null;
            // VAV devices are kept apart in VavDevice and never take one of the device slots.
            foreach (var dev in devices.Where(dev => !dev.IsVavDevice))
            {
                if (Devices.Count < MaxNumDevices)
                    Devices.Add(dev);
                else
                {
                    Logger.NotifyUserFormat(dev, ErrorKey.GenerateEmissionDeviceMaxNumberExceededSkippingDevice, Room, dev);
                    // Returning at the first excess device means only it is reported; any later
                    // devices are dropped without notice.
                    return;
                }
            }
        }
    }
}
