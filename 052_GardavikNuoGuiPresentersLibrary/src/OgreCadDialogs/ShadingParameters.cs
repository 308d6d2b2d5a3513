/*
 * Four wrapped double values for a shading dialog, with Changed true when any of them differs from
 * the value it was created with.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class ShadingParameters
    {
        private const double DefaultLength = 1.0;
        private const double DefaultHorizontalOffset = 0;
        private const double DefaultVerticalOffsetBegin = 0;
        private const double DefaultVerticalOffsetEnd = 0;

        public Parameter<double> Length { get; set; }
        public Parameter<double> HorizontalOffset { get; set; }
        public Parameter<double> VerticalOffsetBegin { get; set; }
        public Parameter<double> VerticalOffsetEnd { get; set; }

        /// <summary>
        /// The default length is 1.0 and all three offsets are 0.
        /// </summary>
        public static ShadingParameters CreateDefault() => Create(DefaultLength, DefaultHorizontalOffset,
            DefaultVerticalOffsetBegin, DefaultVerticalOffsetEnd);

        public static ShadingParameters Create(double length, double horizontalOffset,
                    double verticalOffsetBegin, double verticalOffsetEnd)
            => new ShadingParameters
            {
                Length = new Parameter<double>(length),
                HorizontalOffset = new Parameter<double>(horizontalOffset),
                VerticalOffsetBegin = new Parameter<double>(verticalOffsetBegin),
                VerticalOffsetEnd = new Parameter<double>(verticalOffsetEnd)
            };

        /// <summary>
        /// The comparison is by value: a Length created as 1.0 and set to 2.0 reads as changed, and
        /// setting it back to 1.0 makes Changed false again. The properties are settable, so
        /// replacing a wrapper also replaces the original it is compared against.
        /// </summary>
        public bool Changed => Length.Changed || HorizontalOffset.Changed || VerticalOffsetBegin.Changed ||
                               VerticalOffsetEnd.Changed;
    }
}
