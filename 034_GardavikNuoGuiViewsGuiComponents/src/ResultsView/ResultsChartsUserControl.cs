/*
 * Fills a results chart with area totals summed over the rooms of the current project version.
 * Which of three data sets it uses is chosen by the chart type in the assigned ResultsInfo.
 * Assigning ResultsInfo calls UpdateChart, which stores the current variant in a field and then
 * calls one Set*Data method; those methods read that field, so it must be set first. Each method
 * clears the chart, writes its labelled values and reports whether anything was found, and that
 * result decides whether the chart or the info label is shown. Outside design mode the constructor
 * also wires a presenter from the service container.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Views.Library.Charts;
using ChartType = Gardavik.NuoGui.Views.Library.Results.ChartType;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    /// <summary>
    /// De Results-user control.
    /// </summary>
    public partial class ResultsChartsUserControl : ViewBase, IResultsChartsView, IResultsUserControl
    {
        /// <summary>
        /// Null until ResultsInfo is first assigned; until then ChartsInput falls back to the
        /// construction-type chart.
        /// </summary>
        private Gardavik.NuoGui.Views.Library.Results.ResultsInfo _resultsInfo;
        /// <summary>
        /// Set by UpdateChart just before a Set*Data method runs; those methods pass it to every
        /// room area query.
        /// </summary>
        private Gardavik.NuoGui.DomainModel.ProjectManagementModel.Variant _variant;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResultsChartsUserControl()
        {
            InitializeComponent();

            // REMARK: if you are using a plugin add PluginModuleInfoContainer as parameter of      
            // presenter(its required for OperationMenu)   

            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var moduleInfoContainer = ServiceLocator.Container.Resolve<Gardavik.Elements.PluginHost.PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                this.ViewPresenter = new ResultsChartsViewPresenter(this, projectManager, moduleInfoContainer, licenseProvider);
            }
        }

        #region Properties

        /// <summary>
        /// A null ResultsInfo yields InputConstructionType, so a control with no ResultsInfo shows
        /// the per-construction-type breakdown.
        /// </summary>
        private ChartType ChartsInput => ResultsInfo?.ChartType ?? ChartType.InputConstructionType;

        /// <summary>
        /// Resolved on each access rather than cached, so every Set*Data call reads the
        /// CurrentProjectVersion current at that moment.
        /// </summary>
        private IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

        /// <summary>
        /// Both save flags only forward to UctrlChart and keep no state of their own.
        /// </summary>
        public bool SaveChartIsAllowed
        {
            get => UctrlChart.SaveChartIsAllowed;
            set => UctrlChart.SaveChartIsAllowed = value;
        }
        public bool SaveTableIsAllowed
        {
            get => UctrlChart.SaveTableIsAllowed;
            set => UctrlChart.SaveTableIsAllowed = value;
        }


        #endregion Properties

        #region Methods

        public ResultsInfo ResultsInfo
        {
            get => _resultsInfo;
            // Every assignment, even of the same value or null, redraws the chart at once.
            set
            {
                _resultsInfo = value;
                UpdateChart();
            }
        }

        private void UpdateChart()
        {
            UctrlChart.ChartDisplayType = ChartDisplayType.Bar3D;
            // The variant is read at each redraw, as the rooms are, so every sum below uses the
            // variant current at redraw time.
            _variant = ProjectManager.CurrentProjectVersion.CurrentVariant;

            var hasValues = false;
            // A chart type matching no case leaves hasValues false, so only the info label is
            // shown.
            switch (ChartsInput)
            {
                case ChartType.InputOpaqueTransparent:
                    hasValues = SetInputOpaqueTransparentData();
                    break;
                case ChartType.InputConstructionType:
                    hasValues = SetInputConstructionTypeData();
                    break;
                case ChartType.InputUsageSurface:
                    hasValues = SetInputUsageSurfaceData();
                    break;
            }

            UctrlChart.Visible = hasValues;
            lblInfo.Visible = !hasValues;
        }

        private bool SetInputOpaqueTransparentData()
        {
            var projectVersion = ProjectManager.CurrentProjectVersion;

            var hasValues = false;
            double opaqueArea = 0;
            double surfaceActionArea = 0;

            // Both sums use the Window construction type and differ only in the extra true
            // argument; the sum without it is shown as transparent, the one with it as opaque.
            // hasValues turns true as soon as any room exists.
            foreach (Room room in projectVersion.Rooms)
            {
                opaqueArea += (double)room.GetEnvelopeAreaByType(AreaType.ExternalDimensions, ConstructionType.Window, _variant, true);
                surfaceActionArea += (double)room.GetEnvelopeAreaByType(AreaType.ExternalDimensions, ConstructionType.Window, _variant);
                hasValues = true;
            }

            UctrlChart.ClearData();
            UctrlChart.SetValue(ResultsChartsUserControlResources.SurfaceTransparent, surfaceActionArea);
            UctrlChart.SetValue(ResultsChartsUserControlResources.SurfaceOpaque, opaqueArea);

            return hasValues;
        }

        private bool SetInputConstructionTypeData()
        {
            var projectVersion = ProjectManager.CurrentProjectVersion;

            var hasValues = false;
            var roomTypeList = new Dictionary<ConstructionType, double>();
            foreach (ConstructionType constructionType in System.Enum.GetValues(typeof(ConstructionType)))
            {
                // Sums this construction type's envelope area over all rooms, e.g. rooms with 12
                // and 8 give 20; with no rooms it is 0.
                double area = projectVersion.Rooms.Aggregate(0.0, (current, room) => current + (double)room.GetEnvelopeAreaByType(AreaType.ExternalDimensions, constructionType, _variant));
                roomTypeList.Add(constructionType, area);
                // Set on the first enum member, independent of the rooms, so this chart is shown
                // whenever ConstructionType has a member, with zero bars when there are no rooms.
                hasValues = true;
            }

            UctrlChart.ClearData();
            foreach (var keyValuePair in roomTypeList)
            {
                // Each bar is labelled with the localized name of its construction type.
                UctrlChart.SetValue(keyValuePair.Key.ConvertLocalizedEnum(), keyValuePair.Value);
            }

            return hasValues;
        }

        private bool SetInputUsageSurfaceData()
        {
            var projectVersion = ProjectManager.CurrentProjectVersion;

            var hasValues = false;
            double usableArea = 0;
            double usedArea = 0;

            foreach (Room room in projectVersion.Rooms)
            {
                usableArea += (double)room.GetUsageArea(_variant);
                // Gross counts every room's usage area, Nett only habitable rooms: a habitable
                // room of 20 and a non-habitable one of 10 give Gross 30 and Nett 20.
                usedArea += room.IsHabitable(_variant) ? (double)room.GetUsageArea(_variant) : 0;
                hasValues = true;
            }

            UctrlChart.ClearData();
            UctrlChart.SetValue(ResultsChartsUserControlResources.Nett, usedArea);
            UctrlChart.SetValue(ResultsChartsUserControlResources.Gross, usableArea);

            return hasValues;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds ultraDataSource1 from the designer, so disposing it
            // releases that source before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
