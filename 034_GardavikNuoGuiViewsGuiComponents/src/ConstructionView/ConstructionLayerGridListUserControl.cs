/*
 * Shows the layers of the layered construction that is current in a shared BindingSource, in a
 * grid built on the generic GridListTControl. The constructor stores its dependencies, runs the
 * designer layout, adjusts the grid and then attaches two handlers: the grid's InitializeLayout
 * and the aggregator's CalculationModuleInfoChangedEvent. Dispose detaches both handlers. Which
 * columns are visible depends on the licensed modules, and that set is recomputed on layout
 * initialization, on each module-info change and on ResetColumnsVisibility. LayersChanged re-sorts
 * the rows by SortNumber and raises Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public class ConstructionLayerGridListUserControl : GridListTControl<ConstructionLayer>,
        IConstructionLayerGridListView
    {
        readonly IConstructionView _constructionView;
        readonly BindingSource _bsOpaqueLayeredConstruction;

        #region Auto Generated code

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
             Justification =
                 "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal, not from a finalizer, and detaches the same two
            // handlers the constructor attached.
            if (disposing)
            {
                UnsubscribeFromExternalEvents();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionLayerGridListUserControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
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
            this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.helpProvider1.SetHelpKeyword(this.grdList, resources.GetString("grdList.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdList.HelpNavigator"))));
            this.helpProvider1.SetShowHelp(this.grdList, ((bool)(resources.GetObject("grdList.ShowHelp"))));
            resources.ApplyResources(this.grdList, "grdList");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ConstructionLayerGridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConstructionLayerGridListUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion

        /// <summary>
        /// The fields and ComponentInputModeType are set before InitializeComponent, because the
        /// column visibility read during layout initialization depends on the input mode.
        /// Subscribing comes last, once the grid is fully configured.
        /// </summary>
        public ConstructionLayerGridListUserControl(IConstructionView constructionView, ComponentInputModeType inputModeType, BindingSource bsOpaqueLayeredConstruction)
        {
            ComponentInputModeType = inputModeType;
            _constructionView = constructionView;
            _bsOpaqueLayeredConstruction = bsOpaqueLayeredConstruction;
            
            InitializeComponent();

            // These settings run after InitializeComponent, so wherever they touch the same grid
            // settings as the designer code, these values win.
            EditContent = true;
            RowSelectors = true;
            MultipleRowSelection = false;
            grdList.DisplayLayout.Override.DefaultRowHeight = 24;
            grdList.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
            grdList.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
            grdList.DisplayLayout.Override.SelectTypeCol = SelectType.None;

            SubscribeToExternalEvents();
        }

        /// <summary>
        /// This is resolved from the service locator on every access and is not cached, so the
        /// unsubscribe call resolves the aggregator again.
        /// </summary>
        private PluginModuleInfoContainer ModuleInfoContainer => ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();

        private EventAggregator EventAggregator => ServiceLocator.Container.Resolve<EventAggregator>();

        /// <summary>
        /// In ExternalSystemsGui mode every module counts as licensed, so no column is hidden. In
        /// any other mode the native licensed-and-active flags are used.
        /// </summary>
        private CalculationModuleType LicensedAndActiveModules
        {
            get
            {
                if (ComponentInputModeType == ComponentInputModeType.ExternalSystemsGui)
                {
                    return CalculationModuleType.All;
                }

                return ModuleInfoContainer.NativeLicensedAndActiveModules;
            }
        }

        public ComponentInputModeType ComponentInputModeType { get; }

        /// <summary>
        /// Casts the binding source's Current item to LayeredConstruction. If Current is null,
        /// reading Layers throws a NullReferenceException. If Current holds another type, the cast
        /// throws.
        /// </summary>
        public IAssociationCollection<ConstructionLayer> ConstructionLayers =>
            ((LayeredConstruction)_bsOpaqueLayeredConstruction.Current).Layers;

        /// <summary>
        /// Builds a fresh list on every read, so removals never build up between calls. Example:
        /// with only Basic licensed, the list drops IsPartOfPlenum and keeps the other seven.
        /// </summary>
        private List<string> GetColumnsVisibility
        {
            get
            {
                List<string> columnsVisible = new List<string>
                {
                    "Thickness",
                    "Material",
                    "HeatResistanceMaterial",
                    "HeatConductivityMaterial",
                    "SpecificMass",
                    "SpecificHeat",
                    "IsThermalActive",
                    "IsPartOfPlenum"
                };

                // Reading the licenses once means all three flag tests see the same value.
                CalculationModuleType calcModLicenses = LicensedAndActiveModules;

                bool basicLicense = (calcModLicenses & CalculationModuleType.Basic) == CalculationModuleType.Basic;
                bool dynamicLicense = (calcModLicenses & CalculationModuleType.Dynamic) == CalculationModuleType.Dynamic;
                bool actinLicense = (calcModLicenses & CalculationModuleType.Strategy) == CalculationModuleType.Strategy;

                // IsPartOfPlenum depends only on the Strategy flag.
                if (!actinLicense)
                {
                    columnsVisible.Remove("IsPartOfPlenum");
                }

                // SpecificMass and SpecificHeat stay if any one of the three modules is licensed.
                // With none licensed, the eight columns drop to five: IsPartOfPlenum, SpecificMass
                // and SpecificHeat are removed.
                if (!basicLicense && !dynamicLicense && !actinLicense)
                {
                    columnsVisible.Remove("SpecificMass");
                    columnsVisible.Remove("SpecificHeat");
                }

                return columnsVisible;
            }
        }

        /// <summary>
        /// Fills the Material column's value list from the given library items, sorted ascending.
        /// </summary>
        public void SetMaterialLibraryItems(IAssociationCollection<Material> materialLibraryItems)
        {
            SetColumnValueList("Material", materialLibraryItems, ValueListSortStyle.Ascending);
        }

        public event EventHandler Changed;

        /// <summary>
        /// The layers are re-sorted before Changed is raised, so subscribers see the rows in
        /// SortNumber order.
        /// </summary>
        public void LayersChanged()
        {
            SortLayersBySortNumber();

            Changed?.Invoke(this, new EventArgs());
        }

        public string ConstructionName => _constructionView.ConstructionName;

        /// <summary>
        /// The payload is ignored; visibility is recomputed from the licenses as they are now.
        /// </summary>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload payload)
        {
            SetColumnsVisible(GetColumnsVisibility);
        }

        public void ResetColumnsVisibility()
        {
            SetColumnsVisible(GetColumnsVisibility);
        }

        /// <summary>
        /// Runs on the grid's InitializeLayout event. It sets captions, visibility, width,
        /// activation, sort order, numeric formats and null text, in that order, each time the
        /// layout is initialized.
        /// </summary>
        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            SetHeaderCaption(new Dictionary<string, string>
            {
                {"Thickness", ConstructionLayerGridListUserControlResources.Thickness},
                {"Material", ConstructionLayerGridListUserControlResources.Material},
                {"HeatResistanceMaterial", ConstructionLayerGridListUserControlResources.HeatResistance},
                {"HeatConductivityMaterial", ConstructionLayerGridListUserControlResources.HeatConductivity},
                {"SpecificMass", ConstructionLayerGridListUserControlResources.SpecificMass},
                {"SpecificHeat", ConstructionLayerGridListUserControlResources.SpecificHeat},
                {"IsThermalActive", ConstructionLayerGridListUserControlResources.IsThermalActive},
                {"IsPartOfPlenum", ConstructionLayerGridListUserControlResources.IsPartOfPlenum}
            });

            SetColumnsVisible(GetColumnsVisibility);
            SetColumnsWidth(new Dictionary<string, int>
            {
              {"Material", 200}
            });
            // Passing false turns off cell activation for these four columns. Thickness, Material
            // and the two flag columns keep the grid default.
            SetColumnsCellActivation(new Dictionary<string, bool>
            {
                { "HeatResistanceMaterial", false },
                { "HeatConductivityMaterial", false },
                { "SpecificMass", false },
                { "SpecificHeat", false },
            });
            SortLayersBySortNumber();

            // Thickness, SpecificMass and SpecificHeat are limited to 0 to 99999 with a five-digit
            // mask. The two heat columns are limited to 0 to 999 with a three-decimal mask.
            SetColumnDomainValueTypeToDouble("Thickness", "####0", "nnnnn", 0.0, 99999);
            SetColumnDomainValueTypeToDouble("HeatResistanceMaterial", "##0.##0", "nnn.nnn", 0.0, 999);
            SetColumnDomainValueTypeToDouble("HeatConductivityMaterial", "##0.##0", "nnn.nnn", 0.0, 999);
            SetColumnDomainValueTypeToDouble("SpecificMass", "####0", "nnnnn", 0.0, 99999);
            SetColumnDomainValueTypeToDouble("SpecificHeat", "####0", "nnnnn", 0.0, 99999);

            // A null value in these four columns is displayed as "-" rather than left blank.
            SetColumnNullText("HeatResistanceMaterial", "-");
            SetColumnNullText("HeatConductivityMaterial", "-");
            SetColumnNullText("SpecificMass", "-");
            SetColumnNullText("SpecificHeat", "-");
        }

        private void SortLayersBySortNumber()
        {
            // SortNumber is not in the list of visible columns, so rows are ordered by a column
            // the grid does not show.
            SetColumnsSortOrder(new Dictionary<string, bool>
            {
                {"SortNumber", false}
            });
        }

        /// <summary>
        /// Paired with UnsubscribeFromExternalEvents, which removes exactly these two handlers.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            grdList.InitializeLayout += GrdListInitializeLayout;
            EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Subscribe(
                CalculationModuleInfoChangedEventHandler);
        }

        private void UnsubscribeFromExternalEvents()
        {
            grdList.InitializeLayout -= GrdListInitializeLayout;
            EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Unsubscribe(
                CalculationModuleInfoChangedEventHandler);
        }
    }
}
