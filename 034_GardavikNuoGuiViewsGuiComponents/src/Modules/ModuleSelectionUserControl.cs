/*
 * Shows calculation modules in a single-band grid where boolean cells toggle on click. Outside
 * design mode, the constructor resolves the module info container and the
 * CalculationModuleInfoChangedEvent and passes them with this view to ModuleInfoPresenter.
 * SetModuleInfoItems fills the grid, and LicenseHasChanged refreshes one row. Whether a row or
 * cell can be edited is computed from each item's IsLicensed and IsNativeModule, both when a row
 * is initialized and when its license changes.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.Modules
{
    using System.Linq;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Views.Mvp;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.Presenters.GuiComponents.ProjectView;
    using Gardavik.NuoGui.Views.Library;
    using Infragistics.Win.UltraWinGrid;

    public class ModuleSelectionUserControl : UserControlBase, ICalculationModuleInfoView
    {
        public ModuleSelectionUserControl()
        {
            this.InitializeComponent();

            // In design mode no services are resolved, so the designer can host the control
            // without a container.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var moduleInfoContainer = ServiceLocator.Container.Resolve<ModuleInfoContainer>();

                // Get event
                EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var moduleInfoChangedEvent = eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>();

                this.Presenter = new ModuleInfoPresenter(this, moduleInfoContainer, moduleInfoChangedEvent);
            }
        }

        private void UltraGridModulesClickCell(object sender, ClickCellEventArgs e)
        {
            // Clicks on disabled rows, disabled cells and non-boolean cells such as DisplayName
            // are ignored.
            if (e.Cell.Row.Activation == Activation.AllowEdit && e.Cell.Activation == Activation.AllowEdit && e.Cell.Value is bool)
            {
                bool value = (bool)e.Cell.Value;
                e.Cell.Value = !value;

                // UpdateData commits the toggled value to the bound CalculationModuleInfo
                // immediately.
                this.ultraGridModules.UpdateData();
            }
        }

        private void UltraGridModulesOnInitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow row = e.Row;
            UpdateRowLayout(row);
        }

        /// <summary>
        /// A licensed non-native module gets an editable row with IsHighlighted disabled. An
        /// unlicensed module gets a fully disabled row.
        /// </summary>
        private static void UpdateRowLayout(UltraGridRow row)
        {
            var item = (CalculationModuleInfo)row.ListObject;
            row.Activation = item.IsLicensed ? Activation.AllowEdit : Activation.Disabled;
            row.Cells["IsHighlighted"].Activation = item.IsNativeModule ? Activation.AllowEdit : Activation.Disabled;
        }

        [System.ComponentModel.Browsable(true)]
        public int GridWidth { get => this.ultraGridModules.Width; set => this.ultraGridModules.Width = value; }

        public void SetModuleInfoItems(System.Collections.Generic.ICollection<CalculationModuleInfo> moduleInfoItems)
        {
            // Items are appended in DisplayName order to whatever the binding source already
            // holds.
            foreach (var item in moduleInfoItems.OrderBy(x => x.DisplayName))
            {
                this.bindingSourceModules.Add(item);
            }

            this.ultraGridModules.AutoSizeGrid();
        }

        public void LicenseHasChanged(ICalculationModuleInfo moduleInfo)
        {
            // Find and update the current grid row
            UltraGridRow currentRow = this.ultraGridModules.Rows.First(r => object.Equals(r.ListObject, moduleInfo));
            UpdateRowLayout(currentRow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the grid to a binding source typed as CalculationModuleInfo. Only DisplayName,
        /// IsActivated and IsHighlighted are shown, a click puts a cell into edit, and the
        /// row-initialize and click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CalculationModuleInfo", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleSelectionUserControl));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsVisible");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsLicensed");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActivated");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsHighlighted");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModuleLicenseCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NativeModuleType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsNativeModule");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraGridModules = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bindingSourceModules = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModules)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridModules
            // 
            this.ultraGridModules.DataSource = this.bindingSourceModules;
            this.ultraGridModules.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 185;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 271;
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 70;
            ultraGridColumn8.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Width = 70;
            ultraGridColumn9.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Width = 70;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn3.Header.VisiblePosition = 6;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 8;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn7,
            ultraGridColumn2,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.ultraGridModules.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridModules.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridModules.DisplayLayout.MaxBandDepth = 1;
            this.ultraGridModules.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridModules.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridModules.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridModules.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraGridModules.DisplayLayout.Override.HeaderAppearance = appearance1;
            this.ultraGridModules.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridModules.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridModules.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.ultraGridModules, "ultraGridModules");
            this.ultraGridModules.Name = "ultraGridModules";
            this.ultraGridModules.InitializeRow += this.UltraGridModulesOnInitializeRow;
            this.ultraGridModules.ClickCell += this.UltraGridModulesClickCell;
            // 
            // bindingSourceModules
            // 
            this.bindingSourceModules.AllowNew = true;
            this.bindingSourceModules.DataSource = typeof(Gardavik.NuoGui.DomainModel.Interfaces.CalculationModuleInfo);
            // 
            // ModuleSelectionUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGridModules);
            this.Name = "ModuleSelectionUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModules)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the binding source and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridModules;

        private System.Windows.Forms.BindingSource bindingSourceModules;
    }
}
