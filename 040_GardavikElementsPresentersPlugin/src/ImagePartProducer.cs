using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Creates a <see cref="T:Gardavik.Elements.PluginHost.HostPluginModule.DocumentPartBase" /> containing an image for the report.
	/// </summary>
	/// <seealso cref="T:Gardavik.Plugin.Framework.ImageDefinitionBase" />
	/// <seealso cref="M:IDocumentPartFactory.CreateImage" />
	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class ImagePartProducer : IReportPartProducer
	{
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly ImageSupport _imageSupport;
		private readonly ProjectVersionSettingsFacade _settingsFacade;
		private readonly ReportPartProducerHelper _reportPartProducerHelper;
		private readonly ImageDefinitionBase _imageDefinition;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Gardavik.Elements.Presenters.Plugin.ImagePartProducer" /> class.
		/// </summary>
		/// <param name="imageDefinition">The image definition.</param>
		/// <param name="documentPartFactory">The document part factory.</param>
		/// <param name="settingsFacade">The settings facade.</param>
		/// <param name="reportPartProducerHelper">The report part producer helper.</param>
		public ImagePartProducer(ImageDefinitionBase imageDefinition, IDocumentPartFactory documentPartFactory, ProjectVersionSettingsFacade settingsFacade,
			ReportPartProducerHelper reportPartProducerHelper)
			: this(imageDefinition, documentPartFactory, new ImageSupport(), settingsFacade, reportPartProducerHelper)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Gardavik.Elements.Presenters.Plugin.ImagePartProducer" /> class.
		/// </summary>
		/// <param name="imageDefinition">The image definition.</param>
		/// <param name="documentPartFactory">The document part factory.</param>
		/// <param name="imageSupport">The image support.</param>
		/// <param name="settingsFacade">The settings facade.</param>
		/// <param name="reportPartProducerHelper">The report part producer helper.</param>
		internal ImagePartProducer(ImageDefinitionBase imageDefinition, IDocumentPartFactory documentPartFactory, ImageSupport imageSupport,
			ProjectVersionSettingsFacade settingsFacade, ReportPartProducerHelper reportPartProducerHelper)
		{
			_imageDefinition = imageDefinition;
			_documentPartFactory = documentPartFactory;
			_imageSupport = imageSupport;
			_settingsFacade = settingsFacade;
			_reportPartProducerHelper = reportPartProducerHelper;
		}

		/// <summary>
		/// Creates the part for the image.
		/// <para lang="NL">
		/// Maakt het onderdeel voor de afbeelding.
		/// </para>
		/// </summary>
		/// <param name="definitionIndex">The definition index.</param>
		/// <param name="dataContainerContext">The context that can be used by the report.</param>
		/// <param name="level">The level in the report tree, where 0 is the start level.</param>
		/// <returns>The DocumentPartBase containing the image.</returns>
		/// <remarks>
		/// It is the responsibility of the caller to dispose the
		/// DocumentPartBase.
		/// </remarks>
		public DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level)
		{
			// The heading may be null when there is no caption and no page break; CombineParts
			// skips null parts.
			DocumentPartBase headingPart = _reportPartProducerHelper.CreateHeading(_imageDefinition, definitionIndex, level);
			DocumentPartBase imagePart = CreatePart(dataContainerContext);
			return _reportPartProducerHelper.CombineParts(headingPart, imagePart);
		}

		internal virtual DocumentPartBase CreatePart(DataContainerContext dataContainerContext)
		{
			// The relative width is a fraction of the text body width in points, so a value of 0.5
			// on a 450 point body asks for a 225 point wide image.
			double width = _imageDefinition.RelativeWidth * _documentPartFactory.TextBodyWidth;
			int dotsPerInch = _documentPartFactory.DotsPerInch;
			// The image definition works in pixels, so the point width is converted with the
			// factory's resolution before the image is requested.
			var widthInPixel = _imageSupport.ConvertPointToPixel(width, dotsPerInch);
			// The image is disposed when this block ends, which relies on the factory having
			// finished with it before it returns.
			using (Image image = CreateImage(widthInPixel, dataContainerContext))
			{
				// The part is sized from the image actually returned, not the requested width, so
				// a definition that returns a narrower image keeps its own size.
				return image != null
					? _documentPartFactory.CreateImage(image, _imageSupport.ConvertPixelToPoint(image.Width, dotsPerInch), _imageSupport.ConvertPixelToPoint(image.Height, dotsPerInch))
					: _documentPartFactory.CreateEmpty();
			}
		}

		private Image CreateImage(int widthInPixel, DataContainerContext dataContainerContext)
		{
			// Definitions that expose settings get the project version settings passed in; all
			// others use the overload without settings.
			var imageDefinition = _imageDefinition as ISettingsProvider;
			if (imageDefinition != null)
			{
				SettingsDefinitionBase settingsDefinition = imageDefinition.SettingsDefinition;
				ICloneable settings = _settingsFacade.GetSettings(settingsDefinition);
				return _imageDefinition.CreateImage(widthInPixel, settings, dataContainerContext);
			}
			return _imageDefinition.CreateImage(widthInPixel, dataContainerContext);
		}
	}
}
