using System.Collections.Generic;
using System.Drawing;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Creates document parts
  /// </summary>
  /// <remarks>
  /// - Parameters with type <see cref="Image" /> require a System.Drawing.Image
  /// </remarks>
  public interface IDocumentPartFactory
  {
    /// <summary>
    /// Creates an empty document part.
    /// </summary>
    DocumentPartBase CreateEmpty();

    /// <summary>
    /// Creates a plain text document part from the supplied <paramref name="text"/> parameter.
    /// </summary>
    /// <param name="text">The plain text of the document part.</param>
    DocumentPartBase CreatePlainText(string text);

    /// <summary>
    /// Creates a document part based on the supplied <paramref name="text"/>.
    /// </summary>
    /// <param name="text">Original text of the document part. The type of text is determined by internal heuristic.</param>
    DocumentPartBase CreateFormattedText(byte[] text);

    /// <summary>
    /// Creates a document part based on the supplied <paramref name="text"/> and assigns a <paramref name="textType"/> to it.
    /// </summary>
    /// <param name="textType">Type of the document part text.</param>
    /// <param name="text">Original text of the document part.</param>
    /// <param name="insertPageBreak">True to insert a page break with the document part.</param>
    /// <param name="mergeData">The context for the merge document based on the <paramref name="text"/>.</param>
    /// <param name="formats">Formats to apply, keyed by name.</param>
    /// <param name="nullDisplayTexts">Display texts for null values, keyed by name.</param>
    /// <param name="imageWidths">Image widths, keyed by name.</param>
    DocumentPartBase CreateFormattedText(
      TextType textType,
      byte[] text,
      bool insertPageBreak,
      object mergeData,
      IDictionary<string, string> formats,
      IDictionary<string, string> nullDisplayTexts,
      IDictionary<string, double> imageWidths);

    /// <summary>
    /// Creates a document part based on the supplied <paramref name="text"/>.
    /// </summary>
    /// <param name="text">Text of the document part.</param>
    /// <param name="mergeData">The context for the merge document based on the <paramref name="text"/>.</param>
    /// <param name="formats">Formats to apply, keyed by name.</param>
    /// <param name="nullDisplayTexts">Display texts for null values, keyed by name.</param>
    /// <param name="imageWidths">Image widths, keyed by name.</param>
    DocumentPartBase CreateFormattedText(
      byte[] text,
      object mergeData,
      IDictionary<string, string> formats,
      IDictionary<string, string> nullDisplayTexts,
      IDictionary<string, double> imageWidths);

    /// <summary>
    /// Creates a Heading document part.
    /// </summary>
    /// <param name="text">Text of the heading.</param>
    /// <param name="headingLevel">The level of heading. Presentation depends on the heading level.</param>
    /// <param name="insertPageBreak">True to indicate that the heading will open a new page.</param>
    DocumentPartBase CreateHeading(string text, int headingLevel, bool insertPageBreak);

    /// <summary>
    /// Instantiates an image document part.
    /// </summary>
    /// <param name="image">Image of the document part.</param>
    /// <param name="widthInPoint">Width of the image measured in point (1/72 inch).</param>
    /// <param name="heightInPoint">Height of the image measured in point(1/72 inch).</param>
    DocumentPartBase CreateImage(Image image, double widthInPoint, double heightInPoint);

    /// <summary>
    /// Creates a single document part from many document parts by concatenation.
    /// </summary>
    DocumentPartBase Concatenate(IEnumerable<DocumentPartBase> documentParts);

    /// <summary>
    /// Returns the report template from application resources.
    /// </summary>
    byte[] GetFormattedReportTemplate();

    /// <summary>
    /// Returns the image section template from application resources.
    /// </summary>
    byte[] GetImageSectionTemplate();

    /// <summary>
    /// The density of dots per inch. That might relate to screen dpi as well as printer dpi.
    /// </summary>
    int DotsPerInch { get; }

    /// <summary>
    /// Convert a size measured in point (1/72 in) to a size measured in pixel. The recalculation is based on the DotsPerInch
    /// value.
    /// </summary>
    /// <param name="sizeInPoint">Size measured in point (1/72 inch).</param>
    int ConvertPointToPixel(double sizeInPoint);

    /// <summary>
    /// Convert a size in pixel to a size measured in point (1/72 in). The recalculation is based on the DotsPerInch
    /// value.
    /// </summary>
    /// <param name="sizeInPixel">Size measured in pixel.</param>
    double ConvertPixelToPoint(int sizeInPixel);

    /// <summary>
    /// The width of the text in point (1/72 inch).
    /// </summary>
    double TextBodyWidth { get; }

    /// <summary>
    /// The maximum height of an image in point (1/72 inch).
    /// </summary>
    double MaximumImageHeight { get; }

    /// <summary>
    /// The maximum height of a front page picture in point (1/72 inch). Front page pictures are bigger on the front page.
    /// </summary>
    double MaximumFrontPageImageHeight { get; }

    /// <summary>
    /// The maximum height of a front page logo in point (1/72 inch).
    /// </summary>
    double MaximumFrontPageLogoHeight { get; }

    /// <summary>
    /// The maximum width of a front page logo in point (1/72 inch).
    /// </summary>
    double MaximumFrontPageLogoWidth { get; }
  }
}
