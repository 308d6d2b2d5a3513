/*
 * Shows one EpgSpace zone as a WinForms view: a title label bound to the zone's name, plus three
 * collapsible group boxes that host area-correction, perimeter-correction and layout child
 * controls. The constructor builds a ZoneViewPresenter from services resolved through the service
 * locator, but skips this in the designer. Init then creates the bindings and the child controls,
 * so Init must run before UpdateControls, which reads _uctrZoneLayout. SetZone feeds the binding
 * source, and UpdateControls picks each group's visibility from the current space's ZoneData and
 * sizes the visible groups to fit their child.
 */
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.GuiComponents.ZoneView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Views.GuiComponents.ZoneView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
    public class ZoneUserControl : ViewComponentBase, IZoneView
    {
        /// <summary>
        /// The three child controls are created in SetBindings, not in the constructor, so they
        /// stay null until Init has run.
        /// </summary>
        private AreaCorrectionUserControl _uctrAreaCorrection;
        private PerimeterCorrectionUserControl _uctrPerimeterCorrection;
        private ZoneLayoutUserControl _uctrZoneLayout;

        private System.ComponentModel.IContainer components;

        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        protected Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbArea;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpCorrection;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPerimeter;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpPerimeter;
        private TableLayoutPanelExtended tblZone;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbLayout;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpLayout;

        public ZoneUserControl(ComponentInputModeType inputMode)
            : base(inputMode, null)
        {
            InitializeComponent();

            if (!OperationInfoBase.IsInDesignMode) // Service locator not available in WYSIWYG designer
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var moduleInfos = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseService = ServiceLocator.Container.Resolve<DomainModel.Interfaces.LicenseProvider>();
                var moduleProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();

                // The presenter gets this view plus the four resolved services; UpdateControls
                // later reads its licensed modules and used exposed types.
                ViewPresenter = new ZoneViewPresenter(this, projectManager, moduleInfos, licenseService, moduleProvider);
            }
        }

        public override void Init()
        {
            base.Init();

            // SetBindings adds newly created child controls to the panels, so a second Init call
            // would put a second set of children into each panel.
            SetBindings();
        }

        private void SetBindings()
        {
            // The title label is bound to the "Name" member of the current source object.
            ViewControlContainer.Set = new ControlSet
            {
                new ControlSet
                {
                    {lblTitle,  "Name"},
                }
            };

            // Each child gets its own ChildBindingSource over "ZoneData" of this view's source, so
            // all three follow whichever space is current.
            _uctrAreaCorrection = new AreaCorrectionUserControl(ComponentInputModeType.View, new ChildBindingSource(ViewBindingSource, "ZoneData"));
            _uctrPerimeterCorrection = new PerimeterCorrectionUserControl(ComponentInputModeType.View, new ChildBindingSource(ViewBindingSource, "ZoneData"));
            _uctrZoneLayout = new ZoneLayoutUserControl(ComponentInputModeType.View, new ChildBindingSource(ViewBindingSource, "ZoneData"));

            egbpCorrection.Controls.Add(_uctrAreaCorrection);
            egbpPerimeter.Controls.Add(_uctrPerimeterCorrection);
            egbpLayout.Controls.Add(_uctrZoneLayout);
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            // Layout stays suspended on this control and its children while several visibility and
            // height changes are made, then resumes once at the end.
            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);

            // ViewBindingSource.Current must be an EpgSpace here, or the cast throws.
            var model = ((EpgSpace)ViewBindingSource.Current).ZoneData;

            var useableModules = ViewPresenter.LicensedAndUsedNativeModules;
            var usedExposedTypes = ViewPresenter.UsedExposedTypes;

            // Area and perimeter correction share one visibility test on HasUserDefinedUsageArea,
            // checked against the licensed modules and used exposed types.
            var userDefindArea = IsVisible(model, "HasUserDefinedUsageArea", useableModules, usedExposedTypes);

            egbArea.Visible = userDefindArea;
            egbPerimeter.Visible = userDefindArea;
            // The layout group needs both conditions: ResidentialPosition visible and the layout
            // child's presenter reporting Method2017.
            var layoutVisible = (IsVisible(model, "ResidentialPosition", useableModules, usedExposedTypes) && _uctrZoneLayout.Presenter.GetHeatLossCalculationMethod() == HeatLossCalculationMethod.Method2017);
            egbLayout.Visible = layoutVisible;

            // A child is refreshed only when its group is shown, and the group height is the child
            // height plus a fixed 33 pixels; for example, a child of 120 gives a group of 153.
            if (egbArea.Visible)
            {
                _uctrAreaCorrection.UpdateControls();
                egbArea.Height = _uctrAreaCorrection.Height + 33;
            }
            if (egbPerimeter.Visible)
            {
                _uctrPerimeterCorrection.UpdateControls();
                egbPerimeter.Height = _uctrPerimeterCorrection.Height + 33;
            }
            if (egbLayout.Visible)
            {
                _uctrZoneLayout.UpdateControls();
                egbLayout.Height = _uctrZoneLayout.Height + 33;
            }

            ControlsHelper.ResumeLayoutChildren(Controls);
            // Passing true lays out at once, so the new group heights take effect right away.
            ResumeLayout(true);
           
        }

        public void SetZone(EpgSpace epgSpace)
        {
            // For a null zone, the EpgSpace type object is passed in place of an instance, so
            // SetSource gets an item type rather than an item.
            SetSource(epgSpace != null ? (object)epgSpace : typeof(EpgSpace));
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the gradient title panel and row 1 a tab control with one "General" tab,
        /// whose table stacks the area, perimeter and layout groups in rows 0–2; most sizes and
        /// help settings come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneUserControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tblZone = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.egbArea = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpCorrection = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.egbPerimeter = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpPerimeter = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.egbLayout = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpLayout = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.tblZone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbArea)).BeginInit();
            this.egbArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbPerimeter)).BeginInit();
            this.egbPerimeter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbLayout)).BeginInit();
            this.egbLayout.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.tblZone);
            this.helpProvider1.SetShowHelp(this.ultraPanel2.ClientArea, ((bool)(resources.GetObject("ultraPanel2.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            this.helpProvider1.SetShowHelp(this.ultraPanel2, ((bool)(resources.GetObject("ultraPanel2.ShowHelp"))));
            this.ultraPanel2.TabStop = false;
            // 
            // tblZone
            // 
            resources.ApplyResources(this.tblZone, "tblZone");
            this.tblZone.BackColor = System.Drawing.Color.Transparent;
            this.tblZone.Controls.Add(this.egbArea, 0, 0);
            this.tblZone.Controls.Add(this.egbPerimeter, 0, 1);
            this.tblZone.Controls.Add(this.egbLayout, 0, 2);
            this.tblZone.Name = "tblZone";
            this.helpProvider1.SetShowHelp(this.tblZone, ((bool)(resources.GetObject("tblZone.ShowHelp"))));
            // 
            // egbArea
            // 
            this.egbArea.Controls.Add(this.egbpCorrection);
            this.egbArea.ExpandedSize = new System.Drawing.Size(712, 167);
            this.egbArea.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbArea, resources.GetString("egbArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbArea.HelpNavigator"))));
            resources.ApplyResources(this.egbArea, "egbArea");
            this.egbArea.Name = "egbArea";
            this.egbArea.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbArea, ((bool)(resources.GetObject("egbArea.ShowHelp"))));
            this.egbArea.TabStop = false;
            // 
            // egbpCorrection
            // 
            resources.ApplyResources(this.egbpCorrection, "egbpCorrection");
            this.egbpCorrection.Name = "egbpCorrection";
            this.helpProvider1.SetShowHelp(this.egbpCorrection, ((bool)(resources.GetObject("egbpCorrection.ShowHelp"))));
            // 
            // egbPerimeter
            // 
            this.egbPerimeter.Controls.Add(this.egbpPerimeter);
            this.egbPerimeter.ExpandedSize = new System.Drawing.Size(712, 167);
            this.egbPerimeter.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbPerimeter, resources.GetString("egbPerimeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbPerimeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbPerimeter.HelpNavigator"))));
            resources.ApplyResources(this.egbPerimeter, "egbPerimeter");
            this.egbPerimeter.Name = "egbPerimeter";
            this.egbPerimeter.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPerimeter, ((bool)(resources.GetObject("egbPerimeter.ShowHelp"))));
            this.egbPerimeter.TabStop = false;
            // 
            // egbpPerimeter
            // 
            resources.ApplyResources(this.egbpPerimeter, "egbpPerimeter");
            this.egbpPerimeter.Name = "egbpPerimeter";
            this.helpProvider1.SetShowHelp(this.egbpPerimeter, ((bool)(resources.GetObject("egbpPerimeter.ShowHelp"))));
            // 
            // egbLayout
            // 
            this.egbLayout.Controls.Add(this.egbpLayout);
            this.egbLayout.ExpandedSize = new System.Drawing.Size(712, 167);
            this.egbLayout.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbLayout, resources.GetString("egbLayout.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbLayout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbLayout.HelpNavigator"))));
            resources.ApplyResources(this.egbLayout, "egbLayout");
            this.egbLayout.Name = "egbLayout";
            this.egbLayout.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbLayout, ((bool)(resources.GetObject("egbLayout.ShowHelp"))));
            this.egbLayout.TabStop = false;
            // 
            // egbpLayout
            // 
            resources.ApplyResources(this.egbpLayout, "egbpLayout");
            this.egbpLayout.Name = "egbpLayout";
            this.helpProvider1.SetShowHelp(this.egbpLayout, ((bool)(resources.GetObject("egbpLayout.ShowHelp"))));
            // 
            // ultraPanel1
            // 
            appearance3.BackColor = System.Drawing.Color.DarkGray;
            appearance3.BackColor2 = System.Drawing.Color.DimGray;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel1.Appearance = appearance3;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTitle);
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // lblTitle
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance4.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Appearance = appearance4;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Drawing.Size(6, 2);
            this.helpProvider1.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ultraPanel2);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl4, ((bool)(resources.GetObject("ultraTabPageControl4.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.ultraPanel1, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.ultraTabControl1, 0, 1);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage2
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage2, "ultraTabSharedControlsPage2");
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage2, ((bool)(resources.GetObject("ultraTabSharedControlsPage2.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ZoneUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel2);
            this.Name = "ZoneUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = "Zone";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.tblZone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbArea)).EndInit();
            this.egbArea.ResumeLayout(false);
            this.egbArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbPerimeter)).EndInit();
            this.egbPerimeter.ResumeLayout(false);
            this.egbPerimeter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbLayout)).EndInit();
            this.egbLayout.ResumeLayout(false);
            this.egbLayout.PerformLayout();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
