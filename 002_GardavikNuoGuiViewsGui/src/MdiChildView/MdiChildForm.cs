/*
 * Hosts one view in an MDI child window. The constructor looks up the control type registered for
 * UserControlInformation.Id, builds it by reflection, initialises it, docks it in pnlControl and
 * only then attaches the window to its parent. When the window is first shown, the control is
 * primed by its kind: a view component is refreshed, a report control triggers a report-opening
 * event, and a chart or geometry results control gets a results type chosen from the same Id.
 * Closing may be vetoed by a calculation control panel, and after closing the control is
 * de-initialised, removed and disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using Gardavik.NuoGui.Views.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Views.GuiComponents.BuildingPartView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.Views.GuiComponents.CalendarView;
using Gardavik.NuoGui.Views.GuiComponents.CentralLibraryView;
using Gardavik.NuoGui.Views.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.ControlRoomView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionView;
using Gardavik.NuoGui.Views.GuiComponents.EnvironmentView;
using Gardavik.NuoGui.Views.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.IhgView;
using Gardavik.NuoGui.Views.GuiComponents.MainView;
using Gardavik.NuoGui.Views.GuiComponents.MaterialView;
using Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView;
using Gardavik.NuoGui.Views.GuiComponents.ProjectView;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using Gardavik.NuoGui.Views.GuiComponents.RoomListView;
using Gardavik.NuoGui.Views.GuiComponents.RoomView;
using Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView;
using Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView;
using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Gardavik.NuoGui.Views.GuiComponents.ZoneView;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.Results;
using Gardavik.NuoGui.DomainModel.Interfaces;
using ChartType = Gardavik.NuoGui.Views.Library.Results.ChartType;

namespace Gardavik.NuoGui.Views.Gui.MdiChildView
{
	public partial class MdiChildForm : Form
	{
		/// <summary>
		/// Resolved once per form in the constructor and used only in OnShown to publish the
		/// report-opening event.
		/// </summary>
		private readonly EventAggregator _eventAggregator;

		public MdiChildForm(Form mdiParent, UserControlInformation userControlInformation)
		{
			_eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
			InitializeComponent();
			pnlControl.Width = 1;
			// Has to be set before CreateUserControl, which reads its Id for the type lookup and
			// passes it to constructors that take a UserControlInformation.
			UserControlInformation = userControlInformation;

			CreateUserControl();
			MdiParent = mdiParent;
		}

		public UserControlInformation UserControlInformation { get; }

		/// <summary>
		/// Stays null when the Id has no entry in the type map; OnShown then does nothing and the
		/// window shows an empty panel.
		/// </summary>
		public UserControl UserControl { get; private set; }

		/// <summary>
		/// Each calculation module has two report Ids, one mapped to the Word report control and
		/// one to the text report control; for example both the 92E8F5AC Id (Word) and the D8C8E5CD
		/// Id (text) give HeatLoss. Any other Id gives None.
		/// </summary>
		private CalculationModuleType CalculationModuleType
		{
			get
			{
				switch (UserControlInformation.Id)
				{
					case "Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594":
					case "Action_D8C8E5CD-DE6A-4B9A-B93E-51A2023140FA":
						return CalculationModuleType.HeatLoss;
					case "Action_6E18FD41-4F46-4E88-963A-2CF155DC691C":
					case "Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A":
						return CalculationModuleType.CoolingNeed;
					case "Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74":
					case "Action_4CB75762-723B-4A7D-8923-94B3C0560393":
						return CalculationModuleType.BuildingSimulation;
					default: return CalculationModuleType.None;
				}
			}
		}

		/// <summary>
		/// Covers the three Ids registered for ResultsChartsUserControl; the default equals the
		/// 4D48F318 case, so an unlisted Id is shown as the electric energy chart.
		/// </summary>
		private ChartType ChartType
		{
			get
			{
				switch (UserControlInformation.Id)
				{
					case "Action_4D48F318-CB7F-4F12-87B6-240610D27559":
						return ChartType.ElectricEnergy;
					case "Action_3DDE22CC-D25A-462D-92DC-FE76F3E024F8":
						return ChartType.InputConstructionType;
					case "Action_C476CE4F-5FA2-475B-A5EE-68AAD2553FD9":
						return ChartType.NuoHeatingCurve;
					default: return ChartType.ElectricEnergy;
				}
			}
		}

		/// <summary>
		/// Covers the seven Ids registered for ResultsGeometryUserControl; none of them reaches the
		/// HeatingLoadOverview default.
		/// </summary>
		private GeometryResultsType GeometryResultsType
		{
			get
			{
				switch (UserControlInformation.Id)
				{
					case "Action_128524F1-CE55-43D0-A163-F68E83FE7E58":
						return GeometryResultsType.InputTemplatesRoomRequirements;
					case "Action_668FF415-8244-4B01-966A-C44FD8613E3D":
						return GeometryResultsType.InputTemplatesOrganisation;
					case "Action_2D637D94-40C2-478F-944F-0B26D5589D9B":
						return GeometryResultsType.InputTemplatesArchitectural;
					case "Action_80DE4495-81F1-4CD1-95BD-82753E44EC81":
						return GeometryResultsType.InputTemplatesVentilation;
					case "Action_A2B853D3-70F7-4FBF-9C83-799FF836289C":
						return GeometryResultsType.InputTemplatesEmission;
					case "Action_EA7664C1-F86E-4619-89BD-1E7B4C20C960":
						return GeometryResultsType.InputTemplatesEmissionDhw;
					case "Action_CBBDE1BE-09CB-4255-8609-06CA81CA2CEF":
						return GeometryResultsType.InputCentralInstallationAhu;
					default:
						return GeometryResultsType.HeatingLoadOverview;
				}
			}
		}

		/// <summary>
		/// Built once for the whole class and shared by every form. Several keys map to the same
		/// type, such as the eight AspectsOperationsUserControl entries, so the type alone does not
		/// say which view was chosen; the Id-based properties above recover that. A repeated key
		/// would make the collection initializer throw while the class is initialised, so keys must
		/// stay unique.
		/// </summary>
		private static readonly Dictionary<string, Type> NavigationBarKeysWithControlType = CreateNavigationBarKeysWithControlType();

		private static Dictionary<string, Type> CreateNavigationBarKeysWithControlType()
		{
			return new Dictionary<string, Type>
			       {
			       	{"StartUserControl", typeof(StartPageUserControl)},
					{"ProjectData", typeof(ProjectDetailsUserControl)},
					{"Principal", typeof(ProjectPrincipalUserControl)},
					{"Consultant", typeof(ProjectConsultantUserControl)},
					{"ProjectSettings", typeof(ProjectSettingsUserControl)},
					{"Variants", typeof(VariantManagementUserControl)},
					{"Environment", typeof(EnvironmentUserControl)},
					{"Calendar", typeof(CalendarUserControl)},
					{"Materials", typeof(MaterialOperationsUserControl)},
					{"Constructions", typeof(ConstructionOperationsUserControl)},
					{"IhgPersons", typeof(IhgPersonsOperationsUserControl)},
					{"IhgEquipment", typeof(IhgEquipmentOperationsUserControl)},
					{"IhgLighting", typeof(IhgLightingOperationsUserControl)},
					{"TimeScheduleInstallation", typeof(TimeScheduleOperationModeOperationsUserControl)},
					{"TimeScheduleOrganisation", typeof(TimeSchedulePercentageOperationsUserControl)},
					{"TimeScheduleHourCount", typeof(TimeScheduleStateOperationsUserControl)},
					{"PhotoVoltaic", typeof(PhotoVoltaicOperationsUserControl)},
					{"SolarCollector", typeof(SolarCollectorOperationsUserControl)},
					{"Generation", typeof(GenerationOperationsUserControl)},
					{"Distribution", typeof(DistributionOperationsUserControl)},
					{"DistributionDhw", typeof(DistributionDhwOperationsUserControl)},
					{"AirHandling", typeof(AirHandlingOperationsUserControl)},
					{"RoomRequirements", typeof(AspectsOperationsUserControl)},
					{"Organisation", typeof(AspectsOperationsUserControl)},
					{"Architectural", typeof(AspectsOperationsUserControl)},
					{"Ventilation", typeof(AspectsOperationsUserControl)},
					{"Emission", typeof(AspectsOperationsUserControl)},
					{"EmissionDhw", typeof(AspectsOperationsUserControl)},
					{"BuildingRequirements", typeof(AspectsOperationsUserControl)},
					{"BuildingControl", typeof(AspectsOperationsUserControl)},
					{"BuildingsRooms", typeof (OgreCadPanel)},
					{"Buildings", typeof(BuildingListUserControl)},
					{"Zones", typeof(ZoneListUserControl)},
					{"Rooms", typeof(RoomListUserControl)},
					{"BuildingParts", typeof(BuildingPartsListUserControl)},
					{"PhotoVoltaicPanels", typeof(PhotoVoltaicListUserControl)},
					{"ThermalBridges", typeof(ThermalBridgeUserControl)},
					{"RoomThermostat", typeof(ControlRoomUserControl)},
					{"Action_C476CE4F-5FA2-475B-A5EE-68AAD2553FD9", typeof(ResultsChartsUserControl)},
					{"Action_4D48F318-CB7F-4F12-87B6-240610D27559", typeof(ResultsChartsUserControl)},
					{"Action_3DDE22CC-D25A-462D-92DC-FE76F3E024F8", typeof(ResultsChartsUserControl)},
					{"Action_128524F1-CE55-43D0-A163-F68E83FE7E58", typeof(ResultsGeometryUserControl)},
					{"Action_668FF415-8244-4B01-966A-C44FD8613E3D", typeof(ResultsGeometryUserControl)},
					{"Action_2D637D94-40C2-478F-944F-0B26D5589D9B", typeof(ResultsGeometryUserControl)},
					{"Action_80DE4495-81F1-4CD1-95BD-82753E44EC81", typeof(ResultsGeometryUserControl)},
					{"Action_A2B853D3-70F7-4FBF-9C83-799FF836289C", typeof(ResultsGeometryUserControl)},
					{"Action_EA7664C1-F86E-4619-89BD-1E7B4C20C960", typeof(ResultsGeometryUserControl)},
					{"Action_CBBDE1BE-09CB-4255-8609-06CA81CA2CEF", typeof(ResultsGeometryUserControl)},
					{"CalculationControlPanel", typeof(CalculationControlPanelUserControl)},
					{"Action_46F4C943-211A-4C27-8EA7-2A101806CE0A", typeof(ResultsAtgUserControl)},
					{"Action_EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE", typeof(ResultsLoadCurveUserControl)},
					{"Action_6F262DDD-5777-43BC-8553-416C413FAF88", typeof(ResultsEnergyDemandProfileUserControl)},
					{"Action_165614D7-EEE3-4729-9198-DB0B60C3896A", typeof(ResultsDailyGraphUserControl)},
					{"Action_053F57CE-4065-49DA-874F-14B1CABCD0EF", typeof(ResultsFrequencyTemperatureUserControl)},
					{"Action_A7CB7568-7E14-4106-B6CF-BDFB76337A89", typeof(ResultsProductivityUserControl)},
					{"Action_40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885", typeof(ResultsTemperatureStatisticsUserControl)},
					{"Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594", typeof(WordReportOutputUserControl)},
					{"Action_6E18FD41-4F46-4E88-963A-2CF155DC691C", typeof(WordReportOutputUserControl)},
					{"Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74", typeof(WordReportOutputUserControl)},
					{"Action_D8C8E5CD-DE6A-4B9A-B93E-51A2023140FA", typeof(TextReportOutputUserControl)},
					{"Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A", typeof(TextReportOutputUserControl)},
					{"Action_4CB75762-723B-4A7D-8923-94B3C0560393", typeof(TextReportOutputUserControl)},
					{"Room", typeof(RoomUserControl)},
					{"Building", typeof(BuildingUserControl)},
					{"Zone", typeof(ZoneUserControl)},
					{"Group", typeof(GroupUserControl)},
					{"CentralLibrary", typeof(CentralLibraryUserControl)},
			       };
		}

		/// <summary>
		/// Only the first matching branch runs, so the order of the type checks decides how a
		/// control is primed; the form's Shown event has already fired when this runs.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			if (UserControl != null)
			{
				var viewBase = UserControl as ViewComponentBase;
				if (viewBase != null)
				{
					viewBase.UpdateView();
					return;
				}

				// Both report controls publish the same event with the trimmed menu text and the
				// module type; the D8C8E5CD Id, for instance, publishes HeatLoss for a text
				// report.
				if (UserControl is TextReportOutputUserControl)
				{
					using (Cursors.WaitCursor.AsCurrent())
					{
						_eventAggregator.GetEvent<OpeningReportOutputEvent>()
						                .Publish(new OpeningReportOutputEventArgs(UserControlInformation.Text.Trim(), CalculationModuleType));
					}

					return;
				}

				if (UserControl is WordReportOutputUserControl)
				{
					using (Cursors.WaitCursor.AsCurrent())
					{
						_eventAggregator.GetEvent<OpeningReportOutputEvent>()
						                .Publish(new OpeningReportOutputEventArgs(UserControlInformation.Text.Trim(), CalculationModuleType));
					}

					return;
				}

				// Results controls get their ResultsInfo only here, after the window is visible,
				// not at construction time.
				var chartsControl = UserControl as ResultsChartsUserControl;
				if (chartsControl != null)
				{
					chartsControl.ResultsInfo = new ResultsInfo(ChartType);
					return;
				}

				var geometryControl = UserControl as ResultsGeometryUserControl;
				if (geometryControl != null)
				{
					geometryControl.ResultsInfo = new ResultsInfo(GeometryResultsType);
				}
			}
		}

		/// <summary>
		/// Runs only after closing went ahead, so any veto from MdiChildFormFormClosing has already
		/// been applied.
		/// </summary>
		private void MdiChildFormFormClosed(object sender, FormClosedEventArgs e)
		{
			RemoveUserControl();
		}

		/// <summary>
		/// Only a calculation control panel closed by the user can cancel; closes for any other
		/// reason, such as the MDI parent closing, are never blocked.
		/// </summary>
		private void MdiChildFormFormClosing(object sender, FormClosingEventArgs e)
		{
			var control = UserControl as CalculationControlPanelUserControl;
            if (control == null || e.CloseReason != CloseReason.UserClosing)
                return;

            e.Cancel = !control.Presenter.IsClosingViewAllowed();
        }

		private void CreateUserControl()
		{
			// Both scopes are ended by using, so the wait cursor and the non-responsive mode end
			// even if creating the control throws.
			using (Cursors.WaitCursor.AsCurrent())
			{
				using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
				{
					Type type;
					if (NavigationBarKeysWithControlType.TryGetValue(UserControlInformation.Id, out type))
					{
						UserControl usercontrol = CreateUserControlByType(type, ComponentInputModeType.Edit);
						// A ViewBase is initialised before its Title is read, so the window
						// caption comes from the initialised view; other controls lend their own
						// Text.
						var viewInit = usercontrol as ViewBase;
						if (viewInit != null)
						{
							viewInit.Init();
							Text = viewInit.Title;
						}
						else
						{
							Text = usercontrol.Text;
						}

						// The control is placed in the panel before it receives project settings.
						pnlControl.ClientArea.Controls.Add(usercontrol);
						UserControl = usercontrol;

						// If the control is a ViewComponentBase, and if the ProjectManager is initialized ,i.e. if a project is open, give the ProjectSettings.
						var viewBase = usercontrol as ViewComponentBase;
						// Settings are passed only while a project is open, that is while the
						// project manager has a current version.
						if (viewBase != null && ProjectManager.CurrentProjectVersion != null)
						{
							viewBase.SetProjectSettings(ProjectManager.CurrentProjectVersion.Settings);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates a UserControl of the type.
		/// 1. check for a constructor that takes a ComponentInputModeType:    If it has one it uses that one
		/// 2. check for a constructor that takes a UserControlInformation: 	If it has one it uses that one
		/// 3. check for an empty constructor:								    If it has it uses that one
		/// </summary>
		/// <param name="type">Type of UserControl</param>
		/// <param name="inputMode"></param>
		/// <returns></returns>
		private UserControl CreateUserControlByType(Type type, ComponentInputModeType inputMode)
		{
			// GetConstructor finds only public instance constructors, and the result is null when
			// none of the three shapes exists or the created object is not a UserControl.
			// constructorInfoForComponentInputModeType is reused to hold the parameterless
			// constructor.
			UserControl obj = null;

			var constructorInfoForComponentInputModeType =
				type.GetConstructor(new[] { typeof(ComponentInputModeType) });
			if (constructorInfoForComponentInputModeType == null)
			{
				var constructorInfoForRecalculationNeededType =
					type.GetConstructor(new[] { typeof(UserControlInformation) });
				if (constructorInfoForRecalculationNeededType == null)
				{
					constructorInfoForComponentInputModeType = type.GetConstructor(new Type[] { });
					if (constructorInfoForComponentInputModeType != null)
					{
						obj = constructorInfoForComponentInputModeType.Invoke(new object[] { }) as UserControl;
					}
				}
				else
				{
					obj = constructorInfoForRecalculationNeededType.Invoke(new object[] { UserControlInformation }) as UserControl;					
				}
			}
			else
			{
				obj = constructorInfoForComponentInputModeType.Invoke(new object[]
				                                          {
				                                          	inputMode
				                                          }) as UserControl;
			}

			if (obj != null)
			{
				// Fills the panel and resets position and scroll so the control starts at the
				// top-left corner.
				obj.Dock = DockStyle.Fill;
				obj.Left = 0;
				obj.Top = 0;
				obj.AutoScrollPosition = new Point(0, 0);
			}

			return obj;
		}

		/// <summary>
		/// DeInit runs before the control leaves the panel and is disposed; the null checks cover a
		/// window whose Id had no registered control.
		/// </summary>
		private void RemoveUserControl()
		{
			(UserControl as ViewBase)?.DeInit();
			pnlControl.ClientArea.Controls.Remove(UserControl);
			UserControl?.Dispose();
		}

        /// <summary>
        /// Resolved on every access rather than cached, so each read gets whatever the container
        /// currently returns.
        /// </summary>
        private IProjectManager ProjectManager { get { return ServiceLocator.Container.Resolve<IProjectManager>(); } }
    }
}
