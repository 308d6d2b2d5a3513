/*
 * Serializable abstract building control data: four blind-control strings for automatic and manual
 * control, each by day and by night, plus whether openable windows exist by day and by night.
 * Subclasses supply every value.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostControlModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase", Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class BuildingControlDataBase
    {
        public abstract string BlindsAutomaticControlDay { get; }

        public abstract string BlindsAutomaticControlNight { get; }

        public abstract string BlindsManualControlDay { get; }

        public abstract string BlindsManualControlNight { get; }

        public abstract bool HasOpenableWindowsDay { get; }

        public abstract bool HasOpenableWindowsNight { get; }
    }
}
