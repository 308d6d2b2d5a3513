using System;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    /// <summary>
    /// Double glazing plus blind, modeled as three layers: two panes and the blind in the position
    /// it has.
    /// </summary>
    public class DoubleGlazingWithBlindsEx : GlazingWithBlindsEx
    {
        public DoubleGlazingWithBlindsEx(DoubleGlazingEx doubleGlazing, BlindsEx blinds)
        {
            CombineWithBlinds(doubleGlazing, blinds);
        }

        public override Network ResistanceNetwork { get; protected set; }
        public override double ConvectionFactor { get; protected set; }

        /// <summary>
        /// Same order as the single case: optical properties first, IsInEnvelope before the
        /// network, luminous values last.
        /// </summary>
        private void CombineWithBlinds(DoubleGlazingEx doubleGlazing, BlindsEx blinds)
        {
            /* STEP 1: Optical properties */
            OpticalProperties opticalProperties = CombineOpticalProperties(doubleGlazing, blinds, false);
            TransmissionFraction = opticalProperties.TransmissionFraction;
            AbsorptionFraction = opticalProperties.AbsorptionFraction;
            double[] combinedAbsorptionFractions = opticalProperties.AbsorptionFractions;

            /* STEP 2: Network */
            IsInEnvelope = doubleGlazing.IsInEnvelope;
            Network network = CombineNetworks(doubleGlazing, blinds, TransmissionFraction, combinedAbsorptionFractions);
            UValue = network.UValue;
            GFraction = network.GFraction;
            ConvectionFactor = network.ConvectionFactor;

            /* STEP 3: Luminous transmission and absorption properties */
            OpticalProperties luminousOpticalProperties = CombineOpticalProperties(doubleGlazing, blinds, true);
            LuminousTransmissionFraction = luminousOpticalProperties.TransmissionFraction;
            LuminousAbsorptionFraction = luminousOpticalProperties.AbsorptionFraction;

            ResistanceNetwork = network;
        }

        // model for combined optical properties: D(blind) a(pane) D(pane) D(blind) ....; no absorption at the blind itself

        private static OpticalProperties CombineOpticalProperties(DoubleGlazingEx doubleGlazing, BlindsEx blinds, bool useLuminousproperties)
        {
            OpticalProperties blindsOpticalProperties = new OpticalProperties(useLuminousproperties ? blinds.LuminousTransmissionFraction : blinds.TransmissionFraction, useLuminousproperties ? blinds.LuminousAbsorptionFraction : blinds.AbsorptionFraction);
            double absorbanceFractionOutside, absorbanceFractionInside;
            // The glazing enters as two layers with its own split absorptions, so the blind can be
            // placed between them.
            doubleGlazing.DetermineAbsorptionInPanes(useLuminousproperties, out absorbanceFractionOutside, out absorbanceFractionInside);
            OpticalProperties glazingOpticalProperties = new OpticalProperties(useLuminousproperties ? doubleGlazing.LuminousTransmissionFraction : doubleGlazing.TransmissionFraction, new[] { absorbanceFractionOutside, absorbanceFractionInside });

            OpticalProperties combinedOpticalProperties;
            switch (blinds.Position)
            {
                case BlindsEx.BlindsPosition.ExternalBlinds:
                    combinedOpticalProperties = blindsOpticalProperties + glazingOpticalProperties;
                    break;
                case BlindsEx.BlindsPosition.BlindsBetweenPanes:
                    OpticalProperties[] splitOpticalProperties = glazingOpticalProperties.SplitInPanes();
                    // The inner pane and the blind are combined first, then the outer pane is
                    // placed in front of that result. This gives the layer order outer pane,
                    // blind, inner pane.
                    combinedOpticalProperties = splitOpticalProperties[0] + (blindsOpticalProperties + splitOpticalProperties[1]);
                    break;
                case BlindsEx.BlindsPosition.InternalBlinds:
                    combinedOpticalProperties = glazingOpticalProperties + blindsOpticalProperties;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return combinedOpticalProperties;
        }

        private Network CombineNetworks(DoubleGlazingEx doubleGlazing, BlindsEx blinds, double combinedTransmissionFraction, double[] combinedAbsorptionFractions)
        {
            // Every blind position yields three layers. Any other count is rejected.
            int paneCount = combinedAbsorptionFractions.Length;
            if (paneCount != 3)
            {
                throw new DomainModelException("Glazing-blinds system does not have three panes");
            }

            // first zero-filled arrays
            double[] hc = new double[2 * paneCount + 1]; // convection coefficients
            double[] hr = new double[2 * paneCount + 1]; // radiation coefficients
            double[] hv = new double[paneCount + 1]; // ventilation coefficients
            double[] yabsGiven = new double[2 * paneCount]; // given absorption fractions

            double heatTransferCoeffConvectionOutside;
            double heatTransferCoeffConvectionInside;
            double heatTransferCoeffRadiation;
            // The glazing's own cavity coefficients are reused for the cavity that is not occupied
            // by the blind.
            doubleGlazing.DetermineHeatTransferCoeffsBetween(out heatTransferCoeffConvectionOutside, out heatTransferCoeffConvectionInside, out heatTransferCoeffRadiation);

            switch (blinds.Position)
            {
                case BlindsEx.BlindsPosition.ExternalBlinds:
                    // transparent construction and construction + window
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    hc[2] = 12.0; // hi as outside convection coefficients
                    hc[3] = 8.0;
                    // With an external blind, the real cavity between the panes lies in slots 4
                    // and 5.
                    hc[4] = heatTransferCoeffConvectionOutside;
                    hc[5] = heatTransferCoeffConvectionInside;
                    hc[6] = HeatTransferCoeffConvectionInside;

                    // radiation exchange with the sky and surroundings
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = 6.0; // emissivity corresponds to about 0.8; epsanteWindowOutside is used as node 0 later
                    hr[4] = heatTransferCoeffRadiation;
                    hr[6] = HeatTransferCoeffRadiationInsideTransparent;

                    // ventilation
                    hv[1] = 200.0; // ventilation is between outside air node (0.onder in Fortran) and first blind node (1.onder)
                    hv[2] = 0.0;
                    hv[3] = 0.0;

                    // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
                    yabsGiven[1] = combinedAbsorptionFractions[0];
                    yabsGiven[3] = combinedAbsorptionFractions[1];
                    yabsGiven[5] = combinedAbsorptionFractions[2];
                    break;
                case BlindsEx.BlindsPosition.BlindsBetweenPanes:
                    // transparent construction and construction + window
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    // The blind splits the cavity, so both of its halves use fixed convection
                    // values instead of the glazing's cavity coefficients.
                    hc[2] = 8.0; // alphaConvectionPaneBlind; hi as inside convection coefficients
                    hc[3] = 10.0; // alphaConvectionBlindInside;
                    hc[4] = 8.0; // alphaConvectionBlindOutside;
                    hc[5] = 10.0; // alphaConvectionPaneInside;
                    hc[6] = HeatTransferCoeffConvectionInside;

                    // radiation exchange with the sky and surroundings
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = 6.0; // epsanteWindowOutside is used as node 0 later
                    // The panes do not see each other directly; each pane exchanges radiation
                    // with the blind.
                    hr[4] = 6.0; // blind to inner pane, same as the outer side of the blind
                    hr[6] = HeatTransferCoeffRadiationInsideTransparent;

                    // ventilation
                    hv[1] = 0.0; // no air flow between
                    hv[2] = 0.0;
                    hv[3] = 0.0;

                    // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
                    yabsGiven[1] = combinedAbsorptionFractions[0];
                    yabsGiven[3] = combinedAbsorptionFractions[1];
                    yabsGiven[5] = combinedAbsorptionFractions[2];
                    break;
                case BlindsEx.BlindsPosition.InternalBlinds:
                    // transparent construction and construction + window (the "window" is defined here as the outside glazing with inside blinds)
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    // With an internal blind, the real cavity between the panes lies in slots 2
                    // and 3.
                    hc[2] = heatTransferCoeffConvectionOutside;
                    hc[3] = heatTransferCoeffConvectionInside;
                    hc[4] = 5.0; // alphaConvectionPaneBlind; hi as inside convection coefficients
                    hc[5] = 7.0;
                    hc[6] = HeatTransferCoeffConvectionInside;

                    // radiation exchange with the sky and surroundings
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = heatTransferCoeffRadiation;
                    hr[4] = 6.0; // epsanteWindowOutside is used as node 0 later
                    hr[6] = HeatTransferCoeffRadiationInsideTransparent;

                    // ventilation
                    hv[1] = 0.0; // no air flow between
                    hv[2] = 0.0;
                    // The air exchange applies only to the gap between the inner pane and the
                    // room-side blind.
                    hv[3] = 32.0;

                    // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
                    yabsGiven[1] = combinedAbsorptionFractions[0];
                    yabsGiven[3] = combinedAbsorptionFractions[1];
                    yabsGiven[5] = combinedAbsorptionFractions[2];
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Three layers, matching the check at the start of this method.
            Network blindsNetwork = new Network(paneCount, combinedTransmissionFraction)
            {
                ConvectionCoefficients = hc,
                RadiationCoefficients = hr,
                AirExchangeCoefficients = hv,
                AbsorptionCoefficients = yabsGiven
            };

            return blindsNetwork;
        }
    }
}
