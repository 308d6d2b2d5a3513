/*
 * Draws a frequency distribution as a grouped scatter chart with connected lines, and can render
 * that chart to an image. The settings constructor builds a presenter from services taken from the
 * service locator. The presenter then drives the view: assigning ChartData binds the table, and
 * SetCeilingPosition stores two limits that the scene-graph handler draws as green guide lines.
 * Chart events are hooked only when EndInitView runs, and Dispose removes them. For image output,
 * InitWithoutShow fills the chart without showing the control, and CreateImage then renders it.
 */
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.FrequencyDistribution;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  public partial class FrequencyDistributionUserControl : UserControlBase, IFrequencyDistributionChartView, IResultsUserControl, IDisposableImageProducer
  {
    /// <summary>
    /// Ceiling position set by SetCeilingPosition and read on each scene-graph pass; both stay zero
    /// until it is called, so no guide lines appear before then.
    /// </summary>
    private int _temperatureLimit;
    private int _hourCount;

    public FrequencyDistributionUserControl()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because chaMain only exists after the designer code has
      // run.
      InitializeChart();
    }

    public FrequencyDistributionUserControl(FrequencyDistributionDisplaySettings settings, Variant variant)
      : this()
    {
      // In design mode no services are resolved and Presenter stays unset, so InitWithoutShow is
      // only usable at run time.
      if (!OperationInfoBase.IsInDesignMode)
      {
        IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
        PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        DataDefinitionFilter dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
        ProjectVersionDataFacade projectVersionDataFacade = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);
        Presenter = new FrequencyDistributionChartPresenter(this, projectVersionDataFacade
                                                            , pluginModuleInfoContainer, licenseProvider, settings, variant, null);
      }
    }

    /// <summary>
    /// Lets a factory fill the chart through the presenter without the control ever being placed on
    /// screen, so CreateImage has data to render.
    /// </summary>
    public void InitWithoutShow()
    {
      Presenter.InitView();
    }

    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Removing handlers before the base dispose drops the chart's references to this control;
        // removing a handler that was never added does nothing, so this also holds when
        // EndInitView never ran.
        UnsubscribeFromExternalEvents();
        components?.Dispose();
      }
      base.Dispose(disposing);
    }

    public bool SaveChartIsAllowed
    {
      get { return chaMain.SaveChartIsAllowed; }
      set { chaMain.SaveChartIsAllowed = value; }
    }

    public ResultsInfo ResultsInfo { get; set; }

    public bool SaveTableIsAllowed
    {
      get { return chaMain.SaveTableIsAllowed; }
      set { chaMain.SaveTableIsAllowed = value; }
    }

    public new FrequencyDistributionChartPresenter Presenter
    {
      get { return (FrequencyDistributionChartPresenter)base.Presenter; }
      set { base.Presenter = value; }
    }

    #region IFrequencyDistributionChartView Members

    /// <summary>
    /// Write-only; each assignment replaces the data source and rebinds at once, so the chart
    /// redraws from the new table.
    /// </summary>
    public DataTable ChartData
    {
      set
      {
        chaMain.Chart.DataSource = value;
        chaMain.Chart.DataBind();
      }
    }

    public void EndInitView()
    {
      SubscribeToExternalEvents();
    }

    /// <summary>
    /// Invalidating the layers forces a new FillSceneGraph pass, so the guide lines move to the new
    /// values; for example, limit 26 and hour count 300 give a vertical line at x = 300 and a
    /// horizontal line at y = 26.
    /// </summary>
    public void SetCeilingPosition(int temperatureLimit, int hourCount)
    {
      _temperatureLimit = temperatureLimit;
      _hourCount = hourCount;
      chaMain.Chart.InvalidateLayers();
    }

    /// <summary>
    /// The chart renders itself at the requested width and height.
    /// </summary>
    public Image CreateImage(int width, int height)
    {
      return chaMain.Chart.GetImage(width, height);
    }

    #endregion

    private void InitializeChart()
    {
      // Rows are split into series by the bound table's first column; each series is drawn as
      // circles joined by straight segments, because the spline tension is zero.
      chaMain.Chart.ScatterChart.GroupByColumn = 0;
      chaMain.Chart.ScatterChart.UseGroupByColumn = true;
      chaMain.Chart.ScatterChart.Icon = Infragistics.UltraChart.Shared.Styles.SymbolIcon.Circle;
      chaMain.Chart.ScatterChart.LineAppearance.Thickness = 5;
      chaMain.Chart.ScatterChart.ConnectWithLines = true;
      chaMain.Chart.ScatterChart.LineAppearance.SplineTension = 0f;
      chaMain.Chart.ScatterChart.IconSize = Infragistics.UltraChart.Shared.Styles.SymbolIconSize.Default;
      chaMain.Chart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
      // Both axes reserve an extent of 30 for their labels.
      chaMain.Chart.Axis.X.Extent = 30;
      chaMain.Chart.Axis.Y.Extent = 30;
    }

    private void SubscribeToExternalEvents()
    {
      chaMain.Chart.FillSceneGraph += ChaMainFillSceneGraph;
      chaMain.Chart.InvalidDataReceived += ChartOnInvalidDataReceived;
    }

    private void UnsubscribeFromExternalEvents()
    {
      chaMain.Chart.FillSceneGraph -= ChaMainFillSceneGraph;
      chaMain.Chart.InvalidDataReceived -= ChartOnInvalidDataReceived;
    }

    private void ChaMainFillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
    {
      // The chart's X and Y axes are cast so that data values can be mapped to pixel positions in
      // the scene.
      var x = (IAdvanceAxis)e.Grid["X"];
      var y = (IAdvanceAxis)e.Grid["Y"];
      // A limit of zero or below suppresses both guide lines, which keeps the chart clean before
      // SetCeilingPosition supplies a real value.
      if (_temperatureLimit > 0)
      {
        // l1 is vertical at the hour count and spans the full Y range; l2 below is horizontal at
        // the temperature limit and spans the full X range.
        Line l1 = new Line(new Point((int)x.Map(_hourCount), (int)y.Map(y.Minimum))
          , new Point((int)x.Map(_hourCount), (int)y.Map(y.Maximum)));

        Line l2 = new Line(new Point((int)x.Map(x.Minimum), (int)y.Map(_temperatureLimit))
          , new Point((int)x.Map(x.Maximum), (int)y.Map(_temperatureLimit)));

        l1.PE.Stroke = Color.Green;
        l2.PE.Stroke = Color.Green;
        e.SceneGraph.Add(l1);
        e.SceneGraph.Add(l2);
      }
    }

    /// <summary>
    /// Static because it only touches the event args; it replaces the chart's invalid-data message
    /// with a centred grey text.
    /// </summary>
    private static void ChartOnInvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e)
    {
      e.Text = Resources.NoDataAvailable;
      e.LabelStyle.HorizontalAlign = StringAlignment.Center;
      e.LabelStyle.FontColor = Color.DarkGray;
      var previousFont = e.LabelStyle.Font;
      // A new 14-point font keeps the old family and style; the old font is disposed because the
      // label style now holds the new one.
      e.LabelStyle.Font = new Font(previousFont.FontFamily, 14, previousFont.Style);
      previousFont.Dispose();
    }
  }
}
