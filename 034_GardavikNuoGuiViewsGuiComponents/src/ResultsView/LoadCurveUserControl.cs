/*
 * Shows a load curve as a 2D scatter chart, grouped into series by the first data column and
 * joined with straight lines, and draws power-limit lines and energy labels over it. The public
 * constructor builds a LoadCurvePresenter outside design mode. Data, colours and limits arrive
 * through the ChartData, ChartDataColors and AreaPowerLimits setters. EndInitView hooks the chart
 * events and Dispose unhooks them. On each scene-graph fill, the presenter's system type and limit
 * flags choose what to draw, and AreaPowerLimits values are mapped through the X and Y axes into
 * pixel positions.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using DomainModel.Interfaces;
    using DomainModel.ProjectManagementModel;
    using Infragistics.UltraChart.Core;
    using Infragistics.UltraChart.Core.Primitives;
    using Infragistics.UltraChart.Resources.Appearance;
    using Infragistics.UltraChart.Shared.Events;
    using Infragistics.UltraChart.Shared.Styles;
    using Presenters.GuiComponents.ResultsView;
    using Presenters.Library.DisplayControl.LoadCurve;
    using Views.Library;
    using Views.Library.Charts;

    public class LoadCurveUserControl :
        Gardavik.Elements.Views.Mvp.UserControlBase, ILoadCurveView, Presenters.Library.DisplayControl.IDisposableImageProducer
    {
        #region Fields

        /// <summary>
        /// Read by the scene-graph handlers, so it must be set before the chart draws unless the
        /// system type is heating-and-cooling.
        /// </summary>
        private AreaPowerLimits _areaPowerLimits;

        /// <summary>
        /// Zero selects the first DataTable column as the series key, so each distinct value in
        /// that column becomes its own line.
        /// </summary>
        private const int ColumnGroupByIndex = 0;
        /// <summary>
        /// Energy and share are shown without decimals, e.g. 1234.6 and 12.4 give "1235 kWh (12%)".
        /// </summary>
        private const string PowerFormat = "{0:0} kWh ({1:0}%)";
        /// <summary>
        /// Keys of the grid axes read from FillSceneGraphEventArgs.Grid when mapping data values to
        /// pixels.
        /// </summary>
        private const string XKey = "X";
        private const string YKey = "Y";

        private IContainer components;
        private ChartUserControl chaMain;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private HelpProvider helpProvider1;

        #endregion

        #region Constructors

        public LoadCurveUserControl()
        {
            InitializeComponent();

            // Initialize the chart:
            InitializeChart();
        }

        /// <summary>
        /// Chains to the parameterless constructor so chaMain exists before the presenter is
        /// created. In design mode no presenter is created at all.
        /// </summary>
        public LoadCurveUserControl(LoadCurveDisplaySettings settings, Variant variant) :
            this()
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Initialize the presenter:
                var pm = ServiceLocator.Container.Resolve<IProjectManager>();
                DomainModel.Interfaces.LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<DomainModel.Interfaces.LicenseProvider>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                DataDefinitionFilter dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                // The facade wraps the project manager's current project version, filtered by the
                // resolved data definition filter.
                ProjectVersionDataFacade projectVersionDataFacade = new ProjectVersionDataFacade(pm.CurrentProjectVersion, dataDefinitionFilter);

                Presenter = new LoadCurvePresenter(this, projectVersionDataFacade, pluginModuleInfoContainer, licenseProvider, settings, variant, null, null);
            }
        }

        /// <summary>
        /// Runs the presenter's view initialisation directly. It needs the presenter created by the
        /// second constructor.
        /// </summary>
        public void InitWithoutShow()
        {
            Presenter.InitView();
        }
        #endregion

        #region Method Overrides

        //Suppress CodeAnalysis warning about the "try catch" surrounding the "components.Dispose()"
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
            Justification = @"The object is disposed, but code analysis doesn't recognize the Elvis operator.")]
        protected override void Dispose(bool disposing)
        {
            // Event handlers are unhooked only on the managed-dispose path; the finalizer path
            // touches no other objects.
            if (disposing)
            {
                UnsubscribeFromExternalEvents();

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Interface Properties

        public bool SaveChartIsAllowed
        {
            get
            {
                return chaMain.SaveChartIsAllowed;
            }
            set
            {
                chaMain.SaveChartIsAllowed = value;
            }
        }

        public Library.Results.ResultsInfo ResultsInfo { get; set; }

        public bool SaveTableIsAllowed
        {
            get
            {
                return chaMain.SaveTableIsAllowed;
            }
            set
            {
                chaMain.SaveTableIsAllowed = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property with a typed one. The getter casts explicitly, so a base
        /// presenter of another type throws InvalidCastException.
        /// </summary>
        public new LoadCurvePresenter Presenter
        {
            get
            {
                return (LoadCurvePresenter)base.Presenter;
            }
            set
            {
                base.Presenter = value;
            }
        }

        /// <summary>
        /// Write-only. Assigning a table replaces the chart's data source and rebinds at once.
        /// </summary>
        public DataTable ChartData
        {
            set
            {
                chaMain.Chart.DataSource = value;
                chaMain.Chart.DataBind();
            }
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Hooks the chart handlers at the end of initialisation rather than in the constructor, so
        /// the overlay code, which reads Presenter and AreaPowerLimits, is not attached earlier.
        /// Each call adds another subscription of every handler.
        /// </summary>
        public void EndInitView()
        {
            SubscribeToExternalEvents();
        }

        public Image CreateImage(int width, int height)
        {
            return chaMain.Chart.GetImage(width, height);
        }

        #endregion

        #region Public IResultsUserControl Interface methods

        /// <summary>
        /// Public setter with a private getter. Each assignment invalidates the chart layers, so
        /// the next render redraws the limit lines and labels with the new values.
        /// </summary>
        public AreaPowerLimits AreaPowerLimits
        {
            private get
            {
                return _areaPowerLimits;
            }
            set
            {
                _areaPowerLimits = value;
                chaMain.Chart.InvalidateLayers();
            }
        }
        
        /// <summary>
        /// Has effect because InitializeChart sets the colour model to CustomLinear, which draws
        /// series colours from this palette.
        /// </summary>
        public Color[] ChartDataColors
        {
            set
            {
                chaMain.Chart.ColorModel.CustomPalette = value;
            }
        }
        
        public void SaveChart()
        {
            chaMain.SaveChart(null);
        }

        public void ChartToExcel()
        {
            // Uses the resource title for the export. The chart's save-table button also routes
            // here.
            chaMain.ChartToExcel(ResultsLoadCurveUserControlResources.Title);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called from the constructor after InitializeComponent has created chaMain. Sets up
        /// series grouped by the first column, with circle markers joined by straight segments
        /// (spline tension 0) and 5-pixel lines.
        /// </summary>
        private void InitializeChart()
        {
            chaMain.Chart.ScatterChart.GroupByColumn = ColumnGroupByIndex;
            chaMain.Chart.ScatterChart.UseGroupByColumn = true;
            chaMain.Chart.ScatterChart.Icon = SymbolIcon.Circle;
            chaMain.Chart.ScatterChart.LineAppearance.Thickness = 5;
            chaMain.Chart.ScatterChart.ConnectWithLines = true;
            chaMain.Chart.ScatterChart.LineAppearance.SplineTension = 0f;
            chaMain.Chart.ScatterChart.IconSize = SymbolIconSize.Dimension5;
            chaMain.Chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            chaMain.Chart.Axis.X.Extent = 30;    // Make space for the label:
            chaMain.Chart.Axis.Y.Extent = 30;    // Make space for the label:
        }

        private void SubscribeToExternalEvents()
        {
            chaMain.Chart.FillSceneGraph +=ChaMainFillSceneGraph;
            chaMain.Chart.InvalidDataReceived += ChartOnInvalidDataReceived;

            chaMain.SaveTableClick += BtnSaveTableClick;
        }

        private void UnsubscribeFromExternalEvents()
        {
            chaMain.Chart.FillSceneGraph -= ChaMainFillSceneGraph;
            chaMain.Chart.InvalidDataReceived -= ChartOnInvalidDataReceived;

            chaMain.SaveTableClick -= BtnSaveTableClick;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadCurveUserControl));
            chaMain = new ChartUserControl();
            ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            helpProvider1 = new HelpProvider();
            SuspendLayout();
            //
            // chaMain
            //
            resources.ApplyResources(chaMain, "chaMain");
            chaMain.ChartDisplayType = ChartDisplayType.Scatter2D;
            helpProvider1.SetHelpKeyword(chaMain, resources.GetString("chaMain.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chaMain, (HelpNavigator)resources.GetObject("chaMain.HelpNavigator"));
            helpProvider1.SetHelpString(chaMain, resources.GetString("chaMain.HelpString"));
            chaMain.Name = "chaMain";
            chaMain.SaveChartIsAllowed = true;
            chaMain.SaveTableIsAllowed = true;
            helpProvider1.SetShowHelp(chaMain, (bool)resources.GetObject("chaMain.ShowHelp"));
            //
            // ultraToolTipManager
            //
            ultraToolTipManager.ContainingControl = this;
            //
            // helpProvider1
            //
            resources.ApplyResources(helpProvider1, "helpProvider1");
            //
            // LoadCurveUserControl
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chaMain);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            Name = "LoadCurveUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ResumeLayout(false);
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Adds overlay primitives after the chart lays out its scene, and draws nothing for
        /// heating-and-cooling systems. Otherwise a minimum limit adds a vertical line and a
        /// maximum limit adds a horizontal one. The total-area label is always anchored 16 pixels
        /// right of and 16 above the mapped point (PowerBetweenHours, PowerBetween); pixel Y grows
        /// downward, hence the minus.
        /// </summary>
        private void ChaMainFillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            if (Presenter.SystemType == ResultsLoadCurveSystemType.HeatingAndCooling)
            {
                return;
            }

            // Minimum power limit:
            if (Presenter.HasMinimumPowerLimit)
            {
                DrawPowerLimitVerticalLine(e);
            }

            // Maximum power limit:
            if (Presenter.HasMaximumPowerLimit)
            {
                DrawPowerLimitHorizontalLine(e);
            }

            //Draw average area power legend
            IAdvanceAxis xAxis = (IAdvanceAxis)e.Grid[XKey];
            IAdvanceAxis yAxis = (IAdvanceAxis)e.Grid[YKey];

            e.SceneGraph.Add(new Text(new Point(
                (int)xAxis.Map(AreaPowerLimits.PowerBetweenHours) + 16, (int)yAxis.Map(AreaPowerLimits.PowerBetween) - 16),
                string.Format(PowerFormat, AreaPowerLimits.AreaPower, AreaPowerLimits.AreaPowerPercentage)));
        }

        /// <summary>
        /// Draws the minimum-limit line from the mapped Y-axis minimum straight up to
        /// (PowerUnderHours, PowerUnder), red for heating and blue otherwise. It then places the
        /// below-limit energy label 16 pixels right of and above the halfway point.
        /// </summary>
        private void DrawPowerLimitVerticalLine(FillSceneGraphEventArgs graph)
        {
            IAdvanceAxis xAxis = (IAdvanceAxis)graph.Grid[XKey];
            IAdvanceAxis yAxis = (IAdvanceAxis)graph.Grid[YKey];

            int x1;
            int y1;

            x1 = (int)xAxis.Map(AreaPowerLimits.PowerUnderHours);
            y1 = (int)yAxis.Map(AreaPowerLimits.PowerUnder);

            SceneGraph sg = graph.SceneGraph;

            var vertMin = new Line(new Point(x1, (int)yAxis.Map(yAxis.Minimum)), new Point(x1, y1))
            {
                PE = new PaintElement
                {
                    Stroke = Presenter.SystemType == ResultsLoadCurveSystemType.Heating ? Color.Red : Color.Blue
                }
            };

            sg.Add(vertMin);

            // x1 and y1 are reused as the label anchor.
            x1 = (int)xAxis.Map(AreaPowerLimits.PowerUnderHoursHalfway);
            y1 = (int)yAxis.Map(AreaPowerLimits.PowerUnderHalfway);

            graph.SceneGraph.Add(new Text(new Point(x1 + 16, y1 - 16),
                string.Format(PowerFormat, AreaPowerLimits.AreaPowerUnder, AreaPowerLimits.AreaPowerUnderPercentage)));
        }

        /// <summary>
        /// Draws the maximum-limit line at height PowerAbove, from the mapped X-axis minimum to
        /// PowerAboveHours, with the same heating colour rule. It then places the above-limit
        /// energy label offset from (PowerAboveTopHours, PowerAboveTop).
        /// </summary>
        private void DrawPowerLimitHorizontalLine(FillSceneGraphEventArgs graph)
        {
            IAdvanceAxis xAxis = (IAdvanceAxis)graph.Grid[XKey];
            IAdvanceAxis yAxis = (IAdvanceAxis)graph.Grid[YKey];

            int x1;
            int y1;

            x1 = (int)xAxis.Map(AreaPowerLimits.PowerAboveHours);
            y1 = (int)yAxis.Map(AreaPowerLimits.PowerAbove);

            SceneGraph sg = graph.SceneGraph;

            var horzMax = new Line(
                new Point((int)xAxis.Map(xAxis.Minimum), y1), new Point(x1, y1))
            {
                PE = new PaintElement
                {
                    Stroke = Presenter.SystemType == ResultsLoadCurveSystemType.Heating ? Color.Red : Color.Blue
                }
            };

            sg.Add(horzMax);

            x1 = (int)xAxis.Map(AreaPowerLimits.PowerAboveTopHours);
            y1 = (int)yAxis.Map(AreaPowerLimits.PowerAboveTop);

            graph.SceneGraph.Add(new Text(new Point(x1 + 16, y1 - 16),
                string.Format(PowerFormat, AreaPowerLimits.AreaPowerAbove, AreaPowerLimits.AreaPowerAbovePercentage)));
        }

        /// <summary>
        /// Replaces the chart's no-data message with centred, dark grey 14-point text that keeps
        /// the existing font family and style. The old font is disposed only after its family and
        /// style have been copied into the new one.
        /// </summary>
        private static void ChartOnInvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            e.Text = Properties.Resources.NoDataAvailable;
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.FontColor = Color.DarkGray;
            var font = e.LabelStyle.Font;
            e.LabelStyle.Font = new Font(font.FontFamily,14, font.Style);
            font.Dispose();
        }

        
        /// <summary>
        /// Forwards the chart control's save-table button to the Excel export.
        /// </summary>
        private void BtnSaveTableClick(object sender, EventArgs e)
        {
            ChartToExcel();
        }
        #endregion
    }
}
