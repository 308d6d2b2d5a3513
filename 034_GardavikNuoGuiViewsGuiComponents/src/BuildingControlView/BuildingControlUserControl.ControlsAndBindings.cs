/*
 * Connects a building-control editing panel to its data. A chain of child binding sources runs
 * from the view's binding source down to the window and blinds controls, their day and night
 * settings, and the photovoltaic system list, and each editor is bound to a property on one of
 * those sources. SetBindings uses the child sources that InitializeControls creates, so
 * InitializeControls has to run first. Add, copy and delete requests from the photovoltaic list
 * are passed to the presenter, and each is followed by UpdateControls. In template mode the
 * building data is read from "ActualData", and FollowTemplate reports whether the template aspect
 * has not been overridden.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingControlView
{
    public partial class BuildingControlUserControl : ViewComponentBase, IBuildingControlView
    {
        #region private: control initialization

        private void InitializeControls()
        {
            // The member path is "Data" outside template mode and "ActualData" in template mode.
            // Every other child source hangs off this one, so this single switch redirects all
            // blinds, window and photovoltaic bindings.
            _bsBuildingControl = new ChildBindingSource(
                ViewBindingSource,
                ViewInputMode != ComponentInputModeType.Template ? "Data" : "ActualData");
            // Each child source takes a parent source and a member name, so the chain mirrors the
            // object graph: building control, then OpenableWindowControl or BlindsControl, then
            // ControlDay or ControlNight.
            _bsOpenableWindowsControl = new ChildBindingSource(_bsBuildingControl, "OpenableWindowControl");
            _bsOpenableWindowsControlSettingsDay = new ChildBindingSource(_bsOpenableWindowsControl, "ControlDay");
            _bsOpenableWindowsControlSettingsNight = new ChildBindingSource(_bsOpenableWindowsControl, "ControlNight");
            _bsBlindsControl = new ChildBindingSource(_bsBuildingControl, "BlindsControl");
            _bsBlindsControlDay = new ChildBindingSource(_bsBlindsControl, "ControlDay");
            _bsBlindsControlNight = new ChildBindingSource(_bsBlindsControl, "ControlNight");
            // PvSystems feeds both the list below and uneNumPvPanels, so both work on this
            // source's current item.
            _bsPhotoVoltaicSystem = new ChildBindingSource(_bsBuildingControl, "PvSystems");

            // Registering the sources in components ties their lifetime to that container,
            // together with the designer-created components.
            components.Add(_bsBuildingControl);
            components.Add(_bsOpenableWindowsControl);
            components.Add(_bsOpenableWindowsControlSettingsDay);
            components.Add(_bsOpenableWindowsControlSettingsNight);
            components.Add(_bsBlindsControl);
            components.Add(_bsBlindsControlDay);
            components.Add(_bsBlindsControlNight);
            components.Add(_bsPhotoVoltaicSystem);

            lstPhotoVoltaic.DataSource = _bsPhotoVoltaicSystem;
            lstPhotoVoltaic.SelectTypeRow = SelectType.ExtendedAutoDrag;

            // The four blinds combos share the BlindsOpeningMode values, and the two
            // window-position combos use WindowOpeningMode.
            ControlsHelper.BindLocalizedEnum(cmbDayOpeningModeAutomatic, typeof(BlindsOpeningMode));
            ControlsHelper.BindLocalizedEnum(cmbDayOpeningModeManual, typeof(BlindsOpeningMode));
            ControlsHelper.BindLocalizedEnum(cmbNightOpeningModeAutomatic, typeof(BlindsOpeningMode));
            ControlsHelper.BindLocalizedEnum(cmbNightOpeningModeManual, typeof(BlindsOpeningMode));
            ControlsHelper.BindLocalizedEnum(cmbWCDuringWindowPositions, typeof(WindowOpeningMode));
            ControlsHelper.BindLocalizedEnum(cmbWCOutsideWindowPositions, typeof(WindowOpeningMode));
        }

        #endregion

        #region private: events from controls
        /// <summary>
        /// The presenter adds the system, and UpdateControls then refreshes the panel. Unlike the
        /// copy handler, this one selects nothing itself.
        /// </summary>
        private void LstPhotoVoltaicNewItemRequested(object sender, System.EventArgs e)
        {
            ((BuildingControlPresenter)ViewPresenter).AddPhotoVoltaicSystem();
            UpdateControls();
        }

        private void LstPhotoVoltaicItemCopyRequested(object sender, ItemCopyEventArgs e)
        {
            // The copy is the only handler that gets the new object back, and it selects that
            // object so the list shows the copy before the refresh.
            PhotoVoltaicSystem photoVoltaicSystem = ((BuildingControlPresenter)ViewPresenter).CopyPhotoVoltaicSystem();
            lstPhotoVoltaic.SelectByValue(photoVoltaicSystem);
            UpdateControls();
        }

        private void LstPhotoVoltaicItemsDeleteRequested(object sender, ItemDeleteEventArgs e)
        {
            ((BuildingControlPresenter)ViewPresenter).DeletePhotoVoltaicSystem();
            UpdateControls();
        }

        #endregion

        #region private: bindings and update controls

        private void SetBindings()
        {
            // Name, description and colour are bound to ViewBindingSource itself, and only outside
            // template mode.
            if (ViewInputMode != ComponentInputModeType.Template)
            {
                txtName.DataBindings.Add("Value", ViewBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
                txtDescription.DataBindings.Add("Value", ViewBindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
                colVisualisation.DataBindings.Add("Value", ViewBindingSource, "Colour", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // Every binding here has formatting enabled and uses OnPropertyChanged, so the source
            // is written as soon as a control value changes rather than on validation.
            cmbDayOpeningModeAutomatic.DataBindings.Add("Value", _bsBlindsControlDay, "OpeningModeForAutomaticControl", true, DataSourceUpdateMode.OnPropertyChanged);
            uneDayOpeningModeAutomaticSwitchLevel.DataBindings.Add("Value", _bsBlindsControlDay, "SwitchLevelForAutomaticControl", true, DataSourceUpdateMode.OnPropertyChanged);

            cmbDayOpeningModeManual.DataBindings.Add("Value", _bsBlindsControlDay, "OpeningModeForManualControl", true, DataSourceUpdateMode.OnPropertyChanged);
            uneDayOpeningModeManualSwitchLevel.DataBindings.Add("Value", _bsBlindsControlDay, "SwitchLevelForManualControl", true, DataSourceUpdateMode.OnPropertyChanged);

            cmbNightOpeningModeAutomatic.DataBindings.Add("Value", _bsBlindsControlNight, "OpeningModeForAutomaticControl", true, DataSourceUpdateMode.OnPropertyChanged);
            uneNightOpeningModeAutomaticSwitchLevel.DataBindings.Add("Value", _bsBlindsControlNight, "SwitchLevelForAutomaticControl", true, DataSourceUpdateMode.OnPropertyChanged);

            cmbNightOpeningModeManual.DataBindings.Add("Value", _bsBlindsControlNight, "OpeningModeForManualControl", true, DataSourceUpdateMode.OnPropertyChanged);
            uneNightOpeningModeManualSwitchLevel.DataBindings.Add("Value", _bsBlindsControlNight, "SwitchLevelForManualControl", true, DataSourceUpdateMode.OnPropertyChanged);

            // The closed-by-restrictions flags sit on the window-control object itself, with Day
            // and Night suffixes. The indoor temperatures instead come from its ControlDay and
            // ControlNight settings objects.
            chkWCDuringClosedByGeneralRestrictions.DataBindings.Add("Checked", _bsOpenableWindowsControl, "ClosedByGeneralRestrictionsDay", true, DataSourceUpdateMode.OnPropertyChanged);
            uneWCDuringInsideTemperature.DataBindings.Add("Value", _bsOpenableWindowsControlSettingsDay, "IndoorTemperatureForOpeningWindows", true, DataSourceUpdateMode.OnPropertyChanged);

            chkWCOutsideClosedByGeneralRestrictions.DataBindings.Add("Checked", _bsOpenableWindowsControl, "ClosedByGeneralRestrictionsNight", true, DataSourceUpdateMode.OnPropertyChanged);
            uneWCOutsideInsideTemperature.DataBindings.Add("Value", _bsOpenableWindowsControlSettingsNight, "IndoorTemperatureForOpeningWindows", true, DataSourceUpdateMode.OnPropertyChanged);

            // This editor follows the current item of _bsPhotoVoltaicSystem, the source the list
            // also uses.
            uneNumPvPanels.DataBindings.Add("Value", _bsPhotoVoltaicSystem, "NumPvPanels", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// This adapter lets an event with the standard handler signature trigger UpdateControls.
        /// </summary>
        private void BuildingControlListUpdateControls(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        #endregion

        #region control and binding helpers

        /// <summary>
        /// Returns the relevancy the domain object reports for the named property under the given
        /// calculation modules.
        /// </summary>
        private bool IsHighlighted(DomainObject domain, string name, CalculationModuleType modules)
        {
            // Relevancy is always asked for the None exposed data type, whatever the caller shows.
            return domain.GetRelevancy(name, modules, ExposedDataType.None);
        }

        /// <summary>
        /// In template mode, ViewBindingSource.Current is cast to the building-control aspect. A
        /// different type throws InvalidCastException, and a null Current fails on IsOverriden.
        /// Outside template mode the result is always false.
        /// </summary>
        private bool FollowTemplate()
        {
            if (ViewInputMode == ComponentInputModeType.Template)
            {
                Aspect<BuildingControlData, BuildingControlTemplate> dataAspect =
                    (Aspect<BuildingControlData, BuildingControlTemplate>)ViewBindingSource.Current;
                return !dataAspect.IsOverriden;
            }

            return false;
        }

        #endregion

        #region external event handling

        /// <summary>
        /// Each call adds one more copy of each handler. Calling it twice without unsubscribing
        /// would run every request twice and ask the presenter to add, copy or delete twice.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            lstPhotoVoltaic.NewItemRequested += LstPhotoVoltaicNewItemRequested;
            lstPhotoVoltaic.ItemCopyRequested += LstPhotoVoltaicItemCopyRequested;
            lstPhotoVoltaic.ItemsDeleteRequested += LstPhotoVoltaicItemsDeleteRequested;
        }

        /// <summary>
        /// This removes one copy of each of the three handlers, so it balances a single
        /// SubscribeToExternalEvents call.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            lstPhotoVoltaic.NewItemRequested -= LstPhotoVoltaicNewItemRequested;
            lstPhotoVoltaic.ItemCopyRequested -= LstPhotoVoltaicItemCopyRequested;
            lstPhotoVoltaic.ItemsDeleteRequested -= LstPhotoVoltaicItemsDeleteRequested;
        }

        #endregion
    }
}
