/*
 * Builds a window from an outside and an inside glazing, with optional ventilation between them.
 * The constructor runs CombineGlazings, which first merges the solar optical properties of both
 * glazings. It then builds a heat-transfer Network from the merged transmission and per-pane
 * absorption fractions, copies the U value, g fraction and convection factor from that network,
 * and finally merges the luminous properties. Every derived value is set once during construction,
 * and the finished network is kept in ResistanceNetwork.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class ClimateWindowEx : GlazingEx
    {
        /// <summary>
        /// Uses the parameterless base constructor, so every property keeps its default until
        /// CombineGlazings assigns it.
        /// </summary>
        public ClimateWindowEx(GlazingEx outsideGlazing, GlazingEx insideGlazing, ClimateWindowType climateWindowType, double ventilationFlowRate)
        {
            CombineGlazings(outsideGlazing, insideGlazing, climateWindowType, ventilationFlowRate);
        }

        /// <summary>
        /// These are overridden as auto-properties so that CombineGlazings can assign them. The
        /// ConvectionFactor setter in GlazingEx throws.
        /// </summary>
        public override Network ResistanceNetwork { get; protected set; }
        public override double ConvectionFactor { get; protected set; }

        private void CombineGlazings(GlazingEx outsideGlazing, GlazingEx insideGlazing, ClimateWindowType climateWindowType, double ventilationFlowRate)
        {
            /* STEP 1: Optical properties */
            OpticalProperties opticalProperties = CombineOpticalProperties(outsideGlazing, insideGlazing, false);
            TransmissionFraction = opticalProperties.TransmissionFraction;
            AbsorptionFraction = opticalProperties.AbsorptionFraction;
            double[] combinedAbsorptionFractions = opticalProperties.AbsorptionFractions;

            /* STEP 2: Network */
            IsInEnvelope = outsideGlazing.IsInEnvelope;
            // IsInEnvelope must be set before this call because the first convection coefficient
            // reads it. The flag is taken from the outside glazing only.
            Network network = CombineNetworks(TransmissionFraction, combinedAbsorptionFractions, climateWindowType, ventilationFlowRate);
            UValue = network.UValue;
            GFraction = network.GFraction;
            ConvectionFactor = network.ConvectionFactor;

            /* STEP 3: Luminous transmission and absorption properties */
            OpticalProperties luminousOpticalProperties = CombineOpticalProperties(outsideGlazing, insideGlazing, true);
            LuminousTransmissionFraction = luminousOpticalProperties.TransmissionFraction;
            LuminousAbsorptionFraction = luminousOpticalProperties.AbsorptionFraction;

            ResistanceNetwork = network;
        }

        /// <summary>
        /// Combines the optical properties of the outside glazing with the optical properties of the inside glazing.
        /// </summary>
        private static OpticalProperties CombineOpticalProperties(GlazingEx outsideGlazing, GlazingEx insideGlazing, bool useLuminousproperties)
        {
            // Each glazing is reduced to one transmission fraction and one total absorption
            // fraction, from whichever set the flag selects.
            OpticalProperties outsideOpticalProperties = new OpticalProperties(useLuminousproperties ? outsideGlazing.LuminousTransmissionFraction : outsideGlazing.TransmissionFraction, useLuminousproperties ? outsideGlazing.LuminousAbsorptionFraction : outsideGlazing.AbsorptionFraction);
            OpticalProperties insideOpticalProperties = new OpticalProperties(useLuminousproperties ? insideGlazing.LuminousTransmissionFraction : insideGlazing.TransmissionFraction, useLuminousproperties ? insideGlazing.LuminousAbsorptionFraction : insideGlazing.AbsorptionFraction);

            // First combined optical properties of the outside and inside layers
            OpticalProperties combinedOpticalProperties = outsideOpticalProperties + insideOpticalProperties;
            return combinedOpticalProperties;
        }

        /// <summary>
        /// Determines a total climate window system with correct convection and radiation coefficients given
        /// the combined transmission- and absorption fractions of all panes of the two glazings.
        /// </summary>
        private Network CombineNetworks(double combinedTransmissionFraction, double[] combinedAbsorptionFractions, ClimateWindowType climateWindowType, double ventilationFlowRate)
        {
            // The merged optical properties must carry exactly two absorption fractions. Any other
            // count throws DomainModelException before any array is built.
            int paneCount = combinedAbsorptionFractions.Length;
            if (paneCount != 2)
            {
                throw new DomainModelException("Climate-window system does not have two panes");
            }

            // first zero-filled arrays
            double[] hc = new double[2 * paneCount + 1]; // convection coefficients
            // With two panes, hc and hr get five slots, hv three and yabsGiven four. Slots not
            // assigned below stay zero.
            double[] hr = new double[2 * paneCount + 1]; // radiation coefficients
            double[] hv = new double[paneCount + 1]; // ventilation coefficients
            double[] yabsGiven = new double[2 * paneCount]; // given absorption fractions

            // heat loss by ventilation
            double hVentilation = DetermineHeatTransferByVentilation(ventilationFlowRate);

            // transparent construction and construction + window
            hc[1] = IsInEnvelope ? HeatTransferCoeffConvectionOutside : HeatTransferCoeffConvectionInside;
            // The two surfaces between the glazings get a fixed convection coefficient of 3.0
            // each, and hr[2] gets a fixed 4.1. None of these depends on the glazings' own U
            // values.
            hc[2] = 3.0;
            hc[3] = 3.0;
            hc[4] = HeatTransferCoeffConvectionInside;

            // radiation exchange with the sky and surroundings
            hr[0] = HeatTransferCoeffRadiationOutsideTransparent;
            hr[2] = 4.1;
            hr[4] = HeatTransferCoeffRadiationInsideTransparent;


            // ventilation
            switch (climateWindowType)
            {
                // Only the origin of the air flow matters. Flows starting inside put the
                // ventilation coefficient on hv[2], and flows starting outside put it on hv[1].
                // The destination named in the type changes no coefficient. For example, a flow
                // rate of 0.01 puts about 12.15 on the chosen slot.
                case ClimateWindowType.NoAirFlow:
                    hv[1] = 0.0;
                    hv[2] = 0.0;
                    break;
                case ClimateWindowType.AirFlowFromInsideToInside:
                case ClimateWindowType.AirFlowFromInsideToSystem:
                case ClimateWindowType.AirFlowFromInsideToOutside:
                    hv[1] = 0.0;
                    hv[2] = hVentilation;
                    break;
                case ClimateWindowType.AirFlowFromOutsideToInside:
                case ClimateWindowType.AirFlowFromOutsideToSystem:
                case ClimateWindowType.AirFlowFromOutsideToOutside:
                    hv[1] = hVentilation;
                    hv[2] = 0.0;
                    break;
                // Any value outside the seven defined members throws ArgumentOutOfRangeException.
                default: 
                    throw new ArgumentOutOfRangeException("climateWindowType");
            }


            // given absorption fractions; off-set by one, so we don't need to add 1 to paneNr at lookup
            yabsGiven[1] = combinedAbsorptionFractions[0];
            yabsGiven[2] = combinedAbsorptionFractions[1];

            // The pane count passed to Network is the literal 2, matching the check at the top of
            // the method.
            Network climateWindowNetwork = new Network(2, combinedTransmissionFraction)
                {
                    ConvectionCoefficients = hc,
                    RadiationCoefficients = hr,
                    AirExchangeCoefficients = hv,
                    AbsorptionCoefficients = yabsGiven
                };

            return climateWindowNetwork;
        }

        private static double DetermineHeatTransferByVentilation(double ventilationFlowRate)
        {
            // Scales the flow rate by two fixed factors. For example, 0.01 gives 0.01 × 1.205 ×
            // 1008 ≈ 12.15, which becomes one hv entry.
            return ventilationFlowRate*1.205*1008;
        }

        /// <summary>
        /// NoAirFlow leaves both ventilation coefficients at zero. The other six members differ
        /// only by where the air comes from and where it goes.
        /// </summary>
        public enum ClimateWindowType
        {
            NoAirFlow,
            AirFlowFromInsideToInside,
            AirFlowFromInsideToSystem,
            AirFlowFromInsideToOutside,
            AirFlowFromOutsideToInside,
            AirFlowFromOutsideToSystem,
            AirFlowFromOutsideToOutside,
        }
    }
}
