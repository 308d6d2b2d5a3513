/*
 * Base for transparent constructions. It passes the U value to the base class and stores g and the
 * solar and luminous transmission and absorption fractions. Reflection fractions are derived on
 * demand through OpticalProperties. Subclasses must supply a heat-transfer Network and a
 * convection factor, and the parameterless constructor leaves every fraction at zero for
 * subclasses that compute them later.
 */
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public abstract class TransparentConstructionEx : ConstructionEx
    {
        // The constructor is protected because this class is abstract
        protected TransparentConstructionEx(double uValue, double gFraction, double transmissionFraction, double absorptionFraction, double luminousTransmissionFraction, double luminousAbsorptionFraction)
            : base(uValue, true)
        {
            GFraction = gFraction;
            TransmissionFraction = transmissionFraction;
            AbsorptionFraction = absorptionFraction;
            LuminousTransmissionFraction = luminousTransmissionFraction;
            LuminousAbsorptionFraction = luminousAbsorptionFraction;
        }

        protected TransparentConstructionEx()
        {
        }

        public double GFraction { get; protected set; }

        public double TransmissionFraction { get; protected set; }

        public double AbsorptionFraction { get; protected set; }

        public double LuminousTransmissionFraction { get; protected set; }

        public double LuminousAbsorptionFraction { get; protected set; }

        /// <summary>
        /// Recomputed on every read from the current transmission and absorption, so it follows any
        /// later assignment.
        /// </summary>
        public double ReflectionFraction { get {
            return OpticalProperties.DetermineReflectionFraction(TransmissionFraction, AbsorptionFraction);
        } }

        /// <summary>
        /// Uses the luminous pair instead of the solar one.
        /// </summary>
        public double LuminousOutsideReflectionFraction { get {
            return OpticalProperties.DetermineReflectionFraction(LuminousTransmissionFraction, LuminousAbsorptionFraction);
        } }
        public abstract Network ResistanceNetwork { get; protected set; }

        public abstract double ConvectionFactor { get; protected set; }

        public override string ToString()
        {
            // Formats U and g with two decimals and the fractions with three.
            return string.Format("U: {0:0.00} W/m2K; g: {1:0.00}; D: {2:0.000}; Abs: {3:0.000}; LT: {4:0.000}; LAbs: {5:0.000}.", UValue, GFraction, TransmissionFraction, AbsorptionFraction, LuminousTransmissionFraction, LuminousAbsorptionFraction);
        }
    }
}
