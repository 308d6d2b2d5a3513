/*
 * A Windows Forms view for editing room requirements. It groups reheat settings, design
 * temperatures, comfort checks, name and colour, and other design settings, and hosts an embedded
 * time schedule control. Each constructor builds the designer controls and creates the schedule
 * control. Outside design mode it then sets up the schedule and the presenter, in that order. Init
 * runs later as a separate call and initializes the controls before setting the bindings. In ModeB
 * the bound item is an Aspect pairing data with a template, so binding paths start at ActualData;
 * in other modes they start at Data.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomRequirementsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Gardavik.Plugin.Framework;

using InputModeType = Gardavik.NuoGui.Presenters.Library.ComponentInputModeType;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomRequirementsView
{
	public partial class RoomRequirementsUserControl : Views.Library.BaseClasses.ViewComponentBase, IRoomRequirementsView
	{
		public event EventHandler ViewUpdated;

		/// <summary>
		/// Each constructor creates this control with that constructor's input mode, and
		/// Dispose(true) disposes it. TimeScheduleView hands it out as an ITimeScheduleView.
		/// </summary>
		private readonly TimeScheduleUserControl _timeScheduleUserControl;

		/// <summary>
		/// This is the designer's component container and may stay null. Dispose therefore uses a
		/// null-conditional call on it.
		/// </summary>
		private IContainer components;
		private UltraExpandableGroupBox egbReheat;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
		private TableLayoutPanelExtended tblSpecificReheat;
		private UltraLabel lblReheatType;
		private UltraComboEditor cmbReheatType;
		private UltraLabel lblOperatingMode;
		private UltraLabel lblReheatTime;
		private UltraLabel lblNightSetback;
		private UltraLabel lblBuildingMass;
		private UltraLabel lblOperatingLimitation;
		private UltraLabel lblOperatingLimitationReheatTime;
		private UltraLabel lblOperatingLimitationNightSetback;
		private UltraLabel lblDaily;
		private UltraLabel lblMultipleDays;
		private UltraComboEditor cmbDailyReheatTime;
		private UltraComboEditor cmbMultipleDaysReheatTime;
		private UltraComboEditor cmbDailyNightSetback;
		private UltraComboEditor cmbMultipleDaysNightSetback;
		private UltraComboEditor cmbNightSetback;
		private UltraComboEditor cmbReheatTime;
		private UltraLabel lblReheatTypeCustomUnit;
		private SelectOnTabNumericEditor uneReheatTypeCustom;
		private UltraComboEditor cmbOperatingMode;
		private UltraComboEditor cmbBuildingMass;
		private UltraExpandableGroupBox egbDesignTemperature;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private TableLayoutPanelExtended tblDesignTemperature;
		private UltraLabel lblWinter;
		private UltraComboEditor cmbWinter;
		private UltraLabel lblSummer;
		private UltraLabel lblWinterCustomDayUnit;
		private SelectOnTabNumericEditor uneWinterCustomDay;
		private UltraLabel lblSummerCustomDayUnit;
		private SelectOnTabNumericEditor uneSummerCustomDay;
		private UltraExpandableGroupBox egbRoomRequirements;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
		private TableLayoutPanelExtended tblRoomRequirements;
		private UltraCheckEditor chkSummerComfort;
		private UltraComboEditor cmbSummerComfortType;
		private SelectOnTabNumericEditor uneWinterComfortCustom;
		private UltraLabel lblWinterComfortCustomUnit;
		private UltraCheckEditor chkWinterComfort;
		private UltraCheckEditor chkHumidityOfAir;
		private UltraCheckEditor chkFanAirflowRateCompliesWithBuildingCode;
		private UltraComboEditor cmbSummer;
		private UltraExpandableGroupBox egbDescription;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
		private TableLayoutPanelExtended tableLayoutPanel5;
		private UltraLabel lblName;
		private UltraLabel lblVisualisation;
		private UltraColorPicker colVisualisation;
		private UltraTextEditor txtName;
		private UltraExpandableGroupBox egbOtherDesignSettings;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private TableLayoutPanelExtended tblOtherDesignSettings;
		private UltraLabel lblAllowedTemperatureIncreaseUnit;
		private UltraCheckEditor chkAllowedTemperatureIncrease;
		private SelectOnTabNumericEditor uneAllowedTemperatureIncrease;
		private SelectOnTabNumericEditor uneAverageHumidity;
		private UltraLabel lblAverageHumidityUnit;
		private UltraLabel lblAdjustmentColdMaterials;
		private UltraLabel lblMassFactor;
		private SelectOnTabNumericEditor uneMassFactor;
		private SelectOnTabNumericEditor uneAdjustmentColdMaterials;
		private UltraLabel lblAdjustmentColdMaterialsUnit;
		private UltraLabel lblWinterCustomNightUnit;
		private UltraLabel lblSummerCustomNightUnit;
		private SelectOnTabNumericEditor uneWinterCustomNight;
		private SelectOnTabNumericEditor uneSummerCustomNight;
		private UltraLabel lblDay;
		private UltraLabel lblNight;
		private UltraLabel lblTimescheduleInput;
		private UltraLabel lblReheatFactorResultValue;
		private UltraLabel lblSpacerNightSetback;
		private UltraComboEditor cmbMassFactorType;
		private TableLayoutPanelExtended tblReheat;
		private UltraExpandableGroupBox egbSpecificReheat2012;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
		private UltraComboEditor cmbHumidityOfAir;
		private UltraComboEditor cmbWinterComfort;
		private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
		private UltraLabel lblFrom1;
		private SelectOnTabNumericEditor uneToSmallerThanDegree1;
		private UltraLabel lblFrom2;
		private SelectOnTabNumericEditor uneToSmallerThanDegree2;
		private UltraLabel lblToSmallerThanHour2Unit;
		private UltraLabel lblToSmallerThanDegree1Unit;
		private SelectOnTabNumericEditor uneToSmallerThanHour2;
		private UltraLabel lblToSmallerThanHour1UnitAndSmallerThan;
		private UltraLabel lblToSmallerThanDegree2Unit;
		private SelectOnTabNumericEditor uneToSmallerThanHour1;
		private UltraLabel lblDependentOnRoomTypeWinter;
		private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
		private UltraComboEditor cmbAverageHumidity;
		private UltraLabel lblAverageHumidity;
		private UltraLabel lblSmallerThan1;
		private UltraLabel lblSmallerThan2;
		private UltraLabel lblAnd;
		private TableLayoutPanelExtended doubleBufferedTableLayoutPanel3;
		private UltraLabel lblSummerCNDependentOnRoomType;
		private UltraLabel lblWinterPredefinedNightUnit;
		private UltraLabel lblWinterPredefinedDayUnit;
		private SelectOnTabNumericEditor uneWinterPredefinedNight;
		private SelectOnTabNumericEditor uneWinterPredefinedDay;
		private SelectOnTabNumericEditor uneSummerCNPredefinedDay;
		private SelectOnTabNumericEditor uneSummerCNPredefinedNight;
		private UltraLabel lblSummerCNPredefinedNightUnit;
		private UltraLabel lblSummerCNPredefinedDayUnit;
		private UltraLabel lblMassFactorUnit;
		private HelpProvider helpProvider1;
		private UltraLabel lblSummerBSDependentOnRoomType;
		private SelectOnTabNumericEditor uneSummerBSPredefinedDay;
		private SelectOnTabNumericEditor uneSummerBSPredefinedNight;
		private UltraLabel lblSummerBSPredefinedDayUnit;
		private UltraLabel lblSummerBSPredefinedNightUnit;
		private TableLayoutPanel tableLayoutPanel1;
		private Link2ViewUserControl lnk2TimescheduleLibrary;
		private UltraExpandableGroupBox egbSpecificReheat2017And2023;
		private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
		private TableLayoutPanelExtended tableLayoutPanelExtended1;
		private UltraLabel lblNightSetbackTypeResidential2017;
		private UltraComboEditor cmbNightSetbackTypeResidential2017;
		private UltraLabel lblCoolingType2017;
		private UltraComboEditor cmbCoolingType2017;
		private UltraComboEditor cmbAirChangeType2017;
		private UltraLabel lblAirChangeType2017;
		private UltraLabel lblType2017;
		private UltraComboEditor cmbType2017;
		private UltraLabel lblReheatFactor2017Unit;
		private SelectOnTabNumericEditor uneReheatFactor2017;
		private UltraLabel lblNightSetbackTypeNonResidentialLimited2017;
		private UltraComboEditor cmbNightSetbackTypeNonResidentialLimited2017;
		private UltraLabel lblNightSetbackTypeNonResidentialFree2017;
		private UltraComboEditor cmbNightSetbackTypeNonResidentialFree2017;
		private UltraLabel lblReheatTimeTypeResidential2017;
		private UltraComboEditor cmbReheatTimeTypeResidential2017;
		private UltraLabel lblReheatTimeTypeNonResidentialFree2017;
		private UltraComboEditor cmbReheatTimeTypeNonResidentialFree2017;
		private UltraLabel lblMassOfEquipment;
		private SelectOnTabNumericEditor uneMassOfEquipment;
		private UltraLabel lblMassOfEquipmentUnit;
		private UltraLabel lblSpecificHeatOfEquipment;
		private SelectOnTabNumericEditor uneSpecificHeatOfEquipment;
		private UltraLabel lblSpecificHeatOfEquipmentUnit;
		private UltraPanel pnlTimeSchedule;
		private UltraLabel lblAveragePercentage;
		private UltraLabel lblSmallerThan;
		private SelectOnTabNumericEditor uneSummerComfortPMV;
		private UltraLabel lblSummerComfortPMVUnit;
		private UltraComboEditor ultraComboEditorAtgRequirementsClassAToD;
		private UltraComboEditor ultraComboEditorAtgCalculationMethodologyType;
		private UltraComboEditor ultraComboEditorAtgRequirementsClassAToC;
		private UltraComboEditor ultraComboEditorAtgClassType;
		private UltraComboEditor cmbActivity;
		private UltraLabel lblActivity;
		private UltraLabel lblActivityAdditional;
		private TableLayoutPanel tblHumidity;
		private TableLayoutPanel tblTemperatureIncrease;
		private UltraLabel lblAllowedTemperatureIncreaseAdditional;
		private UltraCheckEditor chkHasPersonalInfluence;
		private SelectOnTabNumericEditor unePersonalInfluenceTemperatureRise;
		private UltraLabel lblPersonalInfluenceTemperatureRiseUnit;
		private UltraLabel lblPersonalInfluenceTemperatureRiseAdditional;

		/// <summary>
		/// This is true only when the view is in ModeB and the current Aspect is not overridden.
		/// Because &amp;&amp; short-circuits, the cast runs only in ModeB, where the source was set
		/// to that Aspect type. In any other mode the result is false without touching Current,
		/// which may hold a template there. Example: ModeB with IsOverriden false gives true; ModeB
		/// with IsOverriden true gives false.
		/// </summary>
		private bool FollowTemplate => ViewInputMode == InputModeType.ModeB && !((Aspect<RoomRequirementsData, RoomRequirementsTemplate>)ViewBindingSource.Current).IsOverriden;
		/// <summary>
		/// This casts the base presenter to the concrete type. Reading it throws
		/// InvalidCastException if the base holds a presenter of another type.
		/// </summary>
		private RoomRequirementsPresenter ViewPresenter => (RoomRequirementsPresenter) base.ViewPresenter;

		public ITimeScheduleView TimeScheduleView => _timeScheduleUserControl;

		/// <summary>
		/// This passes a null binding source to the base, so a source is chosen below according to
		/// the input mode.
		/// </summary>
		public RoomRequirementsUserControl(InputModeType inputMode) : base(inputMode, null)
		{
			InitializeComponent();

			// The schedule control is created with the same input mode as this view, the State
			// schedule type and a true flag.
			_timeScheduleUserControl = new TimeScheduleUserControl(inputMode, TimeScheduleType.State, true);

			// In the designer, no schedule setup, presenter or binding source is created, so the
			// control shows only its designer layout.
			if (!Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode)
			{
				// The schedule setup runs before the presenter is created, and both run before any
				// source is set.
				InitializeTimeSchedule();
				CreatePresenter();

				// The ModeB branch binds by type, and every other mode binds to the presenter's
				// template list. The default branch reads ViewPresenter.TemplateList, so it must
				// run after CreatePresenter.
				switch (ViewInputMode)
				{
					case InputModeType.ModeB:
						// FollowTemplate later casts ViewBindingSource.Current to this same Aspect
						// type.
						SetSource(typeof(Aspect<RoomRequirementsData, RoomRequirementsTemplate>));
						break;

					default:
						SetSource(ViewPresenter.TemplateList);
						break;
				}
			}
		}

		/// <summary>
		/// This constructor runs in single-component mode with a binding source supplied by the
		/// caller. The source goes to the base, so this constructor calls no SetSource of its own.
		/// </summary>
		public RoomRequirementsUserControl(BindingSource bindingSource) : base(InputModeType.SingleComponentMode, bindingSource)
		{
			InitializeComponent();

			// This is created with SingleComponentMode to match the mode passed to the base
			// constructor.
			_timeScheduleUserControl = new TimeScheduleUserControl(InputModeType.SingleComponentMode, TimeScheduleType.State, true);

			if (!Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode)
			{
				InitializeTimeSchedule();
				CreatePresenter();
			}
		}

		/// <summary>
		/// The base initializes first, then the controls, and the bindings are set last, once the
		/// controls are prepared.
		/// </summary>
		public override void Init()
		{
			base.Init();

			InitializeControls();
			SetBindings();
		}

		/// <summary>
		/// This suppresses the analyzer warning about the components field; it is disposed below
		/// through a null-conditional call.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
		protected override void Dispose(bool disposing)
		{
			// Owned objects are released only on an explicit dispose. On the finalizer path
			// (disposing false), only the base implementation runs.
			if (disposing)
			{
				// The schedule control is created in the constructor rather than by the designer,
				// so it is disposed here explicitly.
				_timeScheduleUserControl.Dispose();
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The text is shown exactly as passed; any formatting of the percentage is left to the
		/// caller.
		/// </summary>
		public void SetAveragePercentage(string averagePercentage)
		{
			lblAveragePercentage.Text = averagePercentage;
		}

		public void SetStateSchedule(System.Collections.Generic.IEnumerable<StateSchedule> stateScheduleLibraryItems)
		{
			// The prefix follows the shape of the bound item. ModeB gives
			// "ActualData.Requirements.RequirementsSchedule"; every other mode gives
			// "Data.Requirements.RequirementsSchedule".
			string path = (ViewInputMode == InputModeType.ModeB ? "ActualData" : "Data") + ".Requirements.RequirementsSchedule";
			// The link's key and input mode are assigned before the list and binding are set on
			// it.
			lnk2TimescheduleLibrary.Key = "TimeScheduleHourCount";
			lnk2TimescheduleLibrary.ComponentInputModeType = ViewInputMode;
			// This fills the link with the library schedules and binds it to this view's binding
			// source at the mode-dependent path built above.
			lnk2TimescheduleLibrary.SetListItemsAndBinding(stateScheduleLibraryItems, ViewBindingSource, path);
		}
	}
}
