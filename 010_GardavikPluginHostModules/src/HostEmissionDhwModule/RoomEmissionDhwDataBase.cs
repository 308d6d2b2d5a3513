/*
 * Serializable abstract room emission Dhw data; subclasses state through HasShowerHeatRecovery
 * whether the room has shower heat recovery.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostEmissionDhwModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase",
        Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class RoomEmissionDhwDataBase
    {
        public abstract bool HasShowerHeatRecovery { get; }
    }
}
