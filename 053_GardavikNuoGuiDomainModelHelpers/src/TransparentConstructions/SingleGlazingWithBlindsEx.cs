using System;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    /// <summary>
    /// Single pane plus blind, modeled as a two-layer system in which the blind counts as a pane.
    /// </summary>
    public class SingleGlazingWithBlindsEx : GlazingWithBlindsEx
    {
        public SingleGlazingWithBlindsEx(SingleGlazingEx singleGlazing, BlindsEx blinds)
        {
            CombineWithBlinds(singleGlazing, blinds);
        }

        public override Network ResistanceNetwork { get; protected set; }
        public override double ConvectionFactor { get; protected set; }

        /// <summary>
        /// IsInEnvelope must be copied before CombineNetworks, which reads it for hc[1]. The
        /// luminous step runs last and does not affect the network.
        /// </summary>
        private void CombineWithBlinds(SingleGlazingEx singleGlazing, BlindsEx blinds)
        {
            /* STEP 1: Optical properties */
            OpticalProperties opticalProperties = CombineOpticalProperties(singleGlazing, blinds, false);
            TransmissionFraction = opticalProperties.TransmissionFraction;
            AbsorptionFraction = opticalProperties.AbsorptionFraction;
            // One absorption value for the blind and one for the glass. CombineNetworks requires
            // exactly two.
            double[] combinedAbsorptionFractions = opticalProperties.AbsorptionFractions;

            /* STEP 2: Network */
            IsInEnvelope = singleGlazing.IsInEnvelope;
            Network network = CombineNetworks(singleGlazing, blinds, TransmissionFraction, combinedAbsorptionFractions);
            UValue = network.UValue;
            GFraction = network.GFraction;
            ConvectionFactor = network.ConvectionFactor;

            /* STEP 3: Luminous transmission and absorption properties */
            OpticalProperties luminousOpticalProperties = CombineOpticalProperties(singleGlazing, blinds, true);
            LuminousTransmissionFraction = luminousOpticalProperties.TransmissionFraction;
            LuminousAbsorptionFraction = luminousOpticalProperties.AbsorptionFraction;

            ResistanceNetwork = network;
        }

        // model for combined optical properties: D(blind) a(pane) D(pane) D(blind) ....; no absorption at the blind itself

        private static OpticalProperties CombineOpticalProperties(SingleGlazingEx singleGlazing, BlindsEx blinds, bool useLuminousproperties)
        {
            // The thermal or luminous selection is applied to the blind and to the glazing alike.
            OpticalProperties blindsOpticalProperties = new OpticalProperties(useLuminousproperties ? blinds.LuminousTransmissionFraction : blinds.TransmissionFraction, useLuminousproperties ? blinds.LuminousAbsorptionFraction : blinds.AbsorptionFraction);
            OpticalProperties glazingOpticalProperties = new OpticalProperties(useLuminousproperties ? singleGlazing.LuminousTransmissionFraction : singleGlazing.TransmissionFraction, useLuminousproperties ? singleGlazing.LuminousAbsorptionFraction : singleGlazing.AbsorptionFraction);

            OpticalProperties combinedOpticalProperties;
            switch (blinds.Position)
            {
                // External blind: the blind is the left, outer operand, so light reaches it before
                // the glass.
                case BlindsEx.BlindsPosition.ExternalBlinds:
                    combinedOpticalProperties = blindsOpticalProperties + glazingOpticalProperties;
                    break;
                case BlindsEx.BlindsPosition.BlindsBetweenPanes:
                    // A single pane has no cavity to hold a blind.
                    throw new DomainModelException("Blinds between panes is not possible with single glazing");
                case BlindsEx.BlindsPosition.InternalBlinds:
                    // Internal blind: the glass comes first and the blind faces the room.
                    combinedOpticalProperties = glazingOpticalProperties + blindsOpticalProperties;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return combinedOpticalProperties;
        }

        /// <summary>
        /// Builds a two-node network for glass plus blind. The coefficients depend on which side
        /// the blind is on.
        /// </summary>
        private Network CombineNetworks(SingleGlazingEx doubleGlazing, BlindsEx blinds,
                                                                              double combinedTransmissionFraction,
                                                                              double[] combinedAbsorptionFractions)
        {
            int paneCount = combinedAbsorptionFractions.Length;
            // The optical combination above always yields two layers. This check guards against an
            // OpticalProperties result of any other size.
            if (paneCount != 2)
            {
                throw new DomainModelException("Glazing-blinds system does not have two panes");
            }

            // first zero-filled arrays
            double[] hc = new double[2 * paneCount + 1]; // convection coefficients
            double[] hr = new double[2 * paneCount + 1]; // radiation coefficients
            double[] hv = new double[paneCount + 1]; // ventilation coefficients
            double[] yabsGiven = new double[2 * paneCount]; // given absorption fractions

            switch (blinds.Position)
            {
                case BlindsEx.BlindsPosition.ExternalBlinds:
                    // transparent construction and construction + window
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    hc[2] = 12.0; // hi as outside convection coefficients
                    // Fixed convection on the glass side facing the external blind.
                    hc[3] = 8.0;
                    hc[4] = HeatTransferCoeffConvectionInside;

                    // radiation exchange with the sky and surroundings
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = 6.0; // emissivity corresponds to about 0.8; epsanteWindowOutside is used as node 0 later
                    hr[4] = HeatTransferCoeffRadiationInsideTransparent;

                    // ventilation
                    hv[1] = 200.0; // ventilation is between outside air node (0.onder in Fortran) and first blind node (1.onder)
                    hv[2] = 0.0;

                    // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
                    yabsGiven[1] = combinedAbsorptionFractions[0];
                    // The absorptions sit in slots 1 and 3, one odd slot per layer. The even slots
                    // stay zero.
                    yabsGiven[3] = combinedAbsorptionFractions[1];
                    break;
                case BlindsEx.BlindsPosition.BlindsBetweenPanes:
                    throw new DomainModelException("Blinds between panes is not possible with single glazing");
                case BlindsEx.BlindsPosition.InternalBlinds:
                    // transparent construction and construction + window (the "window" is defined here as the outside glazing with inside blinds)
                    hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
                    // Fixed convection between the pane and the inside blind.
                    hc[2] = 5.0; // alphaConvectionPaneBlind; hi as inside convection coefficients
                    hc[3] = 7.0;
                    hc[4] = HeatTransferCoeffConvectionInside;

                    // radiation exchange with the sky and surroundings
                    hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
                    hr[2] = 6.0;    // epsanteWindowOutside is used as node 0 later
                    hr[4] = HeatTransferCoeffRadiationInsideTransparent;

                    // ventilation
                    hv[1] = 0.0; // no air flow between
                    // Air exchange in the second slot, which holds the air between the glass and
                    // the inside blind.
                    hv[2] = 32.0;

                    // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
                    yabsGiven[1] = combinedAbsorptionFractions[0];
                    yabsGiven[3] = combinedAbsorptionFractions[1];
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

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
