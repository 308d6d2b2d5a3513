/*
 * Serializable abstract room requirements data: design temperatures for heating and for cooling,
 * each for day and for night. Subclasses supply all four values as doubles.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostRequirementsModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase",
        Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class RoomRequirementsDataBase
    {
        public abstract double DesignTemperatureHeatingDay { get; }

        public abstract double DesignTemperatureHeatingNight { get; }

        public abstract double DesignTemperatureCoolingDay { get; }

        public abstract double DesignTemperatureCoolingNight { get; }
    }
}
