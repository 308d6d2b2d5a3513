/*
 * Models a two-pane glazing from its product values. The split of the total absorption between the
 * outer and inner pane is not given, so DetermineAbsorptionInPanes derives it from g and from how
 * much of each pane's absorbed heat reaches inside. That share depends on the resistances of the
 * outer film, the gap and the inner film. The split feeds the lazily built ResistanceNetwork and
 * the blinds combination, which also reuses DetermineHeatTransferCoeffsBetween. CheckInput rejects
 * inputs whose split comes out negative, and two interpolation tables supply angular modifiers.
 */
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class DoubleGlazingEx : GlazingEx
    {
        public DoubleGlazingEx(double uValue, double gFraction, double transmissionFraction, double absorptionFraction, double luminousTransmissionFraction, double luminousAbsorptionFraction, bool isInEnvelope)
            : base(uValue, gFraction, transmissionFraction, absorptionFraction, luminousTransmissionFraction, luminousAbsorptionFraction, isInEnvelope)
        {
        }

        private Network _resistanceNetwork;

        public override Network ResistanceNetwork
        {
            get
            {
                // The network is built on the first read and cached. Later changes to the fraction
                // properties do not rebuild it; only the protected setter replaces it.
                if (_resistanceNetwork == null)
                {
                    // Hard-coded for a two-panes system with inside and outside air nodes.
                    int numberOfPanes = 2;
                    // With two panes, hc and hr get five slots, hv three and y four. Slots not
                    // assigned below stay zero.
                    double[] hc = new double[2 * numberOfPanes + 1]; // convection coefficients
                    double[] hr = new double[2 * numberOfPanes + 1]; // radiation coefficients
                    double[] hv = new double[numberOfPanes + 1]; // ventilation coefficients
                    double[] y = new double[2 * numberOfPanes]; // absorption coefficients

                    // set the convection heat transfer coefficients
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    // extra convection is used to proportionately adjust for radiation exchange
                    double heatTransferCoeffConvectionOutside;
                    double heatTransferCoeffConvectionInside;
                    double heatTransferCoeffRadiation;
                    // The gap resistance becomes two convection coefficients with no radiation
                    // part.
                    DetermineHeatTransferCoeffsBetween(out heatTransferCoeffConvectionOutside,
                                                       out heatTransferCoeffConvectionInside,
                                                       out heatTransferCoeffRadiation);
                    hc[2] = heatTransferCoeffConvectionOutside;
                    hc[3] = heatTransferCoeffConvectionInside;
                    hc[4] = HeatTransferCoeffConvectionInside;

                    // set the radiation heat transfer coefficients
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = heatTransferCoeffRadiation;
                    hr[4] = HeatTransferCoeffRadiationInsideTransparent;

                    // set the ventilation heat transfer coefficients
                    hv[1] = 0.0;
                    hv[2] = 0.0;

                    // set the absorptions coefficients
                    double absorbanceFractionInside;
                    double absorbanceFractionOutside;
                    // Only y[1] and y[3] receive pane absorptions; the even slots stay zero.
                    DetermineAbsorptionInPanes(false, out absorbanceFractionOutside, out absorbanceFractionInside); // FALSE means: use thermal value
                    y[1] = absorbanceFractionOutside;
                    y[3] = absorbanceFractionInside;

                    _resistanceNetwork = new Network(numberOfPanes, TransmissionFraction)
                                             {
                                                 ConvectionCoefficients = hc,
                                                 RadiationCoefficients = hr,
                                                 AirExchangeCoefficients = hv,
                                                 AbsorptionCoefficients = y
                                             };
                }
                return _resistanceNetwork;
            }
            protected set
            {
                _resistanceNetwork = value;
            }
        }

        /// <summary>
        /// The construction's whole heat resistance is treated as the resistance between the panes.
        /// </summary>
        public double HeatResistanceBetween { get { return HeatResistanceConstruction; }}

        /// <summary>
        /// Adds a check to the base checks: both derived pane absorptions must be non-negative. The
        /// split is recomputed on each call. A g that exceeds T by too little for the given
        /// absorption makes the outer value negative.
        /// </summary>
        public override bool CheckInput()
        {
            bool result = base.CheckInput();

            double absorptionInOutsidePane, absorptionInInsidePane; // FALSE means: use thermal value:
            DetermineAbsorptionInPanes(false, out absorptionInOutsidePane, out absorptionInInsidePane);
            result = result && (absorptionInOutsidePane >= 0.0 && absorptionInInsidePane >= 0.0);

            return result;
        }

        // Angular modifiers
        private static readonly double[,] AngularModifiers =
            {
                {0, 1},
                {15, 0.999},
                {30, 0.991},
                {40, 0.971},
                {45, 0.952},
                {50, 0.927},
                {60, 0.826},
                {70, 0.628},
                {80, 0.321},
                {90, 0},
            };

        // Angular modifiers
        public static double GetAngularModifier(double incidenceAngle)
        {
            // Interpolates linearly in the table above. For 35°, the factor is (40 − 35)/(40 − 30)
            // = 0.5, giving 0.991 × 0.5 + 0.971 × 0.5 = 0.981.
            return GetAngularModifier(AngularModifiers, incidenceAngle);
        }

        private static readonly double[,] AngularModifiersBesTest =
            {
                {0, 1},
                {15, 0.9977},
                {30, 0.9899},
                {40, 0.9765},
                {45, 0.9645},
                {50, 0.9463},
                {60, 0.8728},
                {70, 0.6914},
                {80, 0.3519},
                {90, 0},
            };


        public static double GetAngularModifierBesTest(double incidenceAngle)
        {
            // Uses the same lookup against the second table. For example, 35° gives (0.9899 +
            // 0.9765)/2 = 0.9832.
            return GetAngularModifier(AngularModifiersBesTest, incidenceAngle);
        }

        // Composing a blinds from this glazing

        public DoubleGlazingWithBlindsEx CombineWithBlinds(BlindsEx blinds)
        {
            // Builds a new combined object from this glazing's current values.
            return new DoubleGlazingWithBlindsEx(this, blinds);
        }

        public void DetermineHeatTransferCoeffsBetween(out double heatTransferCoeffConvectionOutside,
                                                       out double heatTransferCoeffConvectionInside,
                                                       out double heatTransferCoeffRadiation)
        {
            // Radiation across the gap is zero, so the whole conductance 1/R goes to convection.
            // With R = 0.2, that is 5.0.
            heatTransferCoeffRadiation = 0.0;
            double heatTransferCoeffConvection = 1.0/HeatResistanceBetween - heatTransferCoeffRadiation;
            // The heat transfer coefficients below are split by the two given absorption fractions
            heatTransferCoeffConvectionOutside = 2*heatTransferCoeffConvection;
            heatTransferCoeffConvectionInside = 2*heatTransferCoeffConvection;
        }

        public void DetermineAbsorptionInPanes(bool useLuminousproperties, out double absorptionFractionOutside,
                                               out double absorptionFractionInside)
        {
            double contributionRatioOutside, contributionRatioInside;
            
            if (!useLuminousproperties)
            {
                DetermineContributionRatios(HeatResistanceOutside, HeatResistanceBetween, HeatResistanceInside, out contributionRatioOutside,
                                            out contributionRatioInside);

                // Solves two equations: aOut + aIn = A and g = T + cOut·aOut + cIn·aIn. With cOut
                // 0.108, cIn 0.649, g 0.55, T 0.45 and A 0.2, aOut = (0.1 − 0.1297)/(0.108 −
                // 0.649) ≈ 0.055 and aIn ≈ 0.145. The denominator equals −Rbetween/(Rout +
                // Rbetween + Rin), so it is zero when the between resistance is zero.
                absorptionFractionOutside = (GFraction - TransmissionFraction - contributionRatioInside*AbsorptionFraction)/(contributionRatioOutside - contributionRatioInside);
                absorptionFractionInside = AbsorptionFraction - absorptionFractionOutside;
            }
            else
            {
                // recursion
                double heatAbsorptionOutside, heatAbsorptionInside;
                // The recursion goes one level deep, because the inner call takes the thermal
                // branch.
                DetermineAbsorptionInPanes(false, out heatAbsorptionOutside, out heatAbsorptionInside);

                // divide heat absorption by ratio of luminous absorption to heat absorption (normalized to 1 unit transmission)
                double absorptionRatio = LuminousAbsorptionFraction/AbsorptionFraction;
                absorptionFractionOutside = heatAbsorptionOutside*absorptionRatio;
                absorptionFractionInside = heatAbsorptionInside*absorptionRatio;
            }
        }

        private static void DetermineContributionRatios(double heatResistanceOutside, double heatResistanceBetween, double heatResistanceInside,
                                                        out double contributionRatioOutside,
                                                        out double contributionRatioInside)
        {
            // The two results reduce to cOut = Rout/(Rout + Rbetween + Rin) and cIn = (Rout +
            // Rbetween)/(Rout + Rbetween + Rin). Each is the share of a pane's absorbed heat that
            // flows inward through the resistance divider. For example, 0.04, 0.2 and 0.13 give
            // 0.108 and 0.649.
            double ha = 1.0/(heatResistanceBetween + heatResistanceInside);
            contributionRatioOutside = ha/(ha + 1.0/heatResistanceOutside);
            ha = 1.0/heatResistanceInside;
            contributionRatioInside = ha/(ha + 1.0/(heatResistanceOutside + heatResistanceBetween));
        }
    }
}
