/*
 * Base for glazings. It adds the in-envelope flag, a convection factor derived from g,
 * transmission and the inside film coefficients, a basic input check, and a shared
 * linear-interpolation lookup for angular modifier tables. Single and double glazings pass product
 * values in, while the combined constructions use the parameterless constructor and fill their
 * properties themselves.
 */
namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public abstract class GlazingEx : TransparentConstructionEx
    {
        public const double MinimalUForSinglePaneGlazing = 4.0; // (W/m2K)

        // The constructor is protected because this class is abstract
        protected GlazingEx(double uValue, double gFraction, double transmissionFraction, double absorptionFraction, double luminousTransmissionFraction, double luminousAbsorptionFraction, bool isInEnvelope)
            : base(uValue, gFraction, transmissionFraction, absorptionFraction, luminousTransmissionFraction, luminousAbsorptionFraction)
        {
            IsInEnvelope = isInEnvelope;
        }

        protected GlazingEx()
        {
        }
        public virtual bool IsInEnvelope { get; protected set; }

        public override double ConvectionFactor
        {
            get
            {
                // Multiplies the absorbed share (g − T)/g by the convective part of the inside
                // film. For g 0.6 and T 0.5, the first factor is 1/6. A g of zero divides by zero.
                return (GFraction - TransmissionFraction)/GFraction*HeatTransferCoeffConvectionInside/(HeatTransferCoeffConvectionInside + HeatTransferCoeffRadiationInsideTransparent);
            }
            protected set
            {
                // Setting the value here always throws. Subclasses that assign it override the
                // property.
                throw new Library.Exceptions.DomainModelException("Convection factor of glazing cannot be set, but is derived from product properties", this);
            }
        }

        public double HeatResistanceConstruction {
            get { return RcValue; }
        }

        public override bool CheckInput()
        {
            // The input is valid only when the construction resistance is non-negative and g is at
            // least T.
            var result = HeatResistanceConstruction >= 0.0;
            result = result && (GFraction - TransmissionFraction >= 0.0);
            return result;
        }

        /// <summary>
        /// Expects rows sorted by ascending angle, with the angle in column 0 and the modifier in
        /// column 1. An angle at or below the first row returns that row's modifier, and an angle
        /// above the last row returns the last modifier. Angles in between are interpolated
        /// linearly from the two neighbouring rows.
        /// </summary>
        internal static double GetAngularModifier(double[,] angularModifiers, double incidenceAngle)
        {
            int numberOfEntries = angularModifiers.GetLength(0);
            var result = angularModifiers[numberOfEntries - 1, 1]; // result for incidence angles above the last entry
            for (int i = 0; i < numberOfEntries - 1; i++)
            {
                var angle1 = angularModifiers[i, 0];
                var angularModifier1 = angularModifiers[i, 1];
                var angle2 = angularModifiers[i + 1, 0];
                var angularModifier2 = angularModifiers[i + 1, 1];

                if (incidenceAngle <= angle1)
                {
                    result = angularModifier1;
                    break;
                }

                if (incidenceAngle <= angle2)
                {
                    double interpolationFactor = (angle2 - incidenceAngle)/(angle2 - angle1);
                    result = angularModifier1*interpolationFactor + angularModifier2*(1.0 - interpolationFactor);
                    break;
                }
            }
            return result;
        }
    }
}
