using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Base Creates a <see cref="DocumentPartBase"/> containing images for the report.
	/// </summary>
	/// <seealso cref="T:Gardavik.Plugin.Framework.DataContainerDefinitionBase"/>
	/// <seealso cref="M:IDocumentPartFactory.CreateImage"/>
	public abstract class ImagesPartProducer : IReportPartProducer
	{
		private readonly DefinitionBase _imagesDefinition;
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly ReportPartProducerHelper _reportPartProducerHelper;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImagesPartProducer"/> class.
		/// </summary>
		/// <param name="imagesDefinition">The images definition.</param>
		/// <param name="documentPartFactory">The document part factory.</param>
		/// <param name="reportPartProducerHelper">The report part producer helper.</param>
		protected ImagesPartProducer(DefinitionBase imagesDefinition, IDocumentPartFactory documentPartFactory,
			ReportPartProducerHelper reportPartProducerHelper)
		{
			_imagesDefinition = imagesDefinition;
			_documentPartFactory = documentPartFactory;
			_reportPartProducerHelper = reportPartProducerHelper;
		}

		/// <summary>
		/// Creates the part for one or more images.
		/// <para lang="NL">
		/// Maakt het onderdeel voor een of meerdere afbeeldingen.
		/// </para>
		/// </summary>
		/// <param name="definitionIndex">The definition index.</param>
		/// <param name="dataContainerContext">The data container context.</param>
		/// <param name="level">The level.</param>
		/// <returns>The DocumentPartBase containing the image.</returns>
		/// <remarks>
		/// It is the responsibility of the caller to dispose the
		/// DocumentPartBase.
		/// </remarks>
		public DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level)
		{
			DocumentPartBase headingPart = _reportPartProducerHelper.CreateHeading(_imagesDefinition, definitionIndex, level);
			DocumentPartBase imagePart = CreatePart();
			return _reportPartProducerHelper.CombineParts(headingPart, imagePart);
		}

		/// <summary>
		/// Creates the image list producer that returns the images.
		/// </summary>
		/// <returns></returns>
		protected internal abstract IImageListProducer CreateImageListProducer();

		/// <summary>
		/// Gets the no images present string that is shown when there
		/// are no project images present.
		/// </summary>
		/// <value>
		/// The string to show.
		/// </value>
		protected internal abstract string NoImagesPresent { get; }

		internal virtual DocumentPartBase CreatePart()
		{
			IImageListProducer imageListProducer = CreateImageListProducer();
			// Width and height limits are given to the image list producer in pixels, derived from
			// the text body width and maximum image height in points.
			var width = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.TextBodyWidth);
			var height = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.MaximumImageHeight);
			// A missing producer or a null list both fall back to an empty array, which later
			// yields the no images text.
			IEnumerable<ImageObject> imageData = imageListProducer?.CreateImageList(width, height) ?? new ImageObject[] { };
			// The sequence is materialized once so the same image objects are used for building
			// parts and for disposal.
			ImageObject[] imageObjects = imageData as ImageObject[] ?? imageData.ToArray();
			IEnumerable<DocumentPartBase> parts = CreateImageParts(imageObjects, NoImagesPresent);
			// Images are disposed here only when the producer does not dispose them itself, and
			// only after all parts have been built from them.
			if (imageListProducer != null && !imageListProducer.ProducerHandlesImageDispose)
			{
				DisposeImages(imageObjects);
			}
			return _documentPartFactory.Concatenate(parts);
		}

		private static void DisposeImages(IEnumerable<ImageObject> imageData)
		{
			foreach (var imageObject in imageData)
			{
				imageObject.Image.Dispose();
			}
		}

		/// <summary>
		/// Returns one part per image, or a single plain text part holding the no images text when
		/// the list is empty.
		/// </summary>
		internal virtual IEnumerable<DocumentPartBase> CreateImageParts(IEnumerable<ImageObject> imageData, string noImagesPresent)

		{
			ImageObject[] imageObjects = imageData.ToArray();
			var parts = new List<DocumentPartBase>();
			if (imageObjects.Length == 0)
			{
				DocumentPartBase noImagesPart = _documentPartFactory.CreatePlainText(noImagesPresent);
				parts.Add(noImagesPart);
				return parts;
			}
			// The same section template is reused for every image in the list.
			byte[] enumerable = _documentPartFactory.GetImageSectionTemplate();
			foreach (var imageObject in imageObjects)
			{
				// Each image object is locked while its image is read and formatted.
				lock (imageObject)
				{
					var imageWidth = _documentPartFactory.ConvertPixelToPoint(imageObject.Image.Width);
					// The template receives the image width in points under the key "Image".
					var data = new Dictionary<string, double>
					{
						["Image"] = imageWidth
					};
					DocumentPartBase imagePart = _documentPartFactory.CreateFormattedText(enumerable, imageObject, null, null, data);
					parts.Add(imagePart);
				}
			}
			return parts;
		}
	}
}
