/*
 * Shows a three-column dialog for changing one aspect of the selected building parts: their
 * construction, their other side (boundary conditions) or their load bearing. The left grid picks
 * the kind of change. The middle panel then holds the one option grid that fits that kind, and the
 * right panel shows only the boundary inputs that matter for the chosen boundary type and the
 * project's settings. The presenter is built in the constructor. The option lists and the optional
 * OtherSideData must be supplied before OnLoad, which binds the grids, fills the combos and loads
 * either the existing boundary values or the defaults. OK builds a request from the current
 * selection, raises the event that matches the chosen kind, and then closes the parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;
using ValueListItem = Infragistics.Win.ValueListItem;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
	/// <summary>
	/// Acts as the passive view of BuildingPartsChangeSelectionPresenter. Its grids are exposed
	/// through the IGridListViewBase properties, and the user's choice leaves the control only
	/// through the three change-requested events.
	/// </summary>
	public class BuildingPartsChangeSelectionUserControl : UserControlBase, IBuildingPartsChangeSelectionView
	{
		#region Const and fields

		/// <summary>
		/// This is the only column left visible in the three option grids, so each row shows just
		/// its NameValue name.
		/// </summary>
		private const string NameKey = "Name";

		/// <summary>
		/// The four grids are created when the control is constructed rather than in
		/// InitializeComponent. Because of that, Dispose has to release them itself.
		/// </summary>
		private readonly GridListTControl<NameValue<LoadBearingType>> _grdChangeToLoadBearing = new GridListTControl<NameValue<LoadBearingType>>();
		private readonly GridListTControl<NameValue<BoundaryConditionType>> _grdChangeToBoundary = new GridListTControl<NameValue<BoundaryConditionType>>();
		private readonly GridListTControl<NameValue<Construction>> _grdChangeToConstruction = new GridListTControl<NameValue<Construction>>();
		/// <summary>
		/// Holds the three kind strings from Types. The selected string is compared against the
		/// resource values to decide which branch runs everywhere else in the control.
		/// </summary>
		private readonly GridListTControl<string> _grdType = new GridListTControl<string>();

		/// <summary>
		/// These stay null until the matching Set...DataSource call. InitializeGridLists reads
		/// element [0] of each list, so all three must be set and non-empty before OnLoad runs.
		/// </summary>
		private BindingList<NameValue<LoadBearingType>> _loadBearings;
		private BindingList<NameValue<BoundaryConditionType>> _boundaries;
		private BindingList<NameValue<Construction>> _constructions;

		/// <summary>
		/// Makes Dispose idempotent, so a second call only reaches base.Dispose.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Remembers the last conductivity typed while the ground type was UserDefined, and starts
		/// at 0. For example, the user types 1.5, switches to another type (the field then shows
		/// that type's default), and switches back: 1.5 is shown again.
		/// </summary>
		private double _userDefinedGroundHeatConductivity;
		#endregion

		#region Constructor
        public BuildingPartsChangeSelectionUserControl()
        {
            // The designer controls have to exist first, because AddGridLists places a grid into
            // pnlType and SubscribeToExternalEvents hooks the designer combos and checkbox.
            InitializeComponent();

            // At design time no container or project is available, so no grids are added and no
            // presenter or handlers are created.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddGridLists();
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                // The presenter gets this view and the current project version as they are at
                // construction time.
                base.Presenter = new BuildingPartsChangeSelectionPresenter(this, CurrentProjectVersion, eventAggregator, moduleInfoContainer);
                SubscribeToExternalEvents();
            }
		}
		#endregion

		#region Properties
		/// <summary>
		/// This count only picks the wording of the status text. Values above 1 use the plural
		/// format, while 1 and 0 both use the singular one.
		/// </summary>
		public int NumberBuildingPartsSelected { private get; set; }
		/// <summary>
		/// When this is set before the control loads, InitializeOtherSideData locks the dialog to
		/// the other-side kind and preloads these boundary values. When it is null, the
		/// construction kind and the default values are used.
		/// </summary>
		public OtherSideData OtherSideData { private get; set; }


        /// <summary>
        /// A new list is built on every read. Its three localized strings are the same values that
        /// TypeSelected is later compared with.
        /// </summary>
        private BindingList<string> Types
        {
            get
            {
                return new BindingList<string>
                {
                    BuildingPartsChangeSelectionUserControlResources.Construction,
                    BuildingPartsChangeSelectionUserControlResources.OtherSide,
                    BuildingPartsChangeSelectionUserControlResources.LoadBearing
                };
            }
        }


		private string TypeSelected
		{
			get
			{
				var selection = _grdType.GetSelectedItems();
				// The grid allows only single selection, so the first selected item is the choice.
				// An empty string matches none of the kinds, so every dispatch on it does nothing.
				return !selection.Any() ? string.Empty : selection[0];
			}
		}

		private string LoadBearingSelectedName
		{
			get
			{
				var selection = _grdChangeToLoadBearing.GetSelectedItems();
				// The returned name is compared with the presenter's AccordingToGeometry and
				// LineSeparator resource strings to recognise those special entries.
				return !selection.Any() ? string.Empty : selection[0].Name;
			}
		}

	    private LoadBearingType LoadBearingSelectedValue
		{
			get
			{
				var selection = _grdChangeToLoadBearing.GetSelectedItems();
				// With nothing selected this gives the enum's default value, which the caller
				// cannot tell apart from a real selection of that value.
				return !selection.Any() ? default(LoadBearingType) : selection[0].Value;
			}
		}

        /// <summary>
        /// The enum is translated through its TypeConverter in the UI culture. With nothing
        /// selected, the text of default(LoadBearingType) is returned.
        /// </summary>
        private string TranslatedSelectedLoadBearingType
        {
            get
            {
                var converter = TypeDescriptor.GetConverter(typeof (LoadBearingType));
                return converter.ConvertToString(null,CultureInfo.CurrentUICulture, LoadBearingSelectedValue);
            }
        }

        private string BoundaryConditionTypeSelectedName
		{
			get
			{
				var selection = _grdChangeToBoundary.GetSelectedItems();
				return !selection.Any() ? string.Empty : selection[0].Name;
			}
		}
        
        private BoundaryConditionType BoundaryConditionTypeSelectedValue
        {
            get
            {
                var selection = _grdChangeToBoundary.GetSelectedItems();
                return !selection.Any() ? default(BoundaryConditionType) : selection[0].Value;
            }
        }

        /// <summary>
        /// With nothing selected, the text of default(BoundaryConditionType) is returned.
        /// </summary>
        private string TranslatedSelectedBoundaryConditionType
        {
            get
            {
                var converter = TypeDescriptor.GetConverter(typeof(BoundaryConditionType));
                return converter.ConvertToString(null, CultureInfo.CurrentUICulture, BoundaryConditionTypeSelectedValue);
            }
        }

        private string ConstructionDataSelectedName
        {
            get
            {
                var selection = _grdChangeToConstruction.GetSelectedItems();
                return !selection.Any() ? string.Empty : selection[0].Name;
            }
        }

	    private Construction ConstructionDataSelectedValue
		{
			get
			{
				var selection = _grdChangeToConstruction.GetSelectedItems();
				// With nothing selected the result is null, and ConstructionStatus then shows no
				// status text.
				return !selection.Any() ? null : selection[0].Value;
			}
		}

		private static ProjectVersion CurrentProjectVersion
		{
			// The project manager is resolved from the container on every read, so the result
			// always follows the project that is current at that moment.
			get { return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion; }
		}

		private static bool PsiValueBasedOnFlatRate
		{
			get
			{
				ProjectVersion projectVersion = CurrentProjectVersion;
				// When no project is open this returns true, which keeps the ventilation-openings
				// field eligible to be shown.
				return projectVersion == null || projectVersion.Settings.EpgCalculationSettings.PsiValueBasedOnFlatRate;
			}
		}

		/// <summary>
		/// Dispatches on the selected kind to the matching status builder. If no kind is selected,
		/// the status text is empty.
		/// </summary>
		private string Status
		{
			get
			{
				string typeSelected = TypeSelected;
				if (typeSelected == BuildingPartsChangeSelectionUserControlResources.Construction)
				{
					return ConstructionStatus;
				}
				if (typeSelected == BuildingPartsChangeSelectionUserControlResources.OtherSide)
				{
					return OtherSideStatus;
				}
				if (typeSelected == BuildingPartsChangeSelectionUserControlResources.LoadBearing)
				{
					return LoadBearingStatus;
				}
				return string.Empty;
			}
		}

		private string ConstructionStatus
		{
			get
			{
				// The "according to geometry" entry gets its own wording with only two arguments:
				// the count and the kind. Example: with 3 parts selected, the plural geometry
				// format is filled with 3 and the construction label.
				if (ConstructionDataSelectedName == BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry)
				{
					return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsAccordingToGeometryFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartAccordingToGeometryFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.Construction);
				}

				// Any other entry with a non-null construction uses the three-argument format.
				// Argument {2} is the construction's own Name, not the grid row's name.
				Construction constructionData = ConstructionDataSelectedValue;
				if (constructionData != null)
				{
					return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.Construction, constructionData.Name);
				}

				return string.Empty;
			}
		}

        private string OtherSideStatus
        {
            get
            {
                // The name is read once and compared twice, so the grid selection is only queried
                // a single time.
                string boundaryConditionTypeSelectedName = BoundaryConditionTypeSelectedName;

                if (boundaryConditionTypeSelectedName == BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry)
                {
                    return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsAccordingToGeometryFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartAccordingToGeometryFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.OtherSide);
                }

                // A separator row yields an empty status. Every other row shows the enum value
                // translated through its type converter, rather than the row name.
                if (boundaryConditionTypeSelectedName != BuildingPartsChangeSelectionPresenterResources.LineSeparator)
                {
                    return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.OtherSide, TranslatedSelectedBoundaryConditionType);
                }

                return string.Empty;
            }
        }
        
        private string LoadBearingStatus
		{
			get
			{
				string loadBearingSelectedName = LoadBearingSelectedName;

				if (loadBearingSelectedName == BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry)
				{
					return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsAccordingToGeometryFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartAccordingToGeometryFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.LoadBearing);
				}

				// This follows the same three-way rule as OtherSideStatus: geometry wording for
				// the geometry entry, empty text for the separator, and otherwise the translated
				// enum value.
				if (loadBearingSelectedName != BuildingPartsChangeSelectionPresenterResources.LineSeparator)
				{
                    return string.Format(CultureInfo.CurrentCulture, NumberBuildingPartsSelected > 1 ? BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartsFormat : BuildingPartsChangeSelectionUserControlResources.StatusChangeBuildingPartFormat, NumberBuildingPartsSelected, BuildingPartsChangeSelectionUserControlResources.LoadBearing, TranslatedSelectedLoadBearingType);
                }

				return string.Empty;
			}
		}

		private static HeatLossCalculationMethod HeatLossCalculationMethod
		{
			// Unlike PsiValueBasedOnFlatRate, this reads through CurrentProjectVersion without a
			// null check, so it needs an open project.
			get { return CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod; }
		}

		private BuildingPartsChangeSelectionPresenter Presenter
		{
			// The cast relies on the constructor having assigned a
			// BuildingPartsChangeSelectionPresenter to base.Presenter.
			get { return (BuildingPartsChangeSelectionPresenter)base.Presenter; }
		}

		/// <summary>
		/// Gets the type view
		/// </summary>
		public IGridListViewBase<string> TypeView
		{
			get { return _grdType; }
		}

		/// <summary>
		/// Gets the ChangeToConstruction view
		/// </summary>
		public IGridListViewBase<NameValue<Construction>> ChangeToConstructionView
		{
			get { return _grdChangeToConstruction; }
		}

		/// <summary>
		/// Gets the ChangeToBoundary view
		/// </summary>
		public IGridListViewBase<NameValue<BoundaryConditionType>> ChangeToBoundaryView
		{
			get { return _grdChangeToBoundary; }
		}

		/// <summary>
		/// Gets the ChangeToLoadBearing view
		/// </summary>
		public IGridListViewBase<NameValue<LoadBearingType>> ChangeToLoadBearingView
		{
			get { return _grdChangeToLoadBearing; }
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Sets the construction data source
		/// </summary>
		public void SetConstructionDataSource(BindingList<NameValue<Construction>> dataSource)
		{
			// This only stores the list. The grid is bound to it in InitializeGridLists during
			// OnLoad, so a list set after load is not shown.
			_constructions = dataSource;
		}

		/// <summary>
		/// Sets the boundary data source
		/// </summary>
		public void SetBoundaryDataSource(BindingList<NameValue<BoundaryConditionType>> dataSource)
		{
			_boundaries = dataSource;
		}

		/// <summary>
		/// Sets the load bearing data source
		/// </summary>
		public void SetLoadBearingDataSource(BindingList<NameValue<LoadBearingType>> dataSource)
		{
			_loadBearings = dataSource;
		}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when construction change is requested
		/// </summary>
		public event EventHandler<ConstructionChangeRequestedEventArgs> ConstructionChangeRequested;

		/// <summary>
		/// Occurs when Other side change is requested
		/// </summary>
		public event EventHandler<OtherSideChangeRequestedEventArgs> OtherSideChangeRequested;

		/// <summary>
		/// Occurs when Load bearing change is requested
		/// </summary>
		public event EventHandler<LoadBearingChangeRequestedEventArgs> LoadBearingChangeRequested;
		#endregion

		#region Overrides

		protected override void Dispose(bool disposing)
		{
			// The guard keeps the handlers from being detached and the grids from being disposed
			// twice when Dispose is called more than once.
			if (!_disposed)
			{
				if (disposing)
				{
					// Handlers are detached before the grids are disposed, so that disposing them
					// cannot call back into this control.
					UnsubscribeFromExternalEvents();
					_grdType.Dispose();
					_grdChangeToConstruction.Dispose();
					_grdChangeToBoundary.Dispose();
					_grdChangeToLoadBearing.Dispose();

					// components is null when the designer added no container components.
					if (components != null) components.Dispose();
				}
				_disposed = true;
			}
			base.Dispose(disposing);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (OperationInfoBase.IsInDesignMode)
			{
				return;
			}

			// The grids are bound first so that TypeSelected has its initial value when
			// ShowControlsInMiddlePanel decides which option grid to place.
			InitializeGridLists();
			ShowControlsInMiddlePanel();

			// The handlers are already attached by the constructor, so any ValueChanged event
			// raised while these combos are filled reaches them.
			InitializeComboEditor(cmbUnheatedSpaceType, ResourceEnumConverter.GetValues(typeof(UnheatedSpaceType)));
			InitializeComboEditor(cmbNoAdjacentBuildings, ResourceEnumConverter.GetValues(typeof(NumberOfAdjacentBuildings)));
			InitializeComboEditor(cmbAdjacentYearOfConstruction, ResourceEnumConverter.GetValues(typeof(AdjacentYearOfConstruction)));
			InitializeComboEditor(cmbBuildingType, ResourceEnumConverter.GetValues(typeof(BuildingType)));
			InitializeComboEditor(cmbAdjacentBuildingFunction, ResourceEnumConverter.GetValues(typeof(AdjacentBuildingFunction)));
			InitializeComboEditor(cmbAverageRcBuilding, ResourceEnumConverter.GetValues(typeof(AverageRcBoundaryCondition)));
			InitializeComboEditor(cmbGroundType, ResourceEnumConverter.GetValues(typeof(GroundHeatConductionType)));
			InitializeComboEditor(cmbGroundWaterLevel, ResourceEnumConverter.GetValues(typeof(GroundWaterLevel)));
			InitializeComboEditor(cmbFloorCrawlSpaceType, ResourceEnumConverter.GetValues(typeof(FloorCrawlSpaceType)));
			InitializeComboEditor(cmbVentilationCrawlSpace, ResourceEnumConverter.GetValues(typeof(VentilationRateType)));

			// OK stays disabled until one of the option grids reports a selection that is not the
			// separator row.
			btnOk.Enabled = false;

			// This runs last so that it can override the defaults chosen above: the type
			// selection, the boundary selection and every combo and numeric value.
			InitializeOtherSideData();
		}

		private OtherSideData CreateOtherSideData()
		{
			// The whole read of the form's values runs inside the non-responsive scope, and the
			// scope is closed on return by the using block.
			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			{
				// Every editor is read even when HasBoundaryConditions is false. Each cast assumes
				// the control holds a value of that exact boxed type. uneNoAdjacentDwellings is
				// not set to Double in InitializeComponent, so it is unboxed as int, while the
				// other numeric editors are unboxed as double.
				var otherSideData = new OtherSideData
				{
					HasBoundaryConditions = BoundaryConditionTypeSelectedName != BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry,
					BoundaryConditions = new BoundaryConditions
					{
						Type = BoundaryConditionTypeSelectedValue,
						AdjacentBuildingType = (BuildingType)cmbBuildingType.Value,
						NumberOfAdjacentDwellings = (int)uneNoAdjacentDwellings.Value,
						AdjacentBuildingFunction = (AdjacentBuildingFunction)cmbAdjacentBuildingFunction.Value,
						AdjacentAverageRcBuilding = (AverageRcBoundaryCondition)cmbAverageRcBuilding.Value,
						NumberOfAdjacentBuildings = (NumberOfAdjacentBuildings)cmbNoAdjacentBuildings.Value,
						AdjacentYearOfConstruction = (AdjacentYearOfConstruction)cmbAdjacentYearOfConstruction.Value,
						AdjacentUnheatedSpaceType = (UnheatedSpaceType)cmbUnheatedSpaceType.Value,
						CrawlSpaceHeight = (LengthInMilliMeter)(double)uneCrawlSpaceHeight.Value,
						WallThicknessAgainstGround = (LengthInMilliMeter)(double)uneWallThicknessAgainstGround.Value,
						WallRcAgainstGround = (HeatResistance)(double)uneWallRcAgainstGround.Value,
						FloorCrawlSpaceType = (FloorCrawlSpaceType)cmbFloorCrawlSpaceType.Value,
						CrawlSpaceVentilationRateType = (VentilationRateType)cmbVentilationCrawlSpace.Value,
						RcFloorCrawlSpace = (HeatResistance)(double)uneRcFloorCrawlSpace.Value,
						IsCrawlSpacePartlyAboveGround = chkIsCrawlSpacePartlyAboveGround.Checked,
						HeightAboveGroundLevel = (LengthInMilliMeter)(double)uneHeightAboveGroundLevel.Value,
						RcAboveGroundLevel = (HeatResistance)(double)uneRcAboveGroundLevel.Value,
						SpecificVentilationOpeningsArea = (SpecificArea)(double)uneSpecificVentilationOpeningsArea.Value,
						GroundHeatConduction = new GroundHeatConduction
						{
							Type = (GroundHeatConductionType)cmbGroundType.Value,
							GroundWaterLevel = (GroundWaterLevel)cmbGroundWaterLevel.Value,
							EquivalentUFloorOnGround = (HeatConduction)(double)uneEquivalentUFloorOnGround.Value,
							GroundHeatConductivity = (HeatConductivity)(double)uneHeatConductivity.Value,
							GroundTemperature = (AirTemperature)(double)uneGroundTemperature.Value
						},
						BoundaryTemperaturesSummer = new BoundaryTemperatures
						{
							TemperatureDay = (AirTemperature)(double)uneTemperatureSummerDay.Value,
							TemperatureNight = (AirTemperature)(double)uneTemperatureSummerNight.Value
						},
						BoundaryTemperaturesWinter = new BoundaryTemperatures
						{
							TemperatureDay = (AirTemperature)(double)uneTemperatureWinterDay.Value,
							TemperatureNight = (AirTemperature)(double)uneTemperatureWinterNight.Value
						}
					}
				};

				return otherSideData;
			}
		}

		/// <summary>
		/// OverrideLoadBearing is false only for the "according to geometry" entry. When nothing is
		/// selected, LoadBearing comes back as default(LoadBearingType).
		/// </summary>
		private LoadBearingData CreateLoadBearingData()
		{
			var loadBearingData = new LoadBearingData
			{
				OverrideLoadBearing = LoadBearingSelectedName != BuildingPartsChangeSelectionPresenterResources.AccordingToGeometry,
				LoadBearing = LoadBearingSelectedValue
			};

			return loadBearingData;
		}

		private void AddGridLists()
		{
			SuspendLayout();
			// Only the type grid gets a fixed parent. The other three are docked now, but
			// ShowControlsInMiddlePanel adds them to the middle panel one at a time.
			pnlType.ClientArea.Controls.Add(_grdType);
			_grdType.Dock = DockStyle.Fill;
			_grdChangeToConstruction.Dock = DockStyle.Fill;
			_grdChangeToBoundary.Dock = DockStyle.Fill;
			_grdChangeToLoadBearing.Dock = DockStyle.Fill;
			// Passing false resumes layout without forcing an immediate layout pass; the pending
			// layout is done later.
			ResumeLayout(false);
		}

		private void InitializeGridLists()
		{
			// All four grids are set up the same way: no header, no toolbar and single-row
			// selection. TypeSelected and the Selected* properties rely on that single selection.
			_grdType.HeaderVisible = false;
			_grdType.ToolbarsManagerVisible = false;
			_grdType.MultipleRowSelection = false;

			_grdChangeToConstruction.HeaderVisible = false;
			_grdChangeToConstruction.ToolbarsManagerVisible = false;
			_grdChangeToConstruction.MultipleRowSelection = false;

			_grdChangeToBoundary.HeaderVisible = false;
			_grdChangeToBoundary.ToolbarsManagerVisible = false;
			_grdChangeToBoundary.MultipleRowSelection = false;

			_grdChangeToLoadBearing.HeaderVisible = false;
			_grdChangeToLoadBearing.ToolbarsManagerVisible = false;
			_grdChangeToLoadBearing.MultipleRowSelection = false;

			_grdType.SetDataSource(Types);
			// Construction is the starting kind. InitializeOtherSideData may replace it later in
			// OnLoad.
			_grdType.SetSelectedItems(new List<string> { BuildingPartsChangeSelectionUserControlResources.Construction }.AsReadOnly());

			_grdChangeToConstruction.SetDataSource(_constructions);
			// The first entry of each option list is preselected. An empty list would make this
			// index fail.
			_grdChangeToConstruction.SetSelectedItems(new List<NameValue<Construction>> { _constructions[0] }.AsReadOnly());
			_grdChangeToConstruction.SetColumnsVisible(new List<string> { NameKey });

			_grdChangeToBoundary.SetDataSource(_boundaries);
			_grdChangeToBoundary.SetSelectedItems(new List<NameValue<BoundaryConditionType>> { _boundaries[0] }.AsReadOnly());
			_grdChangeToBoundary.SetColumnsVisible(new List<string> { NameKey });
			
			_grdChangeToLoadBearing.SetDataSource(_loadBearings);
			_grdChangeToLoadBearing.SetSelectedItems(new List<NameValue<LoadBearingType>> { _loadBearings[0] }.AsReadOnly());
			_grdChangeToLoadBearing.SetColumnsVisible(new List<string> { NameKey });
		}

		private void InitializeOtherSideData()
		{
			// The kind is selected again here because OtherSideData is only known at load time. If
			// it is set, the kind becomes Other side.
			_grdType.SetSelectedItems(new List<string> { (OtherSideData != null) ? BuildingPartsChangeSelectionUserControlResources.OtherSide : BuildingPartsChangeSelectionUserControlResources.Construction }.AsReadOnly());

			if (OtherSideData != null)
			{
				BoundaryConditions bc = OtherSideData.BoundaryConditions;

				// With existing other-side data, the user cannot switch kinds: the type grid is
				// disabled and the left splitter is collapsed to hide it.
				_grdType.Enabled = false;
				splitterLeft.Collapsed = true;
				// Selects the boundary row whose enum value equals the stored type.
				_grdChangeToBoundary.SetSelectedItems(new List<NameValue<BoundaryConditionType>> { _boundaries.FirstOrDefault(b => b.Value == bc.Type) }.AsReadOnly());

				// Each combo is matched by enum key through GetComboEditorSelectedItem. A key that
				// is not in a combo's list yields a null item.
				cmbBuildingType.SelectedItem = GetComboEditorSelectedItem(cmbBuildingType, bc.AdjacentBuildingType);
				cmbAdjacentBuildingFunction.SelectedItem = GetComboEditorSelectedItem(cmbAdjacentBuildingFunction, bc.AdjacentBuildingFunction);
				cmbNoAdjacentBuildings.SelectedItem = GetComboEditorSelectedItem(cmbNoAdjacentBuildings, bc.NumberOfAdjacentBuildings);
				cmbAdjacentYearOfConstruction.SelectedItem = GetComboEditorSelectedItem(cmbAdjacentYearOfConstruction, bc.AdjacentYearOfConstruction);
				cmbAverageRcBuilding.SelectedItem = GetComboEditorSelectedItem(cmbAverageRcBuilding, bc.AdjacentAverageRcBuilding);
				cmbUnheatedSpaceType.SelectedItem = GetComboEditorSelectedItem(cmbUnheatedSpaceType, bc.AdjacentUnheatedSpaceType);
				cmbFloorCrawlSpaceType.SelectedItem = GetComboEditorSelectedItem(cmbFloorCrawlSpaceType, bc.FloorCrawlSpaceType);
				cmbVentilationCrawlSpace.SelectedItem = GetComboEditorSelectedItem(cmbVentilationCrawlSpace, bc.CrawlSpaceVentilationRateType);
				cmbGroundType.SelectedItem = GetComboEditorSelectedItem(cmbGroundType, bc.GroundHeatConduction.Type);
				cmbGroundWaterLevel.SelectedItem = GetComboEditorSelectedItem(cmbGroundWaterLevel, bc.GroundHeatConduction.GroundWaterLevel);

				uneNoAdjacentDwellings.Value = bc.NumberOfAdjacentDwellings;
				uneCrawlSpaceHeight.Value = bc.CrawlSpaceHeight.Value;
				uneWallThicknessAgainstGround.Value = bc.WallThicknessAgainstGround.Value;
				uneWallRcAgainstGround.Value = bc.WallRcAgainstGround.Value;
				uneRcFloorCrawlSpace.Value = bc.RcFloorCrawlSpace.Value;
				chkIsCrawlSpacePartlyAboveGround.Checked = bc.IsCrawlSpacePartlyAboveGround;
				uneHeightAboveGroundLevel.Value = bc.HeightAboveGroundLevel.Value;
				uneRcAboveGroundLevel.Value = bc.RcAboveGroundLevel.Value;
				uneSpecificVentilationOpeningsArea.Value = bc.SpecificVentilationOpeningsArea.Value;
				uneEquivalentUFloorOnGround.Value = bc.GroundHeatConduction.EquivalentUFloorOnGround.Value;
				uneHeatConductivity.Value = bc.GroundHeatConduction.GroundHeatConductivity.Value;
				uneGroundTemperature.Value = bc.GroundHeatConduction.GroundTemperature.Value;
				uneTemperatureSummerDay.Value = bc.BoundaryTemperaturesSummer.TemperatureDay.Value;
				uneTemperatureSummerNight.Value = bc.BoundaryTemperaturesSummer.TemperatureNight.Value;
				uneTemperatureWinterDay.Value = bc.BoundaryTemperaturesWinter.TemperatureDay.Value;
				uneTemperatureWinterNight.Value = bc.BoundaryTemperaturesWinter.TemperatureNight.Value;
			}
			else
			{
				// Without existing data, the combos take the defaults defined on
				// BoundaryConditions and GroundHeatConduction. The number of adjacent buildings
				// and the year of construction use fixed enum members instead.
				cmbBuildingType.SelectedItem = GetComboEditorSelectedItem(cmbBuildingType, BoundaryConditions.DefaultAdjacentBuildingType);
				cmbAdjacentBuildingFunction.SelectedItem = GetComboEditorSelectedItem(cmbAdjacentBuildingFunction, BoundaryConditions.DefaultAdjacentBuildingFunction);
				cmbNoAdjacentBuildings.SelectedItem = GetComboEditorSelectedItem(cmbNoAdjacentBuildings, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.NumberOfAdjacentBuildings.One);
				cmbAdjacentYearOfConstruction.SelectedItem = GetComboEditorSelectedItem(cmbAdjacentYearOfConstruction, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AdjacentYearOfConstruction.Before1975);
				cmbAverageRcBuilding.SelectedItem = GetComboEditorSelectedItem(cmbAverageRcBuilding, BoundaryConditions.DefaultAdjacentAverageRcBuilding);
				cmbUnheatedSpaceType.SelectedItem = GetComboEditorSelectedItem(cmbUnheatedSpaceType, BoundaryConditions.DefaultAdjacentUnheatedSpaceType);
				cmbFloorCrawlSpaceType.SelectedItem = GetComboEditorSelectedItem(cmbFloorCrawlSpaceType, BoundaryConditions.DefaultFloorCrawlSpaceType);
				cmbVentilationCrawlSpace.SelectedItem = GetComboEditorSelectedItem(cmbVentilationCrawlSpace, BoundaryConditions.DefaultCrawlSpaceVentilationRateType);
				cmbGroundType.SelectedItem = GetComboEditorSelectedItem(cmbGroundType, GroundHeatConduction.DefaultType);
				cmbGroundWaterLevel.SelectedItem = GetComboEditorSelectedItem(cmbGroundWaterLevel, GroundHeatConduction.DefaultGroundWaterLevel);

				uneNoAdjacentDwellings.Value = BoundaryConditions.DefaultNumberOfAdjacentDwellings;
				uneCrawlSpaceHeight.Value = BoundaryConditions.DefaultCrawlSpaceHeight.Value;
				uneWallThicknessAgainstGround.Value = BoundaryConditions.DefaultWallThicknessAgainstGround.Value;
				uneWallRcAgainstGround.Value = BoundaryConditions.DefaultWallRcAgainstGround.Value;
				uneRcFloorCrawlSpace.Value = BoundaryConditions.DefaultRcFloorCrawlSpace.Value;
				chkIsCrawlSpacePartlyAboveGround.Checked = false;
				uneHeightAboveGroundLevel.Value = BoundaryConditions.DefaultHeightAboveGroundLevel.Value;
				uneRcAboveGroundLevel.Value = BoundaryConditions.DefaultRcAboveGroundLevel.Value;
				uneSpecificVentilationOpeningsArea.Value = BoundaryConditions.DefaultSpecificVentilationOpeningsArea.Value;
				uneEquivalentUFloorOnGround.Value = GroundHeatConduction.DefaultEquivalentUFloorOnGround.Value;
				uneHeatConductivity.Value = GroundHeatConduction.DefaultGroundHeatConductivity.Value;
				uneGroundTemperature.Value = GroundHeatConduction.DefaultGroundTemperature.Value;
				uneTemperatureSummerDay.Value = BoundaryTemperatures.DefaultTemperatureDay.Value;
				uneTemperatureSummerNight.Value = BoundaryTemperatures.DefaultTemperatureNight.Value;
				// Summer and winter start from the same BoundaryTemperatures day and night
				// defaults.
				uneTemperatureWinterDay.Value = BoundaryTemperatures.DefaultTemperatureDay.Value;
				uneTemperatureWinterNight.Value = BoundaryTemperatures.DefaultTemperatureNight.Value;
			}
		}

		private void InitializeComboEditor(UltraComboEditor ultraComboEditor, List<KeyValuePair<Enum, string>> getValues)
		{
			// Binds each combo to enum/text pairs. The localized text is displayed and the enum is
			// the Value, which is why CreateOtherSideData can cast Value straight to the enum
			// type.
			ultraComboEditor.DataSource = getValues;
			ultraComboEditor.DisplayMember = "Value";
			ultraComboEditor.ValueMember = "Key";
			// Selecting the first item means Value is not null after load, as long as the list has
			// entries.
			ultraComboEditor.SelectedIndex = 0;
		}

		private ValueListItem GetComboEditorSelectedItem(UltraComboEditor comboEditor, object dataValue)
		{
			// Looks for the item whose boxed enum key Equals the given value. Equals on boxed
			// enums needs both the same enum type and the same value. If nothing matches, the
			// result is null.
			return comboEditor.Items.Cast<ValueListItem>().FirstOrDefault(item => Equals(((KeyValuePair<Enum, string>)item.ListObject).Key, dataValue));
		}
		#endregion

		#region Events
		private void GrdTypeAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
		{
			// The help keyword depends on the selected kind, so it is reapplied to every control
			// each time the kind changes.
			SetHelpProviders(this);
			ShowControlsInMiddlePanel();
			lblStatus.Text = Status;
		}

		private void GrdChangeToConstructionAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
		{
			// The event data is cast straight to the grid's row type, and its first object is the
			// new single selection. Choosing the separator row disables OK.
			btnOk.Enabled = ((NameValue<Construction>)e.Objects[0]).Name != BuildingPartsChangeSelectionPresenterResources.LineSeparator;

			lblStatus.Text = Status;
		}

		private void GrdChangeToBoundaryAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
		{
			btnOk.Enabled = ((NameValue<BoundaryConditionType>)e.Objects[0]).Name != BuildingPartsChangeSelectionPresenterResources.LineSeparator;

			// A new boundary type changes which input fields are relevant, so the right panel is
			// re-evaluated before the status text is refreshed.
			ShowControlsInRightPanel();
			lblStatus.Text = Status;
		}

		private void GrdChangeToLoadBearingAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
		{
			btnOk.Enabled = ((NameValue<LoadBearingType>)e.Objects[0]).Name != BuildingPartsChangeSelectionPresenterResources.LineSeparator;

			// For the load-bearing kind, ShowControlsInRightPanel only hides the boundary table
			// and the properties label.
			ShowControlsInRightPanel();
			lblStatus.Text = Status;
		}

	    private void CmbAdjacentBuildingFunctionValueChanged(object sender, EventArgs e)
	    {
	        // The number-of-buildings and year fields depend on this combo's value, so the whole
	        // other-building group is re-evaluated.
	        IsRelevanceOtherBuilding();
	    }
        
        /// <summary>
        /// Only the UserDefined ground type lets the user type a conductivity. For any other type the
        /// field is disabled and shows that type's default. Switching back to UserDefined restores
        /// the last value the user typed, kept in _userDefinedGroundHeatConductivity.
        /// </summary>
        private void CmbGroundTypeValueChanged(object sender, EventArgs e)
		{
			var selectedType = (GroundHeatConductionType)cmbGroundType.Value;
			uneHeatConductivity.Enabled = selectedType == GroundHeatConductionType.UserDefined;
			// When the type is not UserDefined, the default value is written while the field is
			// disabled. UneHeatConductivityValueChanged then fires, but it does not store the
			// value.
			uneHeatConductivity.Value = uneHeatConductivity.Enabled ? _userDefinedGroundHeatConductivity : GroundHeatConduction.GetDefaultGroundHeatConductivity(selectedType).Value;
		}

		private void CmbFloorCrawlSpaceTypeValueChanged(object sender, EventArgs e)
		{
			// The Rc input for the crawl-space floor depends on the floor type.
			IsRelevanceRcFloorCrawlSpace();
		}

		private void ChkIsCrawlSpacePartlyAboveGroundCheckedChanged(object sender, EventArgs e)
		{
			// The inputs for the part above ground depend on this checkbox.
			IsRelevanceAboveGroundLevel();
		}
        
        /// <summary>
        /// Stores the value only while the type is UserDefined. Otherwise the defaults written by
        /// CmbGroundTypeValueChanged would overwrite the value the user typed.
        /// </summary>
        private void UneHeatConductivityValueChanged(object sender, EventArgs e)
		{
			if ((GroundHeatConductionType)cmbGroundType.Value == GroundHeatConductionType.UserDefined)
			{
				_userDefinedGroundHeatConductivity = (double)uneHeatConductivity.Value;
			}
		}

		protected virtual void InvokeConstructionChangeRequested()
		{
			// The delegate is copied to a local before the null check, so the invocation cannot
			// see a null if the last subscriber is removed in between.
			EventHandler<ConstructionChangeRequestedEventArgs> handler = ConstructionChangeRequested;
			if (handler != null)
			{
				// With no subscriber, no event data is built, so the current selection is not read
				// at all.
				handler(this, new ConstructionChangeRequestedEventArgs(ConstructionDataSelectedValue));
			}
		}

		protected virtual void InvokeOtherSideChangeRequested()
		{
			EventHandler<OtherSideChangeRequestedEventArgs> handler = OtherSideChangeRequested;
			if (handler != null)
			{
				// CreateOtherSideData reads every editor only when at least one handler is
				// attached.
				handler(this, new OtherSideChangeRequestedEventArgs(CreateOtherSideData()));
			}
		}

		protected virtual void InvokeLoadBearingChangeRequested()
		{
			EventHandler<LoadBearingChangeRequestedEventArgs> handler = LoadBearingChangeRequested;
			if (handler != null)
			{
				handler(this, new LoadBearingChangeRequestedEventArgs(CreateLoadBearingData()));
			}
		}

		public void BtnOkClick(object sender, EventArgs e)
		{
			// Dispatches on the same kind strings as Status. If no kind is selected, no event is
			// raised, but the form is still closed.
			string typeSelected = TypeSelected;
			if (typeSelected == BuildingPartsChangeSelectionUserControlResources.Construction)
			{
				InvokeConstructionChangeRequested();
			}
			else if (typeSelected == BuildingPartsChangeSelectionUserControlResources.OtherSide)
			{
				InvokeOtherSideChangeRequested();
			}
			else if (typeSelected == BuildingPartsChangeSelectionUserControlResources.LoadBearing)
			{
				InvokeLoadBearingChangeRequested();
			}

			// Reuses the cancel path, so OK and Cancel both end by closing the form.
			BtnCancelClick(sender, e);
		}

		public void BtnCancelClick(object sender, EventArgs e)
		{
            ((Form)Parent).Close();
		}
		#endregion

		#region Private methods

		private void ShowControlsInMiddlePanel()
		{
			SuspendLayout();

			// All three option grids are removed first, so the middle panel holds at most one of
			// them after the swap.
			if (pnlChanteTo.ClientArea.Controls.Contains(_grdChangeToConstruction))
			{
				pnlChanteTo.ClientArea.Controls.Remove(_grdChangeToConstruction);
			}
			if (pnlChanteTo.ClientArea.Controls.Contains(_grdChangeToBoundary))
			{
				pnlChanteTo.ClientArea.Controls.Remove(_grdChangeToBoundary);
			}
			if (pnlChanteTo.ClientArea.Controls.Contains(_grdChangeToLoadBearing))
			{
				pnlChanteTo.ClientArea.Controls.Remove(_grdChangeToLoadBearing);
			}

			// An empty selection adds no grid, which leaves the middle panel empty.
			string typeSelected = TypeSelected;
			if (typeSelected == BuildingPartsChangeSelectionUserControlResources.Construction)
			{
				pnlChanteTo.ClientArea.Controls.Add(_grdChangeToConstruction);
			}
			else if (typeSelected == BuildingPartsChangeSelectionUserControlResources.OtherSide)
			{
				pnlChanteTo.ClientArea.Controls.Add(_grdChangeToBoundary);
			}
			else if (typeSelected == BuildingPartsChangeSelectionUserControlResources.LoadBearing)
			{
				pnlChanteTo.ClientArea.Controls.Add(_grdChangeToLoadBearing);
			}

			ResumeLayout();
			// The right panel depends on the kind as well, so it is refreshed after every change
			// in the middle panel.
			ShowControlsInRightPanel();
		}

		private void ShowControlsInRightPanel()
		{
			SuspendLayout();

			string typeSelected = TypeSelected;
			// Construction and load bearing have no boundary inputs, so the table and its heading
			// are hidden.
			if (typeSelected == BuildingPartsChangeSelectionUserControlResources.Construction || typeSelected == BuildingPartsChangeSelectionUserControlResources.LoadBearing)
			{
				tblBoundaries.Visible = false;
				lblProperties.Visible = false;
			}
			else if (typeSelected == BuildingPartsChangeSelectionUserControlResources.OtherSide)
			{
				tblBoundaries.Visible = true;
				// lblProperties is reset here. Each IsRelevance* call below can then only switch
				// it on through |=, so the heading is shown when at least one group applies.
				lblProperties.Visible = false;

				IsRelevanceUnconditionedSpace();
				IsRelevanceOtherBuilding();
				IsRelevanceGround();
				IsRelevanceUserDefinedOrCrawlspace();
				IsRelevanceCrawlspace();
				IsRelevanceUserDefined();
			}

			ResumeLayout();
		}

		private void IsRelevanceUnconditionedSpace()
		{
			bool isUnconditionedSpace = BoundaryConditionTypeSelectedValue == BoundaryConditionType.UnconditionedSpace;
			lblUnheatedSpaceType.Visible = isUnconditionedSpace;
			cmbUnheatedSpaceType.Visible = isUnconditionedSpace;

			// OR-ing keeps the heading visible if an earlier group already switched it on.
			lblProperties.Visible |= isUnconditionedSpace;
		}

		/// <summary>
		/// The fields shown depend on both the boundary type and the project's heat-loss method.
		/// With the 2017 method, the building type and average Rc are shown. With the 2012
		/// method, the adjacent function is shown, and for the other-building function
		/// also the number of buildings and the year of construction. The dwelling-count input is
		/// always hidden here.
		/// </summary>
		private void IsRelevanceOtherBuilding()
		{
            bool isOtherBuilding = BoundaryConditionTypeSelectedValue == BoundaryConditionType.OtherBuilding;

            // Each flag is built from both the boundary type and the project's calculation method,
            // so another method leaves both groups hidden.
            bool isOtherBuildingWithBuildingPartDetails = isOtherBuilding && HeatLossCalculationMethod == HeatLossCalculationMethod.Method2017;
            lblBuildingType.Visible = isOtherBuildingWithBuildingPartDetails;
            cmbBuildingType.Visible = isOtherBuildingWithBuildingPartDetails;

            bool isOtherBuildingWithoutBuildingPartDetails = isOtherBuilding && HeatLossCalculationMethod == HeatLossCalculationMethod.Method2012;
			lblAdjacentBuildingFunction.Visible = isOtherBuildingWithoutBuildingPartDetails;
			cmbAdjacentBuildingFunction.Visible = isOtherBuildingWithoutBuildingPartDetails;
			lblNoAdjacentDwellings.Visible = false;
			uneNoAdjacentDwellings.Visible = false;

            // The null check comes before the cast, so an unset combo counts as "not the
            // other-building function" instead of failing the cast.
            bool isAdjacentBuildingFunctionMultipleDwelling = isOtherBuildingWithoutBuildingPartDetails && cmbAdjacentBuildingFunction.Value != null && (AdjacentBuildingFunction)cmbAdjacentBuildingFunction.Value == AdjacentBuildingFunction.OtherBuilding;
			lblNoAdjacentBuildings.Visible = isAdjacentBuildingFunctionMultipleDwelling;
			cmbNoAdjacentBuildings.Visible = isAdjacentBuildingFunctionMultipleDwelling;
			lblAdjacentYearOfConstruction.Visible = isAdjacentBuildingFunctionMultipleDwelling;
			cmbAdjacentYearOfConstruction.Visible = isAdjacentBuildingFunctionMultipleDwelling;

			lblAverageRcBuilding.Visible = isOtherBuildingWithBuildingPartDetails;
			cmbAverageRcBuilding.Visible = isOtherBuildingWithBuildingPartDetails;
			lblAverageRcBuildingUnit.Visible = isOtherBuildingWithBuildingPartDetails;

			lblProperties.Visible |= isOtherBuilding;
		}

		private void IsRelevanceGround()
		{
			bool isGround = BoundaryConditionTypeSelectedValue == BoundaryConditionType.Ground;
			lblGroundType.Visible = isGround;
			cmbGroundType.Visible = isGround;
			uneHeatConductivity.Visible = isGround;
			lblHeatConductivityUnit.Visible = isGround;
			lblGroundTemperature.Visible = isGround;
			uneGroundTemperature.Visible = isGround;
			lblGroundTemperatureUnit.Visible = isGround;
			lblEquivalentUFloorOnGround.Visible = isGround;
			uneEquivalentUFloorOnGround.Visible = isGround;
			lblEquivalentUFloorOnGroundUnit.Visible = isGround;
			lblGroundWaterLevel.Visible = isGround;
			cmbGroundWaterLevel.Visible = isGround;

			lblProperties.Visible |= isGround;
		}

		private void IsRelevanceUserDefinedOrCrawlspace()
		{
			// Summer temperatures are shown for both UserDefined and CrawlSpace. Winter
			// temperatures are handled separately in IsRelevanceUserDefined and appear only for
			// UserDefined.
			bool isUserDefinedOrCrawlspace = BoundaryConditionTypeSelectedValue == BoundaryConditionType.UserDefined || BoundaryConditionTypeSelectedValue == BoundaryConditionType.CrawlSpace;
			lblTemperatureDay.Visible = isUserDefinedOrCrawlspace;
			lblTemperatureNight.Visible = isUserDefinedOrCrawlspace;
			lblTemperatureSummer.Visible = isUserDefinedOrCrawlspace;
			uneTemperatureSummerDay.Visible = isUserDefinedOrCrawlspace;
			lblTemperatureSummerDayUnit.Visible = isUserDefinedOrCrawlspace;
			uneTemperatureSummerNight.Visible = isUserDefinedOrCrawlspace;
			lblTemperatureSummerNightUnit.Visible = isUserDefinedOrCrawlspace;

			lblProperties.Visible |= isUserDefinedOrCrawlspace;
		}

		private void IsRelevanceCrawlspace()
		{
            bool isCrawlspace = BoundaryConditionTypeSelectedValue == BoundaryConditionType.CrawlSpace;

			lblCrawlSpaceHeight.Visible = isCrawlspace;
			uneCrawlSpaceHeight.Visible = isCrawlspace;
			lblCrawlSpaceHeightUnit.Visible = isCrawlspace;
			lblWallThicknessAgainstGround.Visible = isCrawlspace;
			uneWallThicknessAgainstGround.Visible = isCrawlspace;
			lblWallThicknessAgainstGroundUnit.Visible = isCrawlspace;
			lblWallRcAgainstGround.Visible = isCrawlspace;
			uneWallRcAgainstGround.Visible = isCrawlspace;
			lblWallRcAgainstGroundUnit.Visible = isCrawlspace;
			lblFloorCrawlSpace.Visible = isCrawlspace;
			cmbFloorCrawlSpaceType.Visible = isCrawlspace;
			chkIsCrawlSpacePartlyAboveGround.Visible = isCrawlspace;

            // Ventilation inputs need a crawl space, a licensed and used ventilation module, and a
            // heat-loss method other than Method2023. All three must hold.
            bool showVentilationProperties = isCrawlspace && Presenter.ModuleIsLicensedAndUsed(CalculationModuleType.Ventilation) && Presenter.GetHeatLossCalculationMethod() != HeatLossCalculationMethod.Method2023;
			lblVentilationCrawlSpace.Visible = showVentilationProperties;
			cmbVentilationCrawlSpace.Visible = showVentilationProperties;

			// These sub-checks also run from their own change handlers. Calling them here keeps
			// them in step when the boundary type changes.
			IsRelevanceRcFloorCrawlSpace();
			IsRelevanceAboveGroundLevel();
			IsRelevanceSpecificVentilationOpeningsArea();
		}

		private void IsRelevanceUserDefined()
		{
			bool isUserDefined = BoundaryConditionTypeSelectedValue == BoundaryConditionType.UserDefined;
			lblTemperatureWinter.Visible = isUserDefined;
			uneTemperatureWinterDay.Visible = isUserDefined;
			lblTemperatureWinterDayUnit.Visible = isUserDefined;
			uneTemperatureWinterNight.Visible = isUserDefined;
			lblTemperatureWinterNightUnit.Visible = isUserDefined;

			lblProperties.Visible |= isUserDefined;
		}

		/// <summary>
		/// The Rc of the crawl-space floor is asked only for a crawl space whose floor type is not
		/// Construction. This is called both from the crawl-space group and directly when the
		/// floor type changes.
		/// </summary>
		private void IsRelevanceRcFloorCrawlSpace()
		{
			// The floor type combo is cast without a null check, so it must already hold a value.
			// OnLoad sets one through SelectedIndex 0.
			bool isVisible = BoundaryConditionTypeSelectedValue == BoundaryConditionType.CrawlSpace && (FloorCrawlSpaceType)cmbFloorCrawlSpaceType.Value != FloorCrawlSpaceType.Construction;
			uneRcFloorCrawlSpace.Visible = isVisible;
			lblRcFloorCrawlSpace.Visible = isVisible;
			lblRcFloorCrawlSpaceUnit.Visible = isVisible;
		}

		private void IsRelevanceAboveGroundLevel()
		{
			// Both conditions must hold: the boundary type is crawl space and the checkbox is
			// ticked.
			bool isVisible = BoundaryConditionTypeSelectedValue == BoundaryConditionType.CrawlSpace && chkIsCrawlSpacePartlyAboveGround.Checked;
			uneHeightAboveGroundLevel.Visible = isVisible;
			uneRcAboveGroundLevel.Visible = isVisible;
			lblHeightAboveGroundLevel.Visible = isVisible;
			lblHeightAboveGroundLevelUnit.Visible = isVisible;
			lblRcAboveGroundLevel.Visible = isVisible;
			lblRcAboveGroundLevelUnit.Visible = isVisible;
		}

		private void IsRelevanceSpecificVentilationOpeningsArea()
		{
            // The flat-rate setting also counts as true when no project is open, so with no
            // project this depends only on the crawl-space type.
            bool isVisible = PsiValueBasedOnFlatRate && BoundaryConditionTypeSelectedValue == BoundaryConditionType.CrawlSpace;
			lblSpecificVentilationOpeningsArea.Visible = isVisible;
			uneSpecificVentilationOpeningsArea.Visible = isVisible;
			lblSpecificVentilationOpeningsAreaUnit.Visible = isVisible;
		}

		private void SetHelpProviders(Control parentControl)
		{
			// Walks the tree depth-first, so every child is updated before its parent.
			foreach (Control control in parentControl.Controls)
			{
				SetHelpProviders(control);
			}
			SetHelpProvider(parentControl);
		}

		private void SetHelpProvider(Control control)
		{
			helpProvider1.ResetShowHelp(control);
			helpProvider1.SetHelpNavigator(control, HelpNavigator.Topic);
			// Only the Other side kind gets its own keyword. Construction and load bearing both
			// use the construction keyword.
			helpProvider1.SetHelpKeyword(control, TypeSelected == BuildingPartsChangeSelectionUserControlResources.OtherSide ? BuildingPartsChangeSelectionUserControlResources.HelpKeywordBuildingPartsOtherSide : BuildingPartsChangeSelectionUserControlResources.HelpKeywordBuildingPartsConstruction);
		}

		/// <summary>
		/// Each handler added here has a matching removal in UnsubscribeFromExternalEvents. The two
		/// lists have to be kept in step.
		/// </summary>
		private void SubscribeToExternalEvents()
		{
			_grdType.AfterSelectChangeRequested += GrdTypeAfterSelectChangeRequested;
			_grdChangeToConstruction.AfterSelectChangeRequested += GrdChangeToConstructionAfterSelectChangeRequested;
			_grdChangeToBoundary.AfterSelectChangeRequested += GrdChangeToBoundaryAfterSelectChangeRequested;
			_grdChangeToLoadBearing.AfterSelectChangeRequested += GrdChangeToLoadBearingAfterSelectChangeRequested;
			cmbGroundType.ValueChanged += CmbGroundTypeValueChanged;
			cmbFloorCrawlSpaceType.ValueChanged += CmbFloorCrawlSpaceTypeValueChanged;
			chkIsCrawlSpacePartlyAboveGround.CheckedChanged += ChkIsCrawlSpacePartlyAboveGroundCheckedChanged;
			uneHeatConductivity.ValueChanged += UneHeatConductivityValueChanged;
		    cmbAdjacentBuildingFunction.ValueChanged += CmbAdjacentBuildingFunctionValueChanged;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_grdType.AfterSelectChangeRequested -= GrdTypeAfterSelectChangeRequested;
			_grdChangeToConstruction.AfterSelectChangeRequested -= GrdChangeToConstructionAfterSelectChangeRequested;
			_grdChangeToBoundary.AfterSelectChangeRequested -= GrdChangeToBoundaryAfterSelectChangeRequested;
			_grdChangeToLoadBearing.AfterSelectChangeRequested -= GrdChangeToLoadBearingAfterSelectChangeRequested;
			cmbGroundType.ValueChanged -= CmbGroundTypeValueChanged;
			cmbFloorCrawlSpaceType.ValueChanged -= CmbFloorCrawlSpaceTypeValueChanged;
			chkIsCrawlSpacePartlyAboveGround.CheckedChanged -= ChkIsCrawlSpacePartlyAboveGroundCheckedChanged;
			uneHeatConductivity.ValueChanged -= UneHeatConductivityValueChanged;
		    cmbAdjacentBuildingFunction.ValueChanged -= CmbAdjacentBuildingFunctionValueChanged;
        }

		#endregion

		#region Designer

		/// <summary>
		/// Set by the designer pattern and can stay null. Dispose checks it before disposing.
		/// </summary>
		private IContainer components;
		private UltraPanel pnlLeft;
		private UltraPanel ultraPanel2;
		private UltraSplitter splitterLeft;
		private UltraSplitter splitterMiddle;
		private UltraPanel pnlMiddle;
		private UltraPanel pnlRight;
		private UltraLabel lblType;
		private UltraLabel lblChangeTo;
		private UltraLabel lblProperties;
		private UltraPanel ultraPanel1;
		private TableLayoutPanel tblBuildingPartsChangeSelection;
		private TableLayoutPanel tableLayoutPanel2;
		private UltraLabel lblStatus;
		private UltraButton btnCancel;
		private UltraButton btnOk;
		private UltraPanel pnlProperties;
		private TableLayoutPanel tblBoundaries;
		private UltraLabel lblGroundType;
		private UltraComboEditor cmbGroundType;
		private UltraLabel lblBuildingType;
		private UltraComboEditor cmbBuildingType;
		private UltraLabel lblUnheatedSpaceType;
		private UltraComboEditor cmbUnheatedSpaceType;
		private UltraComboEditor cmbGroundWaterLevel;
		private UltraLabel lblGroundWaterLevel;
		private UltraLabel lblTemperatureSummer;
		private UltraLabel lblTemperatureWinter;
		private UltraLabel lblTemperatureDay;
		private SelectOnTabNumericEditor uneTemperatureSummerDay;
		private SelectOnTabNumericEditor uneTemperatureWinterDay;
		private UltraLabel lblTemperatureNight;
		private SelectOnTabNumericEditor uneTemperatureSummerNight;
		private SelectOnTabNumericEditor uneTemperatureWinterNight;
		private UltraLabel lblTemperatureSummerNightUnit;
		private UltraLabel lblTemperatureWinterNightUnit;
		private UltraLabel lblTemperatureWinterDayUnit;
		private UltraLabel lblTemperatureSummerDayUnit;
		private SelectOnTabNumericEditor uneHeatConductivity;
		private UltraLabel lblHeatConductivityUnit;
		private UltraLabel lblGroundTemperature;
		private SelectOnTabNumericEditor uneGroundTemperature;
		private UltraLabel lblGroundTemperatureUnit;
		private UltraLabel lblEquivalentUFloorOnGround;
		private SelectOnTabNumericEditor uneEquivalentUFloorOnGround;
		private UltraLabel lblEquivalentUFloorOnGroundUnit;
		private UltraLabel lblSpecificVentilationOpeningsArea;
		private SelectOnTabNumericEditor uneSpecificVentilationOpeningsArea;
		private UltraLabel lblSpecificVentilationOpeningsAreaUnit;
		private HelpProvider helpProvider1;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel4;
		private TableLayoutPanel tblOtherSide;
		private UltraLabel lblRcAboveGroundLevel;
		private UltraLabel lblHeightAboveGroundLevel;
		private UltraLabel lblFloorCrawlSpace;
		private UltraLabel lblWallRcAgainstGround;
		private UltraLabel lblWallThicknessAgainstGround;
		private UltraLabel lblCrawlSpaceHeight;
		private UltraCheckEditor chkIsCrawlSpacePartlyAboveGround;
		private SelectOnTabNumericEditor uneRcAboveGroundLevel;
		private SelectOnTabNumericEditor uneHeightAboveGroundLevel;
		private SelectOnTabNumericEditor uneRcFloorCrawlSpace;
		private SelectOnTabNumericEditor uneWallRcAgainstGround;
		private SelectOnTabNumericEditor uneWallThicknessAgainstGround;
		private SelectOnTabNumericEditor uneCrawlSpaceHeight;
		private UltraComboEditor cmbFloorCrawlSpaceType;
		private UltraLabel lblRcAboveGroundLevelUnit;
		private UltraLabel lblHeightAboveGroundLevelUnit;
		private UltraLabel lblRcFloorCrawlSpaceUnit;
		private UltraLabel lblWallRcAgainstGroundUnit;
		private UltraLabel lblWallThicknessAgainstGroundUnit;
		private UltraLabel lblCrawlSpaceHeightUnit;
		private UltraLabel lblRcFloorCrawlSpace;
		private UltraPanel pnlType;
		private UltraPanel pnlChanteTo;
		private UltraLabel lblVentilationCrawlSpace;
		private UltraComboEditor cmbVentilationCrawlSpace;
		private UltraLabel lblAverageRcBuilding;
		private UltraComboEditor cmbAverageRcBuilding;
		private UltraLabel lblAverageRcBuildingUnit;
		private UltraLabel lblAdjacentBuildingFunction;
		private UltraComboEditor cmbAdjacentBuildingFunction;
		private SelectOnTabNumericEditor uneNoAdjacentDwellings;
		private UltraLabel lblNoAdjacentDwellings;
		private UltraLabel lblNoAdjacentBuildings;
		private UltraComboEditor cmbNoAdjacentBuildings;
		private UltraLabel lblAdjacentYearOfConstruction;
		private UltraComboEditor cmbAdjacentYearOfConstruction;

		/// <summary>
		/// Builds the designer layout. Texts, sizes and positions come from the resource manager,
		/// and the numeric editors get their masks and min/max limits here. The four grid lists are
		/// not created here; AddGridLists and ShowControlsInMiddlePanel place them at runtime.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(BuildingPartsChangeSelectionUserControl));
			var appearance1 = new Infragistics.Win.Appearance();
			pnlLeft = new UltraPanel();
			tableLayoutPanel3 = new TableLayoutPanel();
			lblType = new UltraLabel();
			pnlType = new UltraPanel();
			ultraPanel2 = new UltraPanel();
			splitterMiddle = new UltraSplitter();
			pnlMiddle = new UltraPanel();
			tableLayoutPanel4 = new TableLayoutPanel();
			lblChangeTo = new UltraLabel();
			pnlChanteTo = new UltraPanel();
			pnlRight = new UltraPanel();
			tblOtherSide = new TableLayoutPanel();
			lblProperties = new UltraLabel();
			pnlProperties = new UltraPanel();
			tblBoundaries = new TableLayoutPanel();
			uneNoAdjacentDwellings = new SelectOnTabNumericEditor();
			lblRcFloorCrawlSpace = new UltraLabel();
			lblRcAboveGroundLevelUnit = new UltraLabel();
			lblHeightAboveGroundLevelUnit = new UltraLabel();
			lblRcFloorCrawlSpaceUnit = new UltraLabel();
			lblWallRcAgainstGroundUnit = new UltraLabel();
			lblWallThicknessAgainstGroundUnit = new UltraLabel();
			lblCrawlSpaceHeightUnit = new UltraLabel();
			uneRcAboveGroundLevel = new SelectOnTabNumericEditor();
			uneHeightAboveGroundLevel = new SelectOnTabNumericEditor();
			uneRcFloorCrawlSpace = new SelectOnTabNumericEditor();
			uneWallRcAgainstGround = new SelectOnTabNumericEditor();
			uneWallThicknessAgainstGround = new SelectOnTabNumericEditor();
			uneCrawlSpaceHeight = new SelectOnTabNumericEditor();
			cmbFloorCrawlSpaceType = new UltraComboEditor();
			chkIsCrawlSpacePartlyAboveGround = new UltraCheckEditor();
			lblRcAboveGroundLevel = new UltraLabel();
			lblHeightAboveGroundLevel = new UltraLabel();
			lblFloorCrawlSpace = new UltraLabel();
			lblWallRcAgainstGround = new UltraLabel();
			lblWallThicknessAgainstGround = new UltraLabel();
			lblCrawlSpaceHeight = new UltraLabel();
			lblSpecificVentilationOpeningsAreaUnit = new UltraLabel();
			uneSpecificVentilationOpeningsArea = new SelectOnTabNumericEditor();
			lblSpecificVentilationOpeningsArea = new UltraLabel();
			lblGroundType = new UltraLabel();
			cmbGroundType = new UltraComboEditor();
			lblBuildingType = new UltraLabel();
			cmbBuildingType = new UltraComboEditor();
			lblAdjacentBuildingFunction = new UltraLabel();
			cmbAdjacentBuildingFunction = new UltraComboEditor();
			cmbUnheatedSpaceType = new UltraComboEditor();
			cmbGroundWaterLevel = new UltraComboEditor();
			lblGroundWaterLevel = new UltraLabel();
			lblTemperatureSummer = new UltraLabel();
			lblTemperatureWinter = new UltraLabel();
			lblTemperatureDay = new UltraLabel();
			uneTemperatureSummerDay = new SelectOnTabNumericEditor();
			uneTemperatureWinterDay = new SelectOnTabNumericEditor();
			lblTemperatureNight = new UltraLabel();
			uneTemperatureSummerNight = new SelectOnTabNumericEditor();
			uneTemperatureWinterNight = new SelectOnTabNumericEditor();
			lblTemperatureSummerNightUnit = new UltraLabel();
			lblTemperatureWinterNightUnit = new UltraLabel();
			lblTemperatureWinterDayUnit = new UltraLabel();
			lblTemperatureSummerDayUnit = new UltraLabel();
			lblHeatConductivityUnit = new UltraLabel();
			lblGroundTemperature = new UltraLabel();
			uneGroundTemperature = new SelectOnTabNumericEditor();
			lblGroundTemperatureUnit = new UltraLabel();
			lblEquivalentUFloorOnGround = new UltraLabel();
			uneEquivalentUFloorOnGround = new SelectOnTabNumericEditor();
			lblEquivalentUFloorOnGroundUnit = new UltraLabel();
			uneHeatConductivity = new SelectOnTabNumericEditor();
			lblUnheatedSpaceType = new UltraLabel();
			lblVentilationCrawlSpace = new UltraLabel();
			cmbVentilationCrawlSpace = new UltraComboEditor();
			lblAverageRcBuilding = new UltraLabel();
			cmbAverageRcBuilding = new UltraComboEditor();
			lblAverageRcBuildingUnit = new UltraLabel();
			lblNoAdjacentDwellings = new UltraLabel();
			lblNoAdjacentBuildings = new UltraLabel();
			cmbNoAdjacentBuildings = new UltraComboEditor();
			lblAdjacentYearOfConstruction = new UltraLabel();
			cmbAdjacentYearOfConstruction = new UltraComboEditor();
			ultraPanel1 = new UltraPanel();
			splitterLeft = new UltraSplitter();
			tblBuildingPartsChangeSelection = new TableLayoutPanel();
			tableLayoutPanel2 = new TableLayoutPanel();
			lblStatus = new UltraLabel();
			btnCancel = new UltraButton();
			btnOk = new UltraButton();
			helpProvider1 = new HelpProvider();
			pnlLeft.ClientArea.SuspendLayout();
			pnlLeft.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			pnlType.SuspendLayout();
			ultraPanel2.ClientArea.SuspendLayout();
			ultraPanel2.SuspendLayout();
			pnlMiddle.ClientArea.SuspendLayout();
			pnlMiddle.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			pnlChanteTo.SuspendLayout();
			pnlRight.ClientArea.SuspendLayout();
			pnlRight.SuspendLayout();
			tblOtherSide.SuspendLayout();
			pnlProperties.ClientArea.SuspendLayout();
			pnlProperties.SuspendLayout();
			tblBoundaries.SuspendLayout();
			((ISupportInitialize)uneNoAdjacentDwellings).BeginInit();
			((ISupportInitialize)uneRcAboveGroundLevel).BeginInit();
			((ISupportInitialize)uneHeightAboveGroundLevel).BeginInit();
			((ISupportInitialize)uneRcFloorCrawlSpace).BeginInit();
			((ISupportInitialize)uneWallRcAgainstGround).BeginInit();
			((ISupportInitialize)uneWallThicknessAgainstGround).BeginInit();
			((ISupportInitialize)uneCrawlSpaceHeight).BeginInit();
			((ISupportInitialize)cmbFloorCrawlSpaceType).BeginInit();
			((ISupportInitialize)chkIsCrawlSpacePartlyAboveGround).BeginInit();
			((ISupportInitialize)uneSpecificVentilationOpeningsArea).BeginInit();
			((ISupportInitialize)cmbGroundType).BeginInit();
			((ISupportInitialize)cmbBuildingType).BeginInit();
			((ISupportInitialize)cmbAdjacentBuildingFunction).BeginInit();
			((ISupportInitialize)cmbUnheatedSpaceType).BeginInit();
			((ISupportInitialize)cmbGroundWaterLevel).BeginInit();
			((ISupportInitialize)uneTemperatureSummerDay).BeginInit();
			((ISupportInitialize)uneTemperatureWinterDay).BeginInit();
			((ISupportInitialize)uneTemperatureSummerNight).BeginInit();
			((ISupportInitialize)uneTemperatureWinterNight).BeginInit();
			((ISupportInitialize)uneGroundTemperature).BeginInit();
			((ISupportInitialize)uneEquivalentUFloorOnGround).BeginInit();
			((ISupportInitialize)uneHeatConductivity).BeginInit();
			((ISupportInitialize)cmbVentilationCrawlSpace).BeginInit();
			((ISupportInitialize)cmbAverageRcBuilding).BeginInit();
			((ISupportInitialize)cmbNoAdjacentBuildings).BeginInit();
			((ISupportInitialize)cmbAdjacentYearOfConstruction).BeginInit();
			ultraPanel1.ClientArea.SuspendLayout();
			ultraPanel1.SuspendLayout();
			tblBuildingPartsChangeSelection.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			SuspendLayout();
			// 
			// pnlLeft
			// 
			pnlLeft.ClientArea.Controls.Add(tableLayoutPanel3);
			helpProvider1.SetShowHelp(pnlLeft.ClientArea, (bool)resources.GetObject("pnlLeft.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlLeft, "pnlLeft");
			pnlLeft.Name = "pnlLeft";
			helpProvider1.SetShowHelp(pnlLeft, (bool)resources.GetObject("pnlLeft.ShowHelp"));
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
			tableLayoutPanel3.Controls.Add(lblType, 0, 0);
			tableLayoutPanel3.Controls.Add(pnlType, 0, 1);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			helpProvider1.SetShowHelp(tableLayoutPanel3, (bool)resources.GetObject("tableLayoutPanel3.ShowHelp"));
			// 
			// lblType
			// 
			resources.ApplyResources(lblType, "lblType");
			lblType.Name = "lblType";
			helpProvider1.SetShowHelp(lblType, (bool)resources.GetObject("lblType.ShowHelp"));
			// 
			// pnlType
			// 
			helpProvider1.SetShowHelp(pnlType.ClientArea, (bool)resources.GetObject("pnlType.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlType, "pnlType");
			pnlType.Name = "pnlType";
			helpProvider1.SetShowHelp(pnlType, (bool)resources.GetObject("pnlType.ShowHelp"));
			// 
			// ultraPanel2
			// 
			resources.ApplyResources(ultraPanel2, "ultraPanel2");
			ultraPanel2.ClientArea.Controls.Add(splitterMiddle);
			ultraPanel2.ClientArea.Controls.Add(pnlMiddle);
			ultraPanel2.ClientArea.Controls.Add(pnlRight);
			helpProvider1.SetShowHelp(ultraPanel2.ClientArea, (bool)resources.GetObject("ultraPanel2.ClientArea.ShowHelp"));
			ultraPanel2.Name = "ultraPanel2";
			helpProvider1.SetShowHelp(ultraPanel2, (bool)resources.GetObject("ultraPanel2.ShowHelp"));
			// 
			// splitterMiddle
			// 
			splitterMiddle.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(splitterMiddle, "splitterMiddle");
			splitterMiddle.Name = "splitterMiddle";
			splitterMiddle.RestoreExtent = 337;
			helpProvider1.SetShowHelp(splitterMiddle, (bool)resources.GetObject("splitterMiddle.ShowHelp"));
			// 
			// pnlMiddle
			// 
			pnlMiddle.ClientArea.Controls.Add(tableLayoutPanel4);
			helpProvider1.SetShowHelp(pnlMiddle.ClientArea, (bool)resources.GetObject("pnlMiddle.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlMiddle, "pnlMiddle");
			pnlMiddle.Name = "pnlMiddle";
			helpProvider1.SetShowHelp(pnlMiddle, (bool)resources.GetObject("pnlMiddle.ShowHelp"));
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
			tableLayoutPanel4.Controls.Add(lblChangeTo, 0, 0);
			tableLayoutPanel4.Controls.Add(pnlChanteTo, 0, 1);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			helpProvider1.SetShowHelp(tableLayoutPanel4, (bool)resources.GetObject("tableLayoutPanel4.ShowHelp"));
			// 
			// lblChangeTo
			// 
			resources.ApplyResources(lblChangeTo, "lblChangeTo");
			lblChangeTo.Name = "lblChangeTo";
			helpProvider1.SetShowHelp(lblChangeTo, (bool)resources.GetObject("lblChangeTo.ShowHelp"));
			// 
			// pnlChanteTo
			// 
			helpProvider1.SetShowHelp(pnlChanteTo.ClientArea, (bool)resources.GetObject("pnlChanteTo.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlChanteTo, "pnlChanteTo");
			pnlChanteTo.Name = "pnlChanteTo";
			helpProvider1.SetShowHelp(pnlChanteTo, (bool)resources.GetObject("pnlChanteTo.ShowHelp"));
			// 
			// pnlRight
			// 
			pnlRight.ClientArea.Controls.Add(tblOtherSide);
			helpProvider1.SetShowHelp(pnlRight.ClientArea, (bool)resources.GetObject("pnlRight.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlRight, "pnlRight");
			pnlRight.Name = "pnlRight";
			helpProvider1.SetShowHelp(pnlRight, (bool)resources.GetObject("pnlRight.ShowHelp"));
			// 
			// tblOtherSide
			// 
			resources.ApplyResources(tblOtherSide, "tblOtherSide");
			tblOtherSide.Controls.Add(lblProperties, 0, 0);
			tblOtherSide.Controls.Add(pnlProperties, 0, 1);
			tblOtherSide.Name = "tblOtherSide";
			helpProvider1.SetShowHelp(tblOtherSide, (bool)resources.GetObject("tblOtherSide.ShowHelp"));
			// 
			// lblProperties
			// 
			resources.ApplyResources(lblProperties, "lblProperties");
			lblProperties.Name = "lblProperties";
			helpProvider1.SetShowHelp(lblProperties, (bool)resources.GetObject("lblProperties.ShowHelp"));
			// 
			// pnlProperties
			// 
			pnlProperties.ClientArea.Controls.Add(tblBoundaries);
			helpProvider1.SetShowHelp(pnlProperties.ClientArea, (bool)resources.GetObject("pnlProperties.ClientArea.ShowHelp"));
			resources.ApplyResources(pnlProperties, "pnlProperties");
			pnlProperties.Name = "pnlProperties";
			helpProvider1.SetShowHelp(pnlProperties, (bool)resources.GetObject("pnlProperties.ShowHelp"));
			// 
			// tblBoundaries
			// 
			resources.ApplyResources(tblBoundaries, "tblBoundaries");
			tblBoundaries.BackColor = System.Drawing.SystemColors.Control;
			tblBoundaries.Controls.Add(uneNoAdjacentDwellings, 5, 2);
			tblBoundaries.Controls.Add(lblRcFloorCrawlSpace, 3, 20);
			tblBoundaries.Controls.Add(lblRcAboveGroundLevelUnit, 5, 23);
			tblBoundaries.Controls.Add(lblHeightAboveGroundLevelUnit, 5, 22);
			tblBoundaries.Controls.Add(lblRcFloorCrawlSpaceUnit, 5, 20);
			tblBoundaries.Controls.Add(lblWallRcAgainstGroundUnit, 5, 18);
			tblBoundaries.Controls.Add(lblWallThicknessAgainstGroundUnit, 5, 17);
			tblBoundaries.Controls.Add(lblCrawlSpaceHeightUnit, 5, 16);
			tblBoundaries.Controls.Add(uneRcAboveGroundLevel, 4, 23);
			tblBoundaries.Controls.Add(uneHeightAboveGroundLevel, 4, 22);
			tblBoundaries.Controls.Add(uneRcFloorCrawlSpace, 4, 20);
			tblBoundaries.Controls.Add(uneWallRcAgainstGround, 4, 18);
			tblBoundaries.Controls.Add(uneWallThicknessAgainstGround, 4, 17);
			tblBoundaries.Controls.Add(uneCrawlSpaceHeight, 4, 16);
			tblBoundaries.Controls.Add(cmbFloorCrawlSpaceType, 2, 19);
			tblBoundaries.Controls.Add(chkIsCrawlSpacePartlyAboveGround, 0, 21);
			tblBoundaries.Controls.Add(lblRcAboveGroundLevel, 1, 23);
			tblBoundaries.Controls.Add(lblHeightAboveGroundLevel, 1, 22);
			tblBoundaries.Controls.Add(lblFloorCrawlSpace, 0, 19);
			tblBoundaries.Controls.Add(lblWallRcAgainstGround, 0, 18);
			tblBoundaries.Controls.Add(lblWallThicknessAgainstGround, 0, 17);
			tblBoundaries.Controls.Add(lblCrawlSpaceHeight, 0, 16);
			tblBoundaries.Controls.Add(lblSpecificVentilationOpeningsAreaUnit, 5, 24);
			tblBoundaries.Controls.Add(uneSpecificVentilationOpeningsArea, 4, 24);
			tblBoundaries.Controls.Add(lblSpecificVentilationOpeningsArea, 0, 24);
			tblBoundaries.Controls.Add(lblGroundType, 0, 7);
			tblBoundaries.Controls.Add(cmbGroundType, 2, 7);
			tblBoundaries.Controls.Add(lblBuildingType, 0, 5);
			tblBoundaries.Controls.Add(cmbBuildingType, 1, 5);
			tblBoundaries.Controls.Add(lblAdjacentBuildingFunction, 0, 1);
			tblBoundaries.Controls.Add(cmbAdjacentBuildingFunction, 2, 1);
			tblBoundaries.Controls.Add(cmbUnheatedSpaceType, 2, 0);
			tblBoundaries.Controls.Add(cmbGroundWaterLevel, 2, 11);
			tblBoundaries.Controls.Add(lblGroundWaterLevel, 0, 11);
			tblBoundaries.Controls.Add(lblTemperatureSummer, 0, 13);
			tblBoundaries.Controls.Add(lblTemperatureWinter, 0, 14);
			tblBoundaries.Controls.Add(lblTemperatureDay, 2, 12);
			tblBoundaries.Controls.Add(uneTemperatureSummerDay, 2, 13);
			tblBoundaries.Controls.Add(uneTemperatureWinterDay, 2, 14);
			tblBoundaries.Controls.Add(lblTemperatureNight, 4, 12);
			tblBoundaries.Controls.Add(uneTemperatureSummerNight, 4, 13);
			tblBoundaries.Controls.Add(uneTemperatureWinterNight, 4, 14);
			tblBoundaries.Controls.Add(lblTemperatureSummerNightUnit, 5, 13);
			tblBoundaries.Controls.Add(lblTemperatureWinterNightUnit, 5, 14);
			tblBoundaries.Controls.Add(lblTemperatureWinterDayUnit, 3, 14);
			tblBoundaries.Controls.Add(lblTemperatureSummerDayUnit, 3, 13);
			tblBoundaries.Controls.Add(lblHeatConductivityUnit, 6, 8);
			tblBoundaries.Controls.Add(lblGroundTemperature, 0, 9);
			tblBoundaries.Controls.Add(uneGroundTemperature, 2, 9);
			tblBoundaries.Controls.Add(lblGroundTemperatureUnit, 3, 9);
			tblBoundaries.Controls.Add(lblEquivalentUFloorOnGround, 0, 10);
			tblBoundaries.Controls.Add(uneEquivalentUFloorOnGround, 2, 10);
			tblBoundaries.Controls.Add(lblEquivalentUFloorOnGroundUnit, 3, 10);
			tblBoundaries.Controls.Add(uneHeatConductivity, 5, 8);
			tblBoundaries.Controls.Add(lblUnheatedSpaceType, 0, 0);
			tblBoundaries.Controls.Add(lblVentilationCrawlSpace, 0, 15);
			tblBoundaries.Controls.Add(cmbVentilationCrawlSpace, 2, 15);
			tblBoundaries.Controls.Add(lblAverageRcBuilding, 0, 6);
			tblBoundaries.Controls.Add(cmbAverageRcBuilding, 2, 6);
			tblBoundaries.Controls.Add(lblAverageRcBuildingUnit, 7, 6);
			tblBoundaries.Controls.Add(lblNoAdjacentDwellings, 0, 2);
			tblBoundaries.Controls.Add(lblNoAdjacentBuildings, 0, 3);
			tblBoundaries.Controls.Add(cmbNoAdjacentBuildings, 5, 3);
			tblBoundaries.Controls.Add(lblAdjacentYearOfConstruction, 0, 4);
			tblBoundaries.Controls.Add(cmbAdjacentYearOfConstruction, 5, 4);
			tblBoundaries.Name = "tblBoundaries";
			helpProvider1.SetShowHelp(tblBoundaries, (bool)resources.GetObject("tblBoundaries.ShowHelp"));
			// 
			// uneNoAdjacentDwellings
			// 
			tblBoundaries.SetColumnSpan(uneNoAdjacentDwellings, 2);
			resources.ApplyResources(uneNoAdjacentDwellings, "uneNoAdjacentDwellings");
			uneNoAdjacentDwellings.MaskInput = "nnnn";
			uneNoAdjacentDwellings.MaxValue = 9999D;
			uneNoAdjacentDwellings.MinValue = 0D;
			uneNoAdjacentDwellings.Name = "uneNoAdjacentDwellings";
			uneNoAdjacentDwellings.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneNoAdjacentDwellings, (bool)resources.GetObject("uneNoAdjacentDwellings.ShowHelp"));
			// 
			// lblRcFloorCrawlSpace
			// 
			resources.ApplyResources(lblRcFloorCrawlSpace, "lblRcFloorCrawlSpace");
			lblRcFloorCrawlSpace.Name = "lblRcFloorCrawlSpace";
			helpProvider1.SetShowHelp(lblRcFloorCrawlSpace, (bool)resources.GetObject("lblRcFloorCrawlSpace.ShowHelp"));
			// 
			// lblRcAboveGroundLevelUnit
			// 
			resources.ApplyResources(lblRcAboveGroundLevelUnit, "lblRcAboveGroundLevelUnit");
			lblRcAboveGroundLevelUnit.Name = "lblRcAboveGroundLevelUnit";
			helpProvider1.SetShowHelp(lblRcAboveGroundLevelUnit, (bool)resources.GetObject("lblRcAboveGroundLevelUnit.ShowHelp"));
			// 
			// lblHeightAboveGroundLevelUnit
			// 
			resources.ApplyResources(lblHeightAboveGroundLevelUnit, "lblHeightAboveGroundLevelUnit");
			lblHeightAboveGroundLevelUnit.Name = "lblHeightAboveGroundLevelUnit";
			helpProvider1.SetShowHelp(lblHeightAboveGroundLevelUnit, (bool)resources.GetObject("lblHeightAboveGroundLevelUnit.ShowHelp"));
			// 
			// lblRcFloorCrawlSpaceUnit
			// 
			resources.ApplyResources(lblRcFloorCrawlSpaceUnit, "lblRcFloorCrawlSpaceUnit");
			lblRcFloorCrawlSpaceUnit.Name = "lblRcFloorCrawlSpaceUnit";
			helpProvider1.SetShowHelp(lblRcFloorCrawlSpaceUnit, (bool)resources.GetObject("lblRcFloorCrawlSpaceUnit.ShowHelp"));
			// 
			// lblWallRcAgainstGroundUnit
			// 
			resources.ApplyResources(lblWallRcAgainstGroundUnit, "lblWallRcAgainstGroundUnit");
			lblWallRcAgainstGroundUnit.Name = "lblWallRcAgainstGroundUnit";
			helpProvider1.SetShowHelp(lblWallRcAgainstGroundUnit, (bool)resources.GetObject("lblWallRcAgainstGroundUnit.ShowHelp"));
			// 
			// lblWallThicknessAgainstGroundUnit
			// 
			resources.ApplyResources(lblWallThicknessAgainstGroundUnit, "lblWallThicknessAgainstGroundUnit");
			lblWallThicknessAgainstGroundUnit.Name = "lblWallThicknessAgainstGroundUnit";
			helpProvider1.SetShowHelp(lblWallThicknessAgainstGroundUnit, (bool)resources.GetObject("lblWallThicknessAgainstGroundUnit.ShowHelp"));
			// 
			// lblCrawlSpaceHeightUnit
			// 
			resources.ApplyResources(lblCrawlSpaceHeightUnit, "lblCrawlSpaceHeightUnit");
			lblCrawlSpaceHeightUnit.Name = "lblCrawlSpaceHeightUnit";
			helpProvider1.SetShowHelp(lblCrawlSpaceHeightUnit, (bool)resources.GetObject("lblCrawlSpaceHeightUnit.ShowHelp"));
			// 
			// uneRcAboveGroundLevel
			// 
			resources.ApplyResources(uneRcAboveGroundLevel, "uneRcAboveGroundLevel");
			uneRcAboveGroundLevel.MaskInput = "nn.nn";
			uneRcAboveGroundLevel.MaxValue = 20D;
			uneRcAboveGroundLevel.MinValue = 0D;
			uneRcAboveGroundLevel.Name = "uneRcAboveGroundLevel";
			uneRcAboveGroundLevel.NumericType = NumericType.Double;
			uneRcAboveGroundLevel.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneRcAboveGroundLevel, (bool)resources.GetObject("uneRcAboveGroundLevel.ShowHelp"));
			// 
			// uneHeightAboveGroundLevel
			// 
			resources.ApplyResources(uneHeightAboveGroundLevel, "uneHeightAboveGroundLevel");
			uneHeightAboveGroundLevel.MaskInput = "nnnn";
			uneHeightAboveGroundLevel.MaxValue = 9999D;
			uneHeightAboveGroundLevel.MinValue = 0D;
			uneHeightAboveGroundLevel.Name = "uneHeightAboveGroundLevel";
			uneHeightAboveGroundLevel.NumericType = NumericType.Double;
			uneHeightAboveGroundLevel.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneHeightAboveGroundLevel, (bool)resources.GetObject("uneHeightAboveGroundLevel.ShowHelp"));
			// 
			// uneRcFloorCrawlSpace
			// 
			resources.ApplyResources(uneRcFloorCrawlSpace, "uneRcFloorCrawlSpace");
			uneRcFloorCrawlSpace.MaskInput = "nn.nn";
			uneRcFloorCrawlSpace.MaxValue = 20D;
			uneRcFloorCrawlSpace.MinValue = 0D;
			uneRcFloorCrawlSpace.Name = "uneRcFloorCrawlSpace";
			uneRcFloorCrawlSpace.NumericType = NumericType.Double;
			uneRcFloorCrawlSpace.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneRcFloorCrawlSpace, (bool)resources.GetObject("uneRcFloorCrawlSpace.ShowHelp"));
			// 
			// uneWallRcAgainstGround
			// 
			resources.ApplyResources(uneWallRcAgainstGround, "uneWallRcAgainstGround");
			uneWallRcAgainstGround.MaskInput = "nn.nn";
			uneWallRcAgainstGround.MaxValue = 20D;
			uneWallRcAgainstGround.MinValue = 0D;
			uneWallRcAgainstGround.Name = "uneWallRcAgainstGround";
			uneWallRcAgainstGround.NumericType = NumericType.Double;
			uneWallRcAgainstGround.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneWallRcAgainstGround, (bool)resources.GetObject("uneWallRcAgainstGround.ShowHelp"));
			// 
			// uneWallThicknessAgainstGround
			// 
			resources.ApplyResources(uneWallThicknessAgainstGround, "uneWallThicknessAgainstGround");
			uneWallThicknessAgainstGround.MaskInput = "nnnn";
			uneWallThicknessAgainstGround.MaxValue = 9999D;
			uneWallThicknessAgainstGround.MinValue = 0D;
			uneWallThicknessAgainstGround.Name = "uneWallThicknessAgainstGround";
			uneWallThicknessAgainstGround.NumericType = NumericType.Double;
			uneWallThicknessAgainstGround.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneWallThicknessAgainstGround, (bool)resources.GetObject("uneWallThicknessAgainstGround.ShowHelp"));
			// 
			// uneCrawlSpaceHeight
			// 
			resources.ApplyResources(uneCrawlSpaceHeight, "uneCrawlSpaceHeight");
			uneCrawlSpaceHeight.MaskInput = "nnnn";
			uneCrawlSpaceHeight.MaxValue = 9999D;
			uneCrawlSpaceHeight.MinValue = 0D;
			uneCrawlSpaceHeight.Name = "uneCrawlSpaceHeight";
			uneCrawlSpaceHeight.NumericType = NumericType.Double;
			uneCrawlSpaceHeight.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneCrawlSpaceHeight, (bool)resources.GetObject("uneCrawlSpaceHeight.ShowHelp"));
			// 
			// cmbFloorCrawlSpaceType
			// 
			tblBoundaries.SetColumnSpan(cmbFloorCrawlSpaceType, 4);
			cmbFloorCrawlSpaceType.DropDownListWidth = -1;
			cmbFloorCrawlSpaceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbFloorCrawlSpaceType, "cmbFloorCrawlSpaceType");
			cmbFloorCrawlSpaceType.Name = "cmbFloorCrawlSpaceType";
			helpProvider1.SetShowHelp(cmbFloorCrawlSpaceType, (bool)resources.GetObject("cmbFloorCrawlSpaceType.ShowHelp"));
			// 
			// chkIsCrawlSpacePartlyAboveGround
			// 
			resources.ApplyResources(chkIsCrawlSpacePartlyAboveGround, "chkIsCrawlSpacePartlyAboveGround");
			tblBoundaries.SetColumnSpan(chkIsCrawlSpacePartlyAboveGround, 7);
			chkIsCrawlSpacePartlyAboveGround.Name = "chkIsCrawlSpacePartlyAboveGround";
			helpProvider1.SetShowHelp(chkIsCrawlSpacePartlyAboveGround, (bool)resources.GetObject("chkIsCrawlSpacePartlyAboveGround.ShowHelp"));
			// 
			// lblRcAboveGroundLevel
			// 
			resources.ApplyResources(lblRcAboveGroundLevel, "lblRcAboveGroundLevel");
			tblBoundaries.SetColumnSpan(lblRcAboveGroundLevel, 3);
			lblRcAboveGroundLevel.Name = "lblRcAboveGroundLevel";
			helpProvider1.SetShowHelp(lblRcAboveGroundLevel, (bool)resources.GetObject("lblRcAboveGroundLevel.ShowHelp"));
			// 
			// lblHeightAboveGroundLevel
			// 
			resources.ApplyResources(lblHeightAboveGroundLevel, "lblHeightAboveGroundLevel");
			tblBoundaries.SetColumnSpan(lblHeightAboveGroundLevel, 3);
			lblHeightAboveGroundLevel.Name = "lblHeightAboveGroundLevel";
			helpProvider1.SetShowHelp(lblHeightAboveGroundLevel, (bool)resources.GetObject("lblHeightAboveGroundLevel.ShowHelp"));
			// 
			// lblFloorCrawlSpace
			// 
			resources.ApplyResources(lblFloorCrawlSpace, "lblFloorCrawlSpace");
			tblBoundaries.SetColumnSpan(lblFloorCrawlSpace, 2);
			lblFloorCrawlSpace.Name = "lblFloorCrawlSpace";
			helpProvider1.SetShowHelp(lblFloorCrawlSpace, (bool)resources.GetObject("lblFloorCrawlSpace.ShowHelp"));
			// 
			// lblWallRcAgainstGround
			// 
			resources.ApplyResources(lblWallRcAgainstGround, "lblWallRcAgainstGround");
			tblBoundaries.SetColumnSpan(lblWallRcAgainstGround, 4);
			lblWallRcAgainstGround.Name = "lblWallRcAgainstGround";
			helpProvider1.SetShowHelp(lblWallRcAgainstGround, (bool)resources.GetObject("lblWallRcAgainstGround.ShowHelp"));
			// 
			// lblWallThicknessAgainstGround
			// 
			resources.ApplyResources(lblWallThicknessAgainstGround, "lblWallThicknessAgainstGround");
			tblBoundaries.SetColumnSpan(lblWallThicknessAgainstGround, 4);
			lblWallThicknessAgainstGround.Name = "lblWallThicknessAgainstGround";
			helpProvider1.SetShowHelp(lblWallThicknessAgainstGround, (bool)resources.GetObject("lblWallThicknessAgainstGround.ShowHelp"));
			// 
			// lblCrawlSpaceHeight
			// 
			resources.ApplyResources(lblCrawlSpaceHeight, "lblCrawlSpaceHeight");
			tblBoundaries.SetColumnSpan(lblCrawlSpaceHeight, 4);
			lblCrawlSpaceHeight.Name = "lblCrawlSpaceHeight";
			helpProvider1.SetShowHelp(lblCrawlSpaceHeight, (bool)resources.GetObject("lblCrawlSpaceHeight.ShowHelp"));
			// 
			// lblSpecificVentilationOpeningsAreaUnit
			// 
			resources.ApplyResources(lblSpecificVentilationOpeningsAreaUnit, "lblSpecificVentilationOpeningsAreaUnit");
			lblSpecificVentilationOpeningsAreaUnit.Name = "lblSpecificVentilationOpeningsAreaUnit";
			helpProvider1.SetShowHelp(lblSpecificVentilationOpeningsAreaUnit, (bool)resources.GetObject("lblSpecificVentilationOpeningsAreaUnit.ShowHelp"));
			// 
			// uneSpecificVentilationOpeningsArea
			// 
			resources.ApplyResources(uneSpecificVentilationOpeningsArea, "uneSpecificVentilationOpeningsArea");
			uneSpecificVentilationOpeningsArea.MaskInput = "n.nnnn";
			uneSpecificVentilationOpeningsArea.MinValue = 0D;
			uneSpecificVentilationOpeningsArea.Name = "uneSpecificVentilationOpeningsArea";
			uneSpecificVentilationOpeningsArea.NumericType = NumericType.Double;
			uneSpecificVentilationOpeningsArea.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneSpecificVentilationOpeningsArea, (bool)resources.GetObject("uneSpecificVentilationOpeningsArea.ShowHelp"));
			// 
			// lblSpecificVentilationOpeningsArea
			// 
			resources.ApplyResources(lblSpecificVentilationOpeningsArea, "lblSpecificVentilationOpeningsArea");
			tblBoundaries.SetColumnSpan(lblSpecificVentilationOpeningsArea, 4);
			lblSpecificVentilationOpeningsArea.Name = "lblSpecificVentilationOpeningsArea";
			helpProvider1.SetShowHelp(lblSpecificVentilationOpeningsArea, (bool)resources.GetObject("lblSpecificVentilationOpeningsArea.ShowHelp"));
			// 
			// lblGroundType
			// 
			resources.ApplyResources(lblGroundType, "lblGroundType");
			tblBoundaries.SetColumnSpan(lblGroundType, 2);
			lblGroundType.Name = "lblGroundType";
			helpProvider1.SetShowHelp(lblGroundType, (bool)resources.GetObject("lblGroundType.ShowHelp"));
			// 
			// cmbGroundType
			// 
			tblBoundaries.SetColumnSpan(cmbGroundType, 5);
			cmbGroundType.DropDownListWidth = -1;
			cmbGroundType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbGroundType, "cmbGroundType");
			cmbGroundType.Name = "cmbGroundType";
			helpProvider1.SetShowHelp(cmbGroundType, (bool)resources.GetObject("cmbGroundType.ShowHelp"));
			// 
			// lblBuildingType
			// 
			resources.ApplyResources(lblBuildingType, "lblBuildingType");
			tblBoundaries.SetColumnSpan(lblBuildingType, 2);
			lblBuildingType.Name = "lblBuildingType";
			helpProvider1.SetShowHelp(lblBuildingType, (bool)resources.GetObject("lblBuildingType.ShowHelp"));
			// 
			// cmbBuildingType
			// 
			tblBoundaries.SetColumnSpan(cmbBuildingType, 5);
			cmbBuildingType.DropDownListWidth = -1;
			cmbBuildingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbBuildingType, "cmbBuildingType");
			cmbBuildingType.Name = "cmbBuildingType";
			helpProvider1.SetShowHelp(cmbBuildingType, (bool)resources.GetObject("cmbBuildingType.ShowHelp"));
			// 
			// lblAdjacentBuildingFunction
			// 
			resources.ApplyResources(lblAdjacentBuildingFunction, "lblAdjacentBuildingFunction");
			tblBoundaries.SetColumnSpan(lblAdjacentBuildingFunction, 2);
			lblAdjacentBuildingFunction.Name = "lblAdjacentBuildingFunction";
			helpProvider1.SetShowHelp(lblAdjacentBuildingFunction, (bool)resources.GetObject("lblAdjacentBuildingFunction.ShowHelp"));
			// 
			// cmbAdjacentBuildingFunction
			// 
			tblBoundaries.SetColumnSpan(cmbAdjacentBuildingFunction, 5);
			cmbAdjacentBuildingFunction.DropDownListWidth = -1;
			cmbAdjacentBuildingFunction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbAdjacentBuildingFunction, "cmbAdjacentBuildingFunction");
			cmbAdjacentBuildingFunction.Name = "cmbAdjacentBuildingFunction";
			helpProvider1.SetShowHelp(cmbAdjacentBuildingFunction, (bool)resources.GetObject("cmbAdjacentBuildingFunction.ShowHelp"));
			// 
			// cmbUnheatedSpaceType
			// 
			tblBoundaries.SetColumnSpan(cmbUnheatedSpaceType, 5);
			cmbUnheatedSpaceType.DropDownListWidth = -1;
			cmbUnheatedSpaceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbUnheatedSpaceType, "cmbUnheatedSpaceType");
			cmbUnheatedSpaceType.Name = "cmbUnheatedSpaceType";
			helpProvider1.SetShowHelp(cmbUnheatedSpaceType, (bool)resources.GetObject("cmbUnheatedSpaceType.ShowHelp"));
			// 
			// cmbGroundWaterLevel
			// 
			tblBoundaries.SetColumnSpan(cmbGroundWaterLevel, 5);
			cmbGroundWaterLevel.DropDownListWidth = -1;
			cmbGroundWaterLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbGroundWaterLevel, "cmbGroundWaterLevel");
			cmbGroundWaterLevel.Name = "cmbGroundWaterLevel";
			helpProvider1.SetShowHelp(cmbGroundWaterLevel, (bool)resources.GetObject("cmbGroundWaterLevel.ShowHelp"));
			// 
			// lblGroundWaterLevel
			// 
			resources.ApplyResources(lblGroundWaterLevel, "lblGroundWaterLevel");
			tblBoundaries.SetColumnSpan(lblGroundWaterLevel, 2);
			lblGroundWaterLevel.Name = "lblGroundWaterLevel";
			helpProvider1.SetShowHelp(lblGroundWaterLevel, (bool)resources.GetObject("lblGroundWaterLevel.ShowHelp"));
			// 
			// lblTemperatureSummer
			// 
			resources.ApplyResources(lblTemperatureSummer, "lblTemperatureSummer");
			tblBoundaries.SetColumnSpan(lblTemperatureSummer, 2);
			lblTemperatureSummer.Name = "lblTemperatureSummer";
			helpProvider1.SetShowHelp(lblTemperatureSummer, (bool)resources.GetObject("lblTemperatureSummer.ShowHelp"));
			// 
			// lblTemperatureWinter
			// 
			resources.ApplyResources(lblTemperatureWinter, "lblTemperatureWinter");
			tblBoundaries.SetColumnSpan(lblTemperatureWinter, 2);
			lblTemperatureWinter.Name = "lblTemperatureWinter";
			helpProvider1.SetShowHelp(lblTemperatureWinter, (bool)resources.GetObject("lblTemperatureWinter.ShowHelp"));
			// 
			// lblTemperatureDay
			// 
			resources.ApplyResources(lblTemperatureDay, "lblTemperatureDay");
			lblTemperatureDay.Name = "lblTemperatureDay";
			helpProvider1.SetShowHelp(lblTemperatureDay, (bool)resources.GetObject("lblTemperatureDay.ShowHelp"));
			// 
			// uneTemperatureSummerDay
			// 
			resources.ApplyResources(uneTemperatureSummerDay, "uneTemperatureSummerDay");
			uneTemperatureSummerDay.MaskInput = "-nn.n";
			uneTemperatureSummerDay.Name = "uneTemperatureSummerDay";
			uneTemperatureSummerDay.NumericType = NumericType.Double;
			uneTemperatureSummerDay.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneTemperatureSummerDay, (bool)resources.GetObject("uneTemperatureSummerDay.ShowHelp"));
			// 
			// uneTemperatureWinterDay
			// 
			resources.ApplyResources(uneTemperatureWinterDay, "uneTemperatureWinterDay");
			uneTemperatureWinterDay.MaskInput = "-nn.n";
			uneTemperatureWinterDay.Name = "uneTemperatureWinterDay";
			uneTemperatureWinterDay.NumericType = NumericType.Double;
			uneTemperatureWinterDay.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneTemperatureWinterDay, (bool)resources.GetObject("uneTemperatureWinterDay.ShowHelp"));
			// 
			// lblTemperatureNight
			// 
			resources.ApplyResources(lblTemperatureNight, "lblTemperatureNight");
			lblTemperatureNight.Name = "lblTemperatureNight";
			helpProvider1.SetShowHelp(lblTemperatureNight, (bool)resources.GetObject("lblTemperatureNight.ShowHelp"));
			// 
			// uneTemperatureSummerNight
			// 
			resources.ApplyResources(uneTemperatureSummerNight, "uneTemperatureSummerNight");
			uneTemperatureSummerNight.MaskInput = "-nn.n";
			uneTemperatureSummerNight.Name = "uneTemperatureSummerNight";
			uneTemperatureSummerNight.NumericType = NumericType.Double;
			uneTemperatureSummerNight.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneTemperatureSummerNight, (bool)resources.GetObject("uneTemperatureSummerNight.ShowHelp"));
			// 
			// uneTemperatureWinterNight
			// 
			resources.ApplyResources(uneTemperatureWinterNight, "uneTemperatureWinterNight");
			uneTemperatureWinterNight.MaskInput = "-nn.n";
			uneTemperatureWinterNight.Name = "uneTemperatureWinterNight";
			uneTemperatureWinterNight.NumericType = NumericType.Double;
			uneTemperatureWinterNight.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneTemperatureWinterNight, (bool)resources.GetObject("uneTemperatureWinterNight.ShowHelp"));
			// 
			// lblTemperatureSummerNightUnit
			// 
			resources.ApplyResources(lblTemperatureSummerNightUnit, "lblTemperatureSummerNightUnit");
			lblTemperatureSummerNightUnit.Name = "lblTemperatureSummerNightUnit";
			helpProvider1.SetShowHelp(lblTemperatureSummerNightUnit, (bool)resources.GetObject("lblTemperatureSummerNightUnit.ShowHelp"));
			// 
			// lblTemperatureWinterNightUnit
			// 
			resources.ApplyResources(lblTemperatureWinterNightUnit, "lblTemperatureWinterNightUnit");
			lblTemperatureWinterNightUnit.Name = "lblTemperatureWinterNightUnit";
			helpProvider1.SetShowHelp(lblTemperatureWinterNightUnit, (bool)resources.GetObject("lblTemperatureWinterNightUnit.ShowHelp"));
			// 
			// lblTemperatureWinterDayUnit
			// 
			resources.ApplyResources(lblTemperatureWinterDayUnit, "lblTemperatureWinterDayUnit");
			lblTemperatureWinterDayUnit.Name = "lblTemperatureWinterDayUnit";
			helpProvider1.SetShowHelp(lblTemperatureWinterDayUnit, (bool)resources.GetObject("lblTemperatureWinterDayUnit.ShowHelp"));
			// 
			// lblTemperatureSummerDayUnit
			// 
			resources.ApplyResources(lblTemperatureSummerDayUnit, "lblTemperatureSummerDayUnit");
			lblTemperatureSummerDayUnit.Name = "lblTemperatureSummerDayUnit";
			helpProvider1.SetShowHelp(lblTemperatureSummerDayUnit, (bool)resources.GetObject("lblTemperatureSummerDayUnit.ShowHelp"));
			// 
			// lblHeatConductivityUnit
			// 
			resources.ApplyResources(lblHeatConductivityUnit, "lblHeatConductivityUnit");
			lblHeatConductivityUnit.Name = "lblHeatConductivityUnit";
			helpProvider1.SetShowHelp(lblHeatConductivityUnit, (bool)resources.GetObject("lblHeatConductivityUnit.ShowHelp"));
			// 
			// lblGroundTemperature
			// 
			resources.ApplyResources(lblGroundTemperature, "lblGroundTemperature");
			tblBoundaries.SetColumnSpan(lblGroundTemperature, 2);
			lblGroundTemperature.Name = "lblGroundTemperature";
			helpProvider1.SetShowHelp(lblGroundTemperature, (bool)resources.GetObject("lblGroundTemperature.ShowHelp"));
			// 
			// uneGroundTemperature
			// 
			resources.ApplyResources(uneGroundTemperature, "uneGroundTemperature");
			uneGroundTemperature.MaskInput = "-nnn.n";
			uneGroundTemperature.Name = "uneGroundTemperature";
			uneGroundTemperature.NumericType = NumericType.Double;
			uneGroundTemperature.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneGroundTemperature, (bool)resources.GetObject("uneGroundTemperature.ShowHelp"));
			// 
			// lblGroundTemperatureUnit
			// 
			resources.ApplyResources(lblGroundTemperatureUnit, "lblGroundTemperatureUnit");
			lblGroundTemperatureUnit.Name = "lblGroundTemperatureUnit";
			helpProvider1.SetShowHelp(lblGroundTemperatureUnit, (bool)resources.GetObject("lblGroundTemperatureUnit.ShowHelp"));
			// 
			// lblEquivalentUFloorOnGround
			// 
			resources.ApplyResources(lblEquivalentUFloorOnGround, "lblEquivalentUFloorOnGround");
			tblBoundaries.SetColumnSpan(lblEquivalentUFloorOnGround, 2);
			lblEquivalentUFloorOnGround.Name = "lblEquivalentUFloorOnGround";
			helpProvider1.SetShowHelp(lblEquivalentUFloorOnGround, (bool)resources.GetObject("lblEquivalentUFloorOnGround.ShowHelp"));
			// 
			// uneEquivalentUFloorOnGround
			// 
			resources.ApplyResources(uneEquivalentUFloorOnGround, "uneEquivalentUFloorOnGround");
			uneEquivalentUFloorOnGround.MaskInput = "-nn.nn";
			uneEquivalentUFloorOnGround.Name = "uneEquivalentUFloorOnGround";
			uneEquivalentUFloorOnGround.NumericType = NumericType.Double;
			uneEquivalentUFloorOnGround.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneEquivalentUFloorOnGround, (bool)resources.GetObject("uneEquivalentUFloorOnGround.ShowHelp"));
			// 
			// lblEquivalentUFloorOnGroundUnit
			// 
			resources.ApplyResources(lblEquivalentUFloorOnGroundUnit, "lblEquivalentUFloorOnGroundUnit");
			tblBoundaries.SetColumnSpan(lblEquivalentUFloorOnGroundUnit, 3);
			lblEquivalentUFloorOnGroundUnit.Name = "lblEquivalentUFloorOnGroundUnit";
			helpProvider1.SetShowHelp(lblEquivalentUFloorOnGroundUnit, (bool)resources.GetObject("lblEquivalentUFloorOnGroundUnit.ShowHelp"));
			// 
			// uneHeatConductivity
			// 
			resources.ApplyResources(uneHeatConductivity, "uneHeatConductivity");
			uneHeatConductivity.MaskInput = "nnn.nnn";
			uneHeatConductivity.MaxValue = 400;
			uneHeatConductivity.MinValue = 0D;
			uneHeatConductivity.Name = "uneHeatConductivity";
			uneHeatConductivity.NumericType = NumericType.Double;
			uneHeatConductivity.PromptChar = ' ';
			helpProvider1.SetShowHelp(uneHeatConductivity, (bool)resources.GetObject("uneHeatConductivity.ShowHelp"));
			// 
			// lblUnheatedSpaceType
			// 
			resources.ApplyResources(lblUnheatedSpaceType, "lblUnheatedSpaceType");
			tblBoundaries.SetColumnSpan(lblUnheatedSpaceType, 2);
			lblUnheatedSpaceType.Name = "lblUnheatedSpaceType";
			helpProvider1.SetShowHelp(lblUnheatedSpaceType, (bool)resources.GetObject("lblUnheatedSpaceType.ShowHelp"));
			// 
			// lblVentilationCrawlSpace
			// 
			resources.ApplyResources(lblVentilationCrawlSpace, "lblVentilationCrawlSpace");
			tblBoundaries.SetColumnSpan(lblVentilationCrawlSpace, 2);
			lblVentilationCrawlSpace.Name = "lblVentilationCrawlSpace";
			helpProvider1.SetShowHelp(lblVentilationCrawlSpace, (bool)resources.GetObject("lblVentilationCrawlSpace.ShowHelp"));
			// 
			// cmbVentilationCrawlSpace
			// 
			tblBoundaries.SetColumnSpan(cmbVentilationCrawlSpace, 4);
			cmbVentilationCrawlSpace.DropDownListWidth = -1;
			cmbVentilationCrawlSpace.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbVentilationCrawlSpace, "cmbVentilationCrawlSpace");
			cmbVentilationCrawlSpace.Name = "cmbVentilationCrawlSpace";
			helpProvider1.SetShowHelp(cmbVentilationCrawlSpace, (bool)resources.GetObject("cmbVentilationCrawlSpace.ShowHelp"));
			// 
			// lblAverageRcBuilding
			// 
			resources.ApplyResources(lblAverageRcBuilding, "lblAverageRcBuilding");
			tblBoundaries.SetColumnSpan(lblAverageRcBuilding, 2);
			lblAverageRcBuilding.Name = "lblAverageRcBuilding";
			helpProvider1.SetShowHelp(lblAverageRcBuilding, (bool)resources.GetObject("lblAverageRcBuilding.ShowHelp"));
			// 
			// cmbAverageRcBuilding
			// 
			tblBoundaries.SetColumnSpan(cmbAverageRcBuilding, 5);
			cmbAverageRcBuilding.DropDownListWidth = -1;
			cmbAverageRcBuilding.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			helpProvider1.SetHelpKeyword(cmbAverageRcBuilding, resources.GetString("cmbAverageRcBuilding.HelpKeyword"));
			resources.ApplyResources(cmbAverageRcBuilding, "cmbAverageRcBuilding");
			cmbAverageRcBuilding.Name = "cmbAverageRcBuilding";
			helpProvider1.SetShowHelp(cmbAverageRcBuilding, (bool)resources.GetObject("cmbAverageRcBuilding.ShowHelp"));
			// 
			// lblAverageRcBuildingUnit
			// 
			resources.ApplyResources(lblAverageRcBuildingUnit, "lblAverageRcBuildingUnit");
			lblAverageRcBuildingUnit.Name = "lblAverageRcBuildingUnit";
			helpProvider1.SetShowHelp(lblAverageRcBuildingUnit, (bool)resources.GetObject("lblAverageRcBuildingUnit.ShowHelp"));
			// 
			// lblNoAdjacentDwellings
			// 
			resources.ApplyResources(lblNoAdjacentDwellings, "lblNoAdjacentDwellings");
			tblBoundaries.SetColumnSpan(lblNoAdjacentDwellings, 2);
			lblNoAdjacentDwellings.Name = "lblNoAdjacentDwellings";
			helpProvider1.SetShowHelp(lblNoAdjacentDwellings, (bool)resources.GetObject("lblNoAdjacentDwellings.ShowHelp"));
			// 
			// lblNoAdjacentBuildings
			// 
			resources.ApplyResources(lblNoAdjacentBuildings, "lblNoAdjacentBuildings");
			tblBoundaries.SetColumnSpan(lblNoAdjacentBuildings, 2);
			lblNoAdjacentBuildings.Name = "lblNoAdjacentBuildings";
			helpProvider1.SetShowHelp(lblNoAdjacentBuildings, (bool)resources.GetObject("lblNoAdjacentBuildings.ShowHelp"));
			// 
			// cmbNoAdjacentBuildings
			// 
			tblBoundaries.SetColumnSpan(cmbNoAdjacentBuildings, 2);
			cmbNoAdjacentBuildings.DropDownListWidth = -1;
			cmbNoAdjacentBuildings.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbNoAdjacentBuildings, "cmbNoAdjacentBuildings");
			cmbNoAdjacentBuildings.Name = "cmbNoAdjacentBuildings";
			helpProvider1.SetShowHelp(cmbNoAdjacentBuildings, (bool)resources.GetObject("cmbNoAdjacentBuildings.ShowHelp"));
			// 
			// lblAdjacentYearOfConstruction
			// 
			resources.ApplyResources(lblAdjacentYearOfConstruction, "lblAdjacentYearOfConstruction");
			tblBoundaries.SetColumnSpan(lblAdjacentYearOfConstruction, 2);
			lblAdjacentYearOfConstruction.Name = "lblAdjacentYearOfConstruction";
			helpProvider1.SetShowHelp(lblAdjacentYearOfConstruction, (bool)resources.GetObject("lblAdjacentYearOfConstruction.ShowHelp"));
			// 
			// cmbAdjacentYearOfConstruction
			// 
			cmbAdjacentYearOfConstruction.DropDownListWidth = -1;
			cmbAdjacentYearOfConstruction.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			resources.ApplyResources(cmbAdjacentYearOfConstruction, "cmbAdjacentYearOfConstruction");
			cmbAdjacentYearOfConstruction.Name = "cmbAdjacentYearOfConstruction";
			helpProvider1.SetShowHelp(cmbAdjacentYearOfConstruction, (bool)resources.GetObject("cmbAdjacentYearOfConstruction.ShowHelp"));
			// 
			// ultraPanel1
			// 
			ultraPanel1.ClientArea.Controls.Add(splitterLeft);
			ultraPanel1.ClientArea.Controls.Add(ultraPanel2);
			ultraPanel1.ClientArea.Controls.Add(pnlLeft);
			helpProvider1.SetShowHelp(ultraPanel1.ClientArea, (bool)resources.GetObject("ultraPanel1.ClientArea.ShowHelp"));
			resources.ApplyResources(ultraPanel1, "ultraPanel1");
			ultraPanel1.Name = "ultraPanel1";
			helpProvider1.SetShowHelp(ultraPanel1, (bool)resources.GetObject("ultraPanel1.ShowHelp"));
			// 
			// splitterLeft
			// 
			splitterLeft.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(splitterLeft, "splitterLeft");
			splitterLeft.Name = "splitterLeft";
			splitterLeft.RestoreExtent = 184;
			helpProvider1.SetShowHelp(splitterLeft, (bool)resources.GetObject("splitterLeft.ShowHelp"));
			// 
			// tblBuildingPartsChangeSelection
			// 
			resources.ApplyResources(tblBuildingPartsChangeSelection, "tblBuildingPartsChangeSelection");
			tblBuildingPartsChangeSelection.Controls.Add(tableLayoutPanel2, 0, 1);
			tblBuildingPartsChangeSelection.Controls.Add(ultraPanel1, 0, 0);
			tblBuildingPartsChangeSelection.Name = "tblBuildingPartsChangeSelection";
			helpProvider1.SetShowHelp(tblBuildingPartsChangeSelection, (bool)resources.GetObject("tblBuildingPartsChangeSelection.ShowHelp"));
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.BackColor = System.Drawing.SystemColors.ControlDark;
			resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
			tableLayoutPanel2.Controls.Add(lblStatus, 0, 0);
			tableLayoutPanel2.Controls.Add(btnCancel, 1, 0);
			tableLayoutPanel2.Controls.Add(btnOk, 2, 0);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			helpProvider1.SetShowHelp(tableLayoutPanel2, (bool)resources.GetObject("tableLayoutPanel2.ShowHelp"));
			// 
			// lblStatus
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.ForeColor = System.Drawing.Color.Black;
			lblStatus.Appearance = appearance1;
			lblStatus.BorderStyleOuter = UIElementBorderStyle.Solid;
			resources.ApplyResources(lblStatus, "lblStatus");
			lblStatus.Name = "lblStatus";
			helpProvider1.SetShowHelp(lblStatus, (bool)resources.GetObject("lblStatus.ShowHelp"));
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			helpProvider1.SetShowHelp(btnCancel, (bool)resources.GetObject("btnCancel.ShowHelp"));
			btnCancel.Click += BtnCancelClick;
			// 
			// btnOk
			// 
			resources.ApplyResources(btnOk, "btnOk");
			btnOk.Name = "btnOk";
			helpProvider1.SetShowHelp(btnOk, (bool)resources.GetObject("btnOk.ShowHelp"));
			btnOk.Click += BtnOkClick;
			// 
			// helpProvider1
			// 
			resources.ApplyResources(helpProvider1, "helpProvider1");
			// 
			// BuildingPartsChangeSelectionUserControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tblBuildingPartsChangeSelection);
			helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
			Name = "BuildingPartsChangeSelectionUserControl";
			helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			pnlLeft.ClientArea.ResumeLayout(false);
			pnlLeft.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			pnlType.ResumeLayout(false);
			ultraPanel2.ClientArea.ResumeLayout(false);
			ultraPanel2.ResumeLayout(false);
			ultraPanel2.PerformLayout();
			pnlMiddle.ClientArea.ResumeLayout(false);
			pnlMiddle.ResumeLayout(false);
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			pnlChanteTo.ResumeLayout(false);
			pnlRight.ClientArea.ResumeLayout(false);
			pnlRight.ResumeLayout(false);
			tblOtherSide.ResumeLayout(false);
			tblOtherSide.PerformLayout();
			pnlProperties.ClientArea.ResumeLayout(false);
			pnlProperties.ResumeLayout(false);
			tblBoundaries.ResumeLayout(false);
			tblBoundaries.PerformLayout();
			((ISupportInitialize)uneNoAdjacentDwellings).EndInit();
			((ISupportInitialize)uneRcAboveGroundLevel).EndInit();
			((ISupportInitialize)uneHeightAboveGroundLevel).EndInit();
			((ISupportInitialize)uneRcFloorCrawlSpace).EndInit();
			((ISupportInitialize)uneWallRcAgainstGround).EndInit();
			((ISupportInitialize)uneWallThicknessAgainstGround).EndInit();
			((ISupportInitialize)uneCrawlSpaceHeight).EndInit();
			((ISupportInitialize)cmbFloorCrawlSpaceType).EndInit();
			((ISupportInitialize)chkIsCrawlSpacePartlyAboveGround).EndInit();
			((ISupportInitialize)uneSpecificVentilationOpeningsArea).EndInit();
			((ISupportInitialize)cmbGroundType).EndInit();
			((ISupportInitialize)cmbBuildingType).EndInit();
			((ISupportInitialize)cmbAdjacentBuildingFunction).EndInit();
			((ISupportInitialize)cmbUnheatedSpaceType).EndInit();
			((ISupportInitialize)cmbGroundWaterLevel).EndInit();
			((ISupportInitialize)uneTemperatureSummerDay).EndInit();
			((ISupportInitialize)uneTemperatureWinterDay).EndInit();
			((ISupportInitialize)uneTemperatureSummerNight).EndInit();
			((ISupportInitialize)uneTemperatureWinterNight).EndInit();
			((ISupportInitialize)uneGroundTemperature).EndInit();
			((ISupportInitialize)uneEquivalentUFloorOnGround).EndInit();
			((ISupportInitialize)uneHeatConductivity).EndInit();
			((ISupportInitialize)cmbVentilationCrawlSpace).EndInit();
			((ISupportInitialize)cmbAverageRcBuilding).EndInit();
			((ISupportInitialize)cmbNoAdjacentBuildings).EndInit();
			((ISupportInitialize)cmbAdjacentYearOfConstruction).EndInit();
			ultraPanel1.ClientArea.ResumeLayout(false);
			ultraPanel1.ClientArea.PerformLayout();
			ultraPanel1.ResumeLayout(false);
			tblBuildingPartsChangeSelection.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
