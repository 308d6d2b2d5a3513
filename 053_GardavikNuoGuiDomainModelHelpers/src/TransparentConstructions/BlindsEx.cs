/*
 * Holds a blind's position and its solar and luminous transmission and absorption fractions. All
 * values are fixed in the constructor because every setter is private. The glazing-with-blinds
 * types read these values and switch on Position to decide where the blind sits in the optical and
 * thermal layer stack.
 */
namespace Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions
{
    public class BlindsEx
    {
        public BlindsEx(BlindsPosition position, double transmissionFraction, double absorptionFraction, double luminousTransmissionFraction, double luminousAbsorptionFraction)
        {
            Position = position;
            TransmissionFraction = transmissionFraction;
            AbsorptionFraction = absorptionFraction;
            LuminousTransmissionFraction = luminousTransmissionFraction;
            LuminousAbsorptionFraction = luminousAbsorptionFraction;
        }

        public BlindsPosition Position { get; private set; }

        public double TransmissionFraction { get; private set; }

        public double AbsorptionFraction { get; private set; }

        public double LuminousTransmissionFraction { get; private set; }

        public double LuminousAbsorptionFraction { get; private set; }

        /// <summary>
        /// The double-glazing combination accepts all three positions. The single-glazing
        /// combination throws DomainModelException for BlindsBetweenPanes.
        /// </summary>
        public enum BlindsPosition
        {
            ExternalBlinds,
            BlindsBetweenPanes,
            InternalBlinds
        }

        public override string ToString()
        {
            return string.Format("Pos: {0}; D: {1:0.000}; Abs: {2:0.000}; LT: {3:0.000}; LAbs: {4:0.000}.", Position, TransmissionFraction, AbsorptionFraction, LuminousTransmissionFraction, LuminousAbsorptionFraction);
        }
    }
}
