#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	///<summary><para> Creates the ReportPartProducer for the defintion provided. </para></summary>
	public class ReportPartProducerFactory
	{
		private readonly ReportDefinitionFilter _reportDefinitionFilter;
		private readonly ApplicationSettings _applicationSettings;
		private readonly UserSettings _userSettings;
		private readonly Project _project;
		private readonly ProjectVersionSettingsFacade _settingsFacade;
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly IImageProducerFactory _imageProducerFactory;
		private readonly ImageSupport _imageSupport;
		private readonly ReportPartProducerHelper _reportPartProducerHelper;
		private readonly ITablePartProducerFactory _tablePartProducerFactory;

		/// <summary>
		///<para> Initializes a new instance of the <see cref="ReportPartProducerFactory"/> class. </para>
		///</summary>
		/// <param name="reportDefinitionFilter"> The reportDefinitionFilter<see cref="ReportDefinitionFilter"/>. </param>
		/// <param name="applicationSettings"> The applicationSettings<see cref="ApplicationSettings"/>. </param>
		/// <param name="userSettings"> The userSettings<see cref="UserSettings"/>. </param>
		/// <param name="project"> The project<see cref="Project"/>. </param>
		/// <param name="settingsFacade"> The settingsFacade<see cref="ProjectVersionSettingsFacade"/>. </param>
		/// <param name="documentPartFactory"> The documentPartFactory<see cref="IDocumentPartFactory"/>. </param>
		/// <param name="imageProducerFactory"> The imageProducerFactory<see cref="IImageProducerFactory"/>. </param>
		/// <param name="imageSupport"> The imageSupport<see cref="ImageSupport"/>. </param>
		/// <param name="reportPartProducerHelper"> The reportPartProducerHelper<see cref="ReportPartProducerHelper"/>. </param>
		/// <param name="tablePartProducerFactory"> The tablePartProducerFactory<see cref="ITablePartProducerFactory"/>. </param>
		public ReportPartProducerFactory(ReportDefinitionFilter reportDefinitionFilter,
			ApplicationSettings applicationSettings,
			UserSettings userSettings,
			Project project,
			ProjectVersionSettingsFacade settingsFacade,
			IDocumentPartFactory documentPartFactory,
			IImageProducerFactory imageProducerFactory,
			ImageSupport imageSupport,
			ReportPartProducerHelper reportPartProducerHelper,
			ITablePartProducerFactory tablePartProducerFactory)
		{
			_reportDefinitionFilter = reportDefinitionFilter;
			_applicationSettings = applicationSettings;
			_userSettings = userSettings;
			_project = project;
			_settingsFacade = settingsFacade;
			_documentPartFactory = documentPartFactory;
			_imageProducerFactory = imageProducerFactory;
			_imageSupport = imageSupport;
			_reportPartProducerHelper = reportPartProducerHelper;
			_tablePartProducerFactory = tablePartProducerFactory;
		}

		/// <summary>
		///<para> Prevents a default instance of the <see cref="ReportPartProducerFactory"/> class from being created. Required
		/// for mocking </para>
		///</summary>
		internal ReportPartProducerFactory() { }

		/// <summary>
		///<para> The TryCreateReportPartProducer. </para>
		///</summary>
		/// <param name="reportPartsCreator"> The reportPartsCreator<see cref="ReportPartsCreator"/>. </param>
		/// <param name="definition"> The definition<see cref="DefinitionBase"/>. </param>
		/// <param name="reportPartProducer"> The reportPartProducer<see cref="IReportPartProducer"/>. </param>
		/// <returns> The <see cref="bool"/>. </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling",
			Justification = "The method is still maintainable despite its large number of dependencies on other types.")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
			Justification = "The calling method is responsible for the dispose of the child view.")]
		public virtual bool TryCreateReportPartProducer(ReportPartsCreator reportPartsCreator, DefinitionBase definition, out IReportPartProducer reportPartProducer)
		{
			// Cases are matched top to bottom, so a derived definition type must come before its
			// base. RepeatClusterDefinitionBase sits above ClusterDefinitionBase so that a repeat
			// cluster is not caught by the plain cluster case if it derives from it.
			switch (definition)
			{
				case FormattedReportDefinitionBase formattedReportDefinition:
					// The producer gets this same creator so that the nested cluster definition of
					// the report can be routed back through it.
					reportPartProducer = new FormattedReportPartProducer(
						formattedReportDefinition,
						_reportDefinitionFilter,
						_documentPartFactory,
						_imageProducerFactory,
						_imageSupport,
						_project,
						_applicationSettings,
						_userSettings,
						_reportPartProducerHelper,
						reportPartsCreator);
					break;

				case ProjectImagesDefinitionBase projectImagesDefinition:
					reportPartProducer = new ProjectImagesPartProducer(projectImagesDefinition,
						_documentPartFactory,
						_reportPartProducerHelper,
						_imageProducerFactory);
					break;

				case FloorPlanImagesDefinitionBase floorPlanImagesDefinitionBase:
					reportPartProducer = new FloorPlanImagesPartProducer(floorPlanImagesDefinitionBase,
						_documentPartFactory,
						_reportPartProducerHelper,
						_imageProducerFactory);
					break;

				case TableDefinitionBase tableDefinition:
					// One table definition yields one of two producers: a value list when
					// GetShowAsValueList is true, otherwise an ordinary table.
					reportPartProducer = tableDefinition.GetShowAsValueList()
						? _tablePartProducerFactory.CreateValueListPartProducer(tableDefinition, _documentPartFactory)
						: _tablePartProducerFactory.CreateTablePartProducer(tableDefinition, _documentPartFactory);
					break;

				case FormattedTextDefinitionBase formattedTextDefinition:
					reportPartProducer = new FormattedTextPartProducer(formattedTextDefinition, _documentPartFactory, _reportPartProducerHelper);
					break;

				case PlainTextDefinitionBase plainTextDefinition:
					reportPartProducer = new PlainTextPartProducer(plainTextDefinition,
						_documentPartFactory, _reportPartProducerHelper);
					break;

				case ImageDefinitionBase imageDefinition:
					reportPartProducer = new ImagePartProducer(imageDefinition,
						_documentPartFactory, _settingsFacade,
						_reportPartProducerHelper);
					break;

				case RepeatClusterDefinitionBase repeatClusterDefinition:
					// Repeat and plain clusters take the parts creator so that they can build
					// their child definitions recursively.
					reportPartProducer = new RepeatClusterPartProducer(repeatClusterDefinition,
						_documentPartFactory, reportPartsCreator, _settingsFacade,
						_reportPartProducerHelper);
					break;

				case ClusterDefinitionBase clusterDefinition:
					reportPartProducer = new ClusterPartProducer(clusterDefinition,
						reportPartsCreator, _reportPartProducerHelper);
					break;

				// An unknown definition type gives no producer, and the method returns false
				// instead of throwing.
				default:
					reportPartProducer = null;
					break;
			}

			// The return value is true exactly when a producer was assigned in one of the cases
			// above.
			return reportPartProducer != null;
		}
	}
}
