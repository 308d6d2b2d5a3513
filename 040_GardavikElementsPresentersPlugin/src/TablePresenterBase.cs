using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using MemberDefinition = Gardavik.Elements.PluginHost.MemberDefinition;
using TableConfiguration = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.TableConfiguration;
using Variant = Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant;
using Gardavik.Elements.Operations;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using DataContainerBase = Gardavik.Plugin.Framework.DataContainerBase;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// This presenter represents core functionality for defining elements views.
    /// </summary>
    /// <typeparam name="TView">Type of the view managed by this presenter.</typeparam>
    /// <typeparam name="TDefinition">Type of definition elements shown in the table.</typeparam>
    /// <typeparam name="TContainer">Type of the container that serves as filter for the element definitions.</typeparam>
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes", Justification = "Three parameters are necessary since the type of the view and two types of the definition filter are required.")]
    public abstract class TablePresenterBase<TView, TDefinition, TContainer> : Presenter<TView>
        where TView : ITableView
        where TDefinition : DefinitionBase
        where TContainer : IFrameworkObject
    {
        /// <summary>
        /// Observes the filter's definition collection and feeds it to the output type factory; it
        /// is started in InitView and disposed in Dispose.
        /// </summary>
        private readonly ObservableCollectionObserver<TDefinition> _definitionObserver;
        private bool _disposed;
        /// <summary>
        /// Set only at the end of InitView; the TableConfiguration setter refuses to run until
        /// then, so a configuration can only be applied after the observer and event subscriptions
        /// exist.
        /// </summary>
        private bool _isViewInitialized;
        private NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.TableConfiguration _configuration;
        private readonly CurrentVariantChangedEvent _currentVariantChangedEvent;
        #region Public members

        /// <summary>
        /// Gets the data container's context (variant, tariff, year).
        /// </summary>
        public abstract DataContainerContext DataContainerContext { get; }

        #endregion Public members

        #region Internal members

        /// <summary>
        /// Sets the view content depending on the current state of the presenter.
        /// </summary>
        internal abstract void SetViewContent();

        #endregion Internal members

        #region Protected members

        /// <summary>
        /// If true, suppress showing the references of the members in the table.
        /// </summary>
        /// <returns>True if references are suppressed showing in the table.</returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "The return value might change upon successive calls")]
        protected internal abstract bool GetSuppressReferences();

        /// <summary>
        /// Gets <see cref="Boolean"/> indicating whether <see cref="MemberDefinition"/> supports 3D visualization.
        /// </summary>
        /// <param name="memberDefinition">The definition of the member.</param>
        protected internal abstract bool ThreeDVisualizationIsAllowed(MemberDefinition memberDefinition);

        /// <summary>
        /// Gets <see cref="Boolean"/> indicating whether <see cref="PropertyDescriptor"/> supports 3D visualization.
        /// </summary>
        /// <param name="propertyDescriptor">The descriptor of the property.</param>
        protected internal abstract bool ThreeDVisualizationIsAllowed(PropertyDescriptor propertyDescriptor);

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="view">View used for displaying element values,</param>
        /// <param name="outputTypeFactory">Type factory for the type of data provided by this presenter.</param>
        /// <param name="definitionFilter">Filter for the domain elements used as source for the elements of the target type <see cref="TDefinition"/>.</param>
        /// <param name="projectVersion">The project version instance the element snapshots (i.e. instances of the target type <see cref="TDefinition"/>) are related with.</param>
        /// <param name="eventAggregator">The aggregator to get all event channels.</param>
        protected TablePresenterBase(TView view, IDataTypeFactory<TDefinition> outputTypeFactory,
            DefinitionFilter<TDefinition, TContainer> definitionFilter, ProjectVersion projectVersion,
            ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
            [NotNull] EventAggregator eventAggregator)
            : base(view)
        {
            // Checked before any field is assigned because the variant-changed event is resolved
            // from the aggregator at the end of construction.
            if (eventAggregator == null)
            {
                throw new ArgumentNullException("eventAggregator");
            }

            _definitionObserver = new ObservableCollectionObserver<TDefinition>();
            OutputTypeFactory = outputTypeFactory;
            // The data factory is created once from the type factory and reused; TryGetOutputData
            // clears it on every call instead of creating a new one.
            OutputDataFactory = OutputTypeFactory.CreateDataFactory();
            DefinitionFilter = definitionFilter;
            ProjectVersion = projectVersion;
            GroupDefinitions = groupDefinitions;
            _currentVariantChangedEvent = eventAggregator.GetEvent<CurrentVariantChangedEvent>();
        }

        /// <summary>
        /// The data type factory used for the target data of this presenter.
        /// </summary>
        protected IDataTypeFactory<TDefinition> OutputTypeFactory { get; }

        /// <summary>
        /// The data factory used for the target data of this presenter.
        /// </summary>
        protected internal IDataFactory OutputDataFactory { get; }

        /// <summary>
        /// Gets the filter that provides the definitions shown in the table.
        /// </summary>
        protected DefinitionFilter<TDefinition, TContainer> DefinitionFilter { get; }

        /// <summary>
        /// Gets the managed element snapshots' project version. Is used to select the <see cref="MemberDefinition"/>s by their <see cref="Gardavik.Plugin.Framework.API.CouplingLevelConstraint"/>.
        /// </summary>
        protected ProjectVersion ProjectVersion { get; }

        /// <summary>
        /// Held for derived presenters; this class never reads it.
        /// </summary>
        protected ReadOnlyObservableCollection<GroupDefinitionBase> GroupDefinitions { get; }

        /// <summary>
        /// Here you can set the current table configuration.
        /// The setter calls <see cref="UpdateView"/> to pass the configuration to the output type factory.
        /// </summary>
        protected internal virtual TableConfiguration TableConfiguration
        {
            get { return _configuration; }
            set
            {
                // The initialization check comes before the null check, so setting null before
                // InitView reports the uninitialized state, not the null argument.
                if (!_isViewInitialized)
                {
                    throw new InvalidOperationException("Presenter is not initialized.");
                }
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // Reference comparison: assigning the same configuration instance again does not
                // push it to the factory a second time.
                if (_configuration != value)
                {
                    _configuration = value;
                    UpdateView();
                }
            }
        }

        /// <summary>
        /// This method sets the table configuration on the output type factory.
        /// </summary>
        protected void UpdateView()
        {
            // Reads the current configuration, which is null until the setter has run once, since
            // InitView rejects a configuration set earlier.
            OutputTypeFactory.SetTableConfiguration(TableConfiguration);
        }

        #endregion Protected members

        #region Protected override members

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "_memberDefinitionObserver",
            Justification = "Field is disposed here, however CA does not recognize it due to the ?. syntax")]
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless; unsubscribing happens only on the
            // explicit (disposing) path, while the base class is always called.
            if (!_disposed)
            {
                if (disposing)
                {
                    _definitionObserver?.Dispose();
                    UnsubscribeFromExternalEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <inheritdoc />
        public override void InitView()
        {
            // Throws once the presenter has been disposed, so a disposed presenter cannot
            // subscribe to events again.
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }
            // Only reachable if a derived class's TableConfiguration override lets a value through
            // before initialization, because the base setter throws until InitView completes.
            if (TableConfiguration != null)
            {
                throw new NotSupportedException("Table configuration is set before initialization.");
            }
            // The observer must be initialized before the subscriptions so that a TargetType
            // change notification can only arrive once the definitions are already tracked.
            _definitionObserver?.Init(DefinitionFilter.Definitions, OutputTypeFactory);
            SubscribeToExternalEvents();
            // Set last, so if anything above throws, a later InitView can be attempted and the
            // configuration setter stays locked.
            _isViewInitialized = true;
        }
        #endregion Protected override members

        #region Internal and protected methods

        /// <summary>
        /// Provides the type to the outside.
        /// </summary>
        protected internal virtual Type TargetType
        {
            get
            {
                return OutputTypeFactory?.TargetType;
            }
        }

        /// <summary>
        /// Provides the data to the outside.
        /// </summary>
        /// <param name="useOutputDataSorting"><c>true</c> if <see cref="TableConfigurationWithDataContainers.UseContainersFuncSorting"/>
        /// is <c>true</c> for the current table configuration.</param>
        /// <returns>False in case no output data is available.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "outputData never is null since initialized at the start of the method.")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#",
            Justification =
                "The out parameters are used for a Try method according to a well known design pattern")]
        protected internal virtual bool TryGetOutputData(out Dictionary<IDataContainer, object> outputData, out bool useOutputDataSorting)
        {
            // A fresh dictionary is returned on every call, even when no data is found, so callers
            // never receive null.
            outputData = new Dictionary<IDataContainer, object>();
            useOutputDataSorting = false;
            // Targets created in earlier calls are dropped before new ones are built for the
            // current context.
            OutputDataFactory.Clear();

            // An explicit container function in the configuration takes precedence over the
            // coupling specification; its own sort order is then reported through
            // useOutputDataSorting.
            if (TableConfiguration is TableConfigurationWithDataContainers configurationWithDataContainers && configurationWithDataContainers.DataContainersFunc != null)
            {
                useOutputDataSorting = configurationWithDataContainers.UseContainersFuncSorting;
                foreach (DataContainerBase definitionDataContainer in configurationWithDataContainers.DataContainersFunc(DataContainerContext))
                {
                    // Each container from the function must implement IModuleDataContainer,
                    // otherwise the cast throws; the wrapped container becomes the key.
                    var dataContainer = ((IModuleDataContainer) definitionDataContainer).WrappedDataContainer;
                    // Dictionary.Add throws if two containers wrap the same data container.
                    outputData.Add(dataContainer, OutputDataFactory.CreateTarget(dataContainer, DataContainerContext));
                }
            }
            else if (ProjectVersion != null)
            {
                // Used when there is no container function; with no project version either, both
                // branches are skipped and the method returns false.
                IEnumerable<IDataContainer> containers = OutputTypeFactory.CouplingSpecification.GetDataContainers(ProjectVersion);
                foreach (IDataContainer dataContainer in containers)
                {
                    outputData.Add(dataContainer, OutputDataFactory.CreateTarget(dataContainer, DataContainerContext));
                }
            }

            return outputData.Count > 0;
        }

        /// <summary>
        /// Called only from InitView, so each presenter subscribes once.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            OutputTypeFactory.PropertyChanged += OutputTypeFactoryOnPropertyChanged;
            _currentVariantChangedEvent.Subscribe(OnCurrentVariantChanged);
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Dispose can run without InitView ever having run, so both unsubscribes tolerate
            // missing subscriptions.
            if (OutputTypeFactory != null)
            {
                OutputTypeFactory.PropertyChanged -= OutputTypeFactoryOnPropertyChanged;
            }

            _currentVariantChangedEvent?.Unsubscribe(OnCurrentVariantChanged);
        }

        /// <summary>
        /// Returns the column configuration of a given property based on the property descriptor.
        /// </summary>
        /// <param name="propertyDescriptor">Provides the database parameter name and column caption.</param>
        /// <returns>The configuration of the column that is created based on the given property descriptor.</returns>
        protected internal virtual ColumnConfiguration GetColumnConfiguration(PropertyDescriptor propertyDescriptor)
        {
            // Properties backed by a member definition take their column settings from it; other
            // properties fall back to the descriptor's own attributes.
            if (!OutputTypeFactory.TryGetAssociatedMemberDefinition(propertyDescriptor, out var memberDefinition))
            {
                return GetColumnConfigurationForPropertyDescriptor(propertyDescriptor);
            }
            return GetColumnConfigurationForMemberDefinition(memberDefinition);
        }

        /// <summary>
        /// Returns the column configuration of a given property based on the member definition.
        /// </summary>
        /// <param name="memberDefinition">Provides the database parameter name and column caption.</param>
        /// <returns>The configuration of the column that is created based on the given member definition.</returns>
        internal virtual ColumnConfiguration GetColumnConfigurationForMemberDefinition(MemberDefinition memberDefinition)
        {
            var isVisible = memberDefinition.IsVisible;
            var columnCaption = GetColumnCaption(memberDefinition);
            var columnTooltip = GetColumnTooltip(memberDefinition);
            var category = GetEmbellishedCategory(GetCategory(memberDefinition));
            var unit = GetEmbellishedUnit(memberDefinition.UnitOfMeasurement);
            var dataFormatString = memberDefinition.DataFormatString;
            var nullDisplayText = memberDefinition.NullDisplayText;
            var horizontalAlign = GetHorizontalAlignment(memberDefinition);
            var columnWidth = memberDefinition.ColumnWidth;
            // When references are suppressed, the empty string yields an empty embellished
            // reference instead of a formatted one.
            var reference = GetEmbellishedReference(GetSuppressReferences() ? string.Empty : memberDefinition.Reference);
            var threeDAllowed = ThreeDVisualizationIsAllowed(memberDefinition);

            return new ColumnConfiguration(columnCaption, columnTooltip, category, unit, horizontalAlign,
                dataFormatString, nullDisplayText, isVisible, columnWidth, reference, threeDAllowed);
        }

        /// <summary>
        /// Returns the column configuration of a given property based on the property descriptor.
        /// </summary>
        /// <param name="propertyDescriptor">Provides the database parameter name and column caption.</param>
        /// <returns>The configuration of the column that is created based on the given property descriptor.</returns>
        internal virtual ColumnConfiguration GetColumnConfigurationForPropertyDescriptor(
            PropertyDescriptor propertyDescriptor)
        {
            var isVisible = propertyDescriptor.GetIsVisible();
            var columnCaption = GetColumnCaption(propertyDescriptor);
            var columnTooltip = GetColumnTooltip(propertyDescriptor);
            var category = GetEmbellishedCategory(GetCategory(propertyDescriptor));
            var unit = GetEmbellishedUnit(propertyDescriptor.GetUnitOfMeasurement());
            var dataFormatString = propertyDescriptor.GetDataFormatString();
            var nullDisplayText = propertyDescriptor.GetNullDisplayText();
            var horizontalAlign = GetHorizontalAlignment(propertyDescriptor);
            var columnWidth = propertyDescriptor.GetColumnWidth();
            var reference = GetEmbellishedReference(GetSuppressReferences() ? string.Empty : propertyDescriptor.GetReference());
            var threeDAllowed = ThreeDVisualizationIsAllowed(propertyDescriptor);

            return new ColumnConfiguration(columnCaption, columnTooltip, category, unit, horizontalAlign,
                dataFormatString, nullDisplayText, isVisible, columnWidth, reference, threeDAllowed);
        }

        private string GetColumnCaption([NotNull] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null) { throw new ArgumentNullException("memberDefinition"); }
            // Short headers show the short caption in the column and move the full caption into
            // the tooltip; long headers show the full caption with an empty tooltip.
            if (!TableConfiguration.UseShortColumnHeaders)
            {
                return memberDefinition.Caption;
            }
            return memberDefinition.ShortCaption;
        }

        private string GetColumnTooltip([NotNull] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null) { throw new ArgumentNullException("memberDefinition"); }
            if (!TableConfiguration.UseShortColumnHeaders)
            {
                return string.Empty;
            }
            return memberDefinition.Caption;
        }

        private static string GetEmbellishedCategory(string category)
        {
            if (!string.IsNullOrEmpty(category))
            {
                // The resource string is a format with one placeholder filled with the category;
                // null or empty categories give an empty string, not a formatted empty value.
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.CategoryDisplayFormat, category);
            }
            return string.Empty;
        }

        private static string GetEmbellishedUnit(string unit)
        {
            if (!string.IsNullOrEmpty(unit))
            {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.UnitOfMeasurementDisplayFormat, unit);
            }
            return string.Empty;
        }

        /// <summary>
        /// Overload for property descriptors; it mirrors the member definition version through the
        /// descriptor's extension methods.
        /// </summary>
        private string GetColumnCaption([NotNull] MemberDescriptor memberDescriptor)
        {
            if (memberDescriptor == null) {throw new ArgumentNullException("memberDescriptor");}
            if (!TableConfiguration.UseShortColumnHeaders)
            {
               return memberDescriptor.GetCaption();
            }
            return memberDescriptor.GetShortCaption();
        }

        private string GetColumnTooltip([NotNull] MemberDescriptor memberDescriptor)
        {
            if (memberDescriptor == null) {throw new ArgumentNullException("memberDescriptor");}
            if (!TableConfiguration.UseShortColumnHeaders)
            {
                return string.Empty;
            }
            return memberDescriptor.GetCaption();
        }

        /// <summary>
        /// Returns the category name for the property that is described by the given <c>memberDefinition</c>
        /// </summary>
        /// <param name="memberDefinition">The member definition specifying the property to look up.</param>
        /// <returns>The category name for the property that is described by the given <c>memberDefinition</c>, or null in case there is no category.</returns>
        protected internal virtual string GetCategory(MemberDefinition memberDefinition)
        {
        	// Default is no category, which GetEmbellishedCategory turns into an empty string;
        	// derived presenters override to supply one.
        	return null;
        }

        /// <summary>
        /// Returns the category name for the property that is described by the given <c>propertyDescriptor</c>
        /// </summary>
        /// <param name="propertyDescriptor">The <see cref="PropertyDescriptor"/> to look up.</param>
        /// <returns>The category name for the property that is described by the given <c>propertyDescriptor</c>, or null in case there is no category.</returns>
        protected internal virtual string GetCategory(PropertyDescriptor propertyDescriptor)
        {
            return null;
        }

        private HorizontalAlign GetHorizontalAlignment([NotNull] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null) {throw new ArgumentNullException("memberDefinition");}

            HorizontalAlign result = memberDefinition.HorizontalAlign;
            // An explicit alignment on the member wins; only Default falls back to the alignment
            // derived from the member's type.
            if (result == HorizontalAlign.Default) {result = GetHorizontalAlignment(memberDefinition.MemberType);}
            return result;
        }

        private HorizontalAlign GetHorizontalAlignment([NotNull] PropertyDescriptor propertyDescriptor)
        {
            if (propertyDescriptor == null) {throw new ArgumentNullException("propertyDescriptor");}

            HorizontalAlign result = propertyDescriptor.GetHorizontalAlign();
            if (result == HorizontalAlign.Default) {result = GetHorizontalAlignment(propertyDescriptor.PropertyType);}
            return result;
        }

        internal virtual HorizontalAlign GetHorizontalAlignment(Type propertyType)
        {
            // Nullable types are unwrapped first so that, for example, int? aligns like int.
            Type nonNullableType = propertyType.GetNonNullableVersion();
            // Enums are numeric at runtime but show as names, so they go left with text; other
            // numeric types go right.
            if (!nonNullableType.IsNumericEx() || nonNullableType.IsEnum)
            {
                return HorizontalAlign.Left;
            }
            return HorizontalAlign.Right;
        }

        private static string GetEmbellishedReference(string reference)
        {
            if (!string.IsNullOrEmpty(reference))
            {
                return string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ReferenceDisplayFormat, reference);
            }
            return string.Empty;
        }

        private void OutputTypeFactoryOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a TargetType change rebuilds the view content; other property changes on the
            // factory are ignored.
            if (e.PropertyName == nameof(OutputTypeFactory.TargetType))
            {
                SetViewContent();
            }
        }

        private void OnCurrentVariantChanged(VariantChange variantChange)
        {
            // The new content is built for the new variant; the change details are not used here.
            SetViewContent();
        }

        #endregion Internal and protected methods

    }
}
