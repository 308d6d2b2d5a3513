using System.Drawing;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Base class for Gardavik image definitions.
    /// </summary>
    public abstract class ImageDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Protected constructor that can be used by derived classes.
        /// </summary>
        /// <param name="relativeWidth">Width of the image relative to the page width.</param>
        protected ImageDefinitionBase(double relativeWidth)
        {
            // The 0.0 to 1.0 range stated below is not enforced here.
            RelativeWidth = relativeWidth;
        }

        /// <summary>
        /// Gets a value, between 0.0 and 1.0 (inclusive), indicating the width of the image
        /// relative to the page width.
        /// </summary>
        public virtual double RelativeWidth { get; }

        /// <summary>
        /// Creates an instance of an <see cref="Image"/> for PDF reporting.
        /// </summary>
        /// <param name="width">The maximal width of the image, in device-independent pixels (DIP).</param>
        /// <param name="dataContainerContext">Containing all child data containers and their data definitions.</param>
        /// <returns>
        /// Instance of an <see cref="Image"/>, ready to be used for a PDF reporting,
        /// or <c>null</c> if the image is not to be shown in the current configuration of this report.
        /// </returns>
        public abstract Image? CreateImage(int width, DataContainerContext dataContainerContext);

        /// <summary>
        /// Creates an instance of an <see cref="Image"/> for PDF reporting.
        /// </summary>
        /// <param name="width">The maximal width of the image, in device-independent pixels (DIP).</param>
        /// <param name="settings">Settings that influence the creation of the new image</param>
        /// <param name="dataContainerContext">Containing all child data containers and their data definitions.</param>
        /// <returns>
        /// Instance of an <see cref="Image"/>, ready to be used for a PDF reporting,
        /// or <c>null</c> if the image is not to be shown in the current configuration of this report.
        /// </returns>
        public abstract Image? CreateImage(int width, object? settings, DataContainerContext dataContainerContext);

    }

    /// <summary>
    /// Bundles a created image with an optional caption and description; only the image is expected
    /// to be present.
    /// </summary>
    public class ImageObject
    {
        public ImageObject(Image image, string? caption, string? description)
        {
            // Null is not rejected for the image, although the property is declared non-nullable.
            Image = image;
            Caption = caption;
            Description = description;
        }
        
        public Image Image { get; }
        public string? Caption { get; }
        public string? Description { get; }
    }
}
