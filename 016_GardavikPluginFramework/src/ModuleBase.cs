namespace Gardavik.Plugin.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Represents a GARDAVIK module.
    /// </summary>
    public abstract class ModuleBase : IFrameworkObject
    {
        /// <summary>
        /// Filled lazily on the first read of TypeName and reused afterwards, so the name is
        /// resolved at most once per instance.
        /// </summary>
        private string _typeName;

        /// <summary>
        /// Raised when a module dialog should be shown.
        /// </summary>
        public event EventHandler<ModuleDialogEventArgs> ShowDialogRequested;

        /// <summary>
        /// Stays Guid.Empty when the type carries no GUID attribute; TypeId then falls back to the
        /// non-caching lookup on every read.
        /// </summary>
        private readonly Guid _typeId;

        /// <summary>
        /// Initializes an instance of <see cref="ModuleBase"/>
        /// </summary>
        protected ModuleBase()
        {
            // NOTE: By calling GetGuid and GetTypeName in constructors of concrete modules, clever modules may be build
            // that behave differently across subsequent calls. This is wrong and should not be done. TypeId and TypeName
            // should represent a static value that is stable across subsequent calls.
            // We therefore choose to cache the values. This is also more performance efficient.
            TypeAttributeRetriever.TryGetGuid(GetType(), out _typeId);

            // The trace source is keyed by the concrete type's full name and the cached GUID, so
            // it has to be built after the GUID lookup above.
            Logger = new ModuleTraceSource(GetType().FullName, _typeId);

            // Every definition collection starts empty and is never replaced, so derived
            // constructors and the GetOrCreate helpers can add to them right away.
            ToolDefinitions = new Collection<ToolDefinition>();
            GroupDefinitions = new Collection<GroupDefinitionBase>();
            AspectDefinitions = new Collection<AspectDefinitionBase>();
            ReportDefinitions = new Collection<ReportDefinitionBase>();
            ResultDefinitions = new Collection<ResultDefinitionBase>();
            TableDefinitions = new Collection<TableDefinitionBase>();
            FlowVisualizationDefinitions = new Collection<FlowVisualizationDefinitionBase>();
            ClusterDefinitions = new Collection<ClusterDefinitionBase>();
            ActionDefinitions = new Collection<ActionDefinitionBase>();
            SettingsDefinitions = new Collection<SettingsDefinitionBase>();
        }

        /// <summary>
        ///     Gets the logger.
        /// </summary>
        public ModuleTraceSource Logger { get; }

        /// <summary>
        /// Gets the (static) unique identifier of the module type.
        /// </summary>
        public virtual Guid TypeId => _typeId != Guid.Empty ? _typeId : TypeAttributeRetriever.GetGuid(GetType());

        /// <summary>
        /// Gets the (static) name of the module type.
        /// </summary>
        public string TypeName => _typeName ?? (_typeName = GetTypeName(GetType()));

        /// <summary>
        /// Resolves the display name of a module type: the attribute value when one is present,
        /// otherwise the plain CLR type name.
        /// </summary>
        internal static string GetTypeName(Type moduleType)
        {
            // Null is rejected before the type check so the caller gets the more specific
            // exception.
            if (moduleType == null) throw new ArgumentNullException(nameof(moduleType));

            // Only module types are accepted here; any other type is rejected even if it carries a
            // name attribute.
            if (!typeof(ModuleBase).IsAssignableFrom(moduleType))
            {
                throw new ArgumentException(string.Format(
                    CultureInfo.InvariantCulture,
                    "Type [{0}] is not inherited from [{1}] ",
                    moduleType,
                    typeof(ModuleBase)));
            }

            if (!TypeAttributeRetriever.TryGetTypeName(moduleType, out string name))
            {
                // Without a name attribute the short type name is used, without namespace, so two
                // modules in different namespaces can end up with the same name.
                name = moduleType.Name;
            }

            return name;
        }

        /// <summary>
        /// Raises the <see cref="ShowDialogRequested"/> event.
        /// </summary>
        /// <param name="eventArgs"></param>
        /// <returns>Whether an event handler has been attached to the event.</returns>
        protected virtual bool OnShowDialogRequested(ModuleDialogEventArgs eventArgs)
        {
            // The handler is copied to a local first so that unsubscribing on another thread
            // between the null check and the call can't cause a NullReferenceException.
            var eventHandler = ShowDialogRequested;
            eventHandler?.Invoke(this, eventArgs);
            // A false return tells the caller that nobody was listening, so no dialog was shown
            // and the Result on the arguments is still its default.
            return (eventHandler != null);
        }

        /// <summary>
        /// Stays null until Init runs; GetExternalDefinition depends on Init having been called
        /// first.
        /// </summary>
        internal ReadOnlyObservableCollection<DefinitionBase> ExternalDefinitions { get; private set; }

        /// <summary>
        /// A method rather than a property because each call may build a different sequence.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Return values might differ in subsequent calls.")]
        public abstract IEnumerable<DefinitionBase> GetExposedDefinitions();

        /// <summary>
        /// The host uses these types to decide which definitions from other modules are passed to
        /// Init.
        /// </summary>
        public abstract IEnumerable<Type> RequiredExternalDefinitionTypes { get; }

        /// <summary>
        /// Called just before any of the modules' definitions is requested.
        /// </summary>
        /// <param name="externalDefinitions"></param>
        public virtual void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            // The collection is stored by reference, so changes the host makes to it later show up
            // here.
            ExternalDefinitions = externalDefinitions;
        }

        /// <summary>
        /// Perform a definition level validation.
        /// </summary>
        /// <exception cref="GardavikException">When module definitions are missing or overlap</exception>
        public virtual void Validate()
        {
            // Duplicate checks run per collection, so the same definition placed in two different
            // collections is not caught by this check.
            ValidateSinglePresence(GroupDefinitions);
            ValidateSinglePresence(AspectDefinitions);
            ValidateSinglePresence(ResultDefinitions);
            ValidateSinglePresence(ReportDefinitions);
            ValidateSinglePresence(TableDefinitions);
            // Table, flow view, cluster and action checks each come right after the duplicate
            // check of their own collection, so duplicates are reported before any per-definition
            // error.
            ValidateTableDefinitions();
            ValidateSinglePresence(FlowVisualizationDefinitions);
            ValidateFlowVisualizationDefinitions();
            ValidateSinglePresence(ClusterDefinitions);
            // Cluster checks depend on the group, aspect, report, result, table and flow
            // collections, which were already checked above.
            ValidateClusterDefinitions();
            ValidateActionDefinitions();
            ValidateSinglePresence(SettingsDefinitions);
        }

        /// <summary>
        /// Ensures one of each typed definition is present.
        /// </summary>
        /// <exception cref="GardavikException">When multiple definitions of the same type are present</exception>
        protected virtual void ValidateSinglePresence<TDefinition>(IEnumerable<TDefinition> definitions)
                   where TDefinition : DefinitionBase
        {
            // Grouping goes by the definition's own Equals and GetHashCode, so what counts as a
            // duplicate depends on how DefinitionBase defines equality. An empty sequence passes.
            var duplicateDefinitions = (from def in definitions
                                        group def by def
                                            into g
                                        where g.Count() > 1
                                        select g.Key).ToArray();

            // Every duplicate is listed in one exception rather than stopping at the first one
            // found.
            if (duplicateDefinitions.Any())
            {
                var stringBuilder = new StringBuilder();
                foreach (var definition in duplicateDefinitions)
                {
                    // Each entry shows caption and TypeId, so the message can name definitions
                    // whose captions are the same.
                    stringBuilder.AppendFormat(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.Validate_DefinitionAsString,
                        definition.Caption,
                        definition.TypeId);
                }

                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.ModuleBase_Validate_ModuleContainsDuplicateDefinitions,
                    TypeName,
                    TypeId,
                    stringBuilder));
            }
        }

        /// <summary>
        /// Ensures the subset definitions are contained in the all definitions.
        /// </summary>
        /// <exception cref="GardavikException">When definitions are missing</exception>
        protected virtual void ValidateContainment<TDefinition1, TDefinition2>(IEnumerable<TDefinition1> subset, IEnumerable<TDefinition2> all)
                   where TDefinition1 : DefinitionBase
                   where TDefinition2 : TDefinition1
        {
            // Only members of the subset that are of the collection's element type are checked, so
            // one mixed cluster list can be checked against each typed collection in turn. Except
            // also drops repeats, so each missing definition is listed once.
            var missingDefinitions = subset.OfType<TDefinition2>().Except(all).ToArray();

            if (missingDefinitions.Any())
            {
                var stringBuilder = new StringBuilder();
                foreach (var definition in missingDefinitions)
                {
                    stringBuilder.AppendFormat(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.Validate_DefinitionAsString,
                        definition.Caption,
                        definition.TypeId);
                }

                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.ModuleBase_Validate_ModuleMissesDefinitions,
                    TypeName,
                    TypeId,
                    stringBuilder));
            }
        }

        /// <summary>
        /// Performs definition level validation of table definitions.
        /// </summary>
        protected virtual void ValidateTableDefinitions()
        {
            foreach (var tableDefinition in TableDefinitions)
            {
                // Each table checks its own contents; the first failure throws and the later
                // tables are not checked.
                tableDefinition.Validate();
            }
        }

        /// <summary>
        /// Performs definition level validation of flow visualization definitions.
        /// </summary>
        protected virtual void ValidateFlowVisualizationDefinitions()
        {
            foreach (var flowVisualizationDefinition in FlowVisualizationDefinitions)
            {
                flowVisualizationDefinition.Validate();
            }
        }

        /// <summary>
        /// Performs definition level validation of clusters.
        /// </summary>
        protected virtual void ValidateClusterDefinitions()
        {
            foreach (var clusterDefinition in ClusterDefinitions)
            {
                // The cluster's own check runs before the containment checks, so an inconsistent
                // cluster is reported before any missing members.
                clusterDefinition.Validate();

                // GetDefinitions is called once per check; if it builds a new sequence each time,
                // the checks may not all see the same members.
                ValidateContainment(clusterDefinition.GetDefinitions(), GroupDefinitions);
                ValidateContainment(clusterDefinition.GetDefinitions(), AspectDefinitions);
                ValidateContainment(clusterDefinition.GetDefinitions(), ReportDefinitions);
                ValidateContainment(clusterDefinition.GetDefinitions(), ResultDefinitions);
                ValidateContainment(clusterDefinition.GetDefinitions(), TableDefinitions);
                ValidateContainment(clusterDefinition.GetDefinitions(), FlowVisualizationDefinitions);

                // Blocks clusters from being members of another cluster; a cluster that lists
                // itself would also fail here.
                ValidateNoOverlap(clusterDefinition.GetDefinitions(), ClusterDefinitions);
            }
        }

        /// <summary>
        /// Action definitions are validated one by one, but unlike the other collections they get
        /// no duplicate check in Validate.
        /// </summary>
        protected virtual void ValidateActionDefinitions()
        {
            foreach (var actionDefinition in ActionDefinitions)
            {
                actionDefinition.Validate();
            }
        }

        /// <summary>
        /// Ensures the definitions don't overlap.
        /// </summary>
        /// <exception cref="GardavikException">When overlapping definitions are found.</exception>
        protected virtual void ValidateNoOverlap<TDefinition>(IEnumerable<TDefinition> definitions1, IEnumerable<TDefinition> definitions2)
                   where TDefinition : DefinitionBase
        {
            // Intersect relies on DefinitionBase equality and returns each overlapping definition
            // once, even if it appears several times.
            var overlappingDefinitions = definitions1.Intersect(definitions2).ToArray();
            if (overlappingDefinitions.Any())
            {
                var stringBuilder = new StringBuilder();
                foreach (var definition in overlappingDefinitions)
                {
                    stringBuilder.AppendFormat(
                        CultureInfo.CurrentCulture,
                        Properties.Resources.Validate_DefinitionAsString,
                        definition.Caption,
                        definition.TypeId);
                }

                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.ModuleBase_Validate_ModuleContainsOverlappingDefinitions,
                    TypeName,
                    TypeId,
                    stringBuilder));
            }
        }

        /// <summary>
        /// Gets the (static) collection of tool definitions.
        /// </summary>
        public virtual ICollection<ToolDefinition> ToolDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of group definitions
        /// </summary>
        public virtual ICollection<GroupDefinitionBase> GroupDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of aspect definitions.
        /// </summary>
        public virtual ICollection<AspectDefinitionBase> AspectDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of default report definitions.
        /// </summary>
        public virtual ICollection<ReportDefinitionBase> ReportDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of result definitions.
        /// </summary>
        public virtual ICollection<ResultDefinitionBase> ResultDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of table definitions.
        /// </summary>
        public virtual ICollection<TableDefinitionBase> TableDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of flow visualization definitions.
        /// </summary>
        public virtual ICollection<FlowVisualizationDefinitionBase> FlowVisualizationDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of cluster definitions.
        /// </summary>
        public virtual ICollection<ClusterDefinitionBase> ClusterDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of action definitions.
        /// </summary>
        public virtual ICollection<ActionDefinitionBase> ActionDefinitions { get; }

        /// <summary>
        /// Gets the (static) collection of settings definitions.
        /// </summary>
        public virtual ICollection<SettingsDefinitionBase> SettingsDefinitions { get; }

        /// <summary>
        /// The default report definition of the module.
        /// </summary>
        /// <remarks>
        /// Note: The default report MUST be solely of instance of the module.
        /// </remarks>
        public abstract ReportDefinitionBase DefaultReportDefinition { get; }

        /// <summary> Gets or sets a reference to the host hosting the module. </summary>
        /// <remarks> Host can have multiple listeners. </remarks>
        public virtual HostBase Host { get; set; }

        /// <summary>
        /// The calculation definition controlling calculation and module state.
        /// </summary>
        public abstract CalculationDefinitionBase CalculationDefinition { get; }

        /// <summary> Determines if results are present for this module. </summary>
        /// <param name="calculationProcess"></param>
        /// <returns> True if results are present for this module. </returns>
        public virtual bool HasResults(CalculationProcessBase calculationProcess)
        {
            // Throws a NullReferenceException if Host has not been set; results live in the host's
            // containers, not in the module.
            return Host.HasResults(ResultDefinitions, calculationProcess);
        }

        /// <summary> Clears results of the module. </summary>
        /// <param name="calculationProgress"></param>
        /// <param name="calculationProcess"></param>
        public virtual void ClearResults(CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
        {
            // Only results of this module's own ResultDefinitions are cleared; other modules' data
            // in the same containers is left alone.
            Host.ClearResults(ResultDefinitions, calculationProgress, calculationProcess);
        }

        /// <summary>
        /// Stores every formatted report among ReportDefinitions; plain report definitions are
        /// skipped.
        /// </summary>
        public virtual void StoreFormattedReports(CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
        {
            StoreFormattedReports(ReportDefinitions, calculationProgress, calculationProcess);
        }

        protected void StoreFormattedReports(
            IEnumerable<ReportDefinitionBase> reportDefinitions, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
        {
            if (reportDefinitions == null)
            {
                throw new ArgumentNullException(nameof(reportDefinitions));
            }

            if (calculationProgress == null)
            {
                throw new ArgumentNullException(nameof(calculationProgress));
            }

            // Materialized once so that Length is known and the source is enumerated only one
            // time.
            var definitions = reportDefinitions as ReportDefinitionBase[] ?? reportDefinitions.ToArray();
            var count = definitions.Length;
            // With no reports nothing is reported; this also prevents dividing by zero below.
            if (count > 0)
            {
                // Each report gets an equal share of the step; for example 4 reports get 0.25
                // each. Non-formatted reports still take a share, so progress may not reach the
                // full step.
                var progressIncrement = 1.0 / count;
                // Set before the loop so that the first ReportProgress call does not move the bar;
                // it only shows the message.
                calculationProgress.OnceNoProgressIncrement = true;
                foreach (var reportDefinition in definitions)
                {
                    if (reportDefinition is FormattedReportDefinitionBase formattedReportDefinition)
                    {
                        calculationProgress.ReportProgress(
                            progressIncrement,
                            string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ModuleBase_StoreFormattedReports_StoringReportFormat,
                                reportDefinition.Caption));
                        // The child progress covers this report's share, so the host can report
                        // finer progress inside it.
                        var moduleProgress = calculationProgress.CreateCalculationProgress(progressIncrement);
                        Host.StoreFormattedReport(formattedReportDefinition, moduleProgress, calculationProcess);
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the specified external definition.
        /// </summary>
        /// <typeparam name="T">The definition to retrieve.</typeparam>
        /// <returns>The request external definition.</returns>
        public virtual T GetExternalDefinition<T>() where T : DefinitionBase
        {
            // Throws if there are no external definitions of type T, or if there is more than one,
            // because SingleOrDefault throws when more than one matches. Init must have run first.
            if (!TryGetDefinition(ExternalDefinitions, out T external))
            {
                // The message contains the literal text 'T', not the requested type's name.
                throw new InvalidOperationException("External definition of type 'T' is not present");
            }

            return external;
        }

        /// <summary>
        /// Gets the specified <see cref="GroupDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="GroupDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified group definition.</returns>
        public virtual T GetOrCreateGroupDefinition<T>(Func<T> createDefinitionFunc) where T : GroupDefinitionBase
        {
            // Repeated calls return the same instance, so the factory runs only when no group
            // definition of type T is there yet.
            return GetOrCreate(GroupDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="GroupDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="GroupDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified group definition.</returns>
        public virtual T GetOrCreateGroupDefinition<T>() where T : GroupDefinitionBase, new()
        {
            // Delegates to the factory overload, so derived classes that override it also change
            // this path.
            return GetOrCreateGroupDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="AspectDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="AspectDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified aspect definition.</returns>
        public virtual T GetOrCreateAspectDefinition<T>(Func<T> createDefinitionFunc) where T : AspectDefinitionBase
        {
            return GetOrCreate(AspectDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="AspectDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="AspectDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified aspect definition.</returns>
        public virtual T GetOrCreateAspectDefinition<T>() where T : AspectDefinitionBase, new()
        {
            return GetOrCreateAspectDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="ResultDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="ResultDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified result definition.</returns>
        public virtual T GetOrCreateResultDefinition<T>(Func<T> createDefinitionFunc) where T : ResultDefinitionBase
        {
            return GetOrCreate(ResultDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="ResultDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="ResultDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified result definition.</returns>
        public virtual T GetOrCreateResultDefinition<T>() where T : ResultDefinitionBase, new()
        {
            return GetOrCreateResultDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="TableDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="TableDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified table definition.</returns>
        public virtual T GetOrCreateTableDefinition<T>(Func<T> createDefinitionFunc) where T : TableDefinitionBase
        {
            return GetOrCreate(TableDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="TableDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="TableDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified table definition.</returns>
        public virtual T GetOrCreateTableDefinition<T>() where T : TableDefinitionBase, new()
        {
            return GetOrCreateTableDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="FlowVisualizationDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="FlowVisualizationDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified flow visualization definition.</returns>
        public virtual T GetOrCreateFlowVisualizationDefinition<T>(Func<T> createDefinitionFunc)
                   where T : FlowVisualizationDefinitionBase
        {
            return GetOrCreate(FlowVisualizationDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="FlowVisualizationDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="FlowVisualizationDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified flow visualization definition.</returns>
        public virtual T GetOrCreateFlowVisualizationDefinition<T>() where T : FlowVisualizationDefinitionBase, new()
        {
            return GetOrCreateFlowVisualizationDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="ClusterDefinitionBase"/> from the module or creates it using the provided factory.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="ClusterDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified cluster definition.</returns>
        public virtual T GetOrCreateClusterDefinition<T>(Func<T> createDefinitionFunc) where T : ClusterDefinitionBase
        {
            return GetOrCreate(ClusterDefinitions, createDefinitionFunc);
        }

        /// <summary>
        /// Gets the specified <see cref="ClusterDefinitionBase"/> from the module or creates it.
        /// </summary>
        /// <typeparam name="T">A class derived from <see cref="ClusterDefinitionBase"/>.</typeparam>
        /// <returns>An instance of the specified cluster definition.</returns>
        public virtual T GetOrCreateClusterDefinition<T>() where T : ClusterDefinitionBase, new()
        {
            return GetOrCreateClusterDefinition(() => new T());
        }

        /// <summary>
        /// Gets the specified <see cref="SettingsDefinitionBase"/> from the module or creates it, so
        /// definitions that ask for the same settings type share one instance.
        /// </summary>
        public virtual T GetOrCreateSettingsDefinition<T>() where T : SettingsDefinitionBase, new()
        {
            return GetOrCreate(SettingsDefinitions, () => new T());
        }

        /// <summary>
        /// The lookup goes by exact assignability to T, so an existing subclass of T is returned
        /// instead of creating a new one.
        /// </summary>
        internal virtual T GetOrCreate<T, TBase>(ICollection<TBase> definitions, Func<T> createDefinitionFunc)
            where T : TBase
            where TBase : DefinitionBase
        {
            if (createDefinitionFunc == null)
            {
                // Checked up front, even when a definition already exists and the factory would
                // not be used.
                throw new ArgumentNullException(nameof(createDefinitionFunc));
            }

            if (!TryGetDefinition(definitions, out T definitionToReturn))
            {
                // The created instance is added and later found again by type, so the factory must
                // return a non-null object.
                definitionToReturn = createDefinitionFunc();
                definitions.Add(definitionToReturn);
            }

            return definitionToReturn;
        }

        /// <summary>
        /// Returns false when there is no match; more than one match of type T throws
        /// InvalidOperationException.
        /// </summary>
        private static bool TryGetDefinition<T>(IEnumerable<DefinitionBase> definitions, out T definition)
                    where T : DefinitionBase
        {
            // OfType skips null entries, so a null in the collection never matches.
            definition = definitions.OfType<T>().SingleOrDefault();
            return definition != null;
        }

        /// <summary>
        /// Returns a value that indicates whether this definition supports the calculation for the specified <see cref="ICalculated"/>.
        /// </summary>
        /// <returns>A value that indicates whether this definition supports the calculation for the specified <see cref="ICalculated"/>.</returns>
        public virtual bool CalculatedResolved(ICalculated calculated)
        {
            // The module's default simply passes on the object's own flag; modules can override
            // this to apply their own rule.
            if (calculated == null) throw new ArgumentNullException(nameof(calculated));

            return calculated.Calculated;
        }
    }

    /// <summary>
    /// Represents the <see cref="ModuleBase.ShowDialogRequested"/> event arguments.
    /// </summary>
    public class ModuleDialogEventArgs : EventArgs
    {
        /// <summary>
        /// Dialog is taken as given and is not checked for null.
        /// </summary>
        public ModuleDialogEventArgs(IModuleDialog dialog)
        {
            Dialog = dialog;
        }

        public IModuleDialog Dialog { get; private set; }

        /// <summary>
        /// Set by the handler so the module can read the result once the event call returns.
        /// </summary>
        public ModuleDialogResult Result { get; set; }
    }
}
