/*
 * A concrete ConstructionEx that adds only a static DeriveRcValue. That method matches the base
 * one except for the error key it reports when a U-value above the limit is clamped.
 */
using System.Diagnostics.CodeAnalysis;
using log4net;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DomainModel.Helpers.Constructions
{
    /// <summary>
    /// Origin: IfcWindowStandardCase > IfcWindow > IfcBuildingElement > IfcElement;
    /// Validation: Construction;
    /// Creation: Manually, Excel import, Other;
    /// Usage: none;
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public class FrameConstructionEx : ConstructionEx
    {
        /// <summary>
        /// Log implementation internals.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionEx));

        /// <summary>
        /// This hides the base static rather than overriding it, so it runs only when called
        /// through FrameConstructionEx. The inherited RcValue getter still calls
        /// ConstructionEx.DeriveRcValue.
        /// </summary>
        public static double DeriveRcValue(double uValue)
        {
            if (uValue <= 0)
            {
                throw new DiagnosticException(ErrorKey.DeriveRcValueUValueMustBeGreater0);
            }

            double heatResistance = HeatResistanceOutside + HeatResistanceInside;
            if (uValue > 1 / heatResistance)
            {
                // The limit (about 5.94) and the clamp to 0.999 of it are the same as in the base
                // method.
                Logger.NotifyUserFormat(ErrorKey.FrameConstructionRcValueGreaterThan0Derived, 1 / heatResistance);
                uValue = 0.999 / heatResistance;
            }

            return (1 / uValue) - heatResistance;
        }
    }
}
