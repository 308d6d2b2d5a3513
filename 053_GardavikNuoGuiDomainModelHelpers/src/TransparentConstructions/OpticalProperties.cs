/*
 * Holds a glazing's transmission fraction and its absorption fraction per pane, with reflection as
 * the remainder of 1. The + operator stacks an outside and an inside set using multiple-reflection
 * sums. The result is one set holding both sets of panes, outside panes first. SplitInPanes does
 * the reverse for two panes.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class OpticalProperties
    {
        /// <summary>
        /// Single-pane form: each fraction must lie in [0, 1], and together they may not exceed 1.
        /// </summary>
        public OpticalProperties(double transmissionFraction, double absorptionFraction)
        {
            if (transmissionFraction < 0.0 || transmissionFraction > 1.0)
            {
                throw new DomainModelException("Transmission fraction of the transparent construction must be minimally 0.0 and maximally 1.0", this);
            }
            if (absorptionFraction < 0.0 || absorptionFraction > 1.0)
            {
                throw new DomainModelException("Absorption fraction of a transparent construction must be minimally 0.0 and maximally 1.0", this);
            }
            if (transmissionFraction + absorptionFraction > 1.0)
            {
                throw new DomainModelException("Sum of transmission and absorption of the transparent construction > 1.0", this);
            }
            TransmissionFraction = transmissionFraction;
            NumPanes = 1;
            AbsorptionFractions = new[] { absorptionFraction };
        }

        /// <summary>
        /// Each pane's absorption is checked alone and in sum. The array is stored as given, so
        /// later changes by the caller show through; an empty array gives zero panes and zero
        /// absorption.
        /// </summary>
        public OpticalProperties(double transmissionFraction, double[] absorptionFractions)
        {
            if (transmissionFraction < 0.0 || transmissionFraction > 1.0)
            {
                throw new DomainModelException("Transmission fraction of the transparent construction must be minimally 0.0 and maximally 1.0", this);
            }
            if (absorptionFractions.Any(af => { return af < 0.0 || af > 1.0; }))
            {
                throw new DomainModelException("Absorption fraction of the transparent construction must be minimally 0.0 and maximally 1.0", this);
            }
            if (transmissionFraction + absorptionFractions.Sum() > 1.0)
            {
                throw new DomainModelException("Sum of transmission and absorption of the transparent construction > 1.0", this);
            }
            TransmissionFraction = transmissionFraction;
            NumPanes = absorptionFractions.Length;
            AbsorptionFractions = absorptionFractions;
        }

        public double TransmissionFraction { get; private set; }
        public int NumPanes { get; private set; }
        public double[] AbsorptionFractions { get; private set; }
        /// <summary>
        /// Total absorption over all panes, recomputed on each read.
        /// </summary>
        public double AbsorptionFraction { get { return AbsorptionFractions.Sum(); } }

        public double ReflectionFraction
        {
            get
            {
                return 1.0 - TransmissionFraction - AbsorptionFraction;
            }
        }

        /// <summary>
        /// Example with two panes each of T 0.8, A 0.1, R 0.1: the denominator is 0.99 and
        /// transmission is 0.64/0.99 = 0.646. Outside absorption is 0.1 × (1 + 0.08/0.99) = 0.108
        /// and inside absorption is 0.08/0.99 = 0.081, leaving a reflection of 0.165.
        /// </summary>
        public static OpticalProperties operator +(OpticalProperties outside, OpticalProperties inside)
        {
            var combinedTransmission = GetCombinedTransmission(outside, inside);
            var combinedAbsorptionOutside = GetCombinedOutsideAbsorption(outside, inside);
            var originalAbsorptionOutside = outside.AbsorptionFraction;
            var combinedAbsorptionInside = GetCombinedInsideAbsorption(outside, inside);
            var originalAbsorptionInside = inside.AbsorptionFraction;
            // Each layer's new total absorption is spread over its panes in proportion to their
            // original shares.
            var combinedAbsorptionFraction = outside.AbsorptionFractions.Select(SelectorWeighAbsorption(combinedAbsorptionOutside, originalAbsorptionOutside)).
                    Concat(inside.AbsorptionFractions.Select(
                                        SelectorWeighAbsorption(combinedAbsorptionInside, originalAbsorptionInside))).ToArray();
            return new OpticalProperties(combinedTransmission, combinedAbsorptionFraction);

        }

        /// <summary>
        /// Example: panes of 0.06 and 0.04 with a new layer total of 0.12 become 0.072 and 0.048. A
        /// layer whose original absorption is below 0.001 gets 0 on every pane, which avoids
        /// dividing by almost zero.
        /// </summary>
        private static Func<double, double> SelectorWeighAbsorption(double combinedAbsorption, double originalAbsorption)
        {
            return abs => { return originalAbsorption < 0.001 ? 0.0 : abs / originalAbsorption * combinedAbsorption; };
        }

        /// <summary>
        /// Light passing both layers, summed over every bounce between them.
        /// </summary>
        private static double GetCombinedTransmission(OpticalProperties outside, OpticalProperties inside)
        {
            return outside.TransmissionFraction * inside.TransmissionFraction
                    / (1.0 - outside.ReflectionFraction * inside.ReflectionFraction);
        }

        private static double GetCombinedReflection(OpticalProperties outside, OpticalProperties inside)
        {
            // Outside reflection plus light that crosses the outside layer twice after reflecting
            // off the inside layer. This equals 1 minus the combined transmission and absorption.
            return outside.ReflectionFraction + outside.TransmissionFraction * outside.TransmissionFraction * inside.ReflectionFraction
                    / (1.0 - outside.ReflectionFraction * inside.ReflectionFraction);
        }

        private static double GetCombinedOutsideAbsorption(OpticalProperties outside, OpticalProperties inside)
        {
            // The outside layer absorbs incoming light once, plus the share the inside layer sends
            // back across all reflections.
            return outside.AbsorptionFraction * (1.0 + outside.TransmissionFraction * inside.ReflectionFraction / (1.0 - outside.ReflectionFraction * inside.ReflectionFraction));
        }

        private static double GetCombinedInsideAbsorption(OpticalProperties outside, OpticalProperties inside)
        {
            // The inside layer only receives light already transmitted by the outside layer.
            return inside.AbsorptionFraction * outside.TransmissionFraction / (1.0 - outside.ReflectionFraction * inside.ReflectionFraction);
        }

        private static double GetCombinedAbsorption(OpticalProperties outside, OpticalProperties inside)
        {
            return GetCombinedOutsideAbsorption(outside, inside) + GetCombinedInsideAbsorption(outside, inside);
        }

        /// <summary>
        /// Splits a double pane into two identical single panes whose combination gives back the
        /// stored transmission and reflection.
        /// </summary>
        public OpticalProperties[] SplitInPanes()
        {
            //transform a double pane window into two single pane ones
            if (NumPanes != 2)
            {
                throw new DomainModelException("Cannot split the window since the window does not have double panes", this);
            }
            //split optical data
            var Rtot = 1.0 - TransmissionFraction - AbsorptionFractions[0] - AbsorptionFractions[1];
            // Two equal panes reflect R1 * (1 + T) together and transmit T1^2 / (1 - R1^2).
            var R1 = Rtot / (1.0 + TransmissionFraction);
            // Inverts the two-pane transmission. With the + operator example, T 0.646 and
            // reflection 0.165 give R1 0.1 and T1 = sqrt(0.646 × 0.99) = 0.8.
            var T1 = Math.Sqrt(TransmissionFraction * (1.0 - R1 * R1));
            // Both panes get the same A1; the stored split of absorption between the two panes is
            // not used.
            var A1 = 1.0 - T1 - R1;
            var G1 = new OpticalProperties(T1, A1);
            var G2 = new OpticalProperties(T1, A1);
            return new[] { G1, G2 };
        }

        /// <summary>
        /// This helper and the next apply the same rule: the three fractions sum to 1.
        /// </summary>
        public static double DetermineAbsorptionFraction(double transmissionFraction, double reflectionFraction)
        {
            return 1.0 - transmissionFraction - reflectionFraction;
        }

        public static double DetermineReflectionFraction(double transmissionFraction, double absorptionFraction)
        {
            return 1.0 - transmissionFraction - absorptionFraction;
        }
    }
}
