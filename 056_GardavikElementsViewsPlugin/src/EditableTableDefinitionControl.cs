/*
 * Hosts an editable output table grid and connects it to an EditableTableDefinitionPresenter,
 * which the constructor builds from services resolved through the service locator. Calls from the
 * presenter, such as column or cell editability, column position, numeric cell layout, refresh and
 * masked values, are passed to the EditableTableGridControl that CreateTableGridControl supplies.
 * Calls also go the other way: the grid calls IsEditSwitch on every cell change and
 * RequestRowFormat as each row is initialized. Those calls become the
 * GridColumnIsEditSwitchRequested and GridRowFormatRequested events, so subscribers decide which
 * columns are edit switches and how rows are formatted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Plugin.Properties;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// <para>Concrete implementation of a <see cref="IEditableTableView"/> view.</para>
    /// </summary>
    public class EditableTableDefinitionControl : OutputTableDefinitionControlBase<DataDefinitionBase, ModuleBase>, IEditableTableView
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="EditableTableDefinitionControl"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The presenter is disposed automatically if the view is disposed.")]
        public EditableTableDefinitionControl()
        {
            // In design mode no service is resolved and Presenter stays unset, so the designer can
            // build the control without a populated container.
            if (OperationInfoBase.IsInDesignMode) return;

            MemberDefinitionFilter memberFilter = ServiceLocator.Container.Resolve<MemberDefinitionFilter>();
            IGroupDefinitionFilter groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
            DataDefinitionFilter dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
            SourceToTargetConverter sourceToTargetConverter = new SourceToTargetConverter();
            // The same memberFilter and dataDefinitionFilter instances also go to the presenter
            // below, so the factory and the presenter share one view of the definitions.
            DataTypeFactoryForSingleDataDefinition dataTypeFactory = new DataTypeFactoryForSingleDataDefinition(memberFilter, groupDefinitionFilter.Definitions, dataDefinitionFilter, sourceToTargetConverter);
            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            OutputTableConfiguratorPresenterFactory outputTableConfiguratorPresenterFactory = new OutputTableConfiguratorPresenterFactory();
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            FrameworkItemFilter frameworkItemFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
            TableConfigurationFactory tableConfigurationFactory = new TableConfigurationFactory(undoRedoArea);
            UserSettings userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            // undoRedoArea is shared by the presenter and tableConfigurationFactory, so table
            // configuration changes and presenter edits land in the same undo history.
            Presenter = new EditableTableDefinitionPresenter(this, dataTypeFactory, dataDefinitionFilter, projectManager.CurrentProjectVersion, groupDefinitionFilter.Definitions, 
                outputTableConfiguratorPresenterFactory, memberFilter, undoRedoArea, frameworkItemFilter.Items, eventAggregator, userSettings, tableConfigurationFactory);
        }

        /// <inheritdoc />
        protected new EditableTableGridControl TableGridControl
        {
            // The cast holds only because CreateTableGridControl returns an
            // EditableTableGridControl; any other grid from that override would make every
            // forwarding method throw here.
            get { return (EditableTableGridControl)base.TableGridControl; }
        }

        /// <inheritdoc />
        protected override OutputTableGridControl CreateTableGridControl()
        {
            return new EditableTableGridControl(this);
        }

        /// <inheritdoc />
        public override ActivationType ActivationType
        {
            get { return ActivationType.EditableTableDefinition; }
        }

        /// <inheritdoc />
        public void EnableColumnValueEdit(string bandKey, string columnKey, bool enabled)
        {
            // The grid does nothing if the band or column key is missing; otherwise enabled sets
            // the click action to EditAndSelectText and disabled sets it to CellSelect.
            TableGridControl.EnableColumnValueEdit(bandKey, columnKey, enabled);
        }

        /// <inheritdoc />
        public void SetColumnSortNumber(string bandKey, string columnKey, int sortNumber)
        {
            // The grid ignores a sortNumber of -1 and unknown keys; any other value becomes the
            // column header's VisiblePosition.
            TableGridControl.SetSortNumber(bandKey, columnKey, sortNumber);
        }

        /// <inheritdoc />
        public void SetColumnEnumType(string bandKey, string columnKey, Type enumType)
        {
            TableGridControl.SetColumnEnumTypeToDropDownList(bandKey, columnKey, enumType);
        }

        /// <inheritdoc />
        public event EventHandler<GridColumnIsEditSwitchEventArgs> GridColumnIsEditSwitchRequested;

        /// <summary>
        /// Raises the <see cref="GridColumnIsEditSwitchRequested"/> event.
        /// </summary>
        protected virtual void OnGridColumnIsEditSwitchRequested(GridColumnIsEditSwitchEventArgs eventArgs)
        {
            // With no subscriber the arguments keep their initial values, so IsEditSwitch returns
            // whatever IsEditSwitch starts as.
            GridColumnIsEditSwitchRequested?.Invoke(this, eventArgs);
        }

        /// <inheritdoc />
        public event EventHandler<GridRowFormatRequestEventArgs> GridRowFormatRequested;

        /// <summary>
        /// Raises the <see cref="GridRowFormatRequested"/> event.
        /// </summary>
        protected virtual void OnGridRowFormatRequested(GridRowFormatRequestEventArgs eventArgs)
        {
            GridRowFormatRequested?.Invoke(this, eventArgs);
        }

        /// <inheritdoc />
        public void EnableValueEdit(bool enabled)
        {
            // This switches AllowUpdate for the whole layout, on top of the per-column click
            // actions and per-cell Activation set by the other methods.
            TableGridControl.GridDisplayLayout.Override.AllowUpdate = enabled ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <inheritdoc />
        public void SetCellIsEditable(string bandKey, string columnKey, int rowId, bool isEditable)
        {
            // rowId is compared against each row's list index, in the rows of the band found by
            // searching the top rows and then recursively through child bands.
            TableGridControl.SetCellIsEditable(bandKey, columnKey, rowId, isEditable);
        }

        /// <inheritdoc />
        public void SetCellLayout(string bandKey, string columnKey, int rowId, ValueLayout layout)
        {
            // Only int, double and decimal columns, nullable or not, get an editor; it is cached
            // per data type and layout pair and reused, and other types stay unchanged.
            TableGridControl.SetCellLayout(bandKey, columnKey, rowId, layout);
        }

        /// <inheritdoc />
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "File dialog is always disposed.")]
        public bool TryGetCsvImportFilePath(out string filePath)
        {
            string cvsFilter = string.Format(CultureInfo.CurrentCulture, Resources.CsvFiles, "*.csv");
            string allFilesFilter = string.Format(CultureInfo.CurrentCulture, Resources.AllFiles, "*.*");

            using (var openFileDialog = new OpenFileDialog())
            {
                // The filter alternates label and pattern, giving a CSV entry followed by an
                // all-files entry.
                openFileDialog.Filter = string.Format(CultureInfo.CurrentCulture, Resources.OpenFileDialogFilterFormat,
                    cvsFilter, "*.csv", allFilesFilter, "*.*");
                openFileDialog.Title = Resources.OpenCsvFile;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                openFileDialog.RestoreDirectory = true;

                // Any result other than OK, such as a cancel, leaves filePath null and makes the
                // method return false.
                filePath = openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : null;

                return filePath != null;
            }
        }

        /// <inheritdoc />
        public void RefreshData()
        {
            TableGridControl.RefreshData();
        }

        /// <inheritdoc />
        public object GetMaskedValue(object value, ValueLayout layout)
        {
            // The grid formats a numeric value through a cached editor that uses only the layout's
            // input mask and then parses the text back in the current culture; values that are not
            // numeric come back unchanged.
            return TableGridControl.GetMaskedValue(value, layout);
        }

        /// <inheritdoc />
        public bool IsEditSwitch([NotNull] UltraGridColumn column)
        {
            if (column == null) throw new ArgumentNullException(nameof(column));

            // The grid calls this on every cell change and, when the result is true, commits the
            // row at once through Row.Update.
            var eventArgs = new GridColumnIsEditSwitchEventArgs(column.Band.Key, column.Key, column.PropertyDescriptor);
            OnGridColumnIsEditSwitchRequested(eventArgs);
            return eventArgs.IsEditSwitch;
        }

        /// <inheritdoc />
        public void RequestRowFormat(string bandKey, int rowId, object rowData)
        {
            // rowId is the row's ListIndex and rowData its ListObject, as passed by the grid's
            // InitializeRow handler; subscribers apply the formatting, for example through
            // SetCellIsEditable or SetCellLayout.
            var eventArgs = new GridRowFormatRequestEventArgs(bandKey, rowId, rowData);
            OnGridRowFormatRequested(eventArgs);
        }
    }
}
