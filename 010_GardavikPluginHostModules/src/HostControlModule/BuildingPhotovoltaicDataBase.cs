/*
 * Serializable abstract photovoltaic data for a building. GetPhotovoltaicSystems yields the
 * systems, each a panel description with a panel count, and callers should not assume that
 * repeated calls return the same collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.HostModules.HostControlModule
{
    [Serializable]
    [SuppressMessage(@"Microsoft.Naming", @"CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = @"DataBase",
        Justification = @"This class is the abstract base class for specific data, so DataBase is not a compound word.")]
    public abstract class BuildingPhotovoltaicDataBase
    {
        [SuppressMessage(@"Microsoft.Design", @"CA1024:UsePropertiesWhereAppropriate", Justification = @"Multiple calls might return different collections")]
        public abstract IEnumerable<PhotovoltaicSystemBase> GetPhotovoltaicSystems();
    }
}
