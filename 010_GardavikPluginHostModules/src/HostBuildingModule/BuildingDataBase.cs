/*
 * Serializable abstract data for a building aspect; subclasses report through IsCalculated whether
 * the building's data has been calculated.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostBuildingModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase", Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class BuildingDataBase
    {
        public abstract bool IsCalculated { get; }
    }
}
