using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Builds a report part made of a heading, a cover section of general project data and the
	/// report's optional cluster. When there are no results, or the report cannot be built, it
	/// builds a short heading with a message instead.
	/// </summary>
	public class FormattedReportPartProducer : IReportPartProducer
	{
		private readonly FormattedReportDefinitionBase _formattedReportDefinition;
		private readonly ReportDefinitionFilter _reportDefinitionFilter;
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly IImageProducerFactory _imageProducerFactory;
		private readonly ImageSupport _imageSupport;
		private readonly Project _project;
		private readonly ApplicationSettings _applicationSettings;
		private readonly UserSettings _userSettings;
		private readonly ReportPartProducerHelper _reportPartProducerHelper;
		private readonly ReportPartsCreator _reportPartsCreator;

		/// <summary>
		///<para> Initializes a new instance of the <see cref="FormattedReportPartProducer"/> class. </para>
		///</summary>
		/// <param name="formattedReportDefinition"> The formattedReportDefinition<see cref="FormattedReportDefinitionBase"/>.
		///</param>
		/// <param name="reportDefinitionFilter"> The reportDefinitionFilter<see cref="ReportDefinitionFilter"/>. </param>
		/// <param name="documentPartFactory"> The documentPartFactory<see cref="IDocumentPartFactory"/>. </param>
		/// <param name="imageProducerFactory"> The imageProducerFactory<see cref="IImageProducerFactory"/>. </param>
		/// <param name="imageSupport"> The imageSupport<see cref="ImageSupport"/>. </param>
		/// <param name="project"> The project<see cref="Project"/>. </param>
		/// <param name="applicationSettings"> The applicationSettings<see cref="ApplicationSettings"/>. </param>
		/// <param name="userSettings"> The userSettings<see cref="UserSettings"/>. </param>
		/// <param name="reportPartProducerHelper"> The reportPartProducerHelper<see cref="ReportPartProducerHelper"/>. </param>
		/// <param name="reportPartsCreator"> The reportPartsCreator<see cref="ReportPartsCreator"/>. </param>
		public FormattedReportPartProducer(
			FormattedReportDefinitionBase formattedReportDefinition,
			ReportDefinitionFilter reportDefinitionFilter,
			IDocumentPartFactory documentPartFactory,
			IImageProducerFactory imageProducerFactory,
			ImageSupport imageSupport,
			Project project,
			ApplicationSettings applicationSettings,
			UserSettings userSettings,
			ReportPartProducerHelper reportPartProducerHelper,
			ReportPartsCreator reportPartsCreator)
		{
			_formattedReportDefinition = formattedReportDefinition;
			_reportDefinitionFilter = reportDefinitionFilter;
			_documentPartFactory = documentPartFactory;
			_imageProducerFactory = imageProducerFactory;
			_imageSupport = imageSupport;
			_project = project;
			_applicationSettings = applicationSettings;
			_userSettings = userSettings;
			_reportPartProducerHelper = reportPartProducerHelper;
			_reportPartsCreator = reportPartsCreator;
		}

		/// <summary>
		///<para> Prevents a default instance of the <see cref="FormattedReportPartProducer"/> class from being created. Required
		/// for mocking </para>
		///</summary>
		internal FormattedReportPartProducer() { }

		/// <summary>
		///<para> Gets or sets a value indicating whether ForceNotFoundReport. </para>
		///</summary>
		public virtual bool ForceNotFoundReport { get; set; }

		/// <summary>
		///<para> The CreatePart. </para>
		///</summary>
		/// <param name="definitionIndex"> The definitionIndex<see cref="int"/>. </param>
		/// <param name="dataContainerContext"> The dataContainerContext<see cref="DataContainerContext"/>. </param>
		/// <param name="level"> The level<see cref="int"/>. </param>
		/// <returns> The <see cref="DocumentPartBase"/>. </returns>
		public virtual DocumentPartBase CreatePart(int definitionIndex, DataContainerContext dataContainerContext, int level)
		{
			// The context is checked here because its CalculationProcess is read by
			// GetModule(...).HasResults just below.
			if (dataContainerContext == null)
			{
				throw new ArgumentNullException("dataContainerContext");
			}

			DocumentPartBase documentPartBase;
			// GetModule uses Single(), so the filter must return exactly one container for this
			// definition, otherwise this line throws. ForceNotFoundReport skips the results check
			// and always produces the "output not found" part.
			if (!ForceNotFoundReport && GetModule(_formattedReportDefinition).HasResults(dataContainerContext.CalculationProcess))
			{
				try
				{
					documentPartBase = CreateReportPart(definitionIndex, dataContainerContext, level);
				}
				catch (TargetInvocationException)
				{
					documentPartBase = CreateInfoPart(Resources.FormattedReportPresenter_OutputNotValid, definitionIndex, level);
				}
			}
			else
			{
				return CreateInfoPart(Resources.FormattedReportPresenter_OutputNotFound, definitionIndex, level);
			}

			return documentPartBase;
		}

		/// <summary>
		///<para> Gets a value indicating whether IsFullReport. </para>
		///</summary>
		public virtual bool IsFullReport { get; private set; }

		/// <summary>
		///<para> Creates the Report as a document part. </para>
		///</summary>
		/// <param name="definitionIndex"> The definitionIndex<see cref="int"/>. </param>
		/// <param name="dataContainerContext"> The dataContainerContext<see cref="DataContainerContext"/>. </param>
		/// <param name="level"> The level<see cref="int"/>. </param>
		/// <returns> The <see cref="DocumentPartBase"/>. </returns>
		private DocumentPartBase CreateReportPart(int definitionIndex, DataContainerContext dataContainerContext, int level)
		{
			// The flag is set before the parts are built, so it stays true even if a
			// TargetInvocationException then sends CreatePart to the info part path.
			// CreateInfoPart resets it to false in that case.
			IsFullReport = true;

			var headerPart = _reportPartProducerHelper.CreateHeading(_formattedReportDefinition, definitionIndex, level);
			var generalDataPart = CreateGeneralDataPart(dataContainerContext);
			var clusterPart = CreateClusterPart(definitionIndex, dataContainerContext, level);
			// clusterPart may be null when the definition has no cluster, so CombineParts receives
			// a null part in that case.
			var documentPart = _reportPartProducerHelper.CombineParts(headerPart, generalDataPart, clusterPart);

			return documentPart;
		}

		/// <summary>
		///<para> Creates the ClusterPart as a document part. </para>
		///</summary>
		/// <param name="definitionIndex"> The definitionIndex<see cref="int"/>. </param>
		/// <param name="dataContainerContext"> The dataContainerContext<see cref="DataContainerContext"/>. </param>
		/// <param name="level"> The level<see cref="int"/>. </param>
		/// <returns> The <see cref="DocumentPartBase"/>. </returns>
		internal virtual DocumentPartBase CreateClusterPart(int definitionIndex,
			DataContainerContext dataContainerContext, int level)
		{
			var clusterDefinition = _formattedReportDefinition.ClusterDefinition;
			if (clusterDefinition == null)
			{
				return null;
			}

			// The level is lowered by one before the cluster is built, so the cluster's parts sit
			// one level away from this report's heading.
			level--;
			return _reportPartsCreator.CreateDefinitionPart(clusterDefinition, definitionIndex, dataContainerContext, level);
		}

		/// <summary>
		///<para> Creates the info part, containing a heading and a message, as a document part. </para>
		///</summary>
		/// <param name="message"> The message<see cref="string"/>. </param>
		/// <param name="definitionIndex"> The definitionIndex<see cref="int"/>. </param>
		/// <param name="level"> The level<see cref="int"/>. </param>
		/// <returns> The <see cref="DocumentPartBase"/>. </returns>
		private DocumentPartBase CreateInfoPart(string message, int definitionIndex, int level)
		{
			// Marks the result as a message-only report for callers that read IsFullReport.
			IsFullReport = false;

			var headerPart = _reportPartProducerHelper.CreateHeading(_formattedReportDefinition, definitionIndex, level,
				Resources.MessageHeading);
			var messagePart = _documentPartFactory.CreatePlainText(message);
			var documentPart = _reportPartProducerHelper.CombineParts(headerPart, messagePart);

			return documentPart;
		}

		private static string GetModuleVersion(FormattedReportDefinitionBase reportDefinition,
			ModuleBase module, DataContainerContext dataContainerContext)
		{
			// The version comes from the first available source: the definition's own Version,
			// then the stored VersionResult, then the "left blank" text.
			return reportDefinition.Version
				   ?? GetModuleVersionFromResult(module, dataContainerContext)
				   ?? Resources.Report_LeftBlank;
		}

		private static string GetModuleVersionFromResult(ModuleBase module, DataContainerContext dataContainerContext)
		{
			// Only the first VersionResultDefinitionBase of the module is used. A module with none
			// returns null, and the caller falls back to the blank text.
			var versionResultType = module.ResultDefinitions.OfType<VersionResultDefinitionBase>().FirstOrDefault();
			if (versionResultType != null)
			{
				var versionResult = (VersionResult)module.Host.Project.GetResultData(versionResultType,
					dataContainerContext.CalculationProcess);

				if (versionResult != null)
				{
					return versionResult.CalculationVersion;
				}
			}

			return null;
		}

		private static string GetProjectNumber(string projectReferenceNumber)
		{
			// Both null and empty reference numbers become the "left blank" text.
			if (!string.IsNullOrEmpty(projectReferenceNumber))
			{
				return projectReferenceNumber;
			}

			return Resources.Report_LeftBlank;
		}

		//<summary><para> The GetDescription. </para></summary>
		//<returns> The <see cref="string"/>. </returns>
		private string GetDescription(DataContainerContext dataContainerContext)
		{
			var calculationProcess = (CalculationProcess)(dataContainerContext.CalculationProcess);

			// When the version has more than one variant, the variant name replaces the project
			// description so that the reports can be told apart.
			if (_project.CurrentProjectVersion.Variants.Count > 1)
			{
				return String.Format(CultureInfo.CurrentCulture, Resources.Report_VariantNameFormat,
					calculationProcess.Variant.Name);
			}

			return _project.Description;
		}

		private string ProjectFileName
		{
			get
			{
				var result = Path.GetFileName(_userSettings.CurrentProject);

				return result;
			}
		}

		//<summary><para> The CreateGeneralDataPart. </para></summary>
		/// <param name="dataContainerContext"> The dataContainerContext<see cref="DataContainerContext"/>. </param>
		/// <returns> The <see cref="DocumentPartBase"/>. </returns>
		internal virtual DocumentPartBase CreateGeneralDataPart(DataContainerContext dataContainerContext)
		{
			var process = (CalculationProcess)dataContainerContext.CalculationProcess;
			var module = GetModule(_formattedReportDefinition);
			var calculationDefinition = module.CalculationDefinition;
			// CalculationTime.Value throws if the variant has no stored calculation time for this
			// module's calculation definition.
			var calculationTime = _project.CurrentProjectVersion
				.GetVariantCalculationInfo(calculationDefinition.TypeId, process.Variant).CalculationTime.Value;

			var projectData = _project.ProjectData;
			var projectImageProducer = _imageProducerFactory.CreateProjectImageProducer();
			var (projectImage, projectImageWidthInPoints) = GetResizedProjectImage(projectImageProducer);
			// Consultant and Principal must not be null here. Their logos may be null, and then
			// they yield a null image with width 0.
			var (logoConsultant, logoConsultantImageWidthInPoints) = GetResizedLogo(projectData.Consultant.CompanyLogo);
			var (logoPrincipal, logoPrincipalImageWidthInPoints) = GetResizedLogo(projectData.Principal.CompanyLogo);

			var generalReportData = new GeneralReportData
			{
				ElementsVersion = _applicationSettings.AppVersion,
				ModuleShortName = _formattedReportDefinition.ModuleShortName,
				ModuleLongName = _formattedReportDefinition.ModuleLongName,
				ModuleVersion = GetModuleVersion(_formattedReportDefinition, module, dataContainerContext),
				ProjectFileName = ProjectFileName,
				ProjectName = _project.Name,
				ProjectNumber = GetProjectNumber(projectData.ReferenceNumber),
				ProjectDescription = GetDescription(dataContainerContext),
				CalculationDate = calculationTime,
				CalculationTime = calculationTime,
				LogoConsultant = logoConsultant,
				LogoPrincipal = logoPrincipal,
				ProjectImage = projectImage
			};

			// The images are disposed right after the formatted text is created. This relies on
			// CreateFormattedText having finished using them by the time it returns.
			var generalDataPart = CreateGeneralReportDataPart(generalReportData, logoConsultantImageWidthInPoints,
				logoPrincipalImageWidthInPoints, projectImageWidthInPoints);
			projectImage?.Dispose();
			logoConsultant?.Dispose();
			logoPrincipal?.Dispose();
			return generalDataPart;
		}

		internal virtual (Image resizedLogo, double widthInPoints) GetResizedLogo(Image logo)
		{
			if (logo == null)
			{
				return (null, 0);
			}
			// The maximum box is given in points and converted to pixels for resizing. The
			// resulting width is converted back to points for the template.
			var maximumFrontPageLogoWidthInPixels = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.MaximumFrontPageLogoWidth);
			var maximumFrontPageLogoHeightInPixels = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.MaximumFrontPageLogoHeight);
			var resizedLogo = _imageSupport.ResizeImageWithinBox(logo, maximumFrontPageLogoWidthInPixels, maximumFrontPageLogoHeightInPixels, true);
			// A null resize result gives a width of 0 points.
			var resizedLogoWidthInPoints = resizedLogo != null ? _documentPartFactory.ConvertPixelToPoint(resizedLogo.Width) : 0d;

			return (resizedLogo, resizedLogoWidthInPoints);
		}

		internal virtual (Image image, double widthInPoints) GetResizedProjectImage([NotNull] IImageProducer projectImageProducer)
		{
			if (projectImageProducer == null)
			{
				throw new ArgumentNullException(nameof(projectImageProducer));
			}

			// The project image may be as wide as the text body, and its height is capped by
			// MaximumFrontPageImageHeight.
			var imageWidthInPixels = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.TextBodyWidth);
			var imageHeightInPixels = _documentPartFactory.ConvertPointToPixel(_documentPartFactory.MaximumFrontPageImageHeight);
			var image = projectImageProducer.CreateImage(imageWidthInPixels, imageHeightInPixels);
			var imageWidthInPoints = image != null ? _documentPartFactory.ConvertPixelToPoint(image.Width) : 0d;

			return (image, imageWidthInPoints);
		}

		internal virtual DocumentPartBase CreateGeneralReportDataPart(GeneralReportData generalReportData, double logoConsultantImageWidthInPoint, double logoPrincipalImageWidthInPoint, double projectImageWidthInPoint)
		{
			var formattedReportTemplate = _documentPartFactory.GetFormattedReportTemplate();
			// These keys must match the image field names of GeneralReportData that the template
			// uses: LogoConsultant, LogoPrincipal and ProjectImage.
			var imageWidthsInPoints = new Dictionary<string, double>
			{
				{"LogoConsultant", logoConsultantImageWidthInPoint},
				{"LogoPrincipal", logoPrincipalImageWidthInPoint},
				{"ProjectImage", projectImageWidthInPoint}
			};

			var generalDataPart = _documentPartFactory
				.CreateFormattedText(formattedReportTemplate, generalReportData, null, null, imageWidthsInPoints);

			return generalDataPart;
		}

		//<summary><para> The GetModule. </para></summary>
		/// <param name="reportDefinition"> The reportDefinition<see cref="FormattedReportDefinitionBase"/>. </param>
		/// <returns> The <see cref="ModuleBase"/>. </returns>
		private ModuleBase GetModule(FormattedReportDefinitionBase reportDefinition)
		{
			var module = _reportDefinitionFilter.GetContainers(reportDefinition).Single();

			return module;
		}
	}
}
