using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Creates a <see cref="DocumentPartBase"/> containing project images for the report.
	/// </summary>
	/// <seealso cref="T:Gardavik.Elements.PluginHost.ProjectImagesDefinitionBase"/>
	/// <seealso cref="M:IDocumentPartFactory.CreateImage"/>
	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class ProjectImagesPartProducer : ImagesPartProducer
	{
		/// <summary>
		/// Kept separately from the base definition to build the project images producer with the
		/// specific definition type.
		/// </summary>
		private readonly ProjectImagesDefinitionBase _projectImagesDefinition;
		private readonly IImageProducerFactory _imageProducerFactory;

		/// <summary>
		/// Initializes a new instance of the <see cref="ProjectImagesPartProducer" /> class.
		/// </summary>
		/// <param name="projectImagesDefinition">The definition containing the project images needed for the report.</param>
		/// <param name="documentPartFactory">The document part factory.</param>
		/// <param name="reportPartProducerHelper">The report part producer helper.</param>
		/// <param name="imageProducerFactory">The image producer factory.</param>
		public ProjectImagesPartProducer(ProjectImagesDefinitionBase projectImagesDefinition,
			IDocumentPartFactory documentPartFactory, ReportPartProducerHelper reportPartProducerHelper,
			IImageProducerFactory imageProducerFactory)
			: base(projectImagesDefinition, documentPartFactory, reportPartProducerHelper)
		{
			_projectImagesDefinition = projectImagesDefinition;
			_imageProducerFactory = imageProducerFactory;
		}

		/// <summary>
		/// Creates the image list producer that returns the images.
		/// </summary>
		protected internal override IImageListProducer CreateImageListProducer()
		{
			// The factory may return null, which the base class treats as an empty image list.
			return _imageProducerFactory.CreateProjectImagesProducer(_projectImagesDefinition);
		}

		/// <summary>
		/// Gets the no images present string that is shown when there
		/// are no project images present.
		/// </summary>
		/// <value>
		/// The string to show.
		/// </value>
		protected internal override string NoImagesPresent => Resources.NoProjectImagesPresent;
	}
}
