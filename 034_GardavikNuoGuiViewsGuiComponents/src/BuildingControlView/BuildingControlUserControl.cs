/*
 * Hosts a Windows Forms view, built from Infragistics editors, for editing building control data:
 * blinds, openable windows, window positions, a photovoltaic system and a use schedule. Both
 * constructors build the controls and then run the same fixed setup sequence: time schedule,
 * controls, BuildingControlPresenter, bindings. The only difference is that the mode-based
 * constructor first picks its data source from the input mode. Library items and display text
 * arrive through public setters, and the current item is read back through BindingSource.Current.
 * Events from the main list and from outside sources are attached in LinkEventsMainListUserControl
 * and Init, and detached in the unlink override and Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingControlView 
{

	/// <summary>
	/// This is the view class of the building control that creates the GUI with standard components and creates a Presenter of type BuildingControlPresenter that contains all logic.
	/// </summary>
	public partial class BuildingControlUserControl : ViewComponentBase, IBuildingControlView 
	{

		#region Fields

		private BindingSource _bsBlindsControl;
		private BindingSource _bsBlindsControlDay;
		private BindingSource _bsBlindsControlNight;
		/// <summary>
		/// Holds the building control items. Its Current is cast to BuildingControlData by
		/// UseSchedule, and SetUseSchedule binds the schedule link to this source.
		/// </summary>
		private BindingSource _bsBuildingControl;
		private BindingSource _bsOpenableWindowsControl;
		private BindingSource _bsOpenableWindowsControlSettingsDay;
		private BindingSource _bsOpenableWindowsControlSettingsNight;
		/// <summary>
		/// Can be null at the point of use, which is why GetPhotoVoltaicSystem reads it with the
		/// null-conditional operator. SetPhotoVoltaicPanel binds the panel link to its current
		/// item.
		/// </summary>
		private BindingSource _bsPhotoVoltaicSystem;
		/// <summary>
		/// Returned as-is through the TimeScheduleView property, so callers work with the same
		/// instance that is shown in the view.
		/// </summary>
		private TimeScheduleUserControl _timeScheduleUserControl;
		/// <summary>
		/// Disposed in Dispose(bool) only when disposing is true and the container has been
		/// created.
		/// </summary>
		private IContainer components;
		private UltraFlowLayoutManager ultraFlowLayoutManager1;
		private UltraExpandableGroupBox egbDescription;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
		private TableLayoutPanelExtended tblDescription;
		private UltraLabel lblName;
		private UltraLabel lblVisualisation;
		private UltraTextEditor txtName;
		private UltraColorPicker colVisualisation;
		private UltraExpandableGroupBox egbBlinds;
		private UltraExpandableGroupBoxPanel egbpBlinds;
		private UltraExpandableGroupBox egbOpenableWindows;
		private UltraExpandableGroupBoxPanel egbpOpenableWindows;
		private UltraExpandableGroupBox egbWindowPositions;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private TableLayoutPanelExtended tblBlinds;
		private UltraLabel lblNightOpeningMode;
		private TableLayoutPanelExtended tblOpenableWindows;
		/// <summary>
		/// The WCOutside and WCDuring controls form two parallel sets, each made of labels, numeric
		/// editors, a window position combo and unit labels for the same quantities.
		/// </summary>
		private UltraLabel lblWCOutsideLeeWindSpeed;
		private UltraLabel lblWCOutsideWindowPositions;
		private UltraComboEditor cmbWCOutsideWindowPositions;
		private UltraLabel lblWCOutsideLuffWindSpeed;
		private UltraLabel lblWCOutsideTemperatureDifference;
		private UltraLabel lblWCOutsideOutsideTemperature;
		private SelectOnTabNumericEditor uneWCOutsideLeeWindSpeed;
		private SelectOnTabNumericEditor uneWCOutsideLuffWindSpeed;
		private SelectOnTabNumericEditor uneWCOutsideTemperatureDifference;
		private SelectOnTabNumericEditor uneWCOutsideOutsideTemperature;
		private UltraLabel lblWCOutsideInsideTemperature;
		private SelectOnTabNumericEditor uneWCOutsideInsideTemperature;
		private UltraLabel lblWCOutsideLeeWindSpeedUnit;
		private UltraLabel lblWCOutsideLuffWindSpeedUnit;
		private UltraLabel lblWCOutsideTemperatureDifferenceUnit;
		private UltraLabel lblWCOutsideOutsideTemperatureUnit;
		private UltraLabel lblWCOutsideInsideTemperatureUnit;
		private UltraLabel lblWCDuringLeeWindSpeed;
		private UltraLabel lblWCDuringWindowPositions;
		private UltraComboEditor cmbWCDuringWindowPositions;
		private SelectOnTabNumericEditor uneWCDuringLeeWindSpeed;
		private UltraLabel lblWCDuringLuffWindSpeed;
		private SelectOnTabNumericEditor uneWCDuringLuffWindSpeed;
		private UltraLabel lblWCDuringLeeWindSpeedUnit;
		private UltraLabel lblWCDuringTemperatureDifference;
		private SelectOnTabNumericEditor uneWCDuringTemperatureDifference;
		private UltraLabel lblWCDuringLuffWindSpeedUnit;
		private UltraLabel lblWCDuringOutsideTemperatureUnit;
		private SelectOnTabNumericEditor uneWCDuringOutsideTemperature;
		private UltraLabel lblWCDuringTemperatureDifferenceUnit;
		private SelectOnTabNumericEditor uneWCDuringInsideTemperature;
		private UltraLabel lblWCDuringOutsideTemperature;
		private UltraLabel lblWCDuringUsagePeriod;
		private UltraLabel lblWCDuringInsideTemperature;
		private UltraLabel lblWCOutsideUsagePeriod;
		private UltraLabel lblWCDuringInsideTemperatureUnit;
		private UltraLabel lblWCDuringWindowPositionsUnit;
		private SelectOnTabNumericEditor uneWCDuringWindowPositions;
		private UltraLabel lblWCOutsideWindowPositionsUnit;
		private SelectOnTabNumericEditor uneWCOutsideWindowPositions;
		private TableLayoutPanelExtended tableLayoutPanel20;
		/// <summary>
		/// The window position grid pairs position labels with percentage editors and labels.
		/// </summary>
		private SelectOnTabNumericEditor uneWPPercentage2;
		private UltraLabel lblWPPosition;
		private UltraLabel lblWPPosition1;
		private UltraLabel lblWPPercentageOpen;
		private UltraLabel lblWPPosition2;
		private UltraLabel lblWPPosition3;
		private UltraLabel lblWPPosition4;
		private UltraLabel lblWPPosition5;
		private UltraLabel lblWPPercentage1;
		private UltraLabel lblWPPercentage5;
		private SelectOnTabNumericEditor uneWPPercentage3;
		private SelectOnTabNumericEditor uneWPPercentage4;
		private UltraCheckEditor chkWCDuringClosedByGeneralRestrictions;
		private UltraCheckEditor chkWCOutsideClosedByGeneralRestrictions;
		private UltraLabel lblNightOpeningModeManual;
		private UltraComboEditor cmbNightOpeningModeManual;
		private UltraLabel lblNightOpeningModeManualSwitchLevel;
		private SelectOnTabNumericEditor uneNightOpeningModeManualSwitchLevel;
		private UltraLabel lblNightOpeningModeManualSwitchLevelUnit;
		private UltraComboEditor cmbNightOpeningModeAutomatic;
		private UltraLabel lblNightOpeningModeAutomaticSwitchLevel;
		private UltraLabel lblNightOpeningModeAutomaticSwitchLevelUnit;
		private TableLayoutPanelExtended doubleBufferedTableLayoutPanel4;
		private UltraLabel lblNightOpeningModeAutomatic;
		private SelectOnTabNumericEditor uneNightOpeningModeAutomaticSwitchLevel;
		private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
		private UltraLabel lblDayOpeningModeManual;
		private UltraLabel lblDayOpeningModeAutomaticSwitchLevel;
		private UltraLabel lblDayOpeningModeManualSwitchLevel;
		private UltraComboEditor cmbDayOpeningModeManual;
		private UltraLabel lblDayOpeningModeManualSwitchLevelUnit;
		private SelectOnTabNumericEditor uneDayOpeningModeManualSwitchLevel;
		private UltraComboEditor cmbDayOpeningModeAutomatic;
		private UltraLabel lblDayOpeningModeAutomatic;
		private UltraLabel lblDayOpeningMode;
		private UltraLabel lblDayOpeningModeAutomaticSwitchLevelUnit;
		private SelectOnTabNumericEditor uneDayOpeningModeAutomaticSwitchLevel;
		private HelpProvider helpProvider1;
		private UltraExpandableGroupBox egbPhotoVoltaic;
		private UltraExpandableGroupBoxPanel egbpPhotoVoltaic;
		private ListUserControl lstPhotoVoltaic;
		private TableLayoutPanelExtended tblPhotoVoltaic;
		private UltraExpandableGroupBox egbProperties;
		private UltraExpandableGroupBoxPanel egbpProperties;
		private TableLayoutPanelExtended tblProperties;
		private UltraLabel lblNumPvPanels;
		private UltraLabel lblPvPanel;
		private SelectOnTabNumericEditor uneNumPvPanels;
		private UltraTextEditor txtDescription;
		private UltraLabel lblDescription;
		/// <summary>
		/// Link to the photovoltaic panel library, configured by SetPhotoVoltaicPanel.
		/// </summary>
		private Link2ViewUserControl lnk2PvPanel;
		private UltraExpandableGroupBox egbUseSchedule;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private TableLayoutPanelExtended tblRoomRequirements;
		private UltraLabel lblAveragePercentage;
		private UltraPanel pnlTimeSchedule;
		private UltraLabel lblTimescheduleInput;
		/// <summary>
		/// Link to the time schedule library, configured by SetUseSchedule.
		/// </summary>
		private Link2ViewUserControl lnk2TimescheduleLibrary;

		#endregion Fields

		#region Instance methods

		/// <summary>
		/// Constructor, create controls and set bindings of this model to controls.
		/// </summary>
		public BuildingControlUserControl(ComponentInputModeType inputMode)
			: base(inputMode)
		{
			// Builds the child controls before the design-mode check, so the designer still gets a
			// full control tree.
			InitializeComponent();
			// In design mode, construction stops here: no service lookup, presenter or bindings
			// are created.
			if (OperationInfoBase.IsInDesignMode)  return;
			// Template mode uses the Aspect type itself as the source rather than a list instance.
			if (ViewInputMode == ComponentInputModeType.Template)			SetSource(typeof(Aspect<BuildingControlData, BuildingControlTemplate>));
			else if (ViewInputMode == ComponentInputModeType.Library)
			{
				// Library mode resolves the project manager through the service locator and binds
				// to the central library's building control templates. Any other mode calls no
				// SetSource here and relies on the base constructor.
				var projectManagerService = ServiceLocator.Container.Resolve<IProjectManager>();
				SetSource(projectManagerService.CentralLibrary.Templates.BuildingControlTemplates);
			}

			// The time schedule control is created and initialized before InitializeControls,
			// CreatePresenter and SetBindings run, and the other constructor keeps the same order.
			CreateTimeSchedule();
			InitializeTimeSchedule();
			InitializeControls();
			CreatePresenter();
			SetBindings();
		}
		
		/// <summary>
		/// Constructor will show content for which is in session state.
		/// </summary>
		/// <param name="bindingSource">BindingSource with datasource</param>
		public BuildingControlUserControl(BindingSource bindingSource) : base(ComponentInputModeType.SingleComponentMode, bindingSource)
		{
			// The binding source has already been handed to the base class in single component
			// mode, so no SetSource step is needed.
			InitializeComponent();
			if (OperationInfoBase.IsInDesignMode)  return;
			// Same setup order as the mode-based constructor.
			CreateTimeSchedule();
			InitializeTimeSchedule();
			InitializeControls();
			CreatePresenter();
			SetBindings();
		}

        public StateSchedule UseSchedule
        {
            get
            {
                // Requires Current to be a BuildingControlData. If Current is null, reading
                // UseSchedule on the null reference throws NullReferenceException.
                var current = (BuildingControlData)_bsBuildingControl.Current;
	            return current.UseSchedule;
            }
        }

        #endregion Instance methods

        #region Public methods

        /// <summary>
        /// Adds library items to the "from use schedule library"-dropdownlist.
        /// </summary>
        /// <param name="useScheduleLibraryItems">The use schedules from the library</param>
        public void SetUseSchedule(IEnumerable<StateSchedule> useScheduleLibraryItems)
        {
	        // The key and the input mode are set on the link before its items and binding are
	        // supplied.
	        lnk2TimescheduleLibrary.Key = "TimeScheduleHourCount";
			lnk2TimescheduleLibrary.ComponentInputModeType = this.ViewInputMode;
			// Binds the link's selection to the UseSchedule property of the current item in
			// _bsBuildingControl, so choosing a library item writes to that property.
			lnk2TimescheduleLibrary.SetListItemsAndBinding(useScheduleLibraryItems, this._bsBuildingControl, "UseSchedule");
        }

		public ITimeScheduleView TimeScheduleView
		{
			get { return _timeScheduleUserControl; }
		}

		public void SetAveragePercentage(string averagePercentage)
        {
            // The text is shown exactly as given; any formatting of the percentage is done by the
            // caller.
            this.lblAveragePercentage.Text = averagePercentage;
        }

        public PhotoVoltaicSystem GetPhotoVoltaicSystem()
        {
            // Returns null when _bsPhotoVoltaicSystem is null or has no current item. A current
            // item of any other type makes the cast throw.
            return (PhotoVoltaicSystem)_bsPhotoVoltaicSystem?.Current;
        }

	    public void SetPhotoVoltaicPanel(IEnumerable<PhotoVoltaicOnly> photoVoltaicPanelLibraryItems)
	    {
		    // Follows the same pattern as SetUseSchedule, with "PhotoVoltaic" as the key and
		    // PvPanel on the current photovoltaic system as the bound property.
		    lnk2PvPanel.Key = "PhotoVoltaic";
		    lnk2PvPanel.ComponentInputModeType = this.ViewInputMode;
		    lnk2PvPanel.SetListItemsAndBinding(photoVoltaicPanelLibraryItems, this._bsPhotoVoltaicSystem, "PvPanel");
	    }

		///<inheritdoc />
		public override void Init()
		{
			// The base initialization runs before the external subscriptions are added.
			base.Init();

			SubscribeToExternalEvents();
		}

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
		protected override void Dispose(bool disposing)
		{
			// Event handlers, the presenter and the components container are released only on
			// explicit disposal, not from a finalizer.
			if(disposing) 
			{
				// External events are unsubscribed before the presenter is disposed.
				UnsubscribeFromExternalEvents();
				((BuildingControlPresenter)ViewPresenter)?.Dispose();
				// Skipped when the components container was never created.
				components?.Dispose();
			}
			// The base class is disposed in both the disposing and non-disposing cases.
			base.Dispose(disposing);
		}

		#endregion Public methods

		#region Events

		public event EventHandler ViewUpdated;

        protected override void LinkEventsMainListUserControl()
        {
            // The base hooks are attached first, and this view's handlers are added to them.
            base.LinkEventsMainListUserControl();
            var listUserControl = base.MainListUserControl;
            // When there is no main list, no handlers are attached.
            if (listUserControl != null)
            {
                // Selecting, adding, copying or deleting an item in the list, or a change of its
                // binding context, all route to the same BuildingControlListUpdateControls
                // handler.
                listUserControl.AfterSelectChange += BuildingControlListUpdateControls;
                listUserControl.AfterAddNewItem += BuildingControlListUpdateControls;
                listUserControl.AfterCopyItem += BuildingControlListUpdateControls;
                listUserControl.AfterDeleteItem += BuildingControlListUpdateControls;
                listUserControl.AfterSelectChange += BuildingControlListUpdateControls;
                listUserControl.BindingContextChanged += BuildingControlListUpdateControls;
            }
        }

	    protected override void UnLinkEventsMainListUserControl()
	    {
			// Removes the handlers that LinkEventsMainListUserControl added, using the same event
			// list.
			var listUserControl = base.MainListUserControl;
			if (listUserControl != null)
			{
				listUserControl.AfterSelectChange -= BuildingControlListUpdateControls;
				listUserControl.AfterAddNewItem -= BuildingControlListUpdateControls;
				listUserControl.AfterCopyItem -= BuildingControlListUpdateControls;
				listUserControl.AfterDeleteItem -= BuildingControlListUpdateControls;
				listUserControl.AfterSelectChange -= BuildingControlListUpdateControls;
				listUserControl.BindingContextChanged -= BuildingControlListUpdateControls;
			}
			// The base unlink runs last, the reverse of LinkEventsMainListUserControl, where the
			// base link runs first.
			base.UnLinkEventsMainListUserControl();
	    }

	    #endregion Events

	}
}
