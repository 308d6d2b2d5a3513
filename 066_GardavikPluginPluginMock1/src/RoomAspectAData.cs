/*
 * Holds a room's window count and average window perimeter; the read-only total is recomputed from
 * both on every read.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class RoomAspectAData : ICloneable
    {
        public int NumberOfWindows { get; set; }
        public double AveragePerimeterPerWindow { get; set; }
        public double TotalWindowPerimeter
        {
            // Example: 3 windows at 4.0 each give 12.0.
            get { return AveragePerimeterPerWindow * NumberOfWindows; }
        }

        public object Clone()
        {
            // Every field is a value type, so the copy shares no state.
            return MemberwiseClone();
        }
    }
}
