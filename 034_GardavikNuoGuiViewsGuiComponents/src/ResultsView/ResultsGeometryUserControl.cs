/*
 * Shows the project geometry read-only in an embedded 3D CAD panel and colours geometry parts by
 * result. Outside design mode, the constructor builds a presenter from services it resolves
 * through the service locator, then creates and configures the panel. Assigning ResultsInfo passes
 * its geometry results type to the presenter, and SetCellColors forwards a map of part colours to
 * the panel's own presenter. DeInit resets every room's cell colour before it tears down the panel
 * and the base view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public class ResultsGeometryUserControl : ViewBase, IResultsGeometryView, IResultsUserControl
    {
        private OgreCadPanel _ocPanel;
        private ResultsInfo _resultsInfo;
        private IContainer components;

        public ResultsGeometryUserControl()
        {
            InitializeComponent();
            // No presenter is created in design mode, but the CAD panel is still added below.
            if (!OperationInfoBase.IsInDesignMode)
            {
                IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider>();
                this.ViewPresenter = new ResultsGeometryViewPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider);
            }
            AddOgreCadPanel();
        }

        /// <summary>
        /// A null ResultsInfo maps to GeometryResultsType.None, so clearing the results still sends
        /// a defined type to the presenter.
        /// </summary>
        private GeometryResultsType GeometryResultsType => this.ResultsInfo?.GeometryResultsType ?? GeometryResultsType.None;

        private ResultsGeometryViewPresenter Presenter => (ResultsGeometryViewPresenter)this.ViewPresenter;

        /// <summary>
        /// This is resolved again on each access, so it follows whichever version the project
        /// manager holds at that moment and is null when none is open.
        /// </summary>
        private ProjectVersion CurrentProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;

        public bool SaveChartIsAllowed { get; set; }

        public bool SaveTableIsAllowed { get; set; }

        public void ClearCellColors()
        {
            // With no current project version, nothing is reset.
            if (this.CurrentProjectVersion != null)
            {
                foreach (var room in CurrentProjectVersion.Rooms)
                {
                    this.SetCellColor(room.Cell, Color.Empty);
                }
            }
        }

        public void SetCellColors(Dictionary<GeometryPart, Color> cellColors, GeometryResultsType type)
        {
            // If the panel has no presenter, the colours are dropped silently. The enum goes over
            // as its int value, and the content panel's window handle identifies the viewport.
            _ocPanel.Presenter?.SetResultType(this._ocPanel.OgreContentPanel.Handle, cellColors, (int)type);
        }

        public ResultsInfo ResultsInfo
        {
            set
            {
                // The field is stored before UpdateGeometry so that the GeometryResultsType
                // property already reads the new value.
                _resultsInfo = value;
                UpdateGeometry();
            }
            get { return _resultsInfo; }
        }

        protected override void Dispose(bool disposing)
        {
            // DeInit runs only when disposing is true, so room colours are reset and the panel
            // torn down when the control is disposed explicitly, not on the finalizer path.
            if (disposing)
            {
                DeInit();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void DeInit()
        {
            ClearCellColors();
            _ocPanel?.DeInit();
            base.DeInit();
        }

        private void AddOgreCadPanel()
        {
            _ocPanel = new OgreCadPanel();
            _ocPanel.Init();
            _ocPanel.SetViewOnlyToolbars();
            // Init may leave Presenter null. In that case these settings are skipped, but the
            // panel is still added to Controls.
            if (_ocPanel.Presenter != null)
            {
                // Read-only interaction with every geometry item selectable and surface
                // highlighting lets the user inspect results without editing the geometry.
                _ocPanel.Presenter.InteractionMode = OgreCAD.OgreCADPresenter.InteractionModeType.ReadOnly;
                _ocPanel.Presenter.SelectMode = OgreCAD.OgreCADPresenter.SelectModeFlags.AllGeometryItems;
                _ocPanel.Presenter.SetViewDetail(this._ocPanel.OgreContentPanel.Handle, OgreCAD.OgreCADPresenter.ViewDetailType.SurfaceHighlight);
            }
            Controls.Add(_ocPanel);
        }

        private void UpdateGeometry()
        {
            Presenter.UpdateGeometry(GeometryResultsType);
        }

        private void SetCellColor(Cell cell, Color color)
        {
            cell.Color = color;
        }

        #region Component Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ResultsGeometryUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ResultsGeometryUserControl";
            this.Title = global::Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsGeometryUserControlResources.ResultsGeometryUserControl_3DVisualisatie;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
