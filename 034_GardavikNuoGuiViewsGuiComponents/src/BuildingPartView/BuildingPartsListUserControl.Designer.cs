namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDock;
    using Gardavik.Elements.Views.Mvp;

    /// <summary>
    /// Designer file for the building parts user control.
    /// </summary>
    /// <seealso cref="Gardavik.Elements.Views.Mvp.UserControlBase" />
    public partial class BuildingPartsListUserControl
    {
        #region Fields

        private IContainer components;
        private Panel Geometry;
        private HelpProvider helpProvider;
        private UltraDockManager ultraDockManager;
        private AutoHideControl _ViewComponentBaseAutoHideControl;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaBottom;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaTop;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaRight;
        private UnpinnedTabArea _ViewComponentBaseUnpinnedTabAreaLeft;
        private WindowDockingArea windowDockingArea1;
        private DockableWindow dockableWindow1;
        private UltraPanel pnlBuildingParts;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BuildingPartsListUserControl));
            DockAreaPane dockAreaPane1 = new DockAreaPane(DockedLocation.DockedTop, new System.Guid("ac1e6e37-141e-4437-bc21-630da1e5c725"));
            DockableControlPane dockableControlPane1 = new DockableControlPane(new System.Guid("e33e49f1-11d7-4968-acba-806de156d2e2"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("ac1e6e37-141e-4437-bc21-630da1e5c725"), -1);
            this.Geometry = new Panel();
            this.helpProvider = new HelpProvider();
            this._ViewComponentBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
            this.ultraDockManager = new UltraDockManager(this.components);
            this._ViewComponentBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
            this._ViewComponentBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
            this._ViewComponentBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
            this._ViewComponentBaseAutoHideControl = new AutoHideControl();
            this.windowDockingArea1 = new WindowDockingArea();
            this.dockableWindow1 = new DockableWindow();
            this.pnlBuildingParts = new UltraPanel();
            ((ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.pnlBuildingParts.SuspendLayout();
            this.SuspendLayout();

            //
            // Geometry
            //
            resources.ApplyResources(this.Geometry, "Geometry");
            this.helpProvider.SetHelpKeyword(this.Geometry, resources.GetString("Geometry.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.Geometry, ((HelpNavigator)(resources.GetObject("Geometry.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.Geometry, resources.GetString("Geometry.HelpString"));
            this.Geometry.Name = "Geometry";
            this.helpProvider.SetShowHelp(this.Geometry, ((bool)(resources.GetObject("Geometry.ShowHelp"))));

            //
            // helpProvider
            //
            resources.ApplyResources(this.helpProvider, "helpProvider");

            //
            // _ViewComponentBaseUnpinnedTabAreaLeft
            //
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaLeft, "_ViewComponentBaseUnpinnedTabAreaLeft");
            this.helpProvider.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaLeft, ((HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.HelpNavigator"))));
            this.helpProvider.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaLeft, resources.GetString("_ViewComponentBaseUnpinnedTabAreaLeft.HelpString"));
            this._ViewComponentBaseUnpinnedTabAreaLeft.Name = "_ViewComponentBaseUnpinnedTabAreaLeft";
            this._ViewComponentBaseUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaLeft, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaLeft.ShowHelp"))));

            //
            // ultraDockManager
            //
            this.ultraDockManager.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.Raised;
            this.ultraDockManager.CaptionStyle = CaptionStyle.VisualStudio2008;
            this.ultraDockManager.CompressUnpinnedTabs = false;

            //
            // dockableControlPane1
            //
            dockableControlPane1.Control = this.Geometry;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(3, 178, 646, 178);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            resources.ApplyResources(dockableControlPane1, "dockableControlPane1");

            //
            // dockAreaPane1
            //
            dockAreaPane1.Panes.AddRange(new DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(811, 258);
            resources.ApplyResources(dockAreaPane1, "dockAreaPane1");
            this.ultraDockManager.DockAreas.AddRange(new DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager.DragWindowStyle = DragWindowStyle.LayeredWindow;
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.SaveSettings = true;
            this.ultraDockManager.SettingsKey = "BuildingPartsListUserControl.ultraDockManager1";
            this.ultraDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManager.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.SquareActiveTabAlpha;

            //
            // _ViewComponentBaseUnpinnedTabAreaRight
            //
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaRight, "_ViewComponentBaseUnpinnedTabAreaRight");
            this.helpProvider.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaRight, ((HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.HelpNavigator"))));
            this.helpProvider.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaRight, resources.GetString("_ViewComponentBaseUnpinnedTabAreaRight.HelpString"));
            this._ViewComponentBaseUnpinnedTabAreaRight.Name = "_ViewComponentBaseUnpinnedTabAreaRight";
            this._ViewComponentBaseUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaRight, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaRight.ShowHelp"))));

            //
            // _ViewComponentBaseUnpinnedTabAreaTop
            //
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaTop, "_ViewComponentBaseUnpinnedTabAreaTop");
            this.helpProvider.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaTop, ((HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.HelpNavigator"))));
            this.helpProvider.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaTop, resources.GetString("_ViewComponentBaseUnpinnedTabAreaTop.HelpString"));
            this._ViewComponentBaseUnpinnedTabAreaTop.Name = "_ViewComponentBaseUnpinnedTabAreaTop";
            this._ViewComponentBaseUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaTop, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaTop.ShowHelp"))));

            //
            // _ViewComponentBaseUnpinnedTabAreaBottom
            //
            resources.ApplyResources(this._ViewComponentBaseUnpinnedTabAreaBottom, "_ViewComponentBaseUnpinnedTabAreaBottom");
            this.helpProvider.SetHelpKeyword(this._ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this._ViewComponentBaseUnpinnedTabAreaBottom, ((HelpNavigator)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.HelpNavigator"))));
            this.helpProvider.SetHelpString(this._ViewComponentBaseUnpinnedTabAreaBottom, resources.GetString("_ViewComponentBaseUnpinnedTabAreaBottom.HelpString"));
            this._ViewComponentBaseUnpinnedTabAreaBottom.Name = "_ViewComponentBaseUnpinnedTabAreaBottom";
            this._ViewComponentBaseUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this._ViewComponentBaseUnpinnedTabAreaBottom, ((bool)(resources.GetObject("_ViewComponentBaseUnpinnedTabAreaBottom.ShowHelp"))));

            //
            // _ViewComponentBaseAutoHideControl
            //
            resources.ApplyResources(this._ViewComponentBaseAutoHideControl, "_ViewComponentBaseAutoHideControl");
            this.helpProvider.SetHelpKeyword(this._ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this._ViewComponentBaseAutoHideControl, ((HelpNavigator)(resources.GetObject("_ViewComponentBaseAutoHideControl.HelpNavigator"))));
            this.helpProvider.SetHelpString(this._ViewComponentBaseAutoHideControl, resources.GetString("_ViewComponentBaseAutoHideControl.HelpString"));
            this._ViewComponentBaseAutoHideControl.Name = "_ViewComponentBaseAutoHideControl";
            this._ViewComponentBaseAutoHideControl.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this._ViewComponentBaseAutoHideControl, ((bool)(resources.GetObject("_ViewComponentBaseAutoHideControl.ShowHelp"))));

            //
            // windowDockingArea1
            //
            resources.ApplyResources(this.windowDockingArea1, "windowDockingArea1");
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.helpProvider.SetHelpKeyword(this.windowDockingArea1, resources.GetString("windowDockingArea1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.windowDockingArea1, ((HelpNavigator)(resources.GetObject("windowDockingArea1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.windowDockingArea1, resources.GetString("windowDockingArea1.HelpString"));
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this.windowDockingArea1, ((bool)(resources.GetObject("windowDockingArea1.ShowHelp"))));

            //
            // dockableWindow1
            //
            resources.ApplyResources(this.dockableWindow1, "dockableWindow1");
            this.dockableWindow1.Controls.Add(this.Geometry);
            this.helpProvider.SetHelpKeyword(this.dockableWindow1, resources.GetString("dockableWindow1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.dockableWindow1, ((HelpNavigator)(resources.GetObject("dockableWindow1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.dockableWindow1, resources.GetString("dockableWindow1.HelpString"));
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager;
            this.helpProvider.SetShowHelp(this.dockableWindow1, ((bool)(resources.GetObject("dockableWindow1.ShowHelp"))));

            //
            // pnlBuildingParts
            //
            resources.ApplyResources(this.pnlBuildingParts, "pnlBuildingParts");

            //
            // pnlBuildingParts.ClientArea
            //
            resources.ApplyResources(this.pnlBuildingParts.ClientArea, "pnlBuildingParts.ClientArea");
            this.helpProvider.SetHelpKeyword(this.pnlBuildingParts.ClientArea, resources.GetString("pnlBuildingParts.ClientArea.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.pnlBuildingParts.ClientArea, ((HelpNavigator)(resources.GetObject("pnlBuildingParts.ClientArea.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.pnlBuildingParts.ClientArea, resources.GetString("pnlBuildingParts.ClientArea.HelpString"));
            this.helpProvider.SetHelpKeyword(this.pnlBuildingParts, resources.GetString("pnlBuildingParts.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.pnlBuildingParts, ((HelpNavigator)(resources.GetObject("pnlBuildingParts.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.pnlBuildingParts, resources.GetString("pnlBuildingParts.HelpString"));
            this.pnlBuildingParts.Name = "pnlBuildingParts";
            this.helpProvider.SetShowHelp(this.pnlBuildingParts, ((bool)(resources.GetObject("pnlBuildingParts.ShowHelp"))));

            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._ViewComponentBaseAutoHideControl);
            this.Controls.Add(this.pnlBuildingParts);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaTop);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaBottom);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaLeft);
            this.Controls.Add(this._ViewComponentBaseUnpinnedTabAreaRight);
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "BuildingPartsListUserControl";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.Configuration.IPersistComponentSettings)(this.ultraDockManager)).LoadComponentSettings();
            ((ISupportInitialize)(this.ultraDockManager)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.pnlBuildingParts.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
