/*
 * Shows the DataContainerSelect entries of a repeat-cluster-settings object in a grid, with a
 * toolbar button that flips the Selected flag of each highlighted row. Setting DataItem binds the
 * rows, and the grid's InitializeLayout event then picks the visible columns, their widths and
 * their sort. AfterSelectChange caches the current row selection in selectedSettings and enables
 * the toggle button only while that selection is non-empty. The click handler works on that cached
 * selection and repaints the grid.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using Infragistics.Win.UltraWinGrid;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.Elements.Views.Plugin.Properties;
    using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.Library.List;

    /// <summary>
    /// Grid for showing select/unselect repeat cluster settings.
    /// </summary>
    public class RepeatClusterSettingsGridListControl : GridListTControl<DataContainerSelect>
    {
        /// <summary>
        /// The same key ties together the button created in the constructor and the later enable
        /// and disable calls.
        /// </summary>
        private const string ToggleSelectKey = "ToggleSelectKey";
        private object dataItem;
        /// <summary>
        /// Snapshot of the highlighted rows, set in AfterSelectChange and read by the toggle
        /// button. It stays null until the first selection change.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<DataContainerSelect> selectedSettings;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RepeatClusterSettingsGridListControl"/> class.
        /// </summary>
        public RepeatClusterSettingsGridListControl()
        {
            // Must run first: it applies resources and wires the grid's InitializeLayout and
            // AfterSelectChange handlers.
            this.InitializeComponent();
            this.EditContent = true;
            this.RowSelectors = true;
            this.RowFilters = true;
            this.StandardButtonVisible = Gardavik.NuoGui.Presenters.Library.StandardButton.Search | Gardavik.NuoGui.Presenters.Library.StandardButton.ExportToExcel;
            this.SearchColumnKey = "Name";
            this.CreateButtonToStandardToolbar(
                RepeatClusterSettingsGridListControl.ToggleSelectKey,
                Resources.RepeatClusterSettingsControl_ToggleSelect,
                Resources.Select_templates.ToBitmap(),
                this.OnToggleSelectClicked);
            // The button starts disabled because no rows are selected until AfterSelectChange
            // reports a selection.
            this.DisableButtonRange(new[] { RepeatClusterSettingsGridListControl.ToggleSelectKey });
        }

        private void OnToggleSelectClicked()
        {
            if (this.selectedSettings != null)
            {
                foreach (var setting in this.selectedSettings)
                {
                    // Each item is inverted, not set. With three rows highlighted, two selected
                    // and one not, a click leaves one selected and two not.
                    setting.Selected = !setting.Selected;
                }

                // The items are changed directly rather than through the grid, so a refresh is
                // needed to show the new values.
                this.grdList.Refresh();
            }
        }

        /// <summary>
        /// Data Items to show.
        /// </summary>
        public object DataItem
        {
            get
            {
                return this.dataItem;
            }

            set
            {
                // Any value that is not a RepeatClusterSettingsBase is still stored and returned
                // by the getter, but it binds as if there were no data.
                this.dataItem = value;

                // The rows are the settings' containers, whose columns the layout shows; with no data
                // item, the element type is bound instead, so the grid still builds its columns while
                // showing no rows.
                this.SetDataSource((object)(this.dataItem as RepeatClusterSettingsBase)?.DataContainerSelectList ?? typeof(DataContainerSelect));
            }
        }

        private void GrdListOnInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Only these three columns stay visible; every other property of DataContainerSelect
            // is hidden.
            var visiblePropertyNames = new System.Collections.Generic.List<string>
            {
                DataContainerSelect.TagNumberMemberName,
                DataContainerSelect.NameMemberName,
                DataContainerSelect.SelectedMemberName
            };

            this.SetColumnsVisible(visiblePropertyNames);

            // Only the tag number and name columns get fixed widths; the Selected column keeps its
            // default.
            var width = new System.Collections.Generic.Dictionary<string, int>
            {
                { DataContainerSelect.TagNumberMemberName, 70 },
                { DataContainerSelect.NameMemberName, 300 }
            };

            this.SetColumnsWidth(width);

            // Sorting is set for the tag number and name columns only, each with the value false.
            var ascending = new System.Collections.Generic.Dictionary<string, bool>
            {
                { DataContainerSelect.TagNumberMemberName, false },
                { DataContainerSelect.NameMemberName, false },
            };

            this.SetColumnsSortOrder(ascending);
        }

        private void GrdListOnAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // A null or empty selection disables the button, so the click handler never works on
            // an empty selection through the toolbar.
            this.selectedSettings = this.GetSelectedItems();
            if ((this.selectedSettings != null) && (this.selectedSettings.Count > 0))
            {
                this.EnableButtonRange(new[] { RepeatClusterSettingsGridListControl.ToggleSelectKey });
            }
            else
            {
                this.DisableButtonRange(new[] { RepeatClusterSettingsGridListControl.ToggleSelectKey });
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose and only if one exists. The
            // base grid is disposed either way.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepeatClusterSettingsGridListControl));
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.MaxColScrollRegions = 1;
            this.grdList.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdListOnInitializeLayout);
            this.grdList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdListOnAfterSelectChange);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // RepeatClusterSettingsGridListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RepeatClusterSettingsGridListControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
