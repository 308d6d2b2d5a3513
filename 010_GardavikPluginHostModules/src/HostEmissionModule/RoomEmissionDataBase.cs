/*
 * Serializable abstract room emission data: the ventilation system type and emission control type,
 * plus up to two heating devices and two cooling devices. Each device has a nullable type and a
 * nullable power.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase",
        Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class RoomEmissionDataBase
    {
        public abstract VentilationSystemType VentilationSystemType { get; }

        public abstract EmissionControlType EmissionControlType { get; }

        /// <summary>
        /// Devices 1 and 2 follow the same pattern for heating and for cooling, and type and power
        /// are separate properties, so each can be null on its own.
        /// </summary>
        public abstract EmissionDeviceHeatingType? EmissionDevice1HeatingType { get; }

        public abstract double? EmissionDevice1HeatingPower { get; }

        public abstract EmissionDeviceHeatingType? EmissionDevice2HeatingType { get; }

        public abstract double? EmissionDevice2HeatingPower { get; }

        public abstract EmissionDeviceCoolingType? EmissionDevice1CoolingType { get; }

        public abstract double? EmissionDevice1CoolingPower { get; }

        public abstract EmissionDeviceCoolingType? EmissionDevice2CoolingType { get; }

        public abstract double? EmissionDevice2CoolingPower { get; }
    }
}
