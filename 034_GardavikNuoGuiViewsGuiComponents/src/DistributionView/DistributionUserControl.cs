/*
 * Edits a distribution net: it binds the current item's name, description and colour, and the
 * nested Data, InternalDistribution, CirculationPumps and DistributionTemperature objects, to
 * editors through a chain of child binding sources, and plots the day and night water temperature
 * curves as scatter charts. The constructor fills the combo lists, builds the binding sources and
 * the two curve grid lists, then creates a DistributionPresenter with this view. EndInitView
 * registers control sets by binding source and member name, applies binding, visibility, enabled
 * and highlight states, draws the charts and only then hooks the distribution type combo.
 * UpdateAll reapplies the states, redraws the charts and raises ViewUpdated.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.DistributionView
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Windows.Forms;
  using Infragistics.UltraChart.Shared.Styles;
  using Gardavik.Elements.Common;
  using Gardavik.NuoGui.DomainModel.Interfaces;
  using Gardavik.NuoGui.DomainModel.Library.DomainObject;
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
  using Gardavik.NuoGui.Presenters.GuiComponents.DistributionView;
  using Gardavik.NuoGui.Presenters.Library;
  using Gardavik.NuoGui.Views.GuiComponents.Forms;
  using Gardavik.NuoGui.Views.Library;
  using Gardavik.Elements.PluginHost;

  public partial class DistributionUserControl : BindingUserControl, IDistributionView
  {
    /// <summary>
    /// Collection to hold all disposable controls
    /// </summary>
    private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

    /// <summary>
    /// Root binding source handed in by the caller; every child binding source built in
    /// CreateBindingSources hangs off it through the Data member.
    /// </summary>
    private readonly BindingSource _bsDistributionNet;
    /// <summary>
    /// Grid list hosted in pnlTemperaturePointsDay and exposed as TemperatureCurveDayView; it stays
    /// null in design mode because the constructor skips its creation there.
    /// </summary>
    private WaterTemperatureGridListUserControl _grdTemperaturePointsDay;
    private WaterTemperatureGridListUserControl _grdTemperaturePointsNight;
    /// <summary>
    /// The six limits below set the water temperature (Y) axis of both charts, chosen by
    /// distribution type in UpdateChartWaterTemperatureRange.
    /// </summary>
    private const double MinimumWaterTemperatureHeating = 20;
    private const double MinimumWaterTemperatureCooling = 0;
    private const double MinimumWaterTemperatureHeatingAndCooling = 0;
    private const double MaximumWaterTemperatureHeating = 100;
    private const double MaximumWaterTemperatureCooling = 25;
    private const double MaximumWaterTemperatureHeatingAndCooling = 50;
    /// <summary>
    /// Outside temperature is the X value, so InitializeChart paints the X labels in this colour
    /// and the Y labels and plotted series in the water colour.
    /// </summary>
    private readonly System.Drawing.Color _outsideTemperatureColor = System.Drawing.Color.Green;
    private readonly System.Drawing.Color _waterTemperatureColor = System.Drawing.Color.Blue;
    /// <summary>
    /// Child binding sources built in CreateBindingSources; they are null until then and in design
    /// mode.
    /// </summary>
    private BindingSource _bsDistributionNetData;
    private BindingSource _bsInternalDistribution;
    private BindingSource _bsCirculationPumps;
    private BindingSource _bsGenerationLibrary;
    private BindingSource _bsDistributionTemperature;
    private BindingSource _bsTemperatureCurveDay;
    private BindingSource _bsTemperatureCurveNight;
    private BindingSource _bsTemperaturePointsDay;
    private BindingSource _bsTemperaturePointsNight;

    /// <summary>
    /// The input mode goes to the base class and is read back through ComponentInputModeType.
    /// </summary>
    public DistributionUserControl(BindingSource bsDistributionNet, ComponentInputModeType componentInputModeType)
      : base(componentInputModeType)
    {
      // Designer controls must exist before the combo lists and grid lists below are filled into
      // them.
      this.InitializeComponent();

      _bsDistributionNet = bsDistributionNet;

      // In design mode only the designer layout is built; there are no binding sources, grid lists
      // or presenter.
      if (OperationInfoBase.IsInDesignMode == false)
      {
        // The order matters: CreateTemperatureGridLists passes the point and curve binding
        // sources, which are null until CreateBindingSources has run.
        this.FillComboBoxes();
        this.CreateBindingSources();
        this.CreateTemperatureGridLists();
        // The presenter is created last and receives this view, so it finds the binding sources
        // and grid list views already in place.
        IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
        var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
        base.Presenter = new DistributionPresenter(this, projectManager, undoRedoArea, moduleInfoContainer);
      }
    }

    /// <summary>
    /// Hides the base Presenter with the concrete type; the cast fails if the base holds any other
    /// presenter type.
    /// </summary>
    private DistributionPresenter Presenter
    {
      get { return (DistributionPresenter) base.Presenter; }
    }

    public ComponentInputModeType ComponentInputModeType { get { return this.ComponentInputMode; } }

    public DistributionType DistributionType
    {
      // With no selection this falls back to the first combo item, so it relies on FillComboBoxes
      // having filled the list in the constructor.
      get { return (DistributionType) (cmbDistributionType.Value ?? cmbDistributionType.Items[0].DataValue); }
    }

    /// <summary>
    /// The presenter can reach the day grid list through this interface without knowing the
    /// concrete control.
    /// </summary>
    public IWaterTemperatureGridListView TemperatureCurveDayView { get { return _grdTemperaturePointsDay; } }

    public IWaterTemperatureGridListView TemperatureCurveNightView { get { return _grdTemperaturePointsNight; } }

    /// <summary>
    /// Raised only from CmbDistributionTypeValueChanged, that is, when the user commits a
    /// selection, and only after EndInitView has subscribed.
    /// </summary>
    public event EventHandler DistributionTypeChanged;

    /// <summary>
    /// Raised at the end of each UpdateAll, after layout has resumed.
    /// </summary>
    public event EventHandler ViewUpdated;

    /// <summary>
    /// Binds the generation link to the Generation member of the Data binding source. Call it only
    /// after the constructor has created that source.
    /// </summary>
    public void SetGenerationLibraryItems(IEnumerable<Generation> generationLibraryItems)
    {
      this.lnk2Generation.Key = "Generation";
      this.lnk2Generation.ComponentInputModeType = this.ComponentInputModeType;
      // Key and input mode are set on the link before it receives its items and binding.
      lnk2Generation.SetListItemsAndBinding(generationLibraryItems, _bsDistributionNetData, "Generation");
    }

    /// <summary>
    /// Commands called during <see cref="ISupportsInitializeView" /> routines.
    /// </summary>
    public void EndInitView()
    {
      // Chart colours are set before any data is bound, so the first UpdateCharts already draws in
      // the water temperature colour.
      this.InitializeChart(this.chaDay);
      this.InitializeChart(this.chaNight);

      // The Compose calls only register control sets; nothing is applied until the Perform calls
      // below.
      this.ComposeBindingControlContainer();
      this.ComposeVisibilityComponentControlContainer();
      this.ComposeVisibilityGroupBoxControlContainer();
      this.ComposeEnabledComponentControlContainer();
      this.ComposeHighlightComponentControlContainer();

      // The Perform calls and chart updates run inside one suspend and resume pair, so the whole
      // control is laid out once at the end.
      this.OverallSuspendLayout();

      this.PerformBindingControlContainer();
      this.PerformVisibilityComponentControlContainer();
      this.PerformVisibilityGroupBoxControlContainer();
      this.PerformEnabledComponentControlContainer();
      this.PerformHighlightComponentControlContainer();
      // Draws the curves first and then adjusts the Y range for the current distribution type.
      this.UpdateCharts();
      this.UpdateChartWaterTemperatureRange();

      this.OverallResumeLayout();

      // The combo is hooked last, so nothing done during initialisation reaches
      // DistributionTypeChanged subscribers.
      this.SubscribeToExternalEvents();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
    protected override void Dispose(bool disposing)
    {
      // Managed resources are released only on an explicit Dispose, not from a finalizer.
      if (disposing)
      {
        this.UnsubscribeFromExternalEvents();

        // Reverse order disposes items in the opposite order of creation: grid lists first, then
        // the binding sources from the deepest children (night points) back to the Data source.
        // Null entries are skipped.
        foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
        {
          disposableControl.Dispose();
        }

        // The designer container may be null when no designer component registered itself in it.
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Maps each binding source to editor, bound property and data member. Generation is absent
    /// because lnk2Generation binds itself in SetGenerationLibraryItems.
    /// </summary>
    protected override void ComposeBindingControlContainer()
    {
      BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
      {
        {
          _bsDistributionNet,
          new List<BindingControlSet>
          {
            new BindingControlSet(txtName, PropertyNameValue, "Name"),
            new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
            new BindingControlSet(colVisualization, PropertyNameValue, "Colour")
          }
        },
        {
          _bsDistributionNetData,
          new List<BindingControlSet>
          {
            new BindingControlSet(cmbDistributionType, PropertyNameValue, "DistributionType"),
            new BindingControlSet(cmbControlMode, PropertyNameValue, "ControlMode"),
            new BindingControlSet(cmbIsLowTemperature, PropertyNameValue, "IsLowTemperature"),
          }
        },
        {
          _bsInternalDistribution,
          new List<BindingControlSet>
          {
            new BindingControlSet(chkHasRefrigerantAsMedium, PropertyNameChecked, "HasRefrigerantAsMedium"),
            new BindingControlSet(chkBufferTankIsInUnheatedSpace, PropertyNameChecked, "BufferTankIsInUnheatedSpace"),
            new BindingControlSet(chkIsInsulated, PropertyNameChecked, "IsInsulated"),
            new BindingControlSet(cmbStructure, PropertyNameValue, "Structure")
          }
        },
        {
          _bsCirculationPumps,
          new List<BindingControlSet>
          {
            new BindingControlSet(chkHasAdditionalPumps, PropertyNameChecked, "HasAdditionalPumps"),
            new BindingControlSet(chkMainPumpsAreControlled, PropertyNameChecked, "MainPumpsAreControlled"),
          }
        },
        {
          _bsDistributionTemperature,
          new List<BindingControlSet>
          {
            new BindingControlSet(cmbTemperatures, PropertyNameValue, "TemperatureType"),
            new BindingControlSet(uneDayOperation, PropertyNameValue, "ConstantWaterTemperatureDay"),
            new BindingControlSet(uneNightOperation, PropertyNameValue, "ConstantWaterTemperatureNight"),
          }
        },
      };
    }

    /// <summary>
    /// Lists the controls shown or hidden for each data member, keyed by the binding source that
    /// owns the member. Label, editor and unit are grouped so they toggle together; for
    /// TemperatureCurveDay and TemperatureCurveNight this includes the grid panel, the chart and
    /// its heading label.
    /// </summary>
    protected override void ComposeVisibilityComponentControlContainer()
    {
      VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>()
      {
        {
          _bsDistributionNet,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("Name", new List<Control>{ lblName, txtName }),
            new ComponentControlSet("Description", new List<Control>{ lblDescription, txtDescription }),
            new ComponentControlSet("Colour", new List<Control>{ lblVisualization, colVisualization }),
          }
        },
        {
          _bsDistributionNetData,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("DistributionType", new List<Control> { lblDistributionType, cmbDistributionType }),
            new ComponentControlSet("ControlMode", new List<Control> { lblControlMode, cmbControlMode }),
            new ComponentControlSet("IsLowTemperature", new List<Control> { lblIsLowTemperature, cmbIsLowTemperature }),
            new ComponentControlSet("Generation", new List<Control> { lblGeneration, lnk2Generation })
          }
        },
        {
          _bsInternalDistribution,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("HasRefrigerantAsMedium", new List<Control> { chkHasRefrigerantAsMedium }),
            new ComponentControlSet("BufferTankIsInUnheatedSpace", new List<Control> { chkBufferTankIsInUnheatedSpace }),
            new ComponentControlSet("IsInsulated", new List<Control> { chkIsInsulated }),
            new ComponentControlSet("Structure", new List<Control> { lblStructure, cmbStructure })
          }
        },
        {
          _bsCirculationPumps,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("HasAdditionalPumps", new List<Control> { chkHasAdditionalPumps }),
            new ComponentControlSet("MainPumpsAreControlled", new List<Control> { chkMainPumpsAreControlled }),
          }
        },
        {
          _bsDistributionTemperature,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("TemperatureType", new List<Control> { lblTemperatures, cmbTemperatures }),
            new ComponentControlSet("ConstantWaterTemperatureDay", new List<Control> { lblDayOperation, uneDayOperation, lblDayOperationUnit }),
            new ComponentControlSet("ConstantWaterTemperatureNight", new List<Control> { lblNightOperation, uneNightOperation, lblNightOperationUnit }),
            new ComponentControlSet("TemperatureCurveDay", new List<Control> { pnlTemperaturePointsDay, chaDay, lblDayOperationGrids }),
            new ComponentControlSet("TemperatureCurveNight", new List<Control> { pnlTemperaturePointsNight, chaNight, lblNightOperationGrids }),
          }
        },
      };
    }

    /// <summary>
    /// Registers all five expandable group boxes for group visibility handling by the base class.
    /// </summary>
    protected override void ComposeVisibilityGroupBoxControlContainer()
    {
      VisibilityGroupBoxControlContainer = new List<Control>()
      {
        egbDistributionDescription,
        egbControl,
        egbSupplyTemperature,
        egbCirculationSystem,
        egbPipeProperties
      };
    }

    /// <summary>
    /// Only the constant day and night water temperature rows change enabled state; every other
    /// control keeps its state.
    /// </summary>
    protected override void ComposeEnabledComponentControlContainer()
    {
      EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>()
      {
        {
          _bsDistributionTemperature,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("ConstantWaterTemperatureDay", new List<Control> { lblDayOperation, uneDayOperation, lblDayOperationUnit }),
            new ComponentControlSet("ConstantWaterTemperatureNight", new List<Control> { lblNightOperation, uneNightOperation, lblNightOperationUnit }),
          }
        },
      };
    }

    /// <summary>
    /// Highlighting marks the label of each member rather than its editor, except for check boxes,
    /// which have no separate label and are marked themselves.
    /// </summary>
    protected override void ComposeHighlightComponentControlContainer()
    {
      this.HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
      {
        {
          _bsDistributionNet,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("Name", new List<Control>{ lblName }),
            new ComponentControlSet("Description", new List<Control>{ lblDescription }),
            new ComponentControlSet("Colour", new List<Control>{ lblVisualization }),
          }
        },
        {
          _bsDistributionNetData,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("DistributionType", new List<Control> { lblDistributionType }),
            new ComponentControlSet("ControlMode", new List<Control> { lblControlMode }),
            new ComponentControlSet("IsLowTemperature", new List<Control> { lblIsLowTemperature }),
            new ComponentControlSet("Generation", new List<Control> { lblGeneration })
          }
        },
        {
          _bsInternalDistribution,
          new List<ComponentControlSet> 
          {
            new ComponentControlSet("HasRefrigerantAsMedium", new List<Control> { chkHasRefrigerantAsMedium }),
            new ComponentControlSet("BufferTankIsInUnheatedSpace", new List<Control> { chkBufferTankIsInUnheatedSpace }),
            new ComponentControlSet("IsInsulated", new List<Control> { chkIsInsulated }),
            new ComponentControlSet("Structure", new List<Control> { lblStructure })
          }
        },
        {
          _bsCirculationPumps,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("HasAdditionalPumps", new List<Control> { chkHasAdditionalPumps }),
            new ComponentControlSet("MainPumpsAreControlled", new List<Control> { chkMainPumpsAreControlled }),
          }
        },
        {
          _bsDistributionTemperature,
          new List<ComponentControlSet>
          {
            new ComponentControlSet("TemperatureType", new List<Control> { lblTemperatures }),
            new ComponentControlSet("ConstantWaterTemperatureDay", new List<Control> { lblDayOperation, lblDayOperationUnit }),
            new ComponentControlSet("ConstantWaterTemperatureNight", new List<Control> { lblNightOperation, lblNightOperationUnit }),
            new ComponentControlSet("TemperatureCurveDay", new List<Control> { lblDayOperationGrids }),
            new ComponentControlSet("TemperatureCurveNight", new List<Control> { lblNightOperationGrids }),
          }
        },
      };
    }

    /// <summary>
    /// Reapplies the derived view state without rebinding, then notifies the presenter through
    /// ViewUpdated once layout has resumed.
    /// </summary>
    public override void UpdateAll()
    {
      this.OverallSuspendLayout();

      this.PerformVisibilityComponentControlContainer();

      // This must run after the visibility pass, or that pass could show the generation row again.
      this.HideGenerationForHeatLoss2017();

      this.PerformEnabledComponentControlContainer();
      this.PerformVisibilityGroupBoxControlContainer();

      this.UpdateCharts();
      this.UpdateChartWaterTemperatureRange();

      this.OverallResumeLayout();

      // Raising the event outside the suspend and resume pair lets subscribers see the final
      // layout.
      this.UpdatePresenter();
    }

    /// <summary>
    /// Only ever hides the generation label and link; it never shows them again. Showing them again
    /// relies on the visibility pass that runs before it.
    /// </summary>
    private void HideGenerationForHeatLoss2017()
    {
      // In new project mode the presenter is not asked, and the generation row keeps the state
      // that the visibility pass gave it.
      if (this.ComponentInputModeType == ComponentInputModeType.NewProject)
      {
        return;
      }

      var heatLossCalculationMethod = this.Presenter.GetHeatLossCalculationMethod();
      // The generation row is hidden only when heat loss calculation is the sole licensed and used
      // module and a method other than Method2012 is set; an unset method leaves it visible.
      if (this.Presenter.OnlyHeatLossCalculationIsLicensedAndUsed() && heatLossCalculationMethod.HasValue && heatLossCalculationMethod.Value != Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.HeatLossCalculationMethod.Method2012)
      {
        this.lblGeneration.Visible = false;
        this.lnk2Generation.Visible = false;
      }
    }

    /// <summary>
    /// cmbIsLowTemperature is not filled here because the designer gives it fixed true and false
    /// items.
    /// </summary>
    private void FillComboBoxes()
    {
      this.cmbControlMode.BindLocalizedEnum(typeof(ControlMode));
      this.cmbDistributionType.BindLocalizedEnum(typeof(DistributionType));
      this.cmbStructure.BindLocalizedEnum(typeof(InternalDistributionStructure));
      this.cmbTemperatures.BindLocalizedEnum(typeof(DistributionTemperatureType));
    }

    /// <summary>
    /// Builds a tree of binding sources: Data under the root, and InternalDistribution,
    /// CirculationPumps and DistributionTemperature under Data, with the day and night curves and
    /// their points below that. A parent must be created before its children. Each source is
    /// registered for disposal in creation order.
    /// </summary>
    private void CreateBindingSources()
    {
      // Every source below follows Current of its parent, so moving the root to another
      // distribution net refreshes the whole tree.
      _bsDistributionNetData = new ChildBindingSource(_bsDistributionNet, "Data");
      _disposableControls.Add(_bsDistributionNetData);

      _bsInternalDistribution = new ChildBindingSource(_bsDistributionNetData, "InternalDistribution");
      _disposableControls.Add(_bsInternalDistribution);

      _bsCirculationPumps = new ChildBindingSource(_bsDistributionNetData, "CirculationPumps");
      _disposableControls.Add(_bsCirculationPumps);

      // Unlike the others, this source has no parent and no data member.
      _bsGenerationLibrary = new BindingSource();
      _disposableControls.Add(_bsGenerationLibrary);

      _bsDistributionTemperature = new ChildBindingSource(_bsDistributionNetData, "DistributionTemperature");
      _disposableControls.Add(_bsDistributionTemperature);

      _bsTemperatureCurveDay = new ChildBindingSource(_bsDistributionTemperature, "TemperatureCurveDay");
      _disposableControls.Add(_bsTemperatureCurveDay);

      _bsTemperaturePointsDay = new ChildBindingSource(_bsTemperatureCurveDay, "WaterTemperatureCurvePoints");
      _disposableControls.Add(_bsTemperaturePointsDay);

      _bsTemperatureCurveNight = new ChildBindingSource(_bsDistributionTemperature, "TemperatureCurveNight");
      _disposableControls.Add(_bsTemperatureCurveNight);

      _bsTemperaturePointsNight = new ChildBindingSource(_bsTemperatureCurveNight, "WaterTemperatureCurvePoints");
      _disposableControls.Add(_bsTemperaturePointsNight);
    }

    /// <summary>
    /// Layout is suspended so adding both docked grid lists triggers a single layout pass.
    /// </summary>
    private void CreateTemperatureGridLists()
    {
      this.SuspendLayout();

      _grdTemperaturePointsDay = this.CreateTemperatureGridList(this.pnlTemperaturePointsDay, _bsTemperaturePointsDay, _bsTemperatureCurveDay);
      _grdTemperaturePointsNight = this.CreateTemperatureGridList(this.pnlTemperaturePointsNight, _bsTemperaturePointsNight, _bsTemperatureCurveNight);

      this.ResumeLayout(false);
    }

    /// <summary>
    /// Fills the panel's client area with a new grid list that edits the points source and receives
    /// the curve source. The grid list is registered for disposal before it is returned.
    /// </summary>
    private WaterTemperatureGridListUserControl CreateTemperatureGridList(Infragistics.Win.Misc.UltraPanel panel, BindingSource bsTemperatureCurvePoints, BindingSource bsTemperatureCurve)
    {
      var gridList = new WaterTemperatureGridListUserControl(bsTemperatureCurve);
      panel.ClientArea.Controls.Add(gridList);
      gridList.Dock = System.Windows.Forms.DockStyle.Fill;
      gridList.SetDataSource(bsTemperatureCurvePoints);
      _disposableControls.Add(gridList);
      return gridList;
    }

    /// <summary>
    /// Applied to both charts in EndInitView; the designer colours for the X and Y labels are
    /// overwritten here.
    /// </summary>
    private void InitializeChart(Infragistics.Win.UltraWinChart.UltraChart chart)
    {
      chart.Axis.X.Labels.FontColor = _outsideTemperatureColor;
      chart.Axis.Y.Labels.FontColor = _waterTemperatureColor;

      // A single palette colour makes the plotted series match the Y axis label colour.
      chart.ColorModel.CustomPalette = new[] { _waterTemperatureColor };
    }

    /// <summary>
    /// Forwards the combo's SelectionChangeCommitted event to DistributionTypeChanged subscribers
    /// with the original event arguments.
    /// </summary>
    private void CmbDistributionTypeValueChanged(object sender, EventArgs e)
    {
      var handler = this.DistributionTypeChanged;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    /// <summary>
    /// Copying the handler to a local before the null check guards against a subscriber leaving
    /// between the check and the call.
    /// </summary>
    private void UpdatePresenter()
    {
      var handler = this.ViewUpdated;
      if (handler != null)
      {
        handler(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// OfType keeps only WaterTemperatureCurvePoint items from each points list, so other objects
    /// in the list are ignored.
    /// </summary>
    private void UpdateCharts()
    {
      UpdateChart(this.chaDay, _bsTemperaturePointsDay.List.OfType<WaterTemperatureCurvePoint>().ToList());
      UpdateChart(this.chaNight, _bsTemperaturePointsNight.List.OfType<WaterTemperatureCurvePoint>().ToList());
    }

    /// <summary>
    /// Rebinds the chart to a fresh table built from the points, using the chart's own X axis range
    /// (from -10 to 30 in the designer) as the edges for extending the curve.
    /// </summary>
    private void UpdateChart(Infragistics.Win.UltraWinChart.UltraChart chart, IList<WaterTemperatureCurvePoint> temperatureCurvePoints)
    {
      // Points are sorted by outside temperature because the scatter series joins consecutive rows
      // with lines; unsorted input would draw a zigzag.
      chart.Data.DataSource = this.GetDataTable(temperatureCurvePoints.OrderBy(x => x.OutsideTemperature.Value).ToList(), chart.Axis.X.RangeMin, chart.Axis.X.RangeMax);
      chart.Data.DataBind();
    }

    /// <summary>
    /// Builds a two-column table of X (outside) and Y (water) values, extending the curve flat to
    /// both axis edges. For points (-5, 45) and (15, 30) with minX -10 and maxX 30, the rows are
    /// (-10, 45), (-5, 45), (15, 30) and (30, 30). The points must already be sorted, and both
    /// temperatures of each point are read through Value, so they must be set.
    /// </summary>
    private DataTable GetDataTable(IList<WaterTemperatureCurvePoint> temperaturePoints, double minX, double maxX)
    {
      var dataTable = new DataTable();
      // Column order matches the designer's ColumnX = 0 and ColumnY = 1, so Col1 is plotted on X
      // and Col2 on Y.
      dataTable.Columns.AddRange(new DataColumn[] { new DataColumn("Col1", typeof(double)), new DataColumn("Col2", typeof(double)) });
      // With no points the table has columns but no rows, and the chart is left empty.
      if (temperaturePoints.Count > 0)
      {
        // The strict comparison means no extra row is added when the first point lies exactly on
        // the edge; a point below minX is not clipped either.
        if (temperaturePoints[0].OutsideTemperature.Value > minX)
        {
          dataTable.Rows.Add(new object[] { minX, temperaturePoints[0].WaterTemperature.Value });
        }
        foreach (var p in temperaturePoints)
        {
          dataTable.Rows.Add(new object[] { p.OutsideTemperature.Value, p.WaterTemperature.Value });
        }

        // Also check for last data point.
        if (temperaturePoints[temperaturePoints.Count - 1].OutsideTemperature.Value < maxX)
        {
          dataTable.Rows.Add(new object[]
          {
            maxX,
            temperaturePoints[temperaturePoints.Count - 1].WaterTemperature.Value,
          });
        }
      }

      return dataTable;
    }

    /// <summary>
    /// Sets the same Y range and tick step on both charts according to the distribution type of the
    /// current Data object.
    /// </summary>
    private void UpdateChartWaterTemperatureRange()
    {
      var distributionNetData = (DistributionNetData)_bsDistributionNetData.Current;
      // With no current Data object, both axes keep their previous range, which at first is the
      // designer's maximum of 40.
      if (distributionNetData != null)
      {
        double minimumWaterTemperature, maximumWaterTemperature, tickmarkInterval;
        // Heating gives a range of 20 to 100 with ticks every 10, Cooling 0 to 25 with ticks every
        // 5, and the combined type 0 to 50 with ticks every 10.
        switch (distributionNetData.DistributionType)
        {
          case DistributionType.Heating:
            minimumWaterTemperature = MinimumWaterTemperatureHeating;
            maximumWaterTemperature = MaximumWaterTemperatureHeating;
            tickmarkInterval = 10;
            break;

          case DistributionType.Cooling:
            minimumWaterTemperature = MinimumWaterTemperatureCooling;
            maximumWaterTemperature = MaximumWaterTemperatureCooling;
            tickmarkInterval = 5;
            break;

          case DistributionType.HeatingAndCoolingCombined:
            minimumWaterTemperature = MinimumWaterTemperatureHeatingAndCooling;
            maximumWaterTemperature = MaximumWaterTemperatureHeatingAndCooling;
            tickmarkInterval = 10;
            break;

          // Any other distribution type value throws, so a new enum member needs a case here.
          default:
            throw new ArgumentOutOfRangeException("DistributionType");
        }

        // The minimum is set before the maximum for each chart; after a change in type, both
        // bounds are replaced together.
        this.chaDay.Axis.Y.RangeMin = minimumWaterTemperature;
        this.chaDay.Axis.Y.RangeMax = maximumWaterTemperature;
        this.chaDay.Axis.Y.TickmarkInterval = tickmarkInterval;

        this.chaNight.Axis.Y.RangeMin = minimumWaterTemperature;
        this.chaNight.Axis.Y.RangeMax = maximumWaterTemperature;
        this.chaNight.Axis.Y.TickmarkInterval = tickmarkInterval;
      }
    }

    /// <summary>
    /// The only external event handled; UnsubscribeFromExternalEvents removes the same handler
    /// during Dispose.
    /// </summary>
    private void SubscribeToExternalEvents()
    {
      this.cmbDistributionType.SelectionChangeCommitted += this.CmbDistributionTypeValueChanged;
    }

    private void UnsubscribeFromExternalEvents()
    {
      this.cmbDistributionType.SelectionChangeCommitted -= this.CmbDistributionTypeValueChanged;
    }
  }
}
