/*
 * Builds the document-part tree for a formatted report by walking its definitions level by level.
 * CreateFormattedReport chooses the rendering mode from the application settings and stores it on
 * the instance. It then asks the factory for the report's top producer and runs it inside a
 * non-responsive scope. CreateClusterPart filters and orders a cluster's child definitions,
 * creates one part per child either in sequence or as parallel tasks, and merges the results
 * through the helper. Each definition gets its own producer, which is disposed after use, and may
 * add one companion part one level deeper. Progress reporting is optional; it is set through
 * SetCalculationProgress and serialized by a lock because parallel tasks report concurrently.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using log4net;
    using NuoGui.DomainModel.Library.ActiveComponent;
    using NuoGui.Presenters.Library.Annotations;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Plugin.Framework;

    /// <summary>
    ///     Creates the report parts that can later be placed inside a report document
    /// </summary>
#pragma warning disable CA1724
    public class ReportPartsCreator
#pragma warning restore CA1724
    {
        #region Constants

        /// <summary>
        /// Level passed to the report's top producer; ProgressSupport counts or advances progress
        /// only for parts at exactly this level, so deeper nesting never moves the progress value.
        /// </summary>
        private const int MainLevel = 1;

        #endregion

        #region Fields

        /// <summary>
        /// Shared by all instances; used to notify the user when parallel creation of a cluster
        /// fails.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ReportPartsCreator));

        private readonly ApplicationSettings _applicationSettings;

        private readonly ReportDefinitionSort _reportDefinitionSort;
        private readonly ProjectVersionReportPartStateFacade _reportPartStateFacade;
        private readonly ReportPartProducerFactory _reportPartProducerFactory;
        private readonly ReportPartProducerHelper _reportPartProducerHelper;
        private readonly ProjectBase _project;
        /// <summary>
        /// Stays null until SetCalculationProgress receives a progress object; every use goes
        /// through the null-conditional operator, so part creation works without progress
        /// reporting.
        /// </summary>
        private ProgressSupport _progressSupport;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ReportPartsCreator"/> class.
        /// </summary>
        public ReportPartsCreator(
            ApplicationSettings applicationSettings,
            ReportDefinitionSort reportDefinitionSort,
            ProjectVersionReportPartStateFacade reportPartStateFacade,
            ReportPartProducerFactory reportPartProducerFactory,
            ReportPartProducerHelper reportPartProducerHelper,
            ProjectBase project)
        {
            this._applicationSettings = applicationSettings;
            this._reportDefinitionSort = reportDefinitionSort;
            this._reportPartStateFacade = reportPartStateFacade;
            this._reportPartProducerFactory = reportPartProducerFactory;
            this._reportPartProducerHelper = reportPartProducerHelper;
            this._project = project;
        }

        // Required for unit testing but should never be used otherwise
        internal ReportPartsCreator()
        {
        }

        #endregion

        #region Properties

        /// <summary>Gets the type of rendering.</summary>
        /// <value>The type of rendering.</value>
        internal virtual RenderingType RenderingType { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        ///     Creates a formatted report part
        /// </summary>
        /// <returns>
        ///     The formatted report part
        /// </returns>
        public virtual (DocumentPartBase Part, bool IsFullReport) CreateFormattedReport(
            FormattedReportDefinitionBase reportDefinition,
            CalculationProcessBase calculationProcess,
            bool forceNotFoundReport)
        {
            // Stored on the instance rather than passed along, so every CreateClusterPart call
            // made while this report is built uses the same mode; a later call to this method
            // replaces it.
            this.RenderingType = this.GetRenderingType(reportDefinition);

            // The scope covers the whole part creation and is disposed even if the producer
            // throws.
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                // The boolean result is not checked; formatted report definitions are expected to
                // yield a FormattedReportPartProducer, and the cast below relies on that.
                this._reportPartProducerFactory.TryCreateReportPartProducer(this, reportDefinition, out var producer);

                var formattedReportPartProducer = producer as FormattedReportPartProducer;
                formattedReportPartProducer.ForceNotFoundReport = forceNotFoundReport;
                var dataContainerContext = this.CreateDataContainerContext(calculationProcess);

                // Index 0 because the report itself is the only part at the main level.
                var part = formattedReportPartProducer.CreatePart(0, dataContainerContext, MainLevel);
                return (part, formattedReportPartProducer.IsFullReport);
            }
        }

        /// <summary>
        /// The context starts from the calculation process and its path is then extended with the
        /// project, so the report's lookups begin below the project.
        /// </summary>
        private DataContainerContext CreateDataContainerContext(CalculationProcessBase calculationProcess)
        {
            return new DataContainerContext(calculationProcess)
                .CloneWithExtendedPath(this._project);
        }

        /// <summary>
        /// With the setting Parallel, every report renders in parallel whatever its definition type
        /// is; with Custom, the runtime type of the definition decides. Any setting value not
        /// listed throws.
        /// </summary>
        internal virtual RenderingType GetRenderingType(FormattedReportDefinitionBase reportDefinition)
        {
            switch (this._applicationSettings.ReportGenerationType)
            {
                // Custom lets the definition's type decide the rendering. The two other
                // settings override it for every report.
                case ReportGenerationType.Custom:
                {
                    var memberType = reportDefinition.GetType();
                    return memberType.GetRenderingType();
                }

                case ReportGenerationType.Sequential:
                    return RenderingType.Sequential;

                case ReportGenerationType.Parallel:
                    return RenderingType.Parallel;

                default:
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.Exception_ValueNotHandled,
                        this._applicationSettings.ReportGenerationType));
            }
        }

        /// <summary>
        ///     Creates a cluster part from the specified cluster definition
        /// </summary>
        public virtual DocumentPartBase CreateClusterPart(ClusterDefinitionBase clusterDefinition, DataContainerContext dataContainerContext, int level)
        {
            if (clusterDefinition == null)
            {
                throw new ArgumentNullException(nameof(clusterDefinition));
            }

            // The children are taken from the cluster before the level is raised, so the filter
            // and the sort see the cluster's own context.
            var definitions = this.GetDefinitions(clusterDefinition, dataContainerContext);
            // Children sit one level below the cluster. For example, a cluster created with level
            // 0 renders its children at level 1 (MainLevel), so they drive the progress; a cluster
            // created with level 1 renders at level 2, which is ignored.
            level++;

            // Only repeat clusters report which data container is being processed; this changes
            // the progress text but not the progress value.
            if (clusterDefinition is RepeatClusterDefinitionBase)
            {
                this.UpdateProgressStateForCurrentContainer(clusterDefinition, dataContainerContext);
            }

            return this.CreateClusterPart(clusterDefinition.Caption, dataContainerContext, level, definitions);
        }

        private void UpdateProgressStateForCurrentContainer(DefinitionBase definition, DataContainerContext dataContainerContext)
        {
            // Uses the innermost container of the context; if there is none, nothing is reported.
            var container = dataContainerContext.GetLastDataContainer<DataContainerBase>();
            if (container != null)
            {
                this._progressSupport?.UpdateProgressState(
                    string.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.DataContainerProgressStateFormat,
                        definition.Caption,
                        container));
            }
        }

        /// <summary>
        /// Keeps only definitions that are shown and visible in the context, then orders them by
        /// the position numbers kept in the state facade. The Where filter is deferred and runs
        /// only when the result is enumerated.
        /// </summary>
        internal virtual IEnumerable<DefinitionBase> GetDefinitions(ClusterDefinitionBase clusterDefinition, DataContainerContext dataContainerContext)
        {
            var definitions = clusterDefinition
                .GetDefinitions()
                .Where(x => this.IsUsed(x, dataContainerContext));

            definitions = this._reportDefinitionSort.GetOrderedDefinitions(definitions, this.GetPositionNumber);

            return definitions;
        }

        private decimal? GetPositionNumber(DefinitionBase definition)
        {
            return this._reportPartStateFacade.GetPositionNumber(definition);
        }

        private DocumentPartBase CreateClusterPart(string clusterDefinitionCaption, DataContainerContext dataContainerContext, int level, IEnumerable<DefinitionBase> definitions)
        {
            // The sequence is materialized once, so progress preparation and rendering see the
            // same definitions and IsUsed is not evaluated again; an existing array is reused as
            // is.
            var definitionsArray = definitions as DefinitionBase[] ?? definitions.ToArray();
            // Must run before any part is created, because UpdateProgress stays silent until
            // ProgressIncrement has been set here.
            this._progressSupport?.PrepareForProgress(level, definitionsArray);

            switch (this.RenderingType)
            {
                case RenderingType.Sequential:
                    return this.CreateClusterPartSequentially(dataContainerContext, level, definitionsArray);

                case RenderingType.Parallel:
                    return this.CreateClusterPartParallel(dataContainerContext, level, definitionsArray, clusterDefinitionCaption);

                default:
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.Exception_ValueNotHandled,
                        this.RenderingType));
            }
        }

        private DocumentPartBase CreateClusterPartSequentially(
            DataContainerContext dataContainerContext,
            int level,
            IEnumerable<DefinitionBase> definitions)
        {
            // The position in the filtered, ordered list becomes the definition index. A
            // definition without a producer contributes a null part.
            var parts = definitions
                .Select((definition, index) => this.CreateDefinitionPart(definition, index, dataContainerContext, level));

            // ToArray forces creation of every part, in order, before they are combined.
            return this._reportPartProducerHelper.CombineParts(parts.ToArray());
        }

        /// <summary>Creates the cluster part in parallel.</summary>
        /// <param name="dataContainerContext">The data container context.</param>
        /// <param name="level">The level.</param>
        /// <param name="definitions">The definitions.</param>
        /// <param name="clusterDefinitionCaption">The cluster definition caption.</param>
        /// <returns>The document part.</returns>
        private DocumentPartBase CreateClusterPartParallel(DataContainerContext dataContainerContext, int level, IEnumerable<DefinitionBase> definitions, string clusterDefinitionCaption)
        {
            // Create the report parts in parallel
            var tasks = definitions
                .Select((definition, index) => Task.Run(() => this.CreateDefinitionPart(definition, index, dataContainerContext, level)));
            // Enumerating the Select inside WhenAll starts one Task.Run per definition. All tasks
            // share the same context, level and creator, and the result array keeps the order of
            // the definitions.
            var task = Task.WhenAll(tasks);

            try
            {
                // We need to wait for the task and don't use ConfigureAwait(false) because we need to keep going
                // in the current thread as there are some other calculations (i.e. creating a document) that are in the
                // SynchronizationContext (at least during unit tests)
                task.Wait();
            }
            catch (AggregateException)
            {
                // A failure in any definition drops the whole cluster: the user is notified with
                // the cluster caption and null is returned instead of the parts that did succeed.
                Logger.NotifyUserFormat(
                    ErrorKey.Presenters_ReportManagerParallelExecutionFailed,
                    clusterDefinitionCaption);
                return null;
            }

            if (task.Status != TaskStatus.RanToCompletion)
            {
                Logger.NotifyUserFormat(
                    ErrorKey.Presenters_ReportManagerParallelExecutionFailed,
                    clusterDefinitionCaption);
            }

            // The parts are combined in definition order, whatever order the tasks finished in.
            return this._reportPartProducerHelper.CombineParts(task.Result);
        }

        /// <summary>
        ///     Produces an <see cref="DocumentPartBase"/> from definition.
        /// </summary>
        /// <param name="definition">The definition.</param>
        /// <param name="definitionIndex">The definition index.</param>
        /// <param name="dataContainerContext">The data container context.</param>
        /// <param name="level">Describes the number of table, cluster, repeat that were traversed</param>
        /// <returns>The document part.</returns>
        public virtual DocumentPartBase CreateDefinitionPart([NotNull] DefinitionBase definition, int definitionIndex, DataContainerContext dataContainerContext, int level)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }

            // Progress advances before the producer is looked up, so a definition counts toward
            // progress even when no producer exists for it.
            this._progressSupport?.UpdateProgress(level, definition.Caption);
            DocumentPartBase documentPart = null;

            // When the factory offers no producer, null is returned and the caller combines it
            // like any other part.
            if (this._reportPartProducerFactory.TryCreateReportPartProducer(this, definition, out var producer))
            {
                documentPart = this.CreateDefinitionPart(definition, definitionIndex, producer, dataContainerContext, level);
            }

            return documentPart;
        }

        /// <summary>
        /// Both conditions must hold; the visibility check runs only when the state facade marks
        /// the definition as shown.
        /// </summary>
        internal virtual bool IsUsed(DefinitionBase definition, DataContainerContext dataContainerContext)
        {
            return this._reportPartStateFacade.GetIsShown(definition)
                && definition.IsVisibleByContext(dataContainerContext);
        }

        /// <summary>
        /// This overload takes ownership of the producer. The finally block disposes it even when
        /// CreatePart throws, and the exception still propagates after disposal.
        /// </summary>
        internal virtual DocumentPartBase CreateDefinitionPart(DefinitionBase definition, int definitionIndex, IReportPartProducer reportPartProducer, DataContainerContext dataContainerContext, int level)
        {
            DocumentPartBase documentPart;
            try
            {
                documentPart = reportPartProducer.CreatePart(definitionIndex, dataContainerContext, level);
            }
            finally
            {
                // Dispose the report part producer so we get all report errors and make sure we don't have any open file handles
                (reportPartProducer as IDisposable)?.Dispose();
            }

            // After the main part, at most one companion part is added one level deeper with index
            // 0. The aggregated-table case is tested first: a definition implementing both
            // interfaces gets only its aggregated table when that table is used, and falls through
            // to the settings case when it is not.
            switch (definition)
            {
                case IAggregatedTableProvider aggregatedTableProvider when this.IsUsed(aggregatedTableProvider.AggregatedTableDefinition, dataContainerContext):
                {
                    var documentPart2 = this.CreateDefinitionPart(aggregatedTableProvider.AggregatedTableDefinition, 0, dataContainerContext, level + 1);
                    // The main part comes first and the companion part follows it in the combined
                    // result.
                    return this._reportPartProducerHelper.CombineParts(documentPart, documentPart2);
                }

                case ISettingsProvider settingsProvider when settingsProvider.TryGetSettingsRenderDefinition(out var renderDefinition):
                {
                    var documentPart2 = this.CreateDefinitionPart(renderDefinition, 0, dataContainerContext, level + 1);
                    return this._reportPartProducerHelper.CombineParts(documentPart, documentPart2);
                }

                default:
                    return documentPart;
            }
        }

        /// <summary>
        ///     Sets the calculation progress.
        /// </summary>
        /// <param name="calculationProgress">The calculation progress.</param>
        public virtual void SetCalculationProgress(CalculationProgress calculationProgress)
        {
            // A null argument turns progress reporting off. Each call builds a new
            // ProgressSupport, so any increment prepared earlier is discarded.
            this._progressSupport = calculationProgress != null ? this.CreateProgressSupport(calculationProgress) : null;
        }

        internal virtual ProgressSupport CreateProgressSupport(CalculationProgress calculationProgress)
        {
            return new ProgressSupport(calculationProgress);
        }
        #endregion

        #region ProgressSupport

        /// <summary>
        /// Wraps a CalculationProgress and serializes all calls to it with a private lock, because
        /// parallel tasks call UpdateProgress from several threads.
        /// </summary>
        internal class ProgressSupport
        {
            #region Fields

            private readonly CalculationProgress _calculationProgress;
            private readonly object _lockObject = new object();

            #endregion

            #region Constructor

            public ProgressSupport(CalculationProgress calculationProgress)
            {
                this._calculationProgress = calculationProgress;
            }

            #endregion

            #region Properties

            /// <summary>
            /// The share of progress added for each main-level definition; it stays 0 until
            /// PrepareForProgress runs.
            /// </summary>
            internal double ProgressIncrement { get; private set; }

            #endregion

            #region Methods

            public virtual void PrepareForProgress(int level, DefinitionBase[] definitions)
            {
                // Only the list of main-level definitions sets the increment, so nested clusters
                // cannot reset it.
                if (level != MainLevel)
                {
                    return;
                }

                lock (this._lockObject)
                {
                    this._calculationProgress.OnceNoProgressIncrement = true;
                    // One extra share is reserved. For example, 3 definitions give 1/4 = 0.25
                    // each, so the definitions add up to 0.75; an empty array gives 1 but produces
                    // no updates. The divisor is never zero.
                    this.ProgressIncrement = 1d / (definitions.Length + 1);
                }
            }

            public virtual void UpdateProgress(int level, string progressState)
            {
                // Does nothing for nested levels, or before PrepareForProgress has set a positive
                // increment.
                if (level != MainLevel || this.ProgressIncrement <= 0)
                {
                    return;
                }

                lock (this._lockObject)
                {
                    this._calculationProgress.ReportProgress(this.ProgressIncrement, string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReportProgressStateFormat, progressState));
                }
            }

            public virtual void UpdateProgressState(string progressState)
            {
                lock (this._lockObject)
                {
                    // A zero increment changes only the displayed state text, not the progress
                    // value.
                    this._calculationProgress.ReportProgress(0, string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReportProgressStateFormat, progressState));
                }
            }

            #endregion
        }

        #endregion
    }
}
