/*
 * Provides the shared behaviour of presenters that show a computed output table for a selected
 * table configuration. InitView creates a child grid presenter listing the configurations with
 * Edit, Reset and CSV export toolbar buttons, wires the view's format and 3D requests, then
 * enables buttons. Selecting another configuration saves the current grid layout under the old
 * configuration id and restores the stored layout for the new one. New and Edit open a
 * configurator dialog, while Clone and Delete change ProjectVersion.TableConfigurations inside
 * undo/redo transactions. Predefined configurations can't be edited or deleted, and 3D requests
 * publish numeric column values as an activation payload.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

using log4net;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using OutputTableCollection = System.Collections.Generic.Dictionary<Gardavik.NuoGui.DomainModel.Components.PluginFramework.IDataContainer, object>;

#endregion

namespace Gardavik.Elements.Presenters.Plugin
{
    #region Type Declarations

    /// <summary>
    /// Generic base for output table presenters. Derived classes must supply SetHelp,
    /// ConfigurationIsPredefined and GetOriginalItem, which the configuration setter, button
    /// enabling and 3D activation call.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The method is still maintainable despite its large number of dependencies on other types.")]
    public abstract class OutputTablePresenterBase<TDefinition, TContainer> : TablePresenterBase<IOutputTableView, TDefinition, TContainer>
          where TDefinition : DefinitionBase
          where TContainer : IFrameworkObject
    {
        #region Non-Public Read-Only Fields

        /// <summary>
        /// Used mainly for user notifications through NotifyUserFormat, which report CSV results
        /// and refused edit or delete requests.
        /// </summary>
        static readonly ILog Logger = LogManager.GetLogger(typeof(OutputTablePresenterBase<TDefinition, TContainer>));

        #endregion

        #region Constructors

        /// <summary>
        /// Stores collaborators only. View wiring happens later in InitView, so the view must not
        /// be used until that call.
        /// </summary>
        protected OutputTablePresenterBase(
            IOutputTableView view, 
            IDataTypeFactory<TDefinition> outputTypeFactory, 
            DefinitionFilter<TDefinition, TContainer> definitionFilter,
            ProjectVersion projectVersion, 
            ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
            OutputTableConfiguratorPresenterFactory configuratorPresenterFactory,
            MemberDefinitionFilter memberDefinitionFilter, 
            UndoRedoArea undoRedoArea, ReadOnlyObservableCollection<IFrameworkItem> items,
            [NotNull] EventAggregator eventAggregator,
            UserSettings userSettings)
            : base(view, outputTypeFactory, definitionFilter, projectVersion, groupDefinitions, eventAggregator)
        {
            // Only eventAggregator is checked here, because its events are resolved immediately
            // below. The other arguments are stored as given.
            if (eventAggregator == null)
                throw new ArgumentNullException(nameof(eventAggregator));

            _configuratorPresenterFactory = configuratorPresenterFactory;
            _memberDefinitionFilter = memberDefinitionFilter;
            _undoRedoArea = undoRedoArea;
            Items = items;
            // Both events are resolved once and reused by every Publish call in this class.
            _definitionActivatedEvent = eventAggregator.GetEvent<DefinitionActivatedEvent>();
            _geometryRecalculationEvent = eventAggregator.GetEvent<GeometryRecalculationEvent>();
            _projectVersion = projectVersion;
            _userSettings = userSettings;
        }

        #endregion

        #region Overridden Methods

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_outputTableGridPresenter", Justification = "Field is disposed here, however CA does not recognize it due to the ?. syntax")]
        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose skip disposing the grid presenter and unsubscribing.
            // base.Dispose is still called on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // The grid presenter is null when the view had no grid view, hence the
                    // null-conditional call.
                    OutputTableGridPresenter?.Dispose();
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The order matters: the grid presenter must exist before SubscribeToExternalEvents, which
        /// wires its view events only when it is non-null. Subscriptions are in place before
        /// base.InitView runs. A second call throws. The flag is set only at the end, so a failure
        /// partway through leaves it false.
        /// </summary>
        public override void InitView()
        {
            // Throws when the presenter has already been disposed.
            ValidateNonDisposedState();

            if (_isViewInitialized)
                throw new InvalidOperationException("This object is already initialized.");
            InitializeOutputTableGridPresenter();

            SubscribeToExternalEvents();
            base.InitView();

            EnableViewButtons();

            _isViewInitialized = true;
        }

        private void InitializeOutputTableGridPresenter()
        {
            // Without a grid view there is no grid presenter, no extra toolbar buttons and no
            // New/Copy/Delete wiring.
            if (View.OutputTableGridView != null)
            {
                OutputTableGridPresenter = CreateChild<GridListPresenterBase<object>>(View.OutputTableGridView);
                OutputTableGridPresenter.InitView();

                // remove delete, cut and add buttons  from the standard toolbar
                OutputTableGridPresenter.StandardButtonVisible = ~StandardButton.New & 
                                                                 ~StandardButton.Copy & 
                                                                 ~StandardButton.Delete; // clear the remove add flag
                // Unlike the standard buttons, Edit calls OnEditOutputTableRequested directly
                // rather than through a view event.
                OutputTableGridPresenter.CreateButtonToStandardToolbar(EditKey, Resources.Edit, Resources.EditIco.ToBitmap(),OnEditOutputTableRequested);
 
                // Remark: Without changing the visibility of the standard buttons here, the DataGridView will
                // not break left-clicking on rows. To prevent the DataGridView to break on left-clicking,
                // make it read-only, but then you wouldn't be able to copy data from the DataGridView.
                OutputTableGridPresenter.StandardButtonHandlingExternally = StandardButton.New | 
                                                                            StandardButton.Copy | 
                                                                            StandardButton.Delete; // set those buttons

                OutputTableGridPresenter.CreateButtonToStandardToolbar(ResetUserSettingsKey, Resources.ResetUserSettings, Resources.Reset.ToBitmap(), OnResetUserSettingsRequested);
                OutputTableGridPresenter.CreateButtonToStandardToolbar(CsvExportKey, Resources.CsvExport, Resources.csv_export.ToBitmap(), OnCsvExportRequested);
            }
        }

        /// <summary>
        /// Only refreshes the view when a configuration is selected. It does not remove the
        /// configuration's entry from AllTablesSettings.
        /// </summary>
        internal void OnResetUserSettingsRequested()
        {
            if (TableConfiguration != null) UpdateView();
        }

        /// <summary>
        /// Flow: ask for a path, build the exchange, fetch the output rows, then report one of
        /// three outcomes. Each outcome message receives filePath as its format argument.
        /// </summary>
        internal void OnCsvExportRequested()
        {
            string filePath;
            // A cancelled or failed path request returns silently, with no notification.
            if (!TryGetCsvExportFile(out filePath))
                return;

            var exchange = CreateCsvExchange(filePath);

            OutputTableCollection outputTableData;
            bool isPreCalculated;
            if (TryGetOutputData(out outputTableData, out isPreCalculated))
            {
                // The Boolean result of ExportDataToCsv selects the done or failed message. Only
                // the dictionary values (the rows) are exported, not their data-container keys.
                Logger.NotifyUserFormat(exchange.ExportDataToCsv(outputTableData.Values.ToList())
                                            ? ErrorKey.CSVExportDone
                                            : ErrorKey.CSVExportFailed, filePath);

            }
            else
            {
                // Reached when TryGetOutputData yields nothing, so no file is written.
                Logger.NotifyUserFormat(ErrorKey.TableConfigurationEmptyCSVExportFailed, filePath);
            }
        }

        /// <summary>
        /// Called from the TableConfiguration setter before the switch. It publishes a
        /// recalculation for the project's current variant.
        /// </summary>
        protected void RecalculateGeometry()
        {
            Variant currentVariant = _projectVersion.CurrentVariant;
            _geometryRecalculationEvent.Publish(new GeometryRecalculationEventArgs(currentVariant, null, true));
        }

        /// <summary>
        /// Virtual so a derived presenter can supply another exchange. The CSV type comes from the
        /// user settings.
        /// </summary>
        internal virtual CsvExchange CreateCsvExchange(string filePath)
        {
            return new CsvExchange(_userSettings.CsvType, filePath);
        }

        private bool TryGetCsvExportFile(out string filePath)
        {
            // The current configuration's name is passed to the view along with the path request.
            return View.TryGetCsvExportFilePath(TableConfiguration.Name, out filePath);
        }

        /// <summary>
        /// Output tables never expose a data container context.
        /// </summary>
        public override DataContainerContext DataContainerContext => null;

        #endregion

        #region Nested Types

        #endregion

        #region Implementation of ITableWatcher<in TDefinition>

        /// <summary>
        /// Nesting is set before data so the view knows the layout first. With no output data, only
        /// the target type is given to the view. Sorting is applied in both cases, and
        /// isPreCalculated is not used here.
        /// </summary>
        internal override void SetViewContent()
        {
            View.SetNesting(OutputTypeFactory.TargetTypeIsNested);

            OutputTableCollection tmpTable;
            bool isPreCalculated;
            if (TryGetOutputData(out tmpTable, out isPreCalculated))
                View.SetData(tmpTable.Values.ToList());
            else
                View.SetDataType(TargetType);
            SetViewContentSorting();
        }

        #endregion

        #region Event Subscriptions

        /// <summary>
        /// Every handler added here is removed in UnsubscribeFromExternalEvents.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            View.GridColumnFormatRequested += ViewOnGridColumnFormatRequested;
            View.GridBandFormatRequested += ViewOnGridBandFormatRequested;
            View.GridColumn3DVisualizationRequested += ViewOnGridColumn3DVisualizationRequested;

            if (OutputTableGridPresenter != null)
            {
                OutputTableGridPresenter.View.NewItemRequested += OnNewOutputTableRequested;
                OutputTableGridPresenter.View.CopyItemsRequested += OnCloneOutputTableRequested;
                OutputTableGridPresenter.View.DeleteItemsRequested += OnDeleteOutputTableRequested;
            }
        }

        /// <summary>
        /// The null checks let this run from Dispose even if InitView never created the grid
        /// presenter or the view is gone.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            if (View != null)
            {
                View.GridColumnFormatRequested -= ViewOnGridColumnFormatRequested;
                View.GridBandFormatRequested -= ViewOnGridBandFormatRequested;
                View.GridColumn3DVisualizationRequested -= ViewOnGridColumn3DVisualizationRequested;
            }

            if (OutputTableGridPresenter?.View != null)
            {
                OutputTableGridPresenter.View.NewItemRequested -= OnNewOutputTableRequested;
                OutputTableGridPresenter.View.CopyItemsRequested -= OnCloneOutputTableRequested;
                OutputTableGridPresenter.View.DeleteItemsRequested -= OnDeleteOutputTableRequested;
            }
        }

        protected internal virtual void SetViewContentSorting()
        {
            // With no target type, or no DisplayColumnAttribute on it, the view's sorting is left
            // untouched.
            if (TargetType != null)
            {
                // in the general table output declaration, the sorting information is stored on the table.
                foreach (DisplayColumnAttribute displayAttribute in TargetType.GetCustomAttributes(true).OfType<DisplayColumnAttribute>())
                {
                    // GetCustomAttributes(true) includes inherited attributes. Each one found is
                    // passed to the view in turn.
                    View.SetSortColumn(displayAttribute.SortColumn, displayAttribute.SortDescending);
                }
            }
        }

        /// <summary>
        /// Answers the view's per-column request from the ColumnConfiguration built for that
        /// property descriptor. Visibility, caption, format, alignment and the 3D flag are all
        /// taken from that one object.
        /// </summary>
        private void ViewOnGridColumnFormatRequested(object sender, GridColumnFormatEventArgs e)
        {
            string bandKey = e.BandKey;
            string columnKey = e.ColumnKey;
            PropertyDescriptor propertyDescriptor = e.PropertyDescriptor;

            ColumnConfiguration configuration = GetColumnConfiguration(propertyDescriptor);

            View.SetColumnVisibility(bandKey, columnKey, configuration.Visible);
            View.SetColumnCaption(bandKey, columnKey, configuration.Caption, configuration.Tooltip, configuration.Category, configuration.UnitOfMeasurement);
            View.SetColumnValueFormat(bandKey, columnKey, configuration.Format, configuration.NullDisplayText);
            View.SetColumnAlignment(bandKey, columnKey, configuration.HorizontalAlign);
            View.EnableColumn3DVisualization(bandKey, columnKey, configuration.Enable3DVisualization);
        }

        private void ViewOnGridBandFormatRequested(object sender, GridColumnFormatEventArgs e)
        {
            string bandKey = e.BandKey;
            // Bands are formatted from attributes on the descriptor, not from a
            // ColumnConfiguration.
            SetBandFormat(e.PropertyDescriptor, bandKey);
        }

        /// <summary>
        /// Sets the nesting, visibility and caption of a band from the attributes of its property descriptor.
        /// </summary>
        private void SetBandFormat(PropertyDescriptor propertyDescriptor, string bandKey)
        {
            AttributeCollection attributeCollection = propertyDescriptor.Attributes;
            // Nesting is decided by the output type factory from the band key alone.
            bool isNested = OutputTypeFactory.IsNested(bandKey);
            View.SetBandNesting(bandKey, isNested);

            VisibleAttribute visibleAttribute = attributeCollection.OfType<VisibleAttribute>().FirstOrDefault();
            // Without a VisibleAttribute, the band's visibility is not changed.
            if (visibleAttribute != null)
            {
                View.SetBandVisibility(bandKey, visibleAttribute.Visible);
            }

            DisplayNameAttribute displayNameAttribute = attributeCollection.OfType<DisplayNameAttribute>().FirstOrDefault();
            if (displayNameAttribute != null)
            {
                View.SetBandCaption(bandKey, displayNameAttribute.DisplayName);
            }

            // This caption is set after any DisplayNameAttribute caption. When both attributes
            // exist, the DisplayAttribute short name is the last one the view receives.
            DisplayAttribute displayAttribute = attributeCollection.OfType<DisplayAttribute>().FirstOrDefault();
            if (displayAttribute != null)
            {
                View.SetBandCaption(bandKey, displayAttribute.GetShortName());
            }
        }

        /// <summary>
        /// A fresh configurator presenter is created per request and disposed when the dialog
        /// closes. The dialog result is ignored here, unlike in Edit.
        /// </summary>
        private void OnNewOutputTableRequested(object sender, EventArgs e)
        {
            using (var configuratorPresenter = _configuratorPresenterFactory.Create(
                View.GetConfiguratorDialog(),
                GroupDefinitions,
                _undoRedoArea,
                ProjectVersion.TableConfigurations,
                _memberDefinitionFilter,
                Items,
                _definitionActivatedEvent))
            {
                configuratorPresenter.InitView();
                // A new configuration is always created at the Room container level.
                configuratorPresenter.CreateTableConfiguration(ContainerLevel.Room);
                View.ShowConfiguratorDialog();
            }
        }

        /// <summary>
        /// Cloning is allowed for predefined configurations too (EnableClone only requires a
        /// selection). The copy is marked as not part of a cluster before it is added.
        /// </summary>
        private void OnCloneOutputTableRequested(object sender, EventArgs e)
        {
            using (_undoRedoArea.Start(Resources.CloneTableConfiguration))
            {
                var clone = (TableConfiguration)TableConfiguration.DomainCopy();
                clone.IsPartOfCluster = false;
                ProjectVersion.TableConfigurations.Add(clone);
                // Committed before the lookup below, so the added configuration is already
                // recorded when it is activated.
                _undoRedoArea.Commit();

                // Single throws unless exactly one TableConfigurationItem wraps the clone. This
                // depends on Items already reflecting the Add above.
                IFrameworkItem item = Items.OfType<TableConfigurationItem>().Single(x => x.Configuration == clone);
                _definitionActivatedEvent.Publish(new ActivationPayload(item));
            }
        }

        /// <summary>
        /// Predefined configurations are never removed; the user gets a notification naming them
        /// instead.
        /// </summary>
        private void OnDeleteOutputTableRequested(object sender, EventArgs e)
        {
            if (!ConfigurationIsPredefined)
            {
                using (_undoRedoArea.Start(Resources.RemoveTableConfiguration))
                {
                    ProjectVersion.TableConfigurations.Remove(TableConfiguration);
                    _undoRedoArea.Commit();
                }
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.PredefinedTableConfigurationCantBeDeleted, TableConfiguration.Name);
            }
        }

        /// <summary>
        /// The view and buttons are refreshed only when ShowConfiguratorDialog returns true.
        /// </summary>
        private void OnEditOutputTableRequested()
        {
            if (!ConfigurationIsPredefined)
            {
                using (var configuratorPresenter = _configuratorPresenterFactory.Create(
                    View.GetConfiguratorDialog(),
                    GroupDefinitions,
                    _undoRedoArea,
                    ProjectVersion.TableConfigurations,
                    _memberDefinitionFilter,
                    Items,
                    _definitionActivatedEvent))
                {
                    configuratorPresenter.InitView();
                    configuratorPresenter.EditTableConfiguration(TableConfiguration);
                    if (View.ShowConfiguratorDialog())
                    {
                        // On OK button
                        UpdateView();
                        EnableViewButtons();
                    }
                }
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.PredefinedTableConfigurationCantBeEdited, TableConfiguration.Name);
            }
        }

        protected internal abstract void SetHelp();

        /// <summary>
        /// Only the setter is overridden; the getter is inherited. Assigning the same reference
        /// does nothing. Otherwise the order is required: SaveUserSettings keys by the current
        /// configuration, so it must run before the base assignment, and RestoreUserSettings after
        /// it. For example, switching from A to B stores the layout at tables[A.ConfigurationId],
        /// then applies tables[B.ConfigurationId] if present.
        /// </summary>
        protected internal override TableConfiguration TableConfiguration
        {
            set
            {
                if (TableConfiguration != value)
                {
                    RecalculateGeometry();
                    SaveUserSettings();
                    base.TableConfiguration = value;
                    RestoreUserSettings();
                    SetHelp();
                    EnableViewButtons();
                }
            }
        }

        protected internal abstract bool ConfigurationIsPredefined { get; }

        /// <summary>
        /// Overwrites any earlier entry for this configuration id with a new TableSettings holding
        /// only the current grid layout. With no configuration, nothing is stored.
        /// </summary>
        public virtual void SaveUserSettings()
        {
            Dictionary<Guid, TableSettings> tables = _userSettings.UISettings.AllTablesSettings;

            if (TableConfiguration != null)
            {
                tables[TableConfiguration.ConfigurationId] = new TableSettings
                {
                    GridLayout = View.GetGridLayout()
                };
            }
        }

        /// <summary>
        /// When no layout was stored for the configuration id, the view keeps its current layout.
        /// </summary>
        internal virtual void RestoreUserSettings()
        {
            Dictionary<Guid, TableSettings> tables = _userSettings.UISettings.AllTablesSettings;

            TableSettings existingSettings;
            if (TableConfiguration != null && tables.TryGetValue(TableConfiguration.ConfigurationId, out existingSettings))
            {
                View.SetGridLayout(existingSettings.GridLayout);
            }
        }

        /// <summary>
        /// Delete and Edit require a selected, non-predefined configuration. Clone needs only a
        /// selection. 3D needs a selection whose Suppress3DVisualization is false. The &amp;&amp;
        /// short-circuit means ConfigurationIsPredefined and Suppress3DVisualization are read only
        /// when a configuration exists.
        /// </summary>
        private void EnableViewButtons()
        {
            View.EnableDelete(TableConfiguration != null && !ConfigurationIsPredefined);
            View.EnableEdit(TableConfiguration != null && !ConfigurationIsPredefined);
            View.EnableClone(TableConfiguration != null);
            View.Enable3DVisualization(TableConfiguration != null && !TableConfiguration.Suppress3DVisualization);
        }

        #endregion

        #region Non-Public Methods
        /// <summary>
        /// Output tables always suppress references.
        /// </summary>
        protected internal override bool GetSuppressReferences()
        {
            return true;
        }

        /// <summary>
        /// Silently ignores columns without an associated member definition, columns whose type is
        /// not allowed, and columns for which no container values were collected.
        /// </summary>
        private void ViewOnGridColumn3DVisualizationRequested(object sender, GridColumnFormatEventArgs e)
        {
            MemberDefinition memberDefinition;
            if (!OutputTypeFactory.TryGetAssociatedMemberDefinition(e.PropertyDescriptor, out memberDefinition))
                return;

            if (ThreeDVisualizationIsAllowed(memberDefinition))
            {
                OutputTableNumericValues propertyValues;
                if (TryGetNumericPropertyData(memberDefinition, out propertyValues))
                    ShowNumericPropertyData(memberDefinition, propertyValues);
            }
        }

        /// <summary>
        /// Checks the suppression flag first, then the member type with any Nullable wrapper
        /// removed. For example, int? becomes int and is allowed, bool and enums are allowed, and
        /// string is not.
        /// </summary>
        protected internal override bool ThreeDVisualizationIsAllowed([NotNull] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null)
                throw new ArgumentNullException(nameof(memberDefinition));

            var isAllowed = !TableConfiguration.Suppress3DVisualization;

            if (isAllowed)
            {
                Type valueType = memberDefinition.MemberType.GetNonNullableVersion();
                isAllowed = valueType.IsNumericEx() || valueType.IsEnum || valueType == typeof(bool);
            }

            return isAllowed;
        }

        /// <summary>
        /// Same rule as the member-definition overload, applied to the descriptor's property type.
        /// </summary>
        protected internal override bool ThreeDVisualizationIsAllowed([NotNull] PropertyDescriptor propertyDescriptor)
        {
            if (propertyDescriptor == null)
                throw new ArgumentNullException(nameof(propertyDescriptor));

            var isAllowed = !TableConfiguration.Suppress3DVisualization;

            if (isAllowed)
            {
                Type valueType = propertyDescriptor.PropertyType.GetNonNullableVersion();
                isAllowed = valueType.IsNumericEx() || valueType.IsEnum || valueType == typeof(bool);
            }

            return isAllowed;
        }

        private void ShowNumericPropertyData(MemberDefinition memberDefinition, OutputTableNumericValues propertyValues)
        {
            // The payload carries the member, its per-container values, the configuration and the
            // item from GetOriginalItem. Subscribers of the activation event receive it.
            ActivationPayload activationPayload =
                new ActivationPayload(
                    new Column3DVisualizationItem(memberDefinition, propertyValues, TableConfiguration,
                        GetOriginalItem()));

            _definitionActivatedEvent.Publish(activationPayload);
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Complex logic to determine the original item")]
        protected internal abstract IFrameworkItem GetOriginalItem();

        /// <summary>
        /// Adds one entry per data container from the coupling specification, passing null values
        /// to Add as well. With ProjectVersion null the collection stays empty. The result is
        /// whether DataContainerValues ends up with any entry.
        /// </summary>
        private bool TryGetNumericPropertyData(MemberDefinition memberDefinition, out OutputTableNumericValues propertyValues)
        {
            propertyValues = new OutputTableNumericValues();

            if (ProjectVersion != null)
            {
                foreach (IDataContainer dataContainer in OutputTypeFactory.CouplingSpecification.GetDataContainers(ProjectVersion))
                {
                    double? numericPropertyValue = OutputDataFactory.GetNumericPropertyValue(dataContainer, memberDefinition, null);
                    propertyValues.Add(dataContainer, numericPropertyValue);
                }
            }

            return propertyValues.DataContainerValues.Any();
        }
       #endregion

        #region Constants

        /// <summary>
        /// Keys that identify the custom toolbar buttons added in
        /// InitializeOutputTableGridPresenter.
        /// </summary>
        private const string EditKey = "Edit";
        private const string ResetUserSettingsKey = "ResetUserSettings";
        private const string CsvExportKey = "CsvExport";

        #endregion

        #region Fields

        /// <summary>
        /// Guards Dispose against repeating its cleanup.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Makes a second InitView call throw.
        /// </summary>
        private bool _isViewInitialized;

        private readonly OutputTableConfiguratorPresenterFactory _configuratorPresenterFactory;
        private readonly MemberDefinitionFilter _memberDefinitionFilter;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly DefinitionActivatedEvent _definitionActivatedEvent;
        private readonly GeometryRecalculationEvent _geometryRecalculationEvent;
        private readonly ProjectVersion _projectVersion;
        private readonly UserSettings _userSettings;

        #endregion

        #region Properties

        /// <summary>
        /// Handed to the configurator dialogs and searched to find the item for a cloned
        /// configuration.
        /// </summary>
        protected ReadOnlyObservableCollection<IFrameworkItem> Items { get; }

        /// <summary>
        /// Stays null when the view provides no grid view; every use is null-checked.
        /// </summary>
        protected GridListPresenterBase<object> OutputTableGridPresenter { get; private set; }

        #endregion
    }

    #endregion
}
