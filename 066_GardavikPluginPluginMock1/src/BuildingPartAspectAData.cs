/*
 * Holds a building part's outlet count, which Calculate One sums per room; Clone makes a shallow
 * copy.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class BuildingPartAspectAData : ICloneable
    {
        public int NumberOfOutlets
        {
            get; set;
        }
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
