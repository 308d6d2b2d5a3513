/*
 * Lets the user configure an output table: a Properties tab edits the name, container level and
 * group definition of a bound TableConfiguration, and a Columns tab moves member definitions from
 * an available grid into an ordered grid of selected table properties. The dialog only raises
 * events and shows data; a presenter supplies data through the Set methods, reacts to the Add,
 * Remove and Move requests by editing the configuration, and reads the current grid selections
 * through the Selected properties. Row captions for selected properties also come from the
 * presenter through TablePropertyCaptionRequested. The layout of the available grid is restored
 * from user settings when the dialog is shown and saved back when it closes, just before Finished
 * reports whether OK was pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Infragistics.Win.UltraWinGrid;
using VGPluginHost = Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class OutputTableConfiguratorDialog : Form, IOutputTableConfiguratorView
    {
        /// <summary>
        /// Set by the OK and Cancel click handlers, which run before the buttons' DialogResult
        /// closes the form, so FormClosed reads the latest choice. Closing by other means keeps the
        /// value it already has.
        /// </summary>
        private bool _changesAccepted;
        private const string TypeColumnKey = "Type";
        private const string PropertyCaptionColumnKey = "Caption";
        /// <summary>
        /// Stays null in design mode, where RestoreUserSettings and SaveUserSettings must not run.
        /// </summary>
        private readonly UserSettings _userSettings;

        public OutputTableConfiguratorDialog()
        {
            InitializeComponent();
            if (!OperationInfoBase.IsInDesignMode)
            {
                _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            }

            // The available grid is configured first because its repair step looks up the Type
            // column that AddTypeColumn creates.
            ConfigureAvailableColumnsGrid();
            ConfigureSelectedColumnsGrid();
        }

        private void ConfigureAvailableColumnsGrid()
        {
            AddTypeColumn();
            RepairDisplayLayoutOfAvailableColumnsGrid();
        }

        private void AddTypeColumn()
        {
            // This column has no matching property on MemberDefinition, so its cells are filled
            // row by row in UltraGridAvailableColumnsOnInitializeRow.
            var typeColumn = ultraGridAvailableColumns.DisplayLayout.Bands[0].Columns.Add(TypeColumnKey);
            typeColumn.DataType = typeof(string);
            typeColumn.Header.Caption = Resources.OutputTableConfiguratorDialog_TypeColumnCaption;
        }

        /// <summary>
        /// Leaves the caption as the only visible column of the Properties band, whatever the
        /// designer or the data source exposes.
        /// </summary>
        private void ConfigureSelectedColumnsGrid()
        {
            var allColumns = ultraGridSelectedColumns.DisplayLayout.Bands[0].Columns;
            foreach (var column in allColumns)
            {
                column.Hidden = true;
            }

            ConfigureColumn(allColumns[PropertyCaptionColumnKey], 0);
        }

        private static void ConfigureColumn(UltraGridColumn column, int position)
        {
            column.Hidden = false;
            column.Header.VisiblePosition = position;
        }

        #region Implementation of IOutputTableConfiguratorView

        public void SetTableConfiguration(TableConfiguration tableConfiguration)
        {
            // A new configuration starts as not accepted, so Finished reports false unless OK is
            // pressed again.
            _changesAccepted = false;

            // Binding the type instead of null keeps the schema, so the editors' bindings and the
            // Properties band of the selected grid stay valid when there is no configuration.
            bindingSourceTableConfiguration.DataSource = tableConfiguration != null ? (object) tableConfiguration : typeof (TableConfiguration);
        }

        public void SetContainerLevels(IEnumerable<KeyValuePair<Enum, string>> containerLevels)
        {
            // Materialized so the option set binds to a fixed list; Key is the Enum value written
            // to ContainerLevel, Value is the text shown.
            ultraOptionSetContainerLevel.DataSource = containerLevels.ToArray();
            ultraOptionSetContainerLevel.ValueMember = "Key";
            ultraOptionSetContainerLevel.DisplayMember = "Value";
        }

        public void SetGroupDefinitions(IEnumerable<GroupDefinitionBase> groupDefinitions)
        {
            // An empty or null list binds the type, so the combo stays bound without items; the
            // selected TypeId is written to GroupDefinitionId.
            ultraComboEditorGroupDefinition.DataSource = groupDefinitions == null || !groupDefinitions.Any() ? typeof(GroupDefinitionBase) : (object) groupDefinitions;
            ultraComboEditorGroupDefinition.ValueMember = "TypeId";
            ultraComboEditorGroupDefinition.DisplayMember = PropertyCaptionColumnKey;
        }

        public void SetGroupLevelVisibility(bool visible)
        {
            ultraLabelGroupDefinition.Visible = visible;
            ultraComboEditorGroupDefinition.Visible = visible;
        }

        public event EventHandler<BoolEventArgs> Finished;

        public void SetMemberDefinitions(IEnumerable<VGPluginHost.MemberDefinition> memberDefinitions)
        {
            // Binding the type for null or empty input keeps the designer-defined band, so
            // RepairDisplayLayoutOfAvailableColumnsGrid still finds its columns by key. The list
            // is bound, as Mono's binding source resets an enumerable, which a query refuses.
            bindingSourceMemberDefinitions.DataSource = memberDefinitions == null || !memberDefinitions.Any()
                ? typeof (VGPluginHost.MemberDefinition)
                : (object) memberDefinitions.ToList();

            // Only visible rows are measured, so widths fit the data shown right after binding.
            ultraGridAvailableColumns.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);
        }

        public IEnumerable<VGPluginHost.MemberDefinition> SelectedMemberDefinitions
        {
            get
            {
                // The query is lazy, so it reflects the grid selection at the time the caller
                // enumerates it; rows without a list object are skipped.
                return
                    ultraGridAvailableColumns.Selected.Rows.Cast<UltraGridRow>()
                        .Select(row => (VGPluginHost.MemberDefinition) row.ListObject)
                        .Where(x => x != null);
            }
        }

        public IEnumerable<TableProperty> SelectedTableProperties
        {
            get
            {
                // Same lazy evaluation as SelectedMemberDefinitions, over the grid of selected
                // table properties.
                return
                    ultraGridSelectedColumns.Selected.Rows.Cast<UltraGridRow>()
                        .Select(row => (TableProperty) row.ListObject)
                        .Where(x => x != null);
            }
        }

        public event EventHandler AddPropertiesRequested;
        public event EventHandler RemovePropertiesRequested;
        public event EventHandler MovePropertiesLeftRequested;
        public event EventHandler MovePropertiesRightRequested;
        public event EventHandler SelectedMemberDefinitionsChanged;
        public event EventHandler SelectedTablePropertiesChanged;

        public void AllowAddProperties(bool allowed)
        {
            ultraButtonAdd.Enabled = allowed;
        }

        public void AllowRemoveProperties(bool allowed)
        {
            ultraButtonRemove.Enabled = allowed;
        }

        public void AllowMovePropertiesLeft(bool allowed)
        {
            // The Left request is driven by the Move Up button and the Right request by the Move
            // Down button.
            ultraButtonMoveUp.Enabled = allowed;
        }

        public void AllowMovePropertiesRight(bool allowed)
        {
            ultraButtonMoveDown.Enabled = allowed;
        }

        public event EventHandler<TablePropertyCaptionEventArgs> TablePropertyCaptionRequested;

        #endregion

        private void UltraButtonOkOnClick(object sender, EventArgs e)
        {
            _changesAccepted = true;
        }

        private void UltraButtonCancelOnClick(object sender, EventArgs e)
        {
            _changesAccepted = false;
        }

        private void OutputTableConfiguratorDialogOnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The layout is saved before Finished is raised, so it is stored whether or not the
            // changes were accepted.
            SaveUserSettings();
            OnFinished(new BoolEventArgs(_changesAccepted));
        }

        private void OnFinished(BoolEventArgs eventArgs)
        {
            if (Finished != null)
            {
                Finished(this, eventArgs);
            }
        }

        private void UltraButtonAddOnClick(object sender, EventArgs e)
        {
            OnAddPropertiesRequested(e);
        }

        private void OnAddPropertiesRequested(EventArgs eventArgs)
        {
            if (AddPropertiesRequested != null)
            {
                AddPropertiesRequested(this, eventArgs);
            }
        }

        private void UltraButtonRemoveOnClick(object sender, EventArgs e)
        {
            OnRemovePropertiesRequested(e);
        }

        private void OnRemovePropertiesRequested(EventArgs eventArgs)
        {
            if (RemovePropertiesRequested != null)
            {
                RemovePropertiesRequested(this, eventArgs);
            }
        }

        private void UltraButtonMoveUpOnClick(object sender, EventArgs e)
        {
            OnMoveUpPropertiesRequested(e);
            // The selected grid is sorted by the hidden SortNumber column; re-sorting after the
            // presenter has handled the request shows the new order. Example: swapping sort
            // numbers 2 and 3 only moves the rows once this refresh runs.
            ultraGridSelectedColumns.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
        }

        private void OnMoveUpPropertiesRequested(EventArgs eventArgs)
        {
            if (MovePropertiesLeftRequested != null)
            {
                MovePropertiesLeftRequested(this, eventArgs);
            }
        }

        private void UltraButtonMoveDownOnClick(object sender, EventArgs e)
        {
            OnMoveDownPropertiesRequested(e);
            // Runs after the request for the same reason as in the Move Up handler.
            ultraGridSelectedColumns.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
        }

        private void OnMoveDownPropertiesRequested(EventArgs eventArgs)
        {
            if (MovePropertiesRightRequested != null)
            {
                MovePropertiesRightRequested(this, eventArgs);
            }
        }
        
        private void UltraGridAvailableColumnsOnAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            OnSelectedMemberDefinitionsChanged(e);
        }

        private void OnSelectedMemberDefinitionsChanged(EventArgs eventArgs)
        {
            if (SelectedMemberDefinitionsChanged != null)
            {
                SelectedMemberDefinitionsChanged(this, eventArgs);
            }
        }

        private void UltraGridSelectedColumnsOnAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            OnSelectedTablePropertiesChanged(e);
        }

        private void OnSelectedTablePropertiesChanged(EventArgs eventArgs)
        {
            if (SelectedTablePropertiesChanged != null)
            {
                SelectedTablePropertiesChanged(this, eventArgs);
            }
        }

        private void UltraGridSelectedColumnsOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Each selected row gets its text from the listeners, which fill Caption on the event
            // args; the result is written into the Caption cell that ConfigureSelectedColumnsGrid
            // left visible.
            var eventArgs = new TablePropertyCaptionEventArgs((TableProperty) e.Row.ListObject);
            OnTablePropertyCaptionRequested(eventArgs);
            e.Row.Cells[PropertyCaptionColumnKey].Value = eventArgs.Caption;
        }

        private void OnTablePropertyCaptionRequested(TablePropertyCaptionEventArgs eventArgs)
        {
            if (TablePropertyCaptionRequested != null)
            {
                TablePropertyCaptionRequested(this, eventArgs);
            }
        }

        private void UltraGridAvailableColumnsOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Fills the unbound Type cell with the localized Input or Output text, chosen by the
            // member's IsInput flag.
            var selectedProperty = (VGPluginHost.MemberDefinition) e.Row.ListObject;
            var isInput = selectedProperty.IsInput;
            var typeLocalized = isInput ? Resources.OutputTableConfiguratorDialog_Input : Resources.OutputTableConfiguratorDialog_Output;
            e.Row.Cells[TypeColumnKey].Value = typeLocalized;
        }

        private void OutputTableConfiguratorDialogOnShown(object sender, EventArgs e)
        {
            // Restoring on Shown rather than in the constructor lets the saved layout apply to the
            // grid after data has been bound.
            RestoreUserSettings();
        }

        private void RestoreUserSettings()
        {
            TableConfiguratorSettings settings = _userSettings.UISettings.TableConfiguratorSettings;

            // A saved layout can hide, reorder or resize columns, so the repair below is applied
            // on top of it.
            ultraGridAvailableColumns.SetDisplayLayout(settings.GridLayoutAvailableItems, PropertyCategories.ColScrollRegions);
            RepairDisplayLayoutOfAvailableColumnsGrid();
        }

        /// <summary>
        /// Forces exactly five visible columns in a fixed order: module name, category, caption,
        /// unit of measurement and type at positions 0 to 4; every other column is hidden.
        /// </summary>
        private void RepairDisplayLayoutOfAvailableColumnsGrid()
        {
            var allColumns = ultraGridAvailableColumns.DisplayLayout.Bands[0].Columns;
            foreach (var column in allColumns)
            {
                column.Hidden = true;
            }

            // An indexer lookup by key, so each of these columns must exist in the band, which is
            // why the type column is added first and the designer band is kept.
            ConfigureColumn(allColumns["ModuleName"], 0);
            ConfigureColumn(allColumns["Category"], 1);
            ConfigureColumn(allColumns[PropertyCaptionColumnKey], 2);
            ConfigureColumn(allColumns["UnitOfMeasurement"], 3);
            ConfigureColumn(allColumns[TypeColumnKey], 4);
        }

        private void SaveUserSettings()
        {
            // Stores the current layout of the available grid, including the column scroll
            // regions, in the shared user settings.
            _userSettings.UISettings.TableConfiguratorSettings.GridLayoutAvailableItems = ultraGridAvailableColumns.GetDisplayLayout(PropertyCategories.ColScrollRegions);
        }
    }
}
