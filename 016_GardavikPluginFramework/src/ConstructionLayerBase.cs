/*
 * Declares the values a construction layer container supplies: a sort number and a thickness that
 * are always present, and four material values that may be null.
 */
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Construction layer base class.
    /// </summary>
    /// <nuget>
    /// <id>Gardavik.Plugin.Framework</id>
    /// </nuget>
    public abstract class ConstructionLayerBase : DataContainerBase
    {
#pragma warning disable IDE1006

        public abstract double SortNumber { get; }
#pragma warning restore IDE1006
        public abstract double Thickness { get; }
        /// <summary>
        /// May be null when left unset.
        /// </summary>
        public abstract double? HeatConductivity { get; }
        public abstract double? HeatResistance { get; }
        public abstract double? SpecificMass { get; }
        public abstract double? SpecificHeat { get; }
    }
}
