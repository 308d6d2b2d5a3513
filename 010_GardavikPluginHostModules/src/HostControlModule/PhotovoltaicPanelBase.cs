/*
 * Abstract description of one photovoltaic panel: cell type, ventilation type, area, orientation
 * from north, slope from vertical and shading reduction factor. Peak power and reduction fraction
 * are optional, and each is paired with a Has flag that says whether its Explicit value applies.
 */
namespace Gardavik.Plugin.HostModules.HostControlModule
{
    public abstract class PhotovoltaicPanelBase
    {
        public abstract bool HasExplicitPeakPower { get; }

        public abstract double ExplicitPeakPower { get; }

        public abstract PhotovoltaicType PhotovoltaicType { get; }

        public abstract bool HasExplicitReductionFraction { get; }

        public abstract double ExplicitReductionFraction { get; }

        public abstract PhotovoltaicVentilationType VentilationType { get; }

        public abstract double Area { get; }

        public abstract double OrientationFromNorth { get; }

        public abstract double SlopeFromVertical { get; }

        public abstract double ShadingReductionFactor { get; }
    }
}
