/*
 * Serves as the environment editing view: a WinForms user control with three expandable group
 * boxes (location, climate data, days output) whose controls are bound to an Environment object
 * and its climate sub-objects. The constructor builds the designer layout, docks a days-output
 * grid into its panel, fills the enum combos and creates a chain of binding sources. It then hands
 * itself, the current project version's environment and its building simulation settings to an
 * EnvironmentViewPresenter. The presenter-facing interface methods push data and state into the
 * controls. EndInitView composes the binding, visibility, enabled and highlight containers, keyed
 * by those binding sources, and applies them in one suspended layout pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Presenters.GuiComponents.EnvironmentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.Elements.Common;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.NuoGui.Views.GuiComponents.EnvironmentView
{
	public class EnvironmentUserControl : BindingUserControl, IEnvironmentView
	{
		#region Members

		/// <summary>
		/// Property names passed as keys to ControlsHelper.SetComboDatasource when the location
		/// combo is filled with climate summaries.
		/// </summary>
		private const string IdKey = "Id";
		private const string NameKey = "Name";

		/// <summary>
		/// Owns every disposable created outside the designer; Dispose walks it in reverse, so the
		/// order of Add calls is the teardown order.
		/// </summary>
		private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

		/// <summary>
		/// Root of the binding chain; its DataSource is set only through SetEnvironmentDataSource,
		/// and the child sources below hang from it.
		/// </summary>
		private BindingSource _bindingEnvironment;
		/// <summary>
		/// Intermediate parent of the three climate sources; no control is bound to it directly in
		/// ComposeBindingControlContainer.
		/// </summary>
		private BindingSource _bindingClimate;
		private BindingSource _bindingClimateBuildingSimulation;
		private BindingSource _bindingClimateHeatLossCalculation;
		private BindingSource _bindingClimateCoolingNeedCalculation;
		/// <summary>
		/// Feeds only the days-output grid, through InitializeDaysOutputGridList, and has no entry
		/// in any composed container.
		/// </summary>
		private BindingSource _bindingDaysOutput;

		/// <summary>
		/// Created with the control so the DaysOutputView property never returns null, even in
		/// design mode, though it is only bound once EndInitView runs.
		/// </summary>
		private readonly GridListTControl<ClimateDayOutput> _grdDaysOutput = new GridListTControl<ClimateDayOutput>();
		#endregion

		#region Constructor / Destructor

		public EnvironmentUserControl()
			: base(ComponentInputModeType.Edit)
		{
			// Must come first: every later step uses designer fields such as pnlDaysOutput,
			// cmbType and cmbLocation.
			InitializeComponent();

			// Registered before the binding sources, so it is disposed after all of them.
			_disposableControls.Add(_grdDaysOutput);

			// In design mode the binding sources and presenter are never created, so the fields
			// stay null and only the designer layout and Text are set.
			if (!OperationInfoBase.IsInDesignMode)
			{
				AddDaysOutputGridList();
				FillComboBoxes();

				// Has to run before the presenter is created and before EndInitView, because the
				// Compose methods use these fields as dictionary keys.
				CreateBindingSources();

				ProjectVersion currentProjectVersion = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
				// Built last, once the grid, combos and binding sources exist.
				Presenter = new EnvironmentViewPresenter(this, currentProjectVersion.Environment, currentProjectVersion.Settings.BuildingSimulationSettings);
			}

			Text = EnvironmentUserControlResources.Environment;
		}

		#endregion

		#region IEnvironmentView Members

		public IGridListViewBase<ClimateDayOutput> DaysOutputView
		{
			get
			{
				return _grdDaysOutput;
			}
		}

		public void SetEnvironmentDataSource(Environment dataSource)
		{
			// Setting the root source is enough; the child sources are built from it and the chain
			// in CreateBindingSources.
			_bindingEnvironment.DataSource = dataSource;
		}

		public void SetAvailableClimates(IList<ClimateSummary> climateSummaries)
		{
			ControlsHelper.SetComboDatasource(cmbLocation, climateSummaries, true, IdKey, NameKey);
		}

		public void SetClimateDaysRange(string range)
		{
			lblClimateDaysRange.Text = range;
		}

		public void SetClimateRangeIsFictional(bool isFictional)
		{
			// The fictional markers are shown only while the reported range is fictional.
			lblStartDayFictional.Visible = isFictional;
			lblEndDayFictional.Visible = isFictional;
		}

		public void SetClimateAmountOfDays(int amountOfDays)
		{
			// Worked cases: 1 gives the OneDay text, 0 clears the label, and any other value, e.g.
			// 5 or even -3, goes through MultipleDaysFormat with that number.
			lblAmountOfDaysValue.Text = amountOfDays == 1
				? EnvironmentUserControlResources.OneDay
				: amountOfDays != 0
					? String.Format(EnvironmentUserControlResources.MultipleDaysFormat, amountOfDays)
					: string.Empty;
		}

		/// <summary>
		/// Toggles only the four building simulation inputs; the days-output option set and grid
		/// are left as they are.
		/// </summary>
		public void EnableBuildingSimulationClimateData(bool enable)
		{
			cmbLocation.Enabled = enable;
			dteStartDay.Enabled = enable;
			dteEndDay.Enabled = enable;
			btClimateFileImportWizard.Enabled = enable;

			// Passing false tells the BindingSource that only values, not the schema, changed, so
			// the bound controls reread the building simulation values.
			_bindingClimateBuildingSimulation.ResetBindings(false);
		}

		public void EndInitView()
		{
			// Binds the grid first, because _bindingDaysOutput is not yet attached to any control.
			InitializeDaysOutputGridList();

			// Every Compose call must precede its Perform counterpart, since the Perform calls use
			// the containers these assign.
			ComposeBindingControlContainer();
			ComposeVisibilityComponentControlContainer();
			ComposeVisibilityGroupBoxControlContainer();
			ComposeEnabledComponentControlContainer();
			ComposeHighlightComponentControlContainer();

			// All Perform calls share one suspend/resume pair so the many visibility and enabled
			// changes trigger a single relayout.
			OverallSuspendLayout();
			PerformBindingControlContainer();
			PerformVisibilityComponentControlContainer();
			PerformEnabledComponentControlContainer();
			PerformVisibilityGroupBoxControlContainer();
			PerformHighlightComponentControlContainer();
			OverallResumeLayout();
		}

		/// <summary>
		/// Raised by OnClimateFileImportWizardClick when the import wizard button is clicked.
		/// </summary>
		public event EventHandler RequestClimateFileImportWizard;

		#endregion

		#region IView overrides

		/// <summary>
		/// Re-applies only the visibility, enabled and group box rules from the containers
		/// EndInitView composed; bindings and highlights are not redone.
		/// </summary>
		public override void UpdateAll()
		{
			OverallSuspendLayout();
			PerformVisibilityComponentControlContainer();
			PerformEnabledComponentControlContainer();
			PerformVisibilityGroupBoxControlContainer();
			OverallResumeLayout();
		}

		#endregion

		#region BindingForm overrides

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Nulls are skipped and the list is reversed, giving the order days output,
				// cooling need, heat loss, building simulation, climate, environment, grid: each
				// child source goes before its parent.
				foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
				{
					disposableControl.Dispose();
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			// Runs after the owned disposables are released, whatever the value of disposing.
			base.Dispose(disposing);
		}

		protected override void ComposeBindingControlContainer()
		{
			// Each entry binds the control property named by PropertyNameValue to the given data
			// property of the current object of that source's key.
			BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
			{
				{
					_bindingEnvironment, new List<BindingControlSet>
					{
						new BindingControlSet(cmbType, PropertyNameValue, "EnvironmentType"),
						new BindingControlSet(cmbGroundReflection, PropertyNameValue, "HasDefaultGroundReflection"),
						new BindingControlSet(uneGroundReflection, PropertyNameValue, "GroundReflection")
					}
				},
				{
					_bindingClimateBuildingSimulation, new List<BindingControlSet>
					{
						new BindingControlSet(cmbLocation, PropertyNameValue, "FileReference"),
						new BindingControlSet(dteStartDay, PropertyNameValue, "PeriodStart"),
						new BindingControlSet(dteEndDay, PropertyNameValue, "PeriodEnd"),
						new BindingControlSet(uosHasDayOutput, PropertyNameValue, "HasDaysOutput")
					}
				},
				{
					_bindingClimateHeatLossCalculation, new List<BindingControlSet>
					{
						new BindingControlSet(cmbHasDefaultWinterDesignTemperature, PropertyNameValue, "HasDefaultDesignOutsideTemperatureWinter"),
						new BindingControlSet(uneDefaultWinterDesignTemperature, PropertyNameValue, "DesignOutsideTemperatureWinter")
					}
				},
				{
					_bindingClimateCoolingNeedCalculation, new List<BindingControlSet>
					{
						new BindingControlSet(cmbDesignOutsideTemperature, PropertyNameValue, "DesignOutsideTemperatureType"),
						new BindingControlSet(cmbAverageHumidityDegree, PropertyNameValue, "HasDefaultAverageOutsideHumidity"),
						new BindingControlSet(uneAverageHumidityDegree, PropertyNameValue, "AverageOutsideHumidity")
					}
				}
			};
		}

		protected override void ComposeVisibilityComponentControlContainer()
		{
			// Ties groups of controls to a data property of the keyed source, so labels, editors
			// and unit labels of one property are shown or hidden together. "DaysOutput" governs
			// pnlDaysOutput, the panel that hosts the grid.
			VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bindingEnvironment, new List<ComponentControlSet>
					{
						new ComponentControlSet("EnvironmentType", new List<Control> {lblType, cmbType}),
						new ComponentControlSet("HasDefaultGroundReflection", new List<Control> {lblGroundReflection, cmbGroundReflection, lblGroundReflectionUnit}),
						new ComponentControlSet("GroundReflection", new List<Control> {uneGroundReflection})
					}
				},
				{
					_bindingClimateBuildingSimulation, new List<ComponentControlSet>
					{
						new ComponentControlSet("FileReference", new List<Control> {lblBuildingSimulation, lblLocation, cmbLocation, lblClimateDaysRange, lblAmountOfDays, lblAmountOfDaysValue, lblClimateFileImportWizard, btClimateFileImportWizard}),
						new ComponentControlSet("PeriodStart", new List<Control> {lblStartDay, dteStartDay, lblStartDayFictional}),
						new ComponentControlSet("PeriodEnd", new List<Control> {lblEndDay, dteEndDay, lblEndDayFictional}),
						new ComponentControlSet("HasDaysOutput", new List<Control> {uosHasDayOutput}),
						new ComponentControlSet("DaysOutput", new List<Control> {pnlDaysOutput})
					}
				},
				{
					_bindingClimateHeatLossCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("HasDefaultDesignOutsideTemperatureWinter", new List<Control> {lblHeatLoss, lblHasDefaultWinterDesignTemperature, cmbHasDefaultWinterDesignTemperature, lblDefaultWinterDesignTemperatureUnit}),
						new ComponentControlSet("DesignOutsideTemperatureWinter", new List<Control> {uneDefaultWinterDesignTemperature, lblEmptyRowHeatLossCoolingNeed})
					}
				},
				{
					_bindingClimateCoolingNeedCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("DesignOutsideTemperatureType", new List<Control> {lblCoolingNeed, lblDesignOutsideTemperature, cmbDesignOutsideTemperature}),
						new ComponentControlSet("HasDefaultAverageOutsideHumidity", new List<Control> {lblAverageHumidityDegree, cmbAverageHumidityDegree, lblAverageHumidityDegreeUnit}),
						new ComponentControlSet("AverageOutsideHumidity", new List<Control> {uneAverageHumidityDegree, lblEmptyRowCoolingNeedBuildingSimulation})
					}
				}
			};
		}

		protected override void ComposeVisibilityGroupBoxControlContainer()
		{
			// Group boxes handed to the base class as a whole, apart from the per-property sets.
			VisibilityGroupBoxControlContainer = new List<Control> {egbLocation, egbClimateData, egbDaysOutput};
		}

		protected override void ComposeEnabledComponentControlContainer()
		{
			// Only the three numeric value editors get enabled rules, each tied to its own value
			// property.
			EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bindingEnvironment, new List<ComponentControlSet>
					{
						new ComponentControlSet("GroundReflection", new List<Control> {uneGroundReflection})
					}
				},
				{
					_bindingClimateHeatLossCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("DesignOutsideTemperatureWinter", new List<Control> {uneDefaultWinterDesignTemperature})
					}
				},
				{
					_bindingClimateCoolingNeedCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("AverageOutsideHumidity", new List<Control> {uneAverageHumidityDegree})
					}
				}
			};
		}

		protected override void ComposeHighlightComponentControlContainer()
		{
			// Lists mostly labels; editors are left out except the uosHasDayOutput option set.
			HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bindingEnvironment, new List<ComponentControlSet>
					{
						new ComponentControlSet("EnvironmentType", new List<Control> {lblType}),
						new ComponentControlSet("HasDefaultGroundReflection", new List<Control> {lblGroundReflection, lblGroundReflectionUnit})
					}
				},
				{
					_bindingClimateBuildingSimulation, new List<ComponentControlSet>
					{
						new ComponentControlSet("FileReference", new List<Control> {lblBuildingSimulation, lblLocation, lblClimateDaysRange, lblAmountOfDays, lblAmountOfDaysValue, lblClimateFileImportWizard}),
						new ComponentControlSet("PeriodStart", new List<Control> {lblStartDay, lblStartDayFictional}),
						new ComponentControlSet("PeriodEnd", new List<Control> {lblEndDay, lblEndDayFictional}),
						new ComponentControlSet("HasDaysOutput", new List<Control> {uosHasDayOutput})
					}
				},
				{
					_bindingClimateHeatLossCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("HasDefaultDesignOutsideTemperatureWinter", new List<Control> {lblHeatLoss, lblHasDefaultWinterDesignTemperature, lblDefaultWinterDesignTemperatureUnit})
					}
				},
				{
					_bindingClimateCoolingNeedCalculation, new List<ComponentControlSet>
					{
						new ComponentControlSet("DesignOutsideTemperatureType", new List<Control> {lblCoolingNeed, lblDesignOutsideTemperature}),
						new ComponentControlSet("HasDefaultAverageOutsideHumidity", new List<Control> {lblAverageHumidityDegree, lblAverageHumidityDegreeUnit})
					}
				}
			};
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the chain Environment → Climate → BuildingSimulation, HeatLoss and CoolingNeed,
		/// with DaysOutput under BuildingSimulation; each child takes its parent source and a
		/// member name, so parents must be created first.
		/// </summary>
		private void CreateBindingSources()
		{
			// CreateBindingSources
			// ReSharper disable ObjectCreationAsStatement
			_bindingEnvironment = new BindingSource(typeof(Environment), string.Empty);
			_disposableControls.Add(_bindingEnvironment);

			_bindingClimate = new ChildBindingSource(_bindingEnvironment, "Climate");
			_disposableControls.Add(_bindingClimate);

			_bindingClimateBuildingSimulation = new ChildBindingSource(_bindingClimate, "ClimateBuildingSimulation");
			_disposableControls.Add(_bindingClimateBuildingSimulation);

			_bindingClimateHeatLossCalculation = new ChildBindingSource(_bindingClimate, "ClimateHeatLossCalculation");
			_disposableControls.Add(_bindingClimateHeatLossCalculation);

			_bindingClimateCoolingNeedCalculation = new ChildBindingSource(_bindingClimate, "ClimateCoolingNeedCalculation");
			_disposableControls.Add(_bindingClimateCoolingNeedCalculation);

			_bindingDaysOutput = new ChildBindingSource(_bindingClimateBuildingSimulation, "DaysOutput");
			_disposableControls.Add(_bindingDaysOutput);
			// ReSharper enable ObjectCreationAsStatement
		}

		private void InitializeDaysOutputGridList()
		{
			// Only the Date column is shown, with a header text from the resources, sorted
			// ascending, with editing and row selectors turned on.
			_grdDaysOutput.SetDataSource(_bindingDaysOutput);
			_grdDaysOutput.SetHeaderCaption(new Dictionary<string, string>
			                                {
			                                    {"Date", EnvironmentUserControlResources.Date}
			                                });
			_grdDaysOutput.SetColumnsVisible(new List<string> {"Date"});
			_grdDaysOutput.SetColumnsSortIndicators(new Dictionary<string, SortIndicator>
			                                        {
			                                            {"Date", SortIndicator.Ascending}
			                                        });
			_grdDaysOutput.EditContent = true;
			_grdDaysOutput.RowSelectors = true;
		}

		private void AddDaysOutputGridList()
		{
			// The grid goes into the panel's ClientArea, the part UltraPanel uses for child
			// controls, and fills it; this happens in the constructor, while its data source is
			// attached later.
			pnlDaysOutput.ClientArea.Controls.Add(_grdDaysOutput);
			_grdDaysOutput.Dock = DockStyle.Fill;
		}

		private void FillComboBoxes()
		{
			// Fills the type and design outside temperature combos from their enums with localized
			// texts.
			ControlsHelper.BindLocalizedEnum(cmbType, typeof(EnvironmentType));
			ControlsHelper.BindLocalizedEnum(cmbDesignOutsideTemperature, typeof(DesignOutsideTemperatureType));
		}

		private void OnClimateFileImportWizardClick(object sender, EventArgs e)
		{
			// The null-conditional call makes a click with no subscriber do nothing; the sender is
			// this control, not the button.
			RequestClimateFileImportWizard?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private UltraExpandableGroupBox egbLocation;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private TableLayoutPanelExtended tblLocation;
		private UltraLabel lblType;
		private UltraComboEditor cmbType;
		private UltraExpandableGroupBox egbClimateData;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private TableLayoutPanelExtended tblClimateData;
		/// <summary>
		/// Accepts doubles from 0 to 1 with the mask n.nn.
		/// </summary>
		private SelectOnTabNumericEditor uneGroundReflection;
		private UltraLabel lblGroundReflection;
		private UltraLabel lblGroundReflectionUnit;
		/// <summary>
		/// Holds two items with data values false and true, bound to HasDefaultGroundReflection;
		/// the same two-item pattern is used for the winter temperature and humidity combos and for
		/// uosHasDayOutput.
		/// </summary>
		private UltraComboEditor cmbGroundReflection;
		private HelpProvider helpProvider1;
		private UltraLabel lblLocation;
		private UltraComboEditor cmbLocation;
		private UltraLabel lblAverageHumidityDegree;
		private UltraLabel lblStartDay;
		private UltraLabel lblEndDay;
		private UltraLabel lblAmountOfDays;
		private UltraDateTimeEditor dteStartDay;
		private UltraDateTimeEditor dteEndDay;
		private UltraLabel lblAmountOfDaysValue;
		private UltraLabel lblDefaultWinterDesignTemperatureUnit;
		/// <summary>
		/// Accepts doubles from -40 to 40 with the mask -nn.n.
		/// </summary>
		private SelectOnTabNumericEditor uneDefaultWinterDesignTemperature;
		private UltraComboEditor cmbHasDefaultWinterDesignTemperature;
		private UltraLabel lblHasDefaultWinterDesignTemperature;
		private UltraLabel lblAverageHumidityDegreeUnit;
		/// <summary>
		/// Accepts doubles from 0 to 25 with the mask nn.n.
		/// </summary>
		private SelectOnTabNumericEditor uneAverageHumidityDegree;
		private UltraComboEditor cmbAverageHumidityDegree;
		/// <summary>
		/// Spacer label, grouped in the visibility container with the winter design temperature
		/// editor so the gap row appears and disappears with it.
		/// </summary>
		private UltraLabel lblEmptyRowHeatLossCoolingNeed;
		/// <summary>
		/// Spacer label, grouped the same way with the average humidity editor.
		/// </summary>
		private UltraLabel lblEmptyRowCoolingNeedBuildingSimulation;
		private UltraLabel lblClimateDaysRange;
		private UltraLabel lblHeatLoss;
		private UltraLabel lblCoolingNeed;
		private UltraLabel lblBuildingSimulation;
		private UltraLabel lblDesignOutsideTemperature;
		private UltraComboEditor cmbDesignOutsideTemperature;
		private UltraExpandableGroupBox egbDaysOutput;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private TableLayoutPanelExtended tblDaysOutput;
		private UltraOptionSet uosHasDayOutput;
		private TableLayoutPanel tblEnvironment;
		private UltraPanel pnlDaysOutput;
		private UltraLabel lblClimateFileImportWizard;
		private UltraButton btClimateFileImportWizard;
		private UltraLabel lblStartDayFictional;
		private UltraLabel lblEndDayFictional;

		/// <summary>
		/// Lays out tblEnvironment with egbLocation, egbClimateData and egbDaysOutput in rows 0 to
		/// 2. tblClimateData holds heat loss in rows 0 to 2, cooling need in rows 3 to 6 and
		/// building simulation in rows 7 to 12. Texts, sizes and help settings come from the
		/// resource manager. The import button's Click is wired to OnClimateFileImportWizardClick.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvironmentUserControl));
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			pnlDaysOutput = new UltraPanel();
			egbLocation = new UltraExpandableGroupBox();
			ultraExpandableGroupBoxPanel3 = new UltraExpandableGroupBoxPanel();
			tblLocation = new TableLayoutPanelExtended();
			lblType = new UltraLabel();
			cmbType = new UltraComboEditor();
			lblGroundReflection = new UltraLabel();
			cmbGroundReflection = new UltraComboEditor();
			uneGroundReflection = new SelectOnTabNumericEditor();
			lblGroundReflectionUnit = new UltraLabel();
			egbClimateData = new UltraExpandableGroupBox();
			ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
			tblClimateData = new TableLayoutPanelExtended();
			lblHeatLoss = new UltraLabel();
			lblHasDefaultWinterDesignTemperature = new UltraLabel();
			cmbHasDefaultWinterDesignTemperature = new UltraComboEditor();
			uneDefaultWinterDesignTemperature = new SelectOnTabNumericEditor();
			lblDefaultWinterDesignTemperatureUnit = new UltraLabel();
			lblEmptyRowHeatLossCoolingNeed = new UltraLabel();
			lblCoolingNeed = new UltraLabel();
			lblDesignOutsideTemperature = new UltraLabel();
			cmbDesignOutsideTemperature = new UltraComboEditor();
			lblAverageHumidityDegree = new UltraLabel();
			cmbAverageHumidityDegree = new UltraComboEditor();
			uneAverageHumidityDegree = new SelectOnTabNumericEditor();
			lblAverageHumidityDegreeUnit = new UltraLabel();
			lblLocation = new UltraLabel();
			lblEmptyRowCoolingNeedBuildingSimulation = new UltraLabel();
			lblBuildingSimulation = new UltraLabel();
			cmbLocation = new UltraComboEditor();
			lblClimateDaysRange = new UltraLabel();
			lblStartDay = new UltraLabel();
			dteStartDay = new UltraDateTimeEditor();
			lblEndDay = new UltraLabel();
			dteEndDay = new UltraDateTimeEditor();
			lblAmountOfDays = new UltraLabel();
			lblAmountOfDaysValue = new UltraLabel();
			lblClimateFileImportWizard = new UltraLabel();
			btClimateFileImportWizard = new UltraButton();
			lblStartDayFictional = new UltraLabel();
			lblEndDayFictional = new UltraLabel();
			helpProvider1 = new HelpProvider();
			egbDaysOutput = new UltraExpandableGroupBox();
			ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
			tblDaysOutput = new TableLayoutPanelExtended();
			uosHasDayOutput = new UltraOptionSet();
			tblEnvironment = new TableLayoutPanel();
			pnlDaysOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(egbLocation)).BeginInit();
			egbLocation.SuspendLayout();
			ultraExpandableGroupBoxPanel3.SuspendLayout();
			tblLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cmbType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbGroundReflection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(uneGroundReflection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(egbClimateData)).BeginInit();
			egbClimateData.SuspendLayout();
			ultraExpandableGroupBoxPanel1.SuspendLayout();
			tblClimateData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cmbHasDefaultWinterDesignTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(uneDefaultWinterDesignTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbDesignOutsideTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbAverageHumidityDegree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(uneAverageHumidityDegree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dteStartDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dteEndDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(egbDaysOutput)).BeginInit();
			egbDaysOutput.SuspendLayout();
			ultraExpandableGroupBoxPanel2.SuspendLayout();
			tblDaysOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(uosHasDayOutput)).BeginInit();
			tblEnvironment.SuspendLayout();
			SuspendLayout();
			// 
			// pnlDaysOutput
			// 
			helpProvider1.SetShowHelp(pnlDaysOutput.ClientArea, (bool)resources.GetObject("pnlDaysOutput.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlDaysOutput, "pnlDaysOutput");
			pnlDaysOutput.Name = "pnlDaysOutput";
			helpProvider1.SetShowHelp(pnlDaysOutput, (bool)resources.GetObject("pnlDaysOutput.ShowHelp"));
			// 
			// egbLocation
			// 
			egbLocation.Controls.Add(ultraExpandableGroupBoxPanel3);
			egbLocation.ExpandedSize = new System.Drawing.Size(614, 87);
			egbLocation.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(egbLocation, "egbLocation");
			egbLocation.Name = "egbLocation";
			egbLocation.ShowFocus = false;
			helpProvider1.SetShowHelp(egbLocation, (bool)resources.GetObject("egbLocation.ShowHelp"));
			egbLocation.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel3
			// 
			resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
			ultraExpandableGroupBoxPanel3.Controls.Add(tblLocation);
			ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
			helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel3, (bool)resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"));
			// 
			// tblLocation
			// 
			resources.ApplyResources(tblLocation, "tblLocation");
			tblLocation.BackColor = System.Drawing.Color.Transparent;
			tblLocation.Controls.Add(lblType, 0, 0);
			tblLocation.Controls.Add(cmbType, 1, 0);
			tblLocation.Controls.Add(lblGroundReflection, 0, 1);
			tblLocation.Controls.Add(cmbGroundReflection, 1, 1);
			tblLocation.Controls.Add(uneGroundReflection, 2, 1);
			tblLocation.Controls.Add(lblGroundReflectionUnit, 3, 1);
			tblLocation.Name = "tblLocation";
			helpProvider1.SetShowHelp(tblLocation, (bool)resources.GetObject("tblLocation.ShowHelp"));
			// 
			// lblType
			// 
			resources.ApplyResources(lblType, "lblType");
			lblType.Name = "lblType";
			helpProvider1.SetShowHelp(lblType, (bool)resources.GetObject("lblType.ShowHelp"));
			// 
			// cmbType
			// 
			tblLocation.SetColumnSpan(cmbType, 3);
			cmbType.DropDownListWidth = -1;
			cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbType, resources.GetString("cmbType.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbType, (HelpNavigator)resources.GetObject("cmbType.HelpNavigator"));
			resources.ApplyResources(cmbType, "cmbType");
			cmbType.Name = "cmbType";
			helpProvider1.SetShowHelp(cmbType, (bool)resources.GetObject("cmbType.ShowHelp"));
			// 
			// lblGroundReflection
			// 
			resources.ApplyResources(lblGroundReflection, "lblGroundReflection");
			lblGroundReflection.Name = "lblGroundReflection";
			helpProvider1.SetShowHelp(lblGroundReflection, (bool)resources.GetObject("lblGroundReflection.ShowHelp"));
			// 
			// cmbGroundReflection
			// 
			cmbGroundReflection.DropDownListWidth = -1;
			cmbGroundReflection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbGroundReflection, resources.GetString("cmbGroundReflection.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbGroundReflection, (HelpNavigator)resources.GetObject("cmbGroundReflection.HelpNavigator"));
			valueListItem3.DataValue = false;
			resources.ApplyResources(valueListItem3, "valueListItem3");
			valueListItem3.ForceApplyResources = "";
			valueListItem4.DataValue = true;
			resources.ApplyResources(valueListItem4, "valueListItem4");
			valueListItem4.ForceApplyResources = "";
			cmbGroundReflection.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem3, valueListItem4});
			resources.ApplyResources(cmbGroundReflection, "cmbGroundReflection");
			cmbGroundReflection.Name = "cmbGroundReflection";
			helpProvider1.SetShowHelp(cmbGroundReflection, (bool)resources.GetObject("cmbGroundReflection.ShowHelp"));
			// 
			// uneGroundReflection
			// 
			helpProvider1.SetHelpKeyword(uneGroundReflection, resources.GetString("uneGroundReflection.HelpKeyword"));
			helpProvider1.SetHelpNavigator(uneGroundReflection, (HelpNavigator)resources.GetObject("uneGroundReflection.HelpNavigator"));
			resources.ApplyResources(uneGroundReflection, "uneGroundReflection");
			uneGroundReflection.MaskInput = "n.nn";
			uneGroundReflection.MaxValue = 1;
			uneGroundReflection.MinValue = 0;
			uneGroundReflection.Name = "uneGroundReflection";
			uneGroundReflection.NumericType = NumericType.Double;
			uneGroundReflection.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneGroundReflection, (bool)resources.GetObject("uneGroundReflection.ShowHelp"));
			uneGroundReflection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblGroundReflectionUnit
			// 
			resources.ApplyResources(lblGroundReflectionUnit, "lblGroundReflectionUnit");
			lblGroundReflectionUnit.Name = "lblGroundReflectionUnit";
			helpProvider1.SetShowHelp(lblGroundReflectionUnit, (bool)resources.GetObject("lblGroundReflectionUnit.ShowHelp"));
			// 
			// egbClimateData
			// 
			egbClimateData.Controls.Add(ultraExpandableGroupBoxPanel1);
			egbClimateData.ExpandedSize = new System.Drawing.Size(614, 344);
			egbClimateData.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(egbClimateData, "egbClimateData");
			egbClimateData.Name = "egbClimateData";
			egbClimateData.ShowFocus = false;
			helpProvider1.SetShowHelp(egbClimateData, (bool)resources.GetObject("egbClimateData.ShowHelp"));
			egbClimateData.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
			ultraExpandableGroupBoxPanel1.Controls.Add(tblClimateData);
			ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, (bool)resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"));
			// 
			// tblClimateData
			// 
			resources.ApplyResources(tblClimateData, "tblClimateData");
			tblClimateData.BackColor = System.Drawing.Color.Transparent;
			tblClimateData.Controls.Add(lblHeatLoss, 0, 0);
			tblClimateData.Controls.Add(lblHasDefaultWinterDesignTemperature, 1, 1);
			tblClimateData.Controls.Add(cmbHasDefaultWinterDesignTemperature, 2, 1);
			tblClimateData.Controls.Add(uneDefaultWinterDesignTemperature, 3, 1);
			tblClimateData.Controls.Add(lblDefaultWinterDesignTemperatureUnit, 4, 1);
			tblClimateData.Controls.Add(lblEmptyRowHeatLossCoolingNeed, 1, 2);
			tblClimateData.Controls.Add(lblCoolingNeed, 0, 3);
			tblClimateData.Controls.Add(lblDesignOutsideTemperature, 1, 4);
			tblClimateData.Controls.Add(cmbDesignOutsideTemperature, 2, 4);
			tblClimateData.Controls.Add(lblAverageHumidityDegree, 1, 5);
			tblClimateData.Controls.Add(cmbAverageHumidityDegree, 2, 5);
			tblClimateData.Controls.Add(uneAverageHumidityDegree, 3, 5);
			tblClimateData.Controls.Add(lblAverageHumidityDegreeUnit, 4, 5);
			tblClimateData.Controls.Add(lblLocation, 1, 8);
			tblClimateData.Controls.Add(lblEmptyRowCoolingNeedBuildingSimulation, 1, 6);
			tblClimateData.Controls.Add(lblBuildingSimulation, 0, 7);
			tblClimateData.Controls.Add(cmbLocation, 2, 8);
			tblClimateData.Controls.Add(lblClimateDaysRange, 4, 8);
			tblClimateData.Controls.Add(lblStartDay, 1, 9);
			tblClimateData.Controls.Add(dteStartDay, 2, 9);
			tblClimateData.Controls.Add(lblEndDay, 1, 10);
			tblClimateData.Controls.Add(dteEndDay, 2, 10);
			tblClimateData.Controls.Add(lblAmountOfDays, 1, 11);
			tblClimateData.Controls.Add(lblAmountOfDaysValue, 2, 11);
			tblClimateData.Controls.Add(lblClimateFileImportWizard, 1, 12);
			tblClimateData.Controls.Add(btClimateFileImportWizard, 2, 12);
			tblClimateData.Controls.Add(lblStartDayFictional, 3, 9);
			tblClimateData.Controls.Add(lblEndDayFictional, 3, 10);
			tblClimateData.Name = "tblClimateData";
			helpProvider1.SetShowHelp(tblClimateData, (bool)resources.GetObject("tblClimateData.ShowHelp"));
			// 
			// lblHeatLoss
			// 
			resources.ApplyResources(lblHeatLoss, "lblHeatLoss");
			tblClimateData.SetColumnSpan(lblHeatLoss, 2);
			lblHeatLoss.Name = "lblHeatLoss";
			helpProvider1.SetShowHelp(lblHeatLoss, (bool)resources.GetObject("lblHeatLoss.ShowHelp"));
			// 
			// lblHasDefaultWinterDesignTemperature
			// 
			resources.ApplyResources(lblHasDefaultWinterDesignTemperature, "lblHasDefaultWinterDesignTemperature");
			lblHasDefaultWinterDesignTemperature.Name = "lblHasDefaultWinterDesignTemperature";
			helpProvider1.SetShowHelp(lblHasDefaultWinterDesignTemperature, (bool)resources.GetObject("lblHasDefaultWinterDesignTemperature.ShowHelp"));
			// 
			// cmbHasDefaultWinterDesignTemperature
			// 
			cmbHasDefaultWinterDesignTemperature.DropDownListWidth = -1;
			cmbHasDefaultWinterDesignTemperature.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbHasDefaultWinterDesignTemperature, resources.GetString("cmbHasDefaultWinterDesignTemperature.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbHasDefaultWinterDesignTemperature, (HelpNavigator)resources.GetObject("cmbHasDefaultWinterDesignTemperature.HelpNavigator"));
			valueListItem9.DataValue = false;
			resources.ApplyResources(valueListItem9, "valueListItem9");
			valueListItem9.ForceApplyResources = "";
			valueListItem10.DataValue = true;
			resources.ApplyResources(valueListItem10, "valueListItem10");
			valueListItem10.ForceApplyResources = "";
			cmbHasDefaultWinterDesignTemperature.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem9, valueListItem10});
			resources.ApplyResources(cmbHasDefaultWinterDesignTemperature, "cmbHasDefaultWinterDesignTemperature");
			cmbHasDefaultWinterDesignTemperature.Name = "cmbHasDefaultWinterDesignTemperature";
			helpProvider1.SetShowHelp(cmbHasDefaultWinterDesignTemperature, (bool)resources.GetObject("cmbHasDefaultWinterDesignTemperature.ShowHelp"));
			// 
			// uneDefaultWinterDesignTemperature
			// 
			helpProvider1.SetHelpKeyword(uneDefaultWinterDesignTemperature, resources.GetString("uneDefaultWinterDesignTemperature.HelpKeyword"));
			helpProvider1.SetHelpNavigator(uneDefaultWinterDesignTemperature, (HelpNavigator)resources.GetObject("uneDefaultWinterDesignTemperature.HelpNavigator"));
			resources.ApplyResources(uneDefaultWinterDesignTemperature, "uneDefaultWinterDesignTemperature");
			uneDefaultWinterDesignTemperature.MaskInput = "-nn.n";
			uneDefaultWinterDesignTemperature.MaxValue = 40;
			uneDefaultWinterDesignTemperature.MinValue = -40;
			uneDefaultWinterDesignTemperature.Name = "uneDefaultWinterDesignTemperature";
			uneDefaultWinterDesignTemperature.NumericType = NumericType.Double;
			uneDefaultWinterDesignTemperature.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneDefaultWinterDesignTemperature, (bool)resources.GetObject("uneDefaultWinterDesignTemperature.ShowHelp"));
			uneDefaultWinterDesignTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblDefaultWinterDesignTemperatureUnit
			// 
			resources.ApplyResources(lblDefaultWinterDesignTemperatureUnit, "lblDefaultWinterDesignTemperatureUnit");
			lblDefaultWinterDesignTemperatureUnit.Name = "lblDefaultWinterDesignTemperatureUnit";
			helpProvider1.SetShowHelp(lblDefaultWinterDesignTemperatureUnit, (bool)resources.GetObject("lblDefaultWinterDesignTemperatureUnit.ShowHelp"));
			// 
			// lblEmptyRowHeatLossCoolingNeed
			// 
			resources.ApplyResources(lblEmptyRowHeatLossCoolingNeed, "lblEmptyRowHeatLossCoolingNeed");
			lblEmptyRowHeatLossCoolingNeed.Name = "lblEmptyRowHeatLossCoolingNeed";
			helpProvider1.SetShowHelp(lblEmptyRowHeatLossCoolingNeed, (bool)resources.GetObject("lblEmptyRowHeatLossCoolingNeed.ShowHelp"));
			// 
			// lblCoolingNeed
			// 
			resources.ApplyResources(lblCoolingNeed, "lblCoolingNeed");
			tblClimateData.SetColumnSpan(lblCoolingNeed, 2);
			lblCoolingNeed.Name = "lblCoolingNeed";
			helpProvider1.SetShowHelp(lblCoolingNeed, (bool)resources.GetObject("lblCoolingNeed.ShowHelp"));
			// 
			// lblDesignOutsideTemperature
			// 
			resources.ApplyResources(lblDesignOutsideTemperature, "lblDesignOutsideTemperature");
			lblDesignOutsideTemperature.Name = "lblDesignOutsideTemperature";
			helpProvider1.SetShowHelp(lblDesignOutsideTemperature, (bool)resources.GetObject("lblDesignOutsideTemperature.ShowHelp"));
			// 
			// cmbDesignOutsideTemperature
			// 
			cmbDesignOutsideTemperature.DropDownListWidth = -1;
			cmbDesignOutsideTemperature.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbDesignOutsideTemperature, resources.GetString("cmbDesignOutsideTemperature.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbDesignOutsideTemperature, (HelpNavigator)resources.GetObject("cmbDesignOutsideTemperature.HelpNavigator"));
			resources.ApplyResources(cmbDesignOutsideTemperature, "cmbDesignOutsideTemperature");
			cmbDesignOutsideTemperature.Name = "cmbDesignOutsideTemperature";
			helpProvider1.SetShowHelp(cmbDesignOutsideTemperature, (bool)resources.GetObject("cmbDesignOutsideTemperature.ShowHelp"));
			// 
			// lblAverageHumidityDegree
			// 
			resources.ApplyResources(lblAverageHumidityDegree, "lblAverageHumidityDegree");
			lblAverageHumidityDegree.Name = "lblAverageHumidityDegree";
			helpProvider1.SetShowHelp(lblAverageHumidityDegree, (bool)resources.GetObject("lblAverageHumidityDegree.ShowHelp"));
			// 
			// cmbAverageHumidityDegree
			// 
			cmbAverageHumidityDegree.DropDownListWidth = -1;
			cmbAverageHumidityDegree.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbAverageHumidityDegree, resources.GetString("cmbAverageHumidityDegree.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbAverageHumidityDegree, (HelpNavigator)resources.GetObject("cmbAverageHumidityDegree.HelpNavigator"));
			valueListItem7.DataValue = false;
			resources.ApplyResources(valueListItem7, "valueListItem7");
			valueListItem7.ForceApplyResources = "";
			valueListItem8.DataValue = true;
			resources.ApplyResources(valueListItem8, "valueListItem8");
			valueListItem8.ForceApplyResources = "";
			cmbAverageHumidityDegree.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem7, valueListItem8});
			resources.ApplyResources(cmbAverageHumidityDegree, "cmbAverageHumidityDegree");
			cmbAverageHumidityDegree.Name = "cmbAverageHumidityDegree";
			helpProvider1.SetShowHelp(cmbAverageHumidityDegree, (bool)resources.GetObject("cmbAverageHumidityDegree.ShowHelp"));
			// 
			// uneAverageHumidityDegree
			// 
			helpProvider1.SetHelpKeyword(uneAverageHumidityDegree, resources.GetString("uneAverageHumidityDegree.HelpKeyword"));
			helpProvider1.SetHelpNavigator(uneAverageHumidityDegree, (HelpNavigator)resources.GetObject("uneAverageHumidityDegree.HelpNavigator"));
			resources.ApplyResources(uneAverageHumidityDegree, "uneAverageHumidityDegree");
			uneAverageHumidityDegree.MaskInput = "nn.n";
			uneAverageHumidityDegree.MaxValue = 25;
			uneAverageHumidityDegree.MinValue = 0;
			uneAverageHumidityDegree.Name = "uneAverageHumidityDegree";
			uneAverageHumidityDegree.NumericType = NumericType.Double;
			uneAverageHumidityDegree.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneAverageHumidityDegree, (bool)resources.GetObject("uneAverageHumidityDegree.ShowHelp"));
			uneAverageHumidityDegree.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblAverageHumidityDegreeUnit
			// 
			resources.ApplyResources(lblAverageHumidityDegreeUnit, "lblAverageHumidityDegreeUnit");
			lblAverageHumidityDegreeUnit.Name = "lblAverageHumidityDegreeUnit";
			helpProvider1.SetShowHelp(lblAverageHumidityDegreeUnit, (bool)resources.GetObject("lblAverageHumidityDegreeUnit.ShowHelp"));
			// 
			// lblLocation
			// 
			resources.ApplyResources(lblLocation, "lblLocation");
			lblLocation.Name = "lblLocation";
			helpProvider1.SetShowHelp(lblLocation, (bool)resources.GetObject("lblLocation.ShowHelp"));
			// 
			// lblEmptyRowCoolingNeedBuildingSimulation
			// 
			resources.ApplyResources(lblEmptyRowCoolingNeedBuildingSimulation, "lblEmptyRowCoolingNeedBuildingSimulation");
			lblEmptyRowCoolingNeedBuildingSimulation.Name = "lblEmptyRowCoolingNeedBuildingSimulation";
			helpProvider1.SetShowHelp(lblEmptyRowCoolingNeedBuildingSimulation, (bool)resources.GetObject("lblEmptyRowCoolingNeedBuildingSimulation.ShowHelp"));
			// 
			// lblBuildingSimulation
			// 
			resources.ApplyResources(lblBuildingSimulation, "lblBuildingSimulation");
			tblClimateData.SetColumnSpan(lblBuildingSimulation, 2);
			lblBuildingSimulation.Name = "lblBuildingSimulation";
			helpProvider1.SetShowHelp(lblBuildingSimulation, (bool)resources.GetObject("lblBuildingSimulation.ShowHelp"));
			// 
			// cmbLocation
			// 
			tblClimateData.SetColumnSpan(cmbLocation, 2);
			resources.ApplyResources(cmbLocation, "cmbLocation");
			cmbLocation.DropDownListWidth = -1;
			cmbLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbLocation, resources.GetString("cmbLocation.HelpKeyword"));
			helpProvider1.SetHelpNavigator(cmbLocation, (HelpNavigator)resources.GetObject("cmbLocation.HelpNavigator"));
			cmbLocation.Name = "cmbLocation";
			helpProvider1.SetShowHelp(cmbLocation, (bool)resources.GetObject("cmbLocation.ShowHelp"));
			// 
			// lblClimateDaysRange
			// 
			resources.ApplyResources(lblClimateDaysRange, "lblClimateDaysRange");
			lblClimateDaysRange.Name = "lblClimateDaysRange";
			helpProvider1.SetShowHelp(lblClimateDaysRange, (bool)resources.GetObject("lblClimateDaysRange.ShowHelp"));
			// 
			// lblStartDay
			// 
			resources.ApplyResources(lblStartDay, "lblStartDay");
			lblStartDay.Name = "lblStartDay";
			helpProvider1.SetShowHelp(lblStartDay, (bool)resources.GetObject("lblStartDay.ShowHelp"));
			// 
			// dteStartDay
			// 
			resources.ApplyResources(dteStartDay, "dteStartDay");
			helpProvider1.SetHelpKeyword(dteStartDay, resources.GetString("dteStartDay.HelpKeyword"));
			helpProvider1.SetHelpNavigator(dteStartDay, (HelpNavigator)resources.GetObject("dteStartDay.HelpNavigator"));
			dteStartDay.Name = "dteStartDay";
			dteStartDay.PromptChar = ' ';
			helpProvider1.SetShowHelp(dteStartDay, (bool)resources.GetObject("dteStartDay.ShowHelp"));
			// 
			// lblEndDay
			// 
			resources.ApplyResources(lblEndDay, "lblEndDay");
			lblEndDay.Name = "lblEndDay";
			helpProvider1.SetShowHelp(lblEndDay, (bool)resources.GetObject("lblEndDay.ShowHelp"));
			// 
			// dteEndDay
			// 
			resources.ApplyResources(dteEndDay, "dteEndDay");
			helpProvider1.SetHelpKeyword(dteEndDay, resources.GetString("dteEndDay.HelpKeyword"));
			helpProvider1.SetHelpNavigator(dteEndDay, (HelpNavigator)resources.GetObject("dteEndDay.HelpNavigator"));
			dteEndDay.Name = "dteEndDay";
			dteEndDay.PromptChar = ' ';
			helpProvider1.SetShowHelp(dteEndDay, (bool)resources.GetObject("dteEndDay.ShowHelp"));
			// 
			// lblAmountOfDays
			// 
			resources.ApplyResources(lblAmountOfDays, "lblAmountOfDays");
			lblAmountOfDays.Name = "lblAmountOfDays";
			helpProvider1.SetShowHelp(lblAmountOfDays, (bool)resources.GetObject("lblAmountOfDays.ShowHelp"));
			// 
			// lblAmountOfDaysValue
			// 
			resources.ApplyResources(lblAmountOfDaysValue, "lblAmountOfDaysValue");
			tblClimateData.SetColumnSpan(lblAmountOfDaysValue, 3);
			lblAmountOfDaysValue.Name = "lblAmountOfDaysValue";
			helpProvider1.SetShowHelp(lblAmountOfDaysValue, (bool)resources.GetObject("lblAmountOfDaysValue.ShowHelp"));
			// 
			// lblClimateFileImportWizard
			// 
			resources.ApplyResources(lblClimateFileImportWizard, "lblClimateFileImportWizard");
			lblClimateFileImportWizard.Name = "lblClimateFileImportWizard";
			helpProvider1.SetShowHelp(lblClimateFileImportWizard, (bool)resources.GetObject("lblClimateFileImportWizard.ShowHelp"));
			// 
			// btClimateFileImportWizard
			// 
			resources.ApplyResources(btClimateFileImportWizard, "btClimateFileImportWizard");
			btClimateFileImportWizard.Name = "btClimateFileImportWizard";
			helpProvider1.SetShowHelp(btClimateFileImportWizard, (bool)resources.GetObject("btClimateFileImportWizard.ShowHelp"));
			btClimateFileImportWizard.Click += new EventHandler(OnClimateFileImportWizardClick);
			// 
			// lblStartDayFictional
			// 
			resources.ApplyResources(lblStartDayFictional, "lblStartDayFictional");
			lblStartDayFictional.Name = "lblStartDayFictional";
			helpProvider1.SetShowHelp(lblStartDayFictional, (bool)resources.GetObject("lblStartDayFictional.ShowHelp"));
			// 
			// lblEndDayFictional
			// 
			resources.ApplyResources(lblEndDayFictional, "lblEndDayFictional");
			lblEndDayFictional.Name = "lblEndDayFictional";
			helpProvider1.SetShowHelp(lblEndDayFictional, (bool)resources.GetObject("lblEndDayFictional.ShowHelp"));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(helpProvider1, "helpProvider1");
			// 
			// egbDaysOutput
			// 
			egbDaysOutput.Controls.Add(ultraExpandableGroupBoxPanel2);
			egbDaysOutput.ExpandedSize = new System.Drawing.Size(614, 253);
			egbDaysOutput.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(egbDaysOutput, "egbDaysOutput");
			egbDaysOutput.Name = "egbDaysOutput";
			egbDaysOutput.ShowFocus = false;
			helpProvider1.SetShowHelp(egbDaysOutput, (bool)resources.GetObject("egbDaysOutput.ShowHelp"));
			egbDaysOutput.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			ultraExpandableGroupBoxPanel2.Controls.Add(tblDaysOutput);
			ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, (bool)resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"));
			// 
			// tblDaysOutput
			// 
			resources.ApplyResources(tblDaysOutput, "tblDaysOutput");
			tblDaysOutput.BackColor = System.Drawing.Color.Transparent;
			tblDaysOutput.Controls.Add(uosHasDayOutput, 0, 0);
			tblDaysOutput.Controls.Add(pnlDaysOutput, 0, 1);
			tblDaysOutput.Name = "tblDaysOutput";
			helpProvider1.SetShowHelp(tblDaysOutput, (bool)resources.GetObject("tblDaysOutput.ShowHelp"));
			// 
			// uosHasDayOutput
			// 
			uosHasDayOutput.BackColor = System.Drawing.Color.Transparent;
			uosHasDayOutput.BackColorInternal = System.Drawing.Color.Transparent;
			uosHasDayOutput.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			helpProvider1.SetHelpKeyword(uosHasDayOutput, resources.GetString("uosHasDayOutput.HelpKeyword"));
			helpProvider1.SetHelpNavigator(uosHasDayOutput, (HelpNavigator)resources.GetObject("uosHasDayOutput.HelpNavigator"));
			valueListItem1.DataValue = false;
			resources.ApplyResources(valueListItem1, "valueListItem1");
			valueListItem1.ForceApplyResources = "";
			valueListItem2.DataValue = true;
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			uosHasDayOutput.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem1, valueListItem2});
			uosHasDayOutput.ItemSpacingVertical = 6;
			resources.ApplyResources(uosHasDayOutput, "uosHasDayOutput");
			uosHasDayOutput.Name = "uosHasDayOutput";
			helpProvider1.SetShowHelp(uosHasDayOutput, (bool)resources.GetObject("uosHasDayOutput.ShowHelp"));
			// 
			// tblEnvironment
			// 
			resources.ApplyResources(tblEnvironment, "tblEnvironment");
			tblEnvironment.BackColor = System.Drawing.Color.Transparent;
			tblEnvironment.Controls.Add(egbLocation, 0, 0);
			tblEnvironment.Controls.Add(egbClimateData, 0, 1);
			tblEnvironment.Controls.Add(egbDaysOutput, 0, 2);
			tblEnvironment.Name = "tblEnvironment";
			helpProvider1.SetShowHelp(tblEnvironment, (bool)resources.GetObject("tblEnvironment.ShowHelp"));
			// 
			// EnvironmentUserControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tblEnvironment);
			Name = "EnvironmentUserControl";
			helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			pnlDaysOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(egbLocation)).EndInit();
			egbLocation.ResumeLayout(false);
			egbLocation.PerformLayout();
			ultraExpandableGroupBoxPanel3.ResumeLayout(false);
			ultraExpandableGroupBoxPanel3.PerformLayout();
			tblLocation.ResumeLayout(false);
			tblLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cmbType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbGroundReflection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(uneGroundReflection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(egbClimateData)).EndInit();
			egbClimateData.ResumeLayout(false);
			egbClimateData.PerformLayout();
			ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			ultraExpandableGroupBoxPanel1.PerformLayout();
			tblClimateData.ResumeLayout(false);
			tblClimateData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cmbHasDefaultWinterDesignTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(uneDefaultWinterDesignTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbDesignOutsideTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbAverageHumidityDegree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(uneAverageHumidityDegree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dteStartDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dteEndDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(egbDaysOutput)).EndInit();
			egbDaysOutput.ResumeLayout(false);
			egbDaysOutput.PerformLayout();
			ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			ultraExpandableGroupBoxPanel2.PerformLayout();
			tblDaysOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(uosHasDayOutput)).EndInit();
			tblEnvironment.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
