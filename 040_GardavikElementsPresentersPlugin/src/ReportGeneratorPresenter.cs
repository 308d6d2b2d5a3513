/*
 * Builds the text of a formatted report for a calculation process and keeps it in the data
 * container. ReportPartsCreator produces the document part and reports whether it is a full
 * report, and the part's document text becomes a ReportTextResults. The result is stored through
 * DataContainerFacade under the TypeId of the definition's ReportTextResultsDefinition.
 * CreateReport always rebuilds and overwrites the stored result. GetReportAsDocx reuses a stored
 * result when there is one, and otherwise builds, stores and returns a new one.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	///<summary><para> Generates all the parts (that is lines and pages) of a report. </para></summary>
	public class ReportGeneratorPresenter : Presenter<IReportGeneratorView>
	{
		/// <summary>
		/// Holds the report text results: SetData writes them and GetData reads them back by type
		/// id.
		/// </summary>
		private readonly DataContainerFacade _dataContainerFacade;
		private readonly ReportPartsCreator _reportPartsCreator;

		///<summary><para> Initializes a new instance of the <see cref="ReportGeneratorPresenter"/> class. </para></summary>
		/// <param name="view"> The view<see cref="IReportGeneratorView"/>. </param>
		/// <param name="dataContainerFacade"> The dataContainerFacade<see cref="DataContainerFacade"/>. </param>
		/// <param name="reportPartsCreator"> The reportPartsCreator. </param>
		public ReportGeneratorPresenter(IReportGeneratorView view,
			DataContainerFacade dataContainerFacade,
			ReportPartsCreator reportPartsCreator) : base(view)
		{
			_dataContainerFacade = dataContainerFacade;
			_reportPartsCreator = reportPartsCreator;
		}

		/// <summary>
		///<para> Prevents a default instance of the <see cref="ReportGeneratorPresenter"/> class from being created. Required for
		/// unit testing</para>
		///</summary>
		internal ReportGeneratorPresenter() : base((IReportGeneratorView)null) { }

		///<summary><para> The InitView . </para></summary>
		public override void InitView()
		{
			ValidateNonDisposedState();
		}

		/// <summary>
		/// The result is stored before it is returned, so a later GetReportAsDocx finds it instead
		/// of building its own.
		/// </summary>
		public virtual ReportTextResults CreateReport(
			FormattedReportWithTextResultsDefinition reportDefinition, CalculationProcessBase calculationProcess)
		{
			var reportTextResults = CreateReportResults(reportDefinition, calculationProcess, false);
			StoreReportResults(reportDefinition, reportTextResults, calculationProcess);
			return reportTextResults;
		}

		internal virtual ReportTextResults CreateReportResults(FormattedReportDefinitionBase reportDefinition,
			CalculationProcessBase calculationProcess, bool forceNotFoundReport)
		{
			// The producer gives both the document part and the full-report flag; only the flag
			// and the part's document text are kept.
			var (documentPartBase, isFullReport) = _reportPartsCreator.CreateFormattedReport(reportDefinition, calculationProcess, forceNotFoundReport);
			var result = new ReportTextResults
			{
				IsFullReport = isFullReport,
				Text = documentPartBase.GetDocumentText()
			};
			return result;
		}

		internal virtual void StoreReportResults(FormattedReportWithTextResultsDefinition reportDefinition,
			ReportTextResults reportTextResults, CalculationProcessBase calculationProcess)
		{
			var reportWithTextResultsType = reportDefinition.ReportTextResultsDefinition;
			// The cast requires the concrete CalculationProcess type, because the variant for the
			// stored data comes from it; any other subclass throws InvalidCastException.
			var process = (CalculationProcess)calculationProcess;
			// The write is keyed by type id and variant, while TryGetReportResults reads by type
			// id alone.
			_dataContainerFacade.SetData(reportWithTextResultsType.TypeId, process.Variant, reportTextResults);
		}

		internal virtual bool TryGetReportResults(FormattedReportWithTextResultsDefinition reportDefinition, out ReportTextResults reportTextResults)
		{
			var reportWithTextResultsType = reportDefinition.ReportTextResultsDefinition;
			// A missing entry casts to null, which makes the method return false.
			reportTextResults = (ReportTextResults)_dataContainerFacade.GetData(reportWithTextResultsType.TypeId);
			return reportTextResults != null;
		}

		///<summary><para> The GetReportAsDocx. </para></summary>
		/// <param name="reportDefinition"> The reportDefinition<see cref="FormattedReportWithTextResultsDefinition"/>. </param>
		/// <returns> The <see cref="ReportTextResults"/>. </returns>
		[SuppressMessage("Microsoft.Design",
			"CA1024:UsePropertiesWhereAppropriate",
			Justification = "Successive calls might give different results")]
		public virtual ReportTextResults GetReportAsDocx(FormattedReportWithTextResultsDefinition reportDefinition)
		{
			var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
			var projectVersion = projectManager.CurrentProjectVersion;
			var currentVariant = projectVersion.CurrentVariant;
			// The process is built for the current variant of the current project version and is
			// disposed when the using block ends.
			using (var calculationProcess = new CalculationProcess(null, currentVariant, null, projectVersion))
			{
				if (!TryGetReportResults(reportDefinition, out var reportTextResults))
				{
					// If nothing is stored yet, the report is built with forceNotFoundReport set
					// to true and stored, so later calls read the stored copy.
					reportTextResults = CreateReportResults(reportDefinition, calculationProcess, true);
					StoreReportResults(reportDefinition, reportTextResults, calculationProcess);
				}

				return reportTextResults;
			}
		}
	}
}
