/*
 * Refreshes the building control editor so that each group and row is shown, enabled and coloured
 * to match the item currently bound, and sets up the editor's presenter and time schedule control.
 * UpdateControls suspends layout, re-reads the current item and returns early when there is none.
 * Otherwise it reads the licensed, used and highlighted module sets and the exposed types from the
 * presenter once. It then passes them to every IsVisible and TextColor call for the description,
 * schedule, blinds, openable windows and PV system groups. It raises ViewUpdated and resumes
 * layout at the end. CreateTimeSchedule has to run before InitializeTimeSchedule, because the
 * latter places the control the former stores in _timeScheduleUserControl.
 */
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingControlView
{
	public partial class BuildingControlUserControl : ViewComponentBase, IBuildingControlView
	{
		#region Public Methods
		/// <summary>
		/// Updates the user controls, based on the state of the
		/// <see cref="ViewComponentBase.ViewBindingSource"/>.
		/// </summary>
		protected override void UpdateControls()
		{
			base.UpdateControls();
			// Layout is suspended on this control and on its children so that the many Visible and
			// ForeColor changes below lead to a single relayout. Every exit from this method must
			// resume both, as the early return and the end of the method do.
			SuspendLayout();
			ControlsHelper.SuspendLayoutChildren(Controls);

			// ResetCurrentItem makes the controls bound to the binding source reread the current
			// item, so the editors show fresh values before visibility is decided from them.
			ViewBindingSource.ResetCurrentItem();
			// With no current item there is nothing to evaluate. Layout is resumed before
			// returning, and ViewUpdated is not raised on this path.
			if (ViewBindingSource.Current == null)
			{
				ControlsHelper.ResumeLayoutChildren(Controls);
				ResumeLayout(true);
				return;
			}

			// The cast assumes the presenter built by CreatePresenter. A presenter of any other
			// type would throw InvalidCastException here.
			BuildingControlPresenter buildingControlPresenter = (BuildingControlPresenter)ViewPresenter;

			// The highlighted module set only chooses label colours. Visibility is decided by the
			// used module set together with the exposed types.
			CalculationModuleType lastUsedNativeModules = buildingControlPresenter.LicensedAndUsedAndHighlightedNativeModules;
			CalculationModuleType usedNativeModules = buildingControlPresenter.LicensedAndUsedNativeModules;
			ExposedDataType usedExposedTypes = ViewPresenter.UsedExposedTypes;

		    // When FollowTemplate returns true, the schedule, blinds, openable windows and PV
		    // groups shown below are disabled rather than hidden. The description group is not
		    // affected by this flag.
		    bool existsCopyingValues = FollowTemplate();

			// Description
			egbDescription.Visible = ViewInputMode != (ComponentInputModeType.Template) &&
									 IsVisible(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Name", usedNativeModules, usedExposedTypes);

			// The description group is hidden in Template input mode and otherwise follows the
			// visibility of Name. Each row below shares one visibility result between its label
			// and its editor, and takes its label colour from TextColor.
			if (egbDescription.Visible)
			{
				lblName.Visible = txtName.Visible = IsVisible(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Name", usedNativeModules, usedExposedTypes);
				lblName.Appearance.ForeColor = TextColor(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Name", lastUsedNativeModules);

				lblDescription.Visible = txtDescription.Visible = IsVisible(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Description", usedNativeModules, usedExposedTypes);
				lblDescription.Appearance.ForeColor = TextColor(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Description", lastUsedNativeModules);

				lblVisualisation.Visible = colVisualisation.Visible = IsVisible(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Colour", usedNativeModules, usedExposedTypes);
				lblVisualisation.Appearance.ForeColor = TextColor(((NamedItem<BuildingControlData>)ViewBindingSource.Current), "Colour", lastUsedNativeModules);
			}

			// The position range and null checks protect the cast of the current building control.
			// Without a valid selection, the else branch hides the blinds, openable windows,
			// window positions and PV groups.
			if (_bsBuildingControl.Position > -1 && _bsBuildingControl.Position < _bsBuildingControl.Count && _bsBuildingControl.Current != null)
			{
				BuildingControlData bc = (BuildingControlData)_bsBuildingControl.Current;

				// The schedule group follows the visibility of the UseSchedule property. Its label
				// colour is only updated while the group is shown.
				bool useOpeningWindows = IsVisible(bc, "UseSchedule", usedNativeModules, usedExposedTypes);
				egbUseSchedule.Visible = useOpeningWindows;
				if (useOpeningWindows)
				{
					egbUseSchedule.Enabled = !existsCopyingValues;
					lblTimescheduleInput.Appearance.ForeColor = TextColor(bc, "UseSchedule", lastUsedNativeModules);
				}

				// The blinds control comes from its own binding source. Its day and night
				// visibility is checked even when the blinds group ends up hidden.
				BlindsControl blindsControl = (BlindsControl)_bsBlindsControl.Current;

				// Blinds
				bool isVisibleBlinds = IsVisible(bc, "BlindsControl", usedNativeModules, usedExposedTypes);
				bool isVisibleBlindsControlDay = IsVisible(blindsControl, "ControlDay", usedNativeModules, usedExposedTypes);
				bool isVisibleBlindsControlNight = IsVisible(blindsControl, "ControlNight", usedNativeModules, usedExposedTypes);
				// The group needs BlindsControl to be visible and at least one of ControlDay or
				// ControlNight. For example, day visible and night hidden shows the group with
				// only the day rows, since each day row also requires isVisibleBlindsControlDay.
				egbBlinds.Visible = isVisibleBlinds && (isVisibleBlindsControlDay || isVisibleBlindsControlNight);
				if (egbBlinds.Visible == true)
				{
					egbBlinds.Enabled = !existsCopyingValues;

					BlindsControlSettings blindsControlDay = (BlindsControlSettings)_bsBlindsControlDay.Current;
					BlindsControlSettings blindsControlNight = (BlindsControlSettings)_bsBlindsControlNight.Current;

					// The day heading is always shown once the group is visible. The night heading
					// instead follows the visibility of the night automatic opening mode.
					lblDayOpeningMode.Visible = true;
					lblDayOpeningModeAutomatic.Visible = cmbDayOpeningModeAutomatic.Visible = isVisibleBlindsControlDay && IsVisible(blindsControlDay, "OpeningModeForAutomaticControl", usedNativeModules, usedExposedTypes);
					lblDayOpeningModeAutomaticSwitchLevel.Visible = uneDayOpeningModeAutomaticSwitchLevel.Visible = lblDayOpeningModeAutomaticSwitchLevelUnit.Visible = isVisibleBlindsControlDay && IsVisible(blindsControlDay, "SwitchLevelForAutomaticControl", usedNativeModules, usedExposedTypes);
					lblDayOpeningModeManual.Visible = cmbDayOpeningModeManual.Visible = isVisibleBlindsControlDay && IsVisible(blindsControlDay, "OpeningModeForManualControl", usedNativeModules, usedExposedTypes);
					lblDayOpeningModeManualSwitchLevel.Visible = uneDayOpeningModeManualSwitchLevel.Visible = lblDayOpeningModeManualSwitchLevelUnit.Visible = isVisibleBlindsControlDay && IsVisible(blindsControlDay, "SwitchLevelForManualControl", usedNativeModules, usedExposedTypes);

					lblNightOpeningMode.Visible = lblNightOpeningModeAutomatic.Visible = cmbNightOpeningModeAutomatic.Visible = isVisibleBlindsControlNight && IsVisible(blindsControlNight, "OpeningModeForAutomaticControl", usedNativeModules, usedExposedTypes);
					lblNightOpeningModeAutomaticSwitchLevel.Visible = uneNightOpeningModeAutomaticSwitchLevel.Visible = lblNightOpeningModeAutomaticSwitchLevelUnit.Visible = isVisibleBlindsControlNight && IsVisible(blindsControlNight, "SwitchLevelForAutomaticControl", usedNativeModules, usedExposedTypes);
					lblNightOpeningModeManual.Visible = cmbNightOpeningModeManual.Visible = isVisibleBlindsControlNight && IsVisible(blindsControlNight, "OpeningModeForManualControl", usedNativeModules, usedExposedTypes);
					lblNightOpeningModeManualSwitchLevel.Visible = uneNightOpeningModeManualSwitchLevel.Visible = lblNightOpeningModeManualSwitchLevelUnit.Visible = isVisibleBlindsControlNight && IsVisible(blindsControlNight, "SwitchLevelForManualControl", usedNativeModules, usedExposedTypes);

					// Highlight used properties
					if (IsHighlighted(blindsControl, "ControlDay", lastUsedNativeModules))
					{
						// Label colours come from TextColor only when the day settings object
						// itself is highlighted.
						lblDayOpeningModeAutomatic.Appearance.ForeColor = TextColor(blindsControlDay, "OpeningModeForAutomaticControl", lastUsedNativeModules);
						lblDayOpeningModeAutomaticSwitchLevel.Appearance.ForeColor = lblDayOpeningModeAutomaticSwitchLevelUnit.Appearance.ForeColor = TextColor(blindsControlDay, "SwitchLevelForAutomaticControl", lastUsedNativeModules);
						lblDayOpeningModeManual.Appearance.ForeColor = TextColor(blindsControlDay, "OpeningModeForManualControl", lastUsedNativeModules);
						lblDayOpeningModeManualSwitchLevel.Appearance.ForeColor = lblDayOpeningModeManualSwitchLevelUnit.Appearance.ForeColor = TextColor(blindsControlDay, "SwitchLevelForManualControl", lastUsedNativeModules);
					}
					else
					{
						// Color.Empty returns the labels to their default colour, so a highlight
						// set for a previously shown item does not remain.
						lblDayOpeningModeAutomatic.Appearance.ForeColor = lblDayOpeningModeAutomaticSwitchLevel.Appearance.ForeColor = lblDayOpeningModeAutomaticSwitchLevelUnit.Appearance.ForeColor =
						lblDayOpeningModeManual.Appearance.ForeColor = lblDayOpeningModeManualSwitchLevel.Appearance.ForeColor = lblDayOpeningModeManualSwitchLevelUnit.Appearance.ForeColor = Color.Empty;
					}

					// The night rows follow the same rule as the day rows, using the ControlNight
					// highlight and the night settings object.
					if (IsHighlighted(blindsControl, "ControlNight", lastUsedNativeModules))
					{
						lblNightOpeningModeAutomatic.Appearance.ForeColor = TextColor(blindsControlNight, "OpeningModeForAutomaticControl", lastUsedNativeModules);
						lblNightOpeningModeAutomaticSwitchLevel.Appearance.ForeColor = lblNightOpeningModeAutomaticSwitchLevelUnit.Appearance.ForeColor = TextColor(blindsControlNight, "SwitchLevelForAutomaticControl", lastUsedNativeModules);
						lblNightOpeningModeManual.Appearance.ForeColor = TextColor(blindsControlNight, "OpeningModeForManualControl", lastUsedNativeModules);
						lblNightOpeningModeManualSwitchLevel.Appearance.ForeColor = lblNightOpeningModeManualSwitchLevelUnit.Appearance.ForeColor = TextColor(blindsControlNight, "SwitchLevelForManualControl", lastUsedNativeModules);
					}
					else
					{
						lblNightOpeningModeAutomatic.Appearance.ForeColor = lblNightOpeningModeAutomaticSwitchLevel.Appearance.ForeColor = lblNightOpeningModeAutomaticSwitchLevelUnit.Appearance.ForeColor =
						lblNightOpeningModeManual.Appearance.ForeColor = lblNightOpeningModeManualSwitchLevel.Appearance.ForeColor = lblNightOpeningModeManualSwitchLevelUnit.Appearance.ForeColor = Color.Empty;
					}
				}

				// Openable Windows
				OpenableWindowsControl openableWindowsControl = (OpenableWindowsControl)_bsOpenableWindowsControl.Current;
				// The openable windows group depends only on the building control's
				// OpenableWindowControl property. Its day and night sub-objects are read inside
				// the group.
				bool existOpeningWindows = IsVisible(bc, "OpenableWindowControl", usedNativeModules, usedExposedTypes);

				egbOpenableWindows.Visible = existOpeningWindows;
				if (egbOpenableWindows.Visible == true)
				{
					// As with blinds, copied values disable the whole group instead of hiding it.
					egbOpenableWindows.Enabled = !existsCopyingValues;

					bool isVisibleOpeningWindowsControlDay = IsVisible(openableWindowsControl, "ControlDay", usedNativeModules, usedExposedTypes);
					bool isVisibleOpeningWindowsControlNight = IsVisible(openableWindowsControl, "ControlNight", usedNativeModules, usedExposedTypes);
					OpenableWindowsControlSettings openableWindowsControlDay = (OpenableWindowsControlSettings)_bsOpenableWindowsControlSettingsDay.Current;
					OpenableWindowsControlSettings openableWindowsControlNight = (OpenableWindowsControlSettings)_bsOpenableWindowsControlSettingsNight.Current;

					// The usage-period heading is always shown once the group is visible.
					lblWCDuringUsagePeriod.Visible = true;
					// The restriction checkboxes depend on properties of the parent openable
					// windows control, not on ControlDay or ControlNight. The temperature rows, in
					// contrast, need both the control flag and the settings property to be
					// visible.
					chkWCDuringClosedByGeneralRestrictions.Visible = IsVisible(openableWindowsControl, "ClosedByGeneralRestrictionsDay", usedNativeModules, usedExposedTypes);
					lblWCDuringInsideTemperature.Visible = uneWCDuringInsideTemperature.Visible = lblWCDuringInsideTemperatureUnit.Visible = isVisibleOpeningWindowsControlDay && IsVisible(openableWindowsControlDay, "IndoorTemperatureForOpeningWindows", usedNativeModules, usedExposedTypes);
					// The outside-usage-period heading shares its visibility with the night
					// restriction checkbox, so it disappears when that property is not visible.
					lblWCOutsideUsagePeriod.Visible = chkWCOutsideClosedByGeneralRestrictions.Visible = IsVisible(openableWindowsControl, "ClosedByGeneralRestrictionsNight", usedNativeModules, usedExposedTypes);
					lblWCOutsideInsideTemperature.Visible = uneWCOutsideInsideTemperature.Visible = lblWCOutsideInsideTemperatureUnit.Visible = isVisibleOpeningWindowsControlNight && IsVisible(openableWindowsControlNight, "IndoorTemperatureForOpeningWindows", usedNativeModules, usedExposedTypes);

					// Highlight used properties
					if (IsHighlighted(openableWindowsControl, "ControlDay", lastUsedNativeModules))
					{
						chkWCDuringClosedByGeneralRestrictions.Appearance.ForeColor = TextColor(openableWindowsControl, "ClosedByGeneralRestrictionsDay", lastUsedNativeModules);
						lblWCDuringInsideTemperature.Appearance.ForeColor = lblWCDuringInsideTemperatureUnit.Appearance.ForeColor = TextColor(openableWindowsControlDay, "IndoorTemperatureForOpeningWindows", lastUsedNativeModules);
					}
					else
					{
						chkWCDuringClosedByGeneralRestrictions.Appearance.ForeColor = lblWCDuringInsideTemperature.Appearance.ForeColor = lblWCDuringInsideTemperatureUnit.Appearance.ForeColor = Color.Empty;
					}

					// Night colouring mirrors the day branch. The checkbox is coloured from the
					// parent control and the temperature labels from the night settings object.
					if (IsHighlighted(openableWindowsControl, "ControlNight", lastUsedNativeModules))
					{
						chkWCOutsideClosedByGeneralRestrictions.Appearance.ForeColor = TextColor(openableWindowsControl, "ClosedByGeneralRestrictionsNight", lastUsedNativeModules);
						lblWCOutsideInsideTemperature.Appearance.ForeColor = lblWCOutsideInsideTemperatureUnit.Appearance.ForeColor = TextColor(openableWindowsControlNight, "IndoorTemperatureForOpeningWindows", lastUsedNativeModules);
					}
					else
					{
						chkWCOutsideClosedByGeneralRestrictions.Appearance.ForeColor = lblWCOutsideInsideTemperature.Appearance.ForeColor = lblWCOutsideInsideTemperatureUnit.Appearance.ForeColor = Color.Empty;
					}
				}

				// OpeningWindowPositions
				egbWindowPositions.Visible = false;

				// PVSystems
				egbPhotoVoltaic.Visible = lstPhotoVoltaic.Visible = IsVisible(bc, "PvSystems", usedNativeModules, usedExposedTypes);
				// The PV list and the PV group share one visibility result, taken from the
				// building control's PvSystems property.
				if (egbPhotoVoltaic.Visible == true)
				{
					egbPhotoVoltaic.Enabled = lstPhotoVoltaic.Enabled = !existsCopyingValues;

					// The details need a valid selected PV system. With no selection, or a
					// position out of range, only the properties group is hidden and the list
					// stays visible.
					if (_bsPhotoVoltaicSystem.Position > -1 && _bsPhotoVoltaicSystem.Position < _bsPhotoVoltaicSystem.Count && _bsPhotoVoltaicSystem.Current != null)
					{
						PhotoVoltaicSystem photoVoltaicSystem = (PhotoVoltaicSystem)_bsPhotoVoltaicSystem.Current;

						egbProperties.Visible = lblPvPanel.Visible = lnk2PvPanel.Visible = IsVisible(photoVoltaicSystem, "PvPanel", usedNativeModules, usedExposedTypes);
						lblNumPvPanels.Visible = uneNumPvPanels.Visible = IsVisible(photoVoltaicSystem, "NumPvPanels", usedNativeModules, usedExposedTypes);

						// Highlight used properties
						if (IsHighlighted(bc, "PvSystems", lastUsedNativeModules))
						{
							// Unlike blinds and openable windows, PV highlighting checks PvSystems
							// on the building control rather than a property of the selected PV
							// system.
							lblPvPanel.Appearance.ForeColor = TextColor(photoVoltaicSystem, "PvPanel", lastUsedNativeModules);
							lblNumPvPanels.Appearance.ForeColor = TextColor(photoVoltaicSystem, "NumPvPanels", lastUsedNativeModules);
						}
						else
						{
							lblPvPanel.Appearance.ForeColor = lblNumPvPanels.Appearance.ForeColor = Color.Empty;
						}
					}
					else
					{
						egbProperties.Visible = false;
					}
				}
				else
				{
					// Hiding the list, the group and the properties together keeps stale details
					// from an earlier selection out of view.
					lstPhotoVoltaic.Visible = egbPhotoVoltaic.Visible = egbProperties.Visible = false;
				}
			}
			else
			{
				// This branch leaves egbUseSchedule and egbDescription as they are and hides only
				// the groups that depend on the selected building control.
				egbBlinds.Visible = egbOpenableWindows.Visible = egbWindowPositions.Visible = egbPhotoVoltaic.Visible = lstPhotoVoltaic.Visible = egbProperties.Visible = false;
			}

			// ViewUpdated is raised while layout is still suspended, so handlers that change
			// controls are laid out in the same resume.
			OnViewUpdated();
			ControlsHelper.ResumeLayoutChildren(Controls);
			ResumeLayout(true);
		}

		private void OnViewUpdated()
		{
			// Copying the delegate to a local means a handler removed between the check and the
			// call cannot cause a null invocation. The ?. operator skips the call when there are
			// no subscribers.
			EventHandler localVariable = ViewUpdated;
			localVariable?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Builds the state time schedule control in the current ViewInputMode. This must run
		/// before InitializeTimeSchedule, which adds the stored control to the panel.
		/// </summary>
		private void CreateTimeSchedule()
		{
			// timeScheduleUserControl
			_timeScheduleUserControl = new TimeScheduleUserControl(ViewInputMode, TimeScheduleType.State, true);

			// Adding the control to components makes it part of the designer container, so it is
			// disposed along with that container.
			components.Add(_timeScheduleUserControl);
		}

		private void InitializeTimeSchedule()
		{
			SuspendLayout();

			// The schedule control is hosted in the panel's ClientArea.
			pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);

			// ResumeLayout(false) resumes layout without forcing an immediate layout pass.
			ResumeLayout(false);
		}

		private void CreatePresenter()
		{
			// All four dependencies are resolved from the shared service container and handed to
			// the presenter.
			IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
			PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
			LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
			ModuleHostProvider moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
			// The presenter receives this control as its view. UpdateControls later casts
			// ViewPresenter back to BuildingControlPresenter.
			ViewPresenter = new BuildingControlPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider, moduleHostProvider);
		}
		#endregion
	}
}
