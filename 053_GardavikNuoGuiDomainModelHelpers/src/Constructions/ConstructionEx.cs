/*
 * Holds a construction's thermal performance as either a U-value or an Rc-value and derives the
 * other one on demand. The conversion uses fixed inside and outside surface resistances, each
 * built from a convection coefficient plus a black-body radiation coefficient scaled by an
 * emission coefficient. Whichever protected setter ran last decides which value is stored, and the
 * getter of the other value converts it through DeriveUValue or DeriveRcValue. Derived classes
 * pick the stored side through the validating constructor. The conversions are also public
 * statics, so callers holding a bare value can use them directly.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using log4net;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DomainModel.Helpers.Constructions
{
    /// <summary>
    /// Origin: IfcWallStandardCase > IfcWall > IfcBuildingElement > IfcElement
    /// Validation: Construction;
    /// Creation: Manually, Excel import, Other;
    /// Usage: ConstructionAssertor;
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public abstract class ConstructionEx
    {
        /// <summary>
        /// Log implementation internals.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionEx));

        /// <summary>
        /// Only one of these two fields is meaningful at a time, the one selected by UseUValue; the
        /// other keeps whatever was last written to it.
        /// </summary>
        private double _uValue;
        private double _rcValue;

        /// <summary>
        /// GetHeatTransferCoeffRadiation multiplies this by an emission coefficient; with 0.9 the
        /// result is 5.0004.
        /// </summary>
        public const double HeatTransferCoeffRadiationBlackBody = 5.556;

        public const double EmissionCoeffInsideOpaque = 0.9;
        public const double EmissionCoeffOutsideOpaque = 0.9;
        public const double EmissionCoeffInsideTransparent = 0.9;
        public const double EmissionCoeffOutsideTransparent = 0.9;

        /// <summary>
        /// Each is added to the radiation coefficient to form a surface resistance: outside 1 /
        /// (5.0004 + 18) ≈ 0.0435 and inside 1 / (5.0004 + 3) ≈ 0.1250, which sum to about 0.1685.
        /// </summary>
        public const double HeatTransferCoeffConvectionOutside = 18.0;
        public const double HeatTransferCoeffConvectionInside = 3.0;

        protected ConstructionEx(double value, bool isUValue)
        {
            // Zero and negative values are rejected before anything is stored, and the error key
            // matches the kind of value that was passed.
            if (value <= 0)
            {
                throw new DiagnosticException(isUValue ? ErrorKey.ConstructionUValueMustBeGreater0 : ErrorKey.ConstructionRcValueMustBeGreater0, this);
            }

            if (isUValue)
            {
                UValue = value;
            }
            else
            {
                RcValue = value;
            }
        }

        /// <summary>
        /// This leaves both fields at zero and UseUValue false, so until a derived class calls a
        /// setter, RcValue reads 0 and UValue throws from DeriveUValue.
        /// </summary>
        protected ConstructionEx()
        {
            // Nothing to do.
        }

        /// <summary>
        /// Is use Uvalue or RCvalue? (depends on which property was last set)
        /// </summary>
        private bool UseUValue
        {
            get;
            set;
        }

        /// <summary>
        /// Overall thermal transmittance U-value.
        /// </summary>
        public double UValue
        {
            get
            {
                // There is no cycle between the two getters, because when UseUValue is false the
                // RcValue getter returns its field directly.
                return UseUValue ? _uValue : DeriveUValue(RcValue);
            }

            protected set
            {
                _uValue = value;
                UseUValue = true;
            }
        }

        /// <summary>
        /// Derived from the heat transfer coefficients.
        /// </summary>
        /// <param name="rcValue">Rc-value (m2k/W)</param>
        /// <returns>U-value (W/m2k)</returns>
        public static double DeriveUValue(double rcValue)
        {
            if (rcValue <= 0)
            {
                throw new DiagnosticException(ErrorKey.DeriveUValueRcValueMustBeGreater0);
            }

            // Example: Rc 2.5 gives 1 / (0.0435 + 2.5 + 0.1250) ≈ 0.375.
            return 1 / (HeatResistanceOutside + rcValue + HeatResistanceInside);
        }

        /// <summary>
        /// Total thermal resistance Rc-value.
        /// </summary>
        public double RcValue
        {
            get
            {
                // When UseUValue is true, this calls the base DeriveRcValue, so a stored U-value
                // above the limit notifies the user again on every read.
                return UseUValue ? DeriveRcValue(UValue) : _rcValue;
            }

            protected set
            {
                _rcValue = value;
                UseUValue = false;
            }
        }

        /// <summary>
        /// Derived from the heat transfer coefficients.
        /// </summary>
        /// <param name="uValue">U-value (W/m2k)</param>
        /// <returns>Rc-value (m2k/W)</returns>
        public static double DeriveRcValue(double uValue)
        {
            if (uValue <= 0)
            {
                throw new DiagnosticException(ErrorKey.DeriveRcValueUValueMustBeGreater0);
            }

            // A U-value above 1 / 0.1685 ≈ 5.94 would yield a negative Rc. After the user is
            // notified of that limit, the value is clamped to 0.999 times it. For example, U 10
            // becomes about 5.93 and returns an Rc of roughly 0.00017.
            double heatResistance = HeatResistanceOutside + HeatResistanceInside;
            if (uValue > 1 / heatResistance)
            {
                Logger.NotifyUserFormat(ErrorKey.ConstructionRcValueGreaterThan0Derived, 1 / heatResistance);
                uValue = 0.999 / heatResistance;
            }

            // This is the inverse of DeriveUValue: U 0.375 returns about 2.5.
            return (1 / uValue) - heatResistance;
        }

        /// <summary>
        /// For opaque constructions, use an emission coefficient of 0.9 for both sides.
        /// </summary>
        public static double HeatTransferCoeffRadiationOutsideOpaque
        {
            get
            {
                return GetHeatTransferCoeffRadiation(EmissionCoeffOutsideOpaque);
            }
        }

        /// <summary>
        /// For transparent constructions, use an emission coefficient of 0.9 for both sides.
        /// </summary>
        public static double HeatTransferCoeffRadiationOutsideTransparent
        {
            get
            {
                return GetHeatTransferCoeffRadiation(EmissionCoeffOutsideTransparent);
            }
        }

        /// <summary>
        /// For opaque constructions, use an emission coefficient of 0.9 for both sides.
        /// </summary>
        public static double HeatTransferCoeffRadiationInsideOpaque
        {
            get
            {
                return GetHeatTransferCoeffRadiation(EmissionCoeffInsideOpaque);
            }
        }

        /// <summary>
        /// For transparent constructions, use an emission coefficient of 0.9 for both sides.
        /// </summary>
        public static double HeatTransferCoeffRadiationInsideTransparent
        {
            get
            {
                return GetHeatTransferCoeffRadiation(EmissionCoeffInsideTransparent);
            }
        }

        /// <summary>
        /// Both surface resistances use the opaque emission coefficients, and both conversion
        /// methods rely on them for every construction.
        /// </summary>
        public static double HeatResistanceOutside
        {
            get
            {
                return GetHeatResistanceOutside(EmissionCoeffOutsideOpaque);
            }
        }

        public static double HeatResistanceInside
        {
            get
            {
                return GetHeatResistanceInside(EmissionCoeffInsideOpaque);
            }
        }

        /// <summary>
        /// The base version returns true; derived classes can override it to add their own input
        /// checks.
        /// </summary>
        public virtual bool CheckInput()
        {
            return true;
        }

        private static double GetHeatResistanceOutside(double emissionCoeffOutside)
        {
            return GetHeatResistance(emissionCoeffOutside, HeatTransferCoeffConvectionOutside);
        }

        private static double GetHeatResistanceInside(double emissionCoeffInside)
        {
            return GetHeatResistance(emissionCoeffInside, HeatTransferCoeffConvectionInside);
        }

        public static double GetHeatTransferCoeffRadiation(double emissionCoeff)
        {
            return HeatTransferCoeffRadiationBlackBody * emissionCoeff;
        }

        /// <summary>
        /// Radiation and convection coefficients are added before inverting; emission 0.9 with
        /// convection 3.0 gives 1 / 8.0004 ≈ 0.1250.
        /// </summary>
        public static double GetHeatResistance(double emissionCoeff, double heatTransferCoeffConvection)
        {
            double heatTransferCoeffRadiation = GetHeatTransferCoeffRadiation(emissionCoeff);

            return 1 / (heatTransferCoeffRadiation + heatTransferCoeffConvection);
        }

        public override string ToString()
        {
            // Both properties are read here, so one of the two printed numbers is derived; the
            // output uses the current culture and two decimals.
            return string.Format(CultureInfo.CurrentCulture, "U: {0:0.00} W/m2K; Rc: {1:0.00} m2K/W.", UValue, RcValue);
        }
    }
}
