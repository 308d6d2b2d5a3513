/*
 * Hosts a grid of PV panels beside a docked geometry view and keeps the selection in both in step.
 * The constructor builds the layout, embeds the grid, applies one help topic to every control, and
 * creates the presenter from services resolved from the container; none of that runs in the
 * designer. The geometry panel is created only in OnLoad, and the selection handlers are attached
 * after it. From then on, grid selection is pushed into the geometry presenter and geometry
 * selection is written back to the grid. Dispose detaches those handlers before tearing down the
 * geometry panel, presenter and grid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Win.UltraWinDock;
using OgreCAD;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
    public class PhotoVoltaicListUserControl : UserControlBase, IPhotoVoltaicListView
    {
        #region Fields

        // ReSharper disable once InconsistentNaming
        private const string HelpKeywordPhotoVoltaicPanels = "!Documents/pvpanelen.htm";

        /// <summary>
        /// Created with the control and disposed in Dispose; GridView hands it to callers through
        /// its view interface.
        /// </summary>
        private readonly PhotoVoltaicGridListUserControl _grdPvPanels = new PhotoVoltaicGridListUserControl();
        private bool _disposed;
        /// <summary>
        /// Stays null until OnLoad calls AddOgreCadPanel, so AddSelectionListeners and
        /// SelectPanelsInGeometry expect OnLoad to have run.
        /// </summary>
        private OgreCadPanel _ocPanel;

        private System.ComponentModel.IContainer components;
        private UltraDockManager ultraDockManager1;
        private AutoHideControl _ViewComponentBaseAutoHideControl;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaBottom;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaTop;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaRight;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaLeft;
        private System.Windows.Forms.Panel geometryPanel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private WindowDockingArea windowDockingArea1;
        private DockableWindow dockableWindow1;
        private System.Windows.Forms.HelpProvider helpProvider;

        #endregion

        public PhotoVoltaicListUserControl()
        {
            InitializeComponent();

            // Skipped in the designer, so no services are resolved and no presenter is attached
            // while the control is edited.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddGridList();
                // Runs after AddGridList so the embedded grid and its child controls also get the
                // help keyword.
                SetHelpProviders(this);

                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();

                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();

                //Attach the presenter
                Presenter = new PhotoVoltaicListPresenter(this, projectManager.CurrentProjectVersion, eventAggregator,
                    undoRedoArea);
            }

            Text = PhotoVoltaicGridListUserControlResources.Title;
        }

        #region Public properties

        public IPhotoVoltaicGridListView GridView
        {
            get { return _grdPvPanels; }
        }

        #endregion

        #region Public methods

        public void SetPvPanelsDataSource(
            IAssociationCollection<PvPanel> dataSource)
        {
            _grdPvPanels.SetDataSource(dataSource);
        }

        /// <summary>
        /// Pairs with RemoveSelectionListeners; the geometry handler is hooked only when the
        /// geometry panel has a presenter.
        /// </summary>
        public void AddSelectionListeners()
        {
            _grdPvPanels.PvPanelsSelected += GrdPanelsAfterSelectChange;
            if (_ocPanel.Presenter != null)
            {
               _ocPanel.Presenter.PvPanelSelectionChanged += PvPanelSelectionChanged;
            }
        }

        public void RemoveSelectionListeners()
        {
            _grdPvPanels.PvPanelsSelected -= GrdPanelsAfterSelectChange;
            if (_ocPanel?.Presenter != null)
            {
               _ocPanel.Presenter.PvPanelSelectionChanged -= PvPanelSelectionChanged;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls release resources only once, while
            // base.Dispose still runs on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Handlers are detached first so no selection event reaches the geometry panel
                    // or grid once they are torn down.
                    RemoveSelectionListeners();
                    _ocPanel?.DeInit();

                    Presenter?.Dispose();
                    _grdPvPanels.Dispose();

                    // Check on components is not null, but the code analysis doesn't recognized it yet.
                    components?.Dispose();
                }
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Recurses depth first, handling children before their parent, so every control in the
        /// tree, this one included, maps to the same help topic.
        /// </summary>
        private void SetHelpProviders(System.Windows.Forms.Control parentControl)
        {
            foreach (System.Windows.Forms.Control control in parentControl.Controls)
            {
                SetHelpProviders(control);
            }

            SetHelpProvider(parentControl);
        }

        private void SetHelpProvider(System.Windows.Forms.Control control)
        {
            helpProvider.ResetShowHelp(control);
            helpProvider.SetHelpNavigator(control, System.Windows.Forms.HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(control, HelpKeywordPhotoVoltaicPanels);
        }

        private void AddGridList()
        {
            // Layout is suspended while the grid is added and docked to fill the panel's client
            // area; ResumeLayout(false) leaves the layout pass for later.
            SuspendLayout();

            ultraPanel1.ClientArea.Controls.Add(_grdPvPanels);
            _grdPvPanels.Dock = System.Windows.Forms.DockStyle.Fill;

            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The geometry panel must exist before the listeners are added, because
            // AddSelectionListeners subscribes to its presenter.
            AddOgreCadPanel();
            AddSelectionListeners();
        }

        /// <summary>
        /// Mirrors a selection made in the geometry view into the grid; the first panel becomes the
        /// active item, or the default value when the selection is empty.
        /// </summary>
        private void PvPanelSelectionChanged(PvPanelSelectionEventArgs args)
        {
            var elements = args.PvPanels;
            _grdPvPanels.SetSelectedItems(elements);
            _grdPvPanels.SetActiveItem(elements.FirstOrDefault());
        }

        public void SetSelectedInGeometry()
        {
            SelectPanelsInGeometry(_grdPvPanels.GetSelectedItems());
        }

        private void SelectPanelsInGeometry(IEnumerable<PvPanel> panels)
        {
           if (_ocPanel.Presenter != null)
           {
               // The panels are copied into a list before being handed over; nothing happens when
               // the geometry panel has no presenter.
               _ocPanel.Presenter.SelectedPvPanels = panels.ToList();
           }
        }

        public void ShowGeometrySupportView()
        {
            // GeometryCP is the key InitializeComponent gives to the dockable pane that holds
            // geometryPanel.
            ultraDockManager1.ControlPanes["GeometryCP"].Show();
        }

        private void GrdPanelsAfterSelectChange(object sender, PhotoVoltaicEventArgs e)
        {
            SelectPanelsInGeometry(e.Panels);
        }

        /// <summary>
        /// Builds a view-only geometry panel with shortcut keys off and the image and floor-plan
        /// save buttons on, and puts its presenter in select mode. It then places the panel in the
        /// docked pane and shows that pane.
        /// </summary>
        private void AddOgreCadPanel()
        {
            _ocPanel = new OgreCadPanel();
            _ocPanel.Init();
            _ocPanel.SetViewOnlyToolbars();

            _ocPanel.ShowSaveImpressionButton = true;
            _ocPanel.ShowSaveFloorPlansButton = true;
            _ocPanel.AllowShortcutKeys = false;
            if (_ocPanel.Presenter != null)
            {
               _ocPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.Select;
               _ocPanel.Presenter.SelectMode = unchecked((OgreCADPresenter.SelectModeFlags)0x80000200);
            }

            geometryPanel.Controls.Add(_ocPanel);

            ShowGeometrySupportView();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The geometry panel sits in a dockable pane docked at the top. The dock manager saves its
        /// settings under a fixed key and reloads them before EndInit, so a user's saved dock
        /// layout replaces these defaults.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoVoltaicListUserControl));
            DockAreaPane dockAreaPane1 = new DockAreaPane(DockedLocation.DockedTop, new Guid("661b6cfc-0a83-4742-8e8e-3ca48ab149ba"));
            DockableControlPane dockableControlPane1 = new DockableControlPane(new Guid("35044629-364f-4aac-9799-6a6aab6e8d8d"), new Guid("00000000-0000-0000-0000-000000000000"), -1, new Guid("661b6cfc-0a83-4742-8e8e-3ca48ab149ba"), -1);
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            geometryPanel = new System.Windows.Forms.Panel();
            ultraDockManager1 = new UltraDockManager(components);
            _ViewComponentBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
            _ViewComponentBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
            _ViewComponentBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
            _ViewComponentBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
            _ViewComponentBaseAutoHideControl = new AutoHideControl();
            windowDockingArea1 = new WindowDockingArea();
            dockableWindow1 = new DockableWindow();
            helpProvider = new System.Windows.Forms.HelpProvider();
            ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraDockManager1).BeginInit();
            windowDockingArea1.SuspendLayout();
            dockableWindow1.SuspendLayout();
            SuspendLayout();
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(ultraPanel1, "ultraPanel1");
            // 
            // ultraPanel1.ClientArea
            // 
            resources.ApplyResources(ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            helpProvider.SetHelpKeyword(ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
            helpProvider.SetHelpNavigator(ultraPanel1.ClientArea, (System.Windows.Forms.HelpNavigator)resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"));
            helpProvider.SetHelpString(ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
            helpProvider.SetShowHelp(ultraPanel1.ClientArea, (bool)resources.GetObject("ultraPanel1.ClientArea.ShowHelp"));
            ultraPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            helpProvider.SetHelpKeyword(ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            helpProvider.SetHelpNavigator(ultraPanel1, (System.Windows.Forms.HelpNavigator)resources.GetObject("ultraPanel1.HelpNavigator"));
            helpProvider.SetHelpString(ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
            ultraPanel1.Name = "ultraPanel1";
            helpProvider.SetShowHelp(ultraPanel1, (bool)resources.GetObject("ultraPanel1.ShowHelp"));
            // 
            // geometryPanel
            // 
            resources.ApplyResources(geometryPanel, "geometryPanel");
            helpProvider.SetHelpKeyword(geometryPanel, resources.GetString("geometryPanel.HelpKeyword"));
            helpProvider.SetHelpNavigator(geometryPanel, (System.Windows.Forms.HelpNavigator)resources.GetObject("geometryPanel.HelpNavigator"));
            helpProvider.SetHelpString(geometryPanel, resources.GetString("geometryPanel.HelpString"));
            geometryPanel.Name = "geometryPanel";
            helpProvider.SetShowHelp(geometryPanel, (bool)resources.GetObject("geometryPanel.ShowHelp"));
            // 
            // ultraDockManager1
            // 
            ultraDockManager1.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.Raised;
            ultraDockManager1.CaptionStyle = CaptionStyle.VisualStudio2008;
            ultraDockManager1.CompressUnpinnedTabs = false;
            dockAreaPane1.Key = "GeometryDA";
            dockableControlPane1.Control = geometryPanel;
            dockableControlPane1.Key = "GeometryCP";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 295, 1063, 258);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");
            dockAreaPane1.Panes.AddRange(new DockablePaneBase[] { dockableControlPane1 });
            dockAreaPane1.Size = new System.Drawing.Size(1063, 211);
            resources.ApplyResources(dockAreaPane1, "dockAreaPane1");
            ultraDockManager1.DockAreas.AddRange(new DockAreaPane[] { dockAreaPane1 });
            ultraDockManager1.DragWindowStyle = DragWindowStyle.LayeredWindowWithIndicators;
            ultraDockManager1.HostControl = this;
            ultraDockManager1.SaveSettings = true;
            ultraDockManager1.SettingsKey = "PhotoVoltaicListUserControl.ultraDockManager1";
            ultraDockManager1.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            ultraDockManager1.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2008;
            // 
            // _ViewComponentBaseUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(_ViewComponentBaseUnpinnedTabAreaLeft, "_ViewComponentBaseUnpinnedTabAreaLeft");
            helpProvider.SetHelpKeyword(_ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpKeyword"));
            helpProvider.SetHelpNavigator(_ViewComponentBaseUnpinnedTabAreaLeft, (System.Windows.Forms.HelpNavigator)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.HelpNavigator"));
            helpProvider.SetHelpString(_ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpString"));
            _ViewComponentBaseUnpinnedTabAreaLeft.Name = "_ViewComponentBaseUnpinnedTabAreaLeft";
            _ViewComponentBaseUnpinnedTabAreaLeft.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(_ViewComponentBaseUnpinnedTabAreaLeft, (bool)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.ShowHelp"));
            // 
            // _ViewComponentBaseUnpinnedTabAreaRight
            // 
            resources.ApplyResources(_ViewComponentBaseUnpinnedTabAreaRight, "_ViewComponentBaseUnpinnedTabAreaRight");
            helpProvider.SetHelpKeyword(_ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpKeyword"));
            helpProvider.SetHelpNavigator(_ViewComponentBaseUnpinnedTabAreaRight, (System.Windows.Forms.HelpNavigator)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.HelpNavigator"));
            helpProvider.SetHelpString(_ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpString"));
            _ViewComponentBaseUnpinnedTabAreaRight.Name = "_ViewComponentBaseUnpinnedTabAreaRight";
            _ViewComponentBaseUnpinnedTabAreaRight.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(_ViewComponentBaseUnpinnedTabAreaRight, (bool)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.ShowHelp"));
            // 
            // _ViewComponentBaseUnpinnedTabAreaTop
            // 
            resources.ApplyResources(_ViewComponentBaseUnpinnedTabAreaTop, "_ViewComponentBaseUnpinnedTabAreaTop");
            helpProvider.SetHelpKeyword(_ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpKeyword"));
            helpProvider.SetHelpNavigator(_ViewComponentBaseUnpinnedTabAreaTop, (System.Windows.Forms.HelpNavigator)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.HelpNavigator"));
            helpProvider.SetHelpString(_ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpString"));
            _ViewComponentBaseUnpinnedTabAreaTop.Name = "_ViewComponentBaseUnpinnedTabAreaTop";
            _ViewComponentBaseUnpinnedTabAreaTop.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(_ViewComponentBaseUnpinnedTabAreaTop, (bool)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.ShowHelp"));
            // 
            // _ViewComponentBaseUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(_ViewComponentBaseUnpinnedTabAreaBottom, "_ViewComponentBaseUnpinnedTabAreaBottom");
            helpProvider.SetHelpKeyword(_ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpKeyword"));
            helpProvider.SetHelpNavigator(_ViewComponentBaseUnpinnedTabAreaBottom, (System.Windows.Forms.HelpNavigator)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.HelpNavigator"));
            helpProvider.SetHelpString(_ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpString"));
            _ViewComponentBaseUnpinnedTabAreaBottom.Name = "_ViewComponentBaseUnpinnedTabAreaBottom";
            _ViewComponentBaseUnpinnedTabAreaBottom.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(_ViewComponentBaseUnpinnedTabAreaBottom, (bool)resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.ShowHelp"));
            // 
            // _ViewComponentBaseAutoHideControl
            // 
            resources.ApplyResources(_ViewComponentBaseAutoHideControl, "_ViewComponentBaseAutoHideControl");
            helpProvider.SetHelpKeyword(_ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpKeyword"));
            helpProvider.SetHelpNavigator(_ViewComponentBaseAutoHideControl, (System.Windows.Forms.HelpNavigator)resources.GetObject("_ViewComponentBaseAutoHideControl.HelpNavigator"));
            helpProvider.SetHelpString(_ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpString"));
            _ViewComponentBaseAutoHideControl.Name = "_ViewComponentBaseAutoHideControl";
            _ViewComponentBaseAutoHideControl.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(_ViewComponentBaseAutoHideControl, (bool)resources.GetObject("_ViewComponentBaseAutoHideControl.ShowHelp"));
            // 
            // windowDockingArea1
            // 
            resources.ApplyResources(windowDockingArea1, "windowDockingArea1");
            windowDockingArea1.Controls.Add(dockableWindow1);
            helpProvider.SetHelpKeyword(windowDockingArea1, resources.GetString("windowDockingArea1.HelpKeyword"));
            helpProvider.SetHelpNavigator(windowDockingArea1, (System.Windows.Forms.HelpNavigator)resources.GetObject("windowDockingArea1.HelpNavigator"));
            helpProvider.SetHelpString(windowDockingArea1, resources.GetString("windowDockingArea1.HelpString"));
            windowDockingArea1.Name = "windowDockingArea1";
            windowDockingArea1.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(windowDockingArea1, (bool)resources.GetObject("windowDockingArea1.ShowHelp"));
            // 
            // dockableWindow1
            // 
            resources.ApplyResources(dockableWindow1, "dockableWindow1");
            dockableWindow1.Controls.Add(geometryPanel);
            helpProvider.SetHelpKeyword(dockableWindow1, resources.GetString("dockableWindow1.HelpKeyword"));
            helpProvider.SetHelpNavigator(dockableWindow1, (System.Windows.Forms.HelpNavigator)resources.GetObject("dockableWindow1.HelpNavigator"));
            helpProvider.SetHelpString(dockableWindow1, resources.GetString("dockableWindow1.HelpString"));
            dockableWindow1.Name = "dockableWindow1";
            dockableWindow1.Owner = ultraDockManager1;
            helpProvider.SetShowHelp(dockableWindow1, (bool)resources.GetObject("dockableWindow1.ShowHelp"));
            // 
            // helpProvider
            // 
            resources.ApplyResources(helpProvider, "helpProvider");
            // 
            // PhotoVoltaicListUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_ViewComponentBaseAutoHideControl);
            Controls.Add(ultraPanel1);
            Controls.Add(windowDockingArea1);
            Controls.Add(_ViewComponentBaseUnpinnedTabAreaTop);
            Controls.Add(_ViewComponentBaseUnpinnedTabAreaBottom);
            Controls.Add(_ViewComponentBaseUnpinnedTabAreaLeft);
            Controls.Add(_ViewComponentBaseUnpinnedTabAreaRight);
            helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider.SetHelpNavigator(this, (System.Windows.Forms.HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            Name = "PhotoVoltaicListUserControl";
            helpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ultraPanel1.ResumeLayout(false);
            ((System.Configuration.IPersistComponentSettings)ultraDockManager1).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)ultraDockManager1).EndInit();
            windowDockingArea1.ResumeLayout(false);
            dockableWindow1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
