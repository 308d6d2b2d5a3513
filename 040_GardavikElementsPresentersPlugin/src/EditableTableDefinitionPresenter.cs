/*
 * Presents an editable output table on top of OutputTableDefinitionPresenterBase, adding CSV
 * import, per-column and per-cell edit settings, and a grid refresh after undo or redo. InitView
 * runs the base setup, adds a CSV import button to the grid toolbar, and subscribes to three view
 * events and to the undo/redo area's CommandDone; Dispose removes those handlers again. A CSV
 * import asks the view for a file path and parses rows of TargetType. Each row that equals an
 * existing output object is merged into it inside one undo step, and then the grid is refreshed.
 * While the grid formats columns and rows, the handlers turn TableConfiguration and the
 * per-property settings of TargetType into editability, sort order, enum editors and cell layouts,
 * and may write masked values back into the row objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.SimplifiedInput;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class EditableTableDefinitionPresenter :
        OutputTableDefinitionPresenterBase<DataDefinitionBase, ModuleBase>
    {
        /// <summary>
        /// Key of the toolbar button created in InitializeEditableTableGridPresenter.
        /// </summary>
        private const string CsvImportKey = "CsvImport";
        /// <summary>
        /// Largest difference between a double and its masked form that TruncateValue still treats
        /// as unchanged.
        /// </summary>
        private const double Tolerance = 1e-7;
        /// <summary>
        /// Kept here as well as in the base, because this class subscribes to CommandDone and opens
        /// the undo scope for a CSV import itself.
        /// </summary>
        private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;

        public EditableTableDefinitionPresenter(
            [NotNull] IEditableTableView view,
            [NotNull] DataTypeFactoryForSingleDataDefinition outputTypeFactory,
            [NotNull] DataDefinitionFilter dataDefinitionFilter,
            [NotNull] ProjectVersion projectVersion,
            [NotNull] ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
            [NotNull] OutputTableConfiguratorPresenterFactory configuratorPresenterFactory,
            [NotNull] MemberDefinitionFilter memberDefinitionFilter,
            [NotNull] UndoRedoArea undoRedoArea,
            [NotNull, ItemNotNull] ReadOnlyObservableCollection<IFrameworkItem> items,
            [NotNull] EventAggregator eventAggregator,
            [NotNull] UserSettings userSettings,
            [NotNull] TableConfigurationFactory tableConfigurationFactory) :
            base(view: view,
                outputTypeFactory: outputTypeFactory,
                definitionFilter: dataDefinitionFilter,
                projectVersion: projectVersion,
                groupDefinitions: groupDefinitions,
                configuratorPresenterFactory: configuratorPresenterFactory,
                memberDefinitionFilter: memberDefinitionFilter,
                undoRedoArea: undoRedoArea,
                items: items,
                eventAggregator: eventAggregator,
                userSettings: userSettings,
                tableConfigurationFactory: tableConfigurationFactory)
        {
            _undoRedoArea = undoRedoArea;
        }

        /// <summary>
        /// The order matters: the base must build the view and grid presenter before the button can
        /// be added and the events subscribed.
        /// </summary>
        public override void InitView()
        {
            base.InitView();
            InitializeEditableTableGridPresenter();
            SubscribeToExternalEvents();
        }

        [SuppressMessage(category: "Microsoft.Usage", checkId: "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "_outputTableGridPresenter",
            Justification = "Field is disposed here, however CA does not recognize it due to the ?. syntax")]
        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call skip unsubscribing, so handlers are removed
            // once.
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        internal override void SetViewContent()
        {
            base.SetViewContent();

            // Value editing in the view as a whole follows whether the target type produced by the
            // factory is editable.
            View.EnableValueEdit(OutputTypeFactory.TargetTypeIsEditable);
        }

        [NotNull]
        public IEditableTableView View
        {
            get { return (IEditableTableView) base.View; }
        }

        /// <summary>
        /// Runs when the toolbar button is pressed. If the view returns no file path, nothing
        /// happens. A failed parse picks the user notification from the CSV error kind; NoError
        /// reports nothing, and an unknown kind throws.
        /// </summary>
        internal void OnCsvImportRequested()
        {
            if (!TryGetCsvImportFile(out var filePath))
            {
                return;
            }

            var csvExchange = CreateCsvExchange(filePath);
            if (csvExchange.TryImportDataFromCsv(TargetType, out var inputData))
            {
                UpdateData(inputData, filePath);
                // Sorting is applied again after the data has changed.
                SetViewContentSorting();
            }
            else
            {
                switch (csvExchange.Error)
                {
                    case CsvError.FileError:
                        Logger.NotifyUserFormat(ErrorKey.FileNotReadable, filePath);
                        break;
                    case CsvError.TypeError:
                        Logger.NotifyUserFormat(ErrorKey.CsvWrongHeader, filePath, csvExchange.AdditionalErrorMessage);
                        break;
                    case CsvError.StructureError:
                        Logger.NotifyUserFormat(ErrorKey.CsvException, filePath, csvExchange.AdditionalErrorMessage);
                        break;
                    case CsvError.ConversionError:
                        Logger.NotifyUserFormat(ErrorKey.CsvFileConvertError, filePath, csvExchange.AdditionalErrorMessage);
                        break;
                    case CsvError.NoError:
                        break;
                    default:
                        throw new InvalidOperationException(
                            string.Format(CultureInfo.CurrentCulture,
                                          Resources.Exception_ValueNotHandled,
                                          csvExchange.Error));
                }
            }
        }

        [NotNull]
        internal override ColumnConfiguration GetColumnConfigurationForMemberDefinition(
            [NotNullAttribute] MemberDefinition memberDefinition)
        {
            if (memberDefinition == null)
            {
                throw new ArgumentNullException(nameof(memberDefinition));
            }

            // Edit settings are added only when the table configuration allows editing; otherwise
            // the base configuration is returned unchanged.
            var configuration = base.GetColumnConfigurationForMemberDefinition(memberDefinition);
            if (TableConfiguration.AllowEdit)
            {
                var canEdit = memberDefinition.GetAllowEdit;
                var sortNumber = GetSortNumber(memberDefinition.MemberName);
                // A null type for non-editable members means SetEditValueType later sets no enum
                // editor for that column.
                var editValueType = canEdit ? memberDefinition.MemberType : null;
                configuration.InitEditable(enableValueEdit: canEdit,
                    editSortNumber: sortNumber,
                    editValueType: editValueType);
            }

            return configuration;
        }

        /// <summary>
        /// Returns the position of the property in the configured properties ordered by SortNumber,
        /// not the SortNumber itself. Example: SortNumbers 5, 2 and 9 are ordered 2, 5, 9, so the
        /// property with 9 gets 2. A name that is not found gives -1.
        /// </summary>
        private int GetSortNumber([NotNull, NotEmpty] string propertyName)
        {
            var tableProperties = TableConfiguration.Properties.OrderBy(x => x.SortNumber).ToList();
            var sortNumber = tableProperties.FindIndex(x => x.PropertyName == propertyName);
            return sortNumber;
        }

        /// <summary>
        /// Applies a column's configuration to the grid: value editing, sort position and, for enum
        /// columns, the enum type.
        /// </summary>
        private void ViewOnGridColumnFormatRequested(object sender, GridColumnFormatEventArgs e)
        {
            var bandKey = e.BandKey;
            var columnKey = e.ColumnKey;
            var propertyDescriptor = e.PropertyDescriptor;
            var configuration = GetColumnConfiguration(propertyDescriptor);

            View.EnableColumnValueEdit(bandKey, columnKey, configuration.EnableValueEdit);
            SetEditSortNumber(bandKey, columnKey, configuration);
            SetEditValueType(bandKey, columnKey, configuration);
        }

        private void SetEditSortNumber(
            [NotNullAttribute] string bandKey,
            [NotNullAttribute] string columnKey,
            ColumnConfiguration configuration)
        {
            var sortNumber = configuration.EditSortNumber;
            // -1 comes from GetSortNumber when the property is not among the configured
            // properties, and then no sort number is set.
            if (sortNumber != -1)
            {
                View.SetColumnSortNumber(bandKey, columnKey, sortNumber);
            }
        }

        private void SetEditValueType(
            [NotNullAttribute] string bandKey,
            [NotNullAttribute] string columnKey,
            ColumnConfiguration configuration)
        {
            var enumType = configuration.EditValueType?.GetNonNullableVersion();

            // Only when the type returned by GetNonNullableVersion is an enum does the view get an
            // enum type for the column.
            if (enumType != null && enumType.IsEnum)
            {
                View.SetColumnEnumType(bandKey, columnKey, enumType);
            }
        }

        private bool TryGetCsvImportFile(out string filePath) => View.TryGetCsvImportFilePath(out filePath);

        private static readonly ILog Logger = LogManager.GetLogger(typeof(EditableTableDefinitionPresenter));

        private void SubscribeToExternalEvents()
        {
            View.GridColumnFormatRequested += ViewOnGridColumnFormatRequested;
            View.GridColumnIsEditSwitchRequested += ViewOnGridColumnIsEditSwitchRequested;
            View.GridRowFormatRequested += ViewOnGridRowFormatRequested;
            _undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
        }

        /// <summary>
        /// View is the cast of base.View, so it can be null here, and then only the undo/redo
        /// handler is removed.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            if (View != null)
            {
                View.GridColumnFormatRequested -= ViewOnGridColumnFormatRequested;
                View.GridColumnIsEditSwitchRequested -= ViewOnGridColumnIsEditSwitchRequested;
                View.GridRowFormatRequested -= ViewOnGridRowFormatRequested;
            }

            _undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
        }

        private void InitializeEditableTableGridPresenter()
        {
            // ReSharper disable once PossibleNullReferenceException
            OutputTableGridPresenter?.CreateButtonToStandardToolbar(CsvImportKey,
                Resources.CsvImport,
                Resources.csv_import.ToBitmap(),
                OnCsvImportRequested);
        }

        /// <summary>
        /// Merges imported objects into the current output data and reports how many merges
        /// returned true. If no output data is available, no merge runs and the log reports 0. If
        /// output data exists but nothing matches, only the no-match message is shown and the
        /// method returns early.
        /// </summary>
        private void UpdateData([NotNull] [ItemNotNull] IList<object> inputData, [NotNull] string filePath)
        {
            var countUpdates = 0;
            if (TryGetOutputData(out var outputData, out var _))
            {
                // Each tuple holds the match flag as Item1, the output object and its matching
                // input object; only pairs with a match are kept.
                var matchingDataObjects = outputData.Values.Cast<EditableDataBase>().Select(outputObject =>
                        (TryGetMatch(outputObject, inputData, out var matchingInputObject),
                            outputObject, matchingInputObject))
                    .Where(x => x.Item1).ToList();

                if (matchingDataObjects.Count == 0)
                {
                    Logger.NotifyUserFormat(ErrorKey.CsvFileNoMatch, filePath);
                    return;
                }

                // All merges share one undo scope with one caption, so a single undo reverts the
                // whole import.
                using (_undoRedoArea.Start(caption: Resources.ChangeThroughCsvImport))
                {
                    // Only merges that return true are counted.
                    countUpdates += matchingDataObjects.Count(matchingDataObject =>
                        matchingDataObject.outputObject.Merge((EditableDataBase) matchingDataObject.matchingInputObject));

                    _undoRedoArea.Commit();
                }
            }

            if (countUpdates > 0)
            {
                View.RefreshData();
            }

            Logger.NotifyUserFormat(ErrorKey.CsvImportLog, filePath, countUpdates);
        }

        private static bool TryGetMatch(
            object dataObject,
            [NotNull, ItemNotNull] IEnumerable<object> inputData,
            out object inputObject)
        {
            // Matching relies on Equals of the input objects. When several input rows equal the
            // same output object, only the first one is used.
            inputObject = inputData.FirstOrDefault(x => x.Equals(dataObject));
            return inputObject != null;
        }

        /// <summary>
        /// Marks a column as the one that switches editing on or off, based on its property;
        /// nothing is set when the table does not allow editing.
        /// </summary>
        private void ViewOnGridColumnIsEditSwitchRequested(object sender, GridColumnIsEditSwitchEventArgs e)
        {
            if (!TableConfiguration.AllowEdit)
            {
                return;
            }

            var propertyDescriptor = e.PropertyDescriptor;
            e.IsEditSwitch = propertyDescriptor.GetIsBooleanEditSwitch();
        }

        private void ViewOnGridRowFormatRequested(object sender, GridRowFormatRequestEventArgs e)
        {
            if (!TableConfiguration.AllowEdit)
            {
                return;
            }

            // The properties are read once per row and shared by both steps.
            var typeProperties = TargetType.GetProperties();

            SetCellsEditMode(e, typeProperties);
            SetCellsLayout(e, typeProperties);
        }

        private void SetCellsEditMode(
            [NotNullAttribute] GridRowFormatRequestEventArgs eventArgs,
            [NotNullAttribute][ItemNotNull] PropertyInfo[] properties)
        {
            // The edit switch properties are collected once per row, so every property's
            // associated switch is looked up in this list.
            var editSwitches = properties.Where(x => x.GetIsBooleanEditSwitch()).ToArray();
            var data = eventArgs.RowData;

            foreach (var property in properties)
            {
                // A cell is editable only if the property allows editing, is editable for this
                // row's data, and its edit switch, if it has one, is on. The && stops at the first
                // false, so the later checks do not run.
                var isEditable = property.GetAllowEdit()
                                 && property.GetIsEditable(data)
                                 && IsEditableAccordingToSwitch(property, editSwitches, data);

                View.SetCellIsEditable(eventArgs.BandKey, property.Name, eventArgs.RowId, isEditable);
            }
        }

        private static bool IsEditableAccordingToSwitch(
            [NotNullAttribute] PropertyInfo property,
            [NotNullAttribute] [ItemNotNull] IEnumerable<PropertyInfo> editSwitches,
            [NotNullAttribute] object data)
        {
            var editSwitchName = property.GetAssociatedEditSwitch();
            // A property without an associated switch does not depend on any switch.
            if (string.IsNullOrEmpty(editSwitchName))
            {
                return true;
            }

            var editSwitch = editSwitches.FirstOrDefault(x => x.Name == editSwitchName);
            // A named switch that is not among the row's switch properties makes the cell
            // read-only.
            var isEditable = editSwitch != null && ((bool) editSwitch.GetValue(data));
            return isEditable;
        }

        private void SetCellsLayout(
            [NotNullAttribute] GridRowFormatRequestEventArgs eventArgs,
            [NotNullAttribute, ItemNotNull] IEnumerable<PropertyInfo> properties)
        {
            // The same layout variable is reused across properties. Each TryGet call overwrites
            // it.
            var layout = default(ValueLayout);

            foreach (var property in properties)
            {
                // A layout computed from the row data is tried first; the overload without row
                // data is the fallback.
                if (property.TryGetLayoutByMethod(eventArgs.RowData, out layout) ||
                    property.TryGetLayoutByMethod(out layout))
                {
                    TruncateValue(property, eventArgs, layout);
                    // ReSharper disable once AssignNullToNotNullAttribute
                    View.SetCellLayout(eventArgs.BandKey, property.Name, eventArgs.RowId, layout);
                }
            }
        }

        /// <summary>
        /// Writes the masked value back into the row object when masking changed it, and notifies
        /// the user with the old and new values. Example: a double 12.3456 masked to 12.35 differs
        /// by 0.0044, which is more than Tolerance, so 12.35 is stored. Values that are neither int
        /// nor double are never written back.
        /// </summary>
        private void TruncateValue(
            [NotNullAttribute] PropertyInfo property,
            [NotNullAttribute] GridRowFormatRequestEventArgs eventArgs,
            ValueLayout layout)
        {
            if (layout == null)
            {
                return;
            }

            var value = property.GetValue(eventArgs.RowData);
            if (value == null)
            {
                return;
            }

            var maskedValue = View.GetMaskedValue(value, layout);

            var usesMaskedValue =
                value switch
                    {
                        int intValue => intValue != (int)maskedValue,
                        double doubleValue => Math.Abs(doubleValue - (double)maskedValue) > Tolerance,
                        _ => false
                    };

            if (usesMaskedValue)
            {
                property.SetValue(eventArgs.RowData, maskedValue);
                var description = property.GetCaption();
                Logger.NotifyUserFormat(ErrorKey.EditableTableValueTruncated, description, value, maskedValue);
            }
        }

        private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs e)
        {
            // A commit needs no refresh here, because the CSV import refreshes the view itself
            // after committing. Undo and redo change the data behind the grid, so the grid is
            // redrawn. Any other command type throws.
            switch (e.CommandType)
            {
                case CommandType.Commit:
                    break;
                case CommandType.Undo:
                case CommandType.Redo:
                    View.RefreshData();
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture,
                            Resources.Exception_ValueNotHandled,
                            e.CommandType));
            }
        }
    }
}
