/*
 * Wraps the subface dialog's values in Parameters: subface type, input type and placement type, a
 * percentage, a width and height, and a side and bottom distance. Create can lock the input type
 * and the placement type, and the nullable wrappers can start empty.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class SubfaceParameters
    {
        private const SubfaceType DefaultValueSubfaceType = SubfaceType.Window;
        private const InputType DefaultValueInputType = InputType.Percentage;
        private const double DefaultValueInputPercentage = 50;
        private const double DefaultValueInputWidth = 1;
        private const double DefaultValueInputHeight = 1;
        private const PlacementType DefaultValuePlacementType = PlacementType.Automatic;
        private const double DefaultValueSideDistance = 0.6;
        private const double DefaultValueBottomDistance = 0.9;

        /// <summary>
        /// Nullable so that a subface type can be absent; a wrapper created with null reports
        /// Empty.
        /// </summary>
        public Parameter<SubfaceType?> SubfaceTypeParameter { get; set; }
        public Parameter<InputType> InputTypeParameter { get; set; }
        public Parameter<PlacementType> PlacementTypeParameter { get; set; }
        /// <summary>
        /// Not nullable, so its Empty is always false, unlike the width, height and distance
        /// wrappers.
        /// </summary>
        public Parameter<double> InputPercentageParameter { get; set; }
        public Parameter<double?> InputWidthParameter { get; set; }
        public Parameter<double?> InputHeightParameter { get; set; }
        public Parameter<double?> PlacementSideDistanceParameter { get; set; }
        public Parameter<double?> PlacementBottomDistanceParameter { get; set; }

        /// <summary>
        /// Defaults are SubfaceType.Window, InputType.Percentage at 50, width and height 1,
        /// automatic placement with side distance 0.6 and bottom distance 0.9, and neither the
        /// input type nor the placement type locked.
        /// </summary>
        public static SubfaceParameters CreateDefault() =>
            Create(DefaultValueSubfaceType, DefaultValueInputType, false, DefaultValueInputPercentage,
                DefaultValueInputWidth,
                DefaultValueInputHeight, DefaultValuePlacementType, false
                , DefaultValueSideDistance, DefaultValueBottomDistance);

        /// <summary>
        /// A locked flag makes that wrapper ignore later writes to Data; with inputTypeLocked true,
        /// for example, the input type keeps the given value whatever the view assigns.
        /// </summary>
        public static SubfaceParameters Create(
            SubfaceType? subfaceType, InputType inputType, bool inputTypeLocked, double inputPercentage, double? inputWidth,
            double? inputHeight, PlacementType placementType, bool placementTypeLocked, double? placementSideDistance,
            double? placementBottomDistance)
            => new SubfaceParameters
            {
                SubfaceTypeParameter = new Parameter<SubfaceType?>(subfaceType),
                InputTypeParameter = new Parameter<InputType>(inputType, inputTypeLocked),
                InputPercentageParameter = new Parameter<double>(inputPercentage),
                InputWidthParameter = new Parameter<double?>(inputWidth),
                InputHeightParameter = new Parameter<double?>(inputHeight),
                PlacementTypeParameter = new Parameter<PlacementType>(placementType, placementTypeLocked),
                PlacementSideDistanceParameter = new Parameter<double?>(placementSideDistance),
                PlacementBottomDistanceParameter = new Parameter<double?>(placementBottomDistance)
            };
    }
}
