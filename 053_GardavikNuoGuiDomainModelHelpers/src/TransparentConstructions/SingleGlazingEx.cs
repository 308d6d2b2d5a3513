/*
 * Models a one-pane glazing from product values. The whole absorption fraction sits on its single
 * pane, so no split is needed. Its ResistanceNetwork is built lazily from the envelope flag and
 * the standard film coefficients. CombineWithBlinds produces the single-glazing blinds
 * combination, and an angular modifier table is read through the shared interpolation in
 * GlazingEx.
 */
namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class SingleGlazingEx : GlazingEx
    {
        public SingleGlazingEx(double uValue, double gFraction, double transmissionFraction, double absorptionFraction,
                               double luminousTransmissionFraction, double luminousAbsorptionFraction, bool isInEnvelope)
            : base(uValue, gFraction, transmissionFraction, absorptionFraction, luminousTransmissionFraction, luminousAbsorptionFraction, isInEnvelope)
        {
        }

        private Network _resistanceNetwork;

        public override Network ResistanceNetwork
        {
            get
            {
                // The network is built on the first read and cached, and the protected setter can
                // replace it.
                if (_resistanceNetwork == null)
                {
                    // Hard-coded for a one-pane system with inside and outside air nodes.
                    int numberOfPanes = 1;
                    // One pane gives three slots for hc and hr and two for hv and y. The
                    // unassigned slots, such as hc[0], hr[1] and y[0], stay zero.
                    double[] hc = new double[numberOfPanes + 2]; // convection coefficients
                    double[] hr = new double[numberOfPanes + 2]; // radiation coefficients
                    double[] hv = new double[numberOfPanes + 1]; // ventilation coefficients
                    double[] y = new double[numberOfPanes + 1]; // absorption coefficients

                    // set the convection heat transfer coefficients
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    hc[2] = HeatTransferCoeffConvectionInside;

                    // set the radiation heat transfer coefficients
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = HeatTransferCoeffRadiationInsideTransparent;

                    // set the air transport coefficients
                    hv[1] = 0.0;

                    // set the absorption
                    y[1] = AbsorptionFraction;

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

        // Composing a blinds from this glazing

        public SingleGlazingWithBlindsEx CombineWithBlinds(BlindsEx blinds)
        {
            // BlindsBetweenPanes throws DomainModelException during this construction.
            return new SingleGlazingWithBlindsEx(this, blinds);
        }

        // Angular modifiers
        private static readonly double[,] AngularModifiers =
            {
                {0, 1},
                {15, 1},
                {30, 0.994},
                {40, 0.984},
                {45, 0.974},
                {50, 0.959},
                {60, 0.897},
                {70, 0.757},
                {80, 0.467},
                {90, 0},
            };

        // Angular modifiers
        public static double GetAngularModifier(double incidenceAngle)
        {
            // For example, 55° lies between 50° (0.959) and 60° (0.897) with a factor of 0.5, so
            // the result is 0.928. Every angle from 0° to 15° gives 1.
            return GetAngularModifier(AngularModifiers, incidenceAngle);
        }
    }
}
