/*
 * Holds the investment cost that Calculate One multiplies by building-part area; Clone copies it
 * shallowly.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class ConstructionAspectAData : ICloneable
    {
        public double InvestmentCost { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
