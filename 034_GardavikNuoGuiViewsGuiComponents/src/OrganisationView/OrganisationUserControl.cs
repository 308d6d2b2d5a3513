/*
 * Shows and edits the organisation data of one building item: its name, description and colour,
 * its usage, room type and occupancy choices, and a list of internal-heat-gain groups with
 * per-group library links. The control builds its own OrganisationViewPresenter and reaches it
 * through ViewPresenter for module licensing, group counts, adding groups and name generation.
 * SetBindings chains child binding sources from the view's current item down to the group list,
 * and UpdateControls reads them to decide which rows are shown, coloured or enabled.
 * ExtendedSchedule mode changes the data path (Aspect.ActualData instead of NamedItem.Data), hides
 * the description box and locks editing while the aspect follows its template.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.OrganisationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.OrganisationView
{
    public partial class OrganisationUserControl : ViewComponentBase, IOrganisationView
    {
        #region Constructors

        /// <summary>
        /// The input mode goes to the base class and is read later as ViewInputMode; it decides the
        /// binding paths, the visible boxes and the template locking throughout the control.
        /// </summary>
        public OrganisationUserControl(ComponentInputModeType inputMode) : base(inputMode)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Created only after InitializeComponent, so every designer control already exists
            // when the presenter receives this view; the methods below cast ViewPresenter back to
            // OrganisationViewPresenter.
            ViewPresenter = new OrganisationViewPresenter(this);
        }

        #endregion

        #region Variables

        /// <summary>
        /// Bound to the organisation data of the view's current item: member "ActualData" in
        /// ExtendedSchedule mode, "Data" otherwise; the General combos bind here.
        /// </summary>
        private BindingSource _bsOrganisationData;
        /// <summary>
        /// Child of _bsOrganisationData following its "OrganisationIhg" member; UpdateControls
        /// reads its Current to decide whether the group list is visible.
        /// </summary>
        private BindingSource _bsOrganisationIhg;
        /// <summary>
        /// Child of _bsOrganisationIhg following "Groups"; it feeds the group list, and the
        /// extended name, type and library links bind to its current entry.
        /// </summary>
        private BindingSource _bsOrganisationGroup;

        #endregion

        #region Private Properties

        /// <summary>
        /// True only in ExtendedSchedule mode while the current aspect is not overridden;
        /// UpdateControls and ConfigureIhgGroupButtons use it to disable editing and hide the group
        /// buttons.
        /// </summary>
        private bool FollowTemplate
        {
            // The && short-circuits, so the Aspect cast of ViewBindingSource.Current runs only in
            // ExtendedSchedule mode, where the current item is an Aspect.
            get { return (ViewInputMode == ComponentInputModeType.ExtendedSchedule) && (!((Aspect<OrganisationData>)ViewBindingSource.Current).IsOverriden); }
        }

        #endregion

        #region IOrganisationView Members

        public OrganisationData OrganisationData
        {
            // Follows the same mode split as SetBindings: an Aspect's ActualData in
            // ExtendedSchedule mode, a NamedItem's Data otherwise.
            get { return ViewInputMode == ComponentInputModeType.ExtendedSchedule ? ((OrganisationData)((Aspect<OrganisationData>)ViewBindingSource.Current).ActualData) : ((OrganisationData)((NamedItem<OrganisationData>)ViewBindingSource.Current).Data); }
        }

        public OrganisationGroup CurrentOrganisationGroup
        {
            get
            {
                // Returns null instead of throwing when nothing is selected; for an empty group
                // list Position is -1, so the first check fails and null comes back.
                return (_bsOrganisationGroup.Position > -1) && (_bsOrganisationGroup.Position < _bsOrganisationGroup.Count) && (_bsOrganisationGroup.Current != null) ? ((OrganisationGroup)_bsOrganisationGroup.Current) : null;
            }
        }

        /// <summary>
        /// Copied into lnk2UtilizationTimesLibrary by InitializeControls; a value assigned after
        /// that call does not reach the link.
        /// </summary>
        public BindingSource BindingSourceScheduleDataExtended { get; set; }

        /// <summary>
        /// Copied into lnk2PersonsLibrary by InitializeControls; the property must be set before
        /// that call for the link to see it.
        /// </summary>
        public BindingSource BindingSourcePersons { get; set; }

        /// <summary>
        /// Copied into lnk2LightingLibrary by InitializeControls under the same ordering rule.
        /// </summary>
        public BindingSource BindingSourceLighting { get; set; }

        /// <summary>
        /// Copied into lnk2EquipmentLibrary by InitializeControls under the same ordering rule.
        /// </summary>
        public BindingSource BindingSourceEquipment { get; set; }


        /// <summary>
        /// Returns a fixed localized caption from the control's resources, not data from the model.
        /// </summary>
        public string GetPersonsText()
        {
            return OrganisationUserControlResources.Persons;
        }

        public string GetLightingText()
        {
            return OrganisationUserControlResources.Lighting;
        }

        public string GetEquipmentText()
        {
            return OrganisationUserControlResources.Devices;
        }

        /// <summary>
        /// Returns whatever text the persons link currently displays, so it reflects the library
        /// chosen for the selected group.
        /// </summary>
        public string GetPersonsLibraryName()
        {
            return lnk2PersonsLibrary.DisplayText;
        }

        public string GetLightingLibraryName()
        {
            return lnk2LightingLibrary.DisplayText;
        }

        public string GetEquipmentLibraryName()
        {
            return lnk2EquipmentLibrary.DisplayText;
        }

        #endregion

        #region UserControlBase Members

        /// <summary>
        /// Fills every combo from its localized enum and hands the link controls their binding
        /// sources and the view's mode; the base setup runs first.
        /// </summary>
        protected override void InitializeControls()
        {
            base.InitializeControls();

            // CmbUsageFunction
            ControlsHelper.BindLocalizedEnum(cmbUsageFunction, typeof(UsageFunction));

            // CmbUsageFunctionRetail
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionRetail, typeof(DetailedRetailFunction));

            // CmbUsageFunctionAssembly
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionAssembly, typeof(DetailedAssemblyFunction));

            // CmbUsageFunctionDetention
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionDetention, typeof(DetailedDetentionFunction));

            // CmbUsageFunctionHealthCare
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionHealthCare, typeof(DetailedHealthCareFunction));

            // CmbUsageFunctionTemporaryAccommodation
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionTemporaryAccommodation, typeof(DetailedTemporaryAccommodationFunction));

            // CmbUsageFunctionEducation
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionEducation, typeof(DetailedEducationFunction));

            // CmbUsageFunctionSports
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionSports, typeof(DetailedSportsFunction));

            // CmbUsageFunctionIndustry
            ControlsHelper.BindLocalizedEnum(cmbUsageFunctionIndustry, typeof(DetailedIndustryFunction));

            // CmbTypeOfRoom
            ControlsHelper.BindLocalizedEnum(cmbTypeOfRoom, typeof(RoomType));

            // CmbOccupancyRate
            ControlsHelper.BindLocalizedEnum(cmbOccupancyRate, typeof(OccupancyLevel));

            // CmbOccupancyRate1To2
            ControlsHelper.BindLocalizedEnum(cmbOccupancyRate1To2, typeof(OccupancyLevel1To2));

            // CmbOccupancyRate1To3
            ControlsHelper.BindLocalizedEnum(cmbOccupancyRate1To3, typeof(OccupancyLevel1To3));

            // CmbOccupancyRate1To4
            ControlsHelper.BindLocalizedEnum(cmbOccupancyRate1To4, typeof(OccupancyLevel1To4));

            // LstPersonsLightAndDevices
            lstPersonsLightAndDevices.ShowFilter = false;
            // Overrides the designer's Default selection type for the group list.
            lstPersonsLightAndDevices.SelectTypeRow = SelectType.ExtendedAutoDrag;

            // Lnk2PersonsLibrary
            lnk2PersonsLibrary.ViewBindingSource = BindingSourcePersons;
            // Each link receives the view's mode, so the link controls work in the same mode as
            // this view.
            lnk2PersonsLibrary.ViewInputMode = ViewInputMode;

            // Lnk2EquipmentLibrary
            lnk2EquipmentLibrary.ViewBindingSource = BindingSourceEquipment;
            lnk2EquipmentLibrary.ViewInputMode = ViewInputMode;

            // Lnk2LightingLibrary
            lnk2LightingLibrary.ViewBindingSource = BindingSourceLighting;
            lnk2LightingLibrary.ViewInputMode = ViewInputMode;

            // Lnk2UtilizationTimesLibrary
            lnk2UtilizationTimesLibrary.ViewBindingSource = BindingSourceScheduleDataExtended;
            lnk2UtilizationTimesLibrary.ViewInputMode = ViewInputMode;

            // Events
            lstPersonsLightAndDevices.AfterAddNewItem += InvokeUpdateView;
        }

        /// <summary>
        /// Subscribes to the main list after the base class has done its own linking, so selecting
        /// another item in the main list refreshes this view.
        /// </summary>
        protected override void LinkEventsMainListUserControl()
        {
            base.LinkEventsMainListUserControl();

            ListUserControl mainListUserControl = MainListUserControl;
            // The main list can be absent, in which case nothing is subscribed; the local copy
            // reads the property once for both the check and the use.
            if (mainListUserControl != null) 
            {
                mainListUserControl.AfterSelectChange += InvokeUpdateView;
            }
        }

        /// <summary>
        /// Mirrors LinkEventsMainListUserControl in reverse order: this handler is removed first
        /// and the base unlinking runs last.
        /// </summary>
        protected override void UnLinkEventsMainListUserControl()
        {
            ListUserControl mainListUserControl = MainListUserControl;
            if (mainListUserControl != null) 
            {
                mainListUserControl.AfterSelectChange -= InvokeUpdateView;
            }

            base.UnLinkEventsMainListUserControl();
        }

        /// <summary>
        /// Builds the binding chain ViewBindingSource → organisation data → OrganisationIhg →
        /// Groups; each child needs its parent, so these three lines must keep their order.
        /// </summary>
        protected override void SetBindings()
        {
            base.SetBindings();

            // The member name has to match the item type OrganisationData reads: "ActualData" for
            // an Aspect, "Data" for a NamedItem.
            _bsOrganisationData = new ChildBindingSource(ViewBindingSource, ViewInputMode == ComponentInputModeType.ExtendedSchedule ? "ActualData" : "Data");
            _bsOrganisationIhg = new ChildBindingSource(_bsOrganisationData, "OrganisationIhg");
            _bsOrganisationGroup = new ChildBindingSource(_bsOrganisationIhg, "Groups");

            // Name, Description and Colour are bound only outside ExtendedSchedule mode, matching
            // UpdateControls, which hides the description box in that mode.
            if (ViewInputMode != ComponentInputModeType.ExtendedSchedule)
            {
                // TxtName
                txtName.DataBindings.Add("Value", ViewBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);

                // TxtDescription
                txtDescription.DataBindings.Add("Value", ViewBindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged);

                // ColVisualisation
                colVisualisation.DataBindings.Add("Value", ViewBindingSource, "Colour", true, DataSourceUpdateMode.OnPropertyChanged);
            }

            // CmbUsageFunction
            cmbUsageFunction.DataBindings.Add("Value", _bsOrganisationData, "UsageFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbTypeOfRoom
            cmbTypeOfRoom.DataBindings.Add("Value", _bsOrganisationData, "RoomType", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbOccupancyRate
            cmbOccupancyRate.DataBindings.Add("Value", _bsOrganisationData, "OccupancyLevel", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbOccupancyRate1To2
            cmbOccupancyRate1To2.DataBindings.Add("Value", _bsOrganisationData, "OccupancyLevel1To2", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbOccupancyRate1To3
            cmbOccupancyRate1To3.DataBindings.Add("Value", _bsOrganisationData, "OccupancyLevel1To3", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbOccupancyRate1To4
            cmbOccupancyRate1To4.DataBindings.Add("Value", _bsOrganisationData, "OccupancyLevel1To4", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionRetail
            cmbUsageFunctionRetail.DataBindings.Add("Value", _bsOrganisationData, "DetailedRetailFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionAssembly
            cmbUsageFunctionAssembly.DataBindings.Add("Value", _bsOrganisationData, "DetailedAssemblyFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionDetention
            cmbUsageFunctionDetention.DataBindings.Add("Value", _bsOrganisationData, "DetailedDetentionFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionHealthCare
            cmbUsageFunctionHealthCare.DataBindings.Add("Value", _bsOrganisationData, "DetailedHealthCareFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionTemporaryAccommodation
            cmbUsageFunctionTemporaryAccommodation.DataBindings.Add("Value", _bsOrganisationData, "DetailedTemporaryAccommodationFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionEducation
            cmbUsageFunctionEducation.DataBindings.Add("Value", _bsOrganisationData, "DetailedEducationFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionSports
            cmbUsageFunctionSports.DataBindings.Add("Value", _bsOrganisationData, "DetailedSportsFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // CmbUsageFunctionIndustry
            cmbUsageFunctionIndustry.DataBindings.Add("Value", _bsOrganisationData, "DetailedIndustryFunction", true, DataSourceUpdateMode.OnPropertyChanged);

            // LstPersonsLightAndDevices
            lstPersonsLightAndDevices.DataSource = _bsOrganisationGroup;
            // TxtExtendedGeneralName
            txtExtendedGeneralName.DataBindings.Add("Value", _bsOrganisationGroup, "Name", true, DataSourceUpdateMode.OnPropertyChanged);

            // LblExtendedGeneralTypeValue
            lblExtendedGeneralTypeValue.DataBindings.Add("Text", _bsOrganisationGroup, "IhgType", true, DataSourceUpdateMode.OnPropertyChanged);

            // Lnk2PersonsLibrary
            lnk2PersonsLibrary.SelectionChangeCommitted += Lnk2LibrarySelectionChangeCommitted;
            // The library links bind to members of the current group, so their values follow the
            // selection in the group list; committing a choice in the persons, equipment or
            // lighting link calls Lnk2LibrarySelectionChangeCommitted.
            lnk2PersonsLibrary.AddBinding(_bsOrganisationGroup, "IhgPersons");

            // Lnk2EquipmentLibrary
            lnk2EquipmentLibrary.SelectionChangeCommitted += Lnk2LibrarySelectionChangeCommitted;
            lnk2EquipmentLibrary.AddBinding(_bsOrganisationGroup, "IhgEquipment");

            // Lnk2LightingLibrary
            lnk2LightingLibrary.SelectionChangeCommitted += Lnk2LibrarySelectionChangeCommitted;
            // Like the two links before it, this one regenerates the group name when a selection
            // is committed.
            lnk2LightingLibrary.AddBinding(_bsOrganisationGroup, "IhgLighting");

            // Lnk2UtilizationTimesLibrary
            lnk2UtilizationTimesLibrary.AddBinding(_bsOrganisationGroup, "OccupancyPeriod");
        }

        /// <summary>
        /// Sets visibility, label colour and enabled state for each row from the module checks the
        /// presenter reports, then configures the group buttons; it runs again through
        /// InvokeUpdateView on selection changes and after a group is added.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            // The presenter is cast once here and supplies the module sets, the group count and
            // the validity check used below.
            var ip = (OrganisationViewPresenter)ViewPresenter;

            // The object whose members are checked for the description rows: the Aspect itself in
            // ExtendedSchedule mode, the current item otherwise.
            var auditModel = ViewInputMode == ComponentInputModeType.ExtendedSchedule ? (DomainObject)(Aspect<OrganisationData>)ViewBindingSource.Current : (DomainObject)ViewBindingSource.Current;
            // Returns before SuspendLayout, so leaving early never leaves layout suspended.
            if (auditModel == null) return;
            // The highlighted module set decides label colours through TextColor; the used module
            // set decides visibility through IsVisible.
            var highModuleLicensed = ip.HighlightedAndLicensedModules;
            var modalModulesLicensed = ip.UsedAndLicensedModules;

            // Pairs with the ResumeLayout at the end, so the many Visible changes below are laid
            // out in one pass.
            SuspendLayout();

            #region control Description

            // In ExtendedSchedule mode the whole description box is hidden and its rows are left
            // unchanged.
            bool value = (ViewInputMode != ComponentInputModeType.ExtendedSchedule) && IsVisible(auditModel, "Name", modalModulesLicensed);
            egbDescription.Visible = value;
            if (value)
            {
                // Each row below is a label and its editor shown or hidden together, with the
                // label coloured by the same member.
                value = IsVisible(auditModel, "Name", modalModulesLicensed);
                lblName.Visible = value;
                txtName.Visible = value;
                lblName.Appearance.ForeColor = TextColor(auditModel, "Name", highModuleLicensed);

                value = IsVisible(auditModel, "Description", modalModulesLicensed);
                lblDescription.Visible = value;
                txtDescription.Visible = value;
                lblDescription.Appearance.ForeColor = TextColor(auditModel, "Description", highModuleLicensed);

                value = IsVisible(auditModel, "Colour", modalModulesLicensed);
                lblVisualisation.Visible = value;
                colVisualisation.Visible = value;
                lblVisualisation.Appearance.ForeColor = TextColor(auditModel, "Colour", highModuleLicensed);
            }

            #endregion

            #region control General

            // The same range check as CurrentOrganisationGroup; when no organisation data is
            // current, the else branch hides the General box, the group box, the extended box and
            // the list.
            if ((_bsOrganisationData.Position > -1) && (_bsOrganisationData.Position < _bsOrganisationData.Count) && (_bsOrganisationData.Current != null))
            {
                // Read once and reused for both the General box and the extended group box.
                bool followTemplate = FollowTemplate;
                var model = ((OrganisationData)_bsOrganisationData.Current);
                // The General box as a whole depends on the "UsageFunction" member, so the usage
                // function row is always visible whenever the box is.
                egbGeneral.Visible = IsVisible(model, "UsageFunction", modalModulesLicensed);
                if (egbGeneral.Visible)
                {
                    // While the aspect follows its template the box stays visible but cannot be
                    // edited.
                    egbGeneral.Enabled = !followTemplate;
                    lblUtilizationFunction.Visible = true;
                    cmbUsageFunction.Visible = true;
                    lblUtilizationFunction.Appearance.ForeColor = TextColor(model, "UsageFunction", highModuleLicensed);

                    value = IsVisible(model, "RoomType", modalModulesLicensed);
                    lblTypeOfRoom.Visible = value;
                    cmbTypeOfRoom.Visible = value;
                    lblTypeOfRoom.Appearance.ForeColor = TextColor(model, "RoomType", highModuleLicensed);

                    value = IsVisible(model, "OccupancyLevel", modalModulesLicensed);
                    lblOccupancyRate.Visible = value;
                    cmbOccupancyRate.Visible = value;
                    lblOccupancyRate.Appearance.ForeColor = TextColor(model, "OccupancyLevel", highModuleLicensed);

                    value = IsVisible(model, "OccupancyLevel1To2", modalModulesLicensed);
                    lblOccupancyRate1To2.Visible = value;
                    cmbOccupancyRate1To2.Visible = value;
                    lblOccupancyRate1To2.Appearance.ForeColor = TextColor(model, "OccupancyLevel1To2", highModuleLicensed);

                    value = IsVisible(model, "OccupancyLevel1To3", modalModulesLicensed);
                    lblOccupancyRate1To3.Visible = value;
                    cmbOccupancyRate1To3.Visible = value;
                    lblOccupancyRate1To3.Appearance.ForeColor = TextColor(model, "OccupancyLevel1To3", highModuleLicensed);

                    value = IsVisible(model, "OccupancyLevel1To4", modalModulesLicensed);
                    lblOccupancyRate1To4.Visible = value;
                    cmbOccupancyRate1To4.Visible = value;
                    lblOccupancyRate1To4.Appearance.ForeColor = TextColor(model, "OccupancyLevel1To4", highModuleLicensed);

                    value = IsVisible(model, "DetailedRetailFunction", modalModulesLicensed);
                    lblUsageFunctionRetail.Visible = value;
                    cmbUsageFunctionRetail.Visible = value;
                    lblUsageFunctionRetail.Appearance.ForeColor = TextColor(model, "DetailedRetailFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedAssemblyFunction", modalModulesLicensed);
                    lblUsageFunctionAssembly.Visible = value;
                    cmbUsageFunctionAssembly.Visible = value;
                    lblUsageFunctionAssembly.Appearance.ForeColor = TextColor(model, "DetailedAssemblyFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedDetentionFunction", modalModulesLicensed);
                    lblUsageFunctionDetention.Visible = value;
                    cmbUsageFunctionDetention.Visible = value;
                    lblUsageFunctionDetention.Appearance.ForeColor = TextColor(model, "DetailedDetentionFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedHealthCareFunction", modalModulesLicensed);
                    lblUsageFunctionHealthCare.Visible = value;
                    cmbUsageFunctionHealthCare.Visible = value;
                    lblUsageFunctionHealthCare.Appearance.ForeColor = TextColor(model, "DetailedHealthCareFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedTemporaryAccommodationFunction", modalModulesLicensed);
                    lblUsageFunctionTemporaryAccommodation.Visible = value;
                    cmbUsageFunctionTemporaryAccommodation.Visible = value;
                    lblUsageFunctionTemporaryAccommodation.Appearance.ForeColor = TextColor(model, "DetailedTemporaryAccommodationFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedEducationFunction", modalModulesLicensed);
                    lblUsageFunctionEducation.Visible = value;
                    cmbUsageFunctionEducation.Visible = value;
                    lblUsageFunctionEducation.Appearance.ForeColor = TextColor(model, "DetailedEducationFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedSportsFunction", modalModulesLicensed);
                    lblUsageFunctionSports.Visible = value;
                    cmbUsageFunctionSports.Visible = value;
                    lblUsageFunctionSports.Appearance.ForeColor = TextColor(model, "DetailedSportsFunction", highModuleLicensed);

                    value = IsVisible(model, "DetailedIndustryFunction", modalModulesLicensed);
                    lblUsageFunctionIndustry.Visible = value;
                    cmbUsageFunctionIndustry.Visible = value;
                    lblUsageFunctionIndustry.Appearance.ForeColor = TextColor(model, "DetailedIndustryFunction", highModuleLicensed);
                }

                #endregion

                #region control IHG

                // The group list and its enclosing box share one visibility, taken from the
                // "Groups" member of the current OrganisationIhg.
                var modelOrganisationIhg = (OrganisationIhg)_bsOrganisationIhg.Current;
                value = IsVisible(modelOrganisationIhg, "Groups", modalModulesLicensed);
                lstPersonsLightAndDevices.Visible = value;
                egbIhg.Visible = value;
                if (egbIhg.Visible)
                {
                    // When no group is selected this block is skipped, so the "no group" label and
                    // the extended box keep the visibility set by the previous update.
                    var organisationGroup = CurrentOrganisationGroup;
                    if (organisationGroup != null)
                    {
                        // The presenter's group count, not the list's selection, decides whether
                        // the "no group" label appears.
                        bool groupAvailable = ip.OrganisationGroupCount > 0;

                        lblNoGroupAvailable.Visible = !groupAvailable;

                        // The extended box needs at least one group and a visible "Name" member on
                        // the selected group.
                        egbExtendedGeneral.Visible = groupAvailable && IsVisible(organisationGroup, "Name", modalModulesLicensed);
                        if (egbExtendedGeneral.Visible)
                        {
                            // Same template lock as the General box, applied to the selected
                            // group's details.
                            egbExtendedGeneral.Enabled = !followTemplate;
                            lblExtendedGeneralName.Visible = true;
                            txtExtendedGeneralName.Visible = true;
                            lblExtendedGeneralName.Appearance.ForeColor = TextColor(organisationGroup, "Name", highModuleLicensed);

                            value = IsVisible(organisationGroup, "IhgType", modalModulesLicensed);
                            lblExtendedGeneralType.Visible = value;
                            lblExtendedGeneralTypeValue.Visible = value;
                            lblExtendedGeneralType.Appearance.ForeColor = TextColor(organisationGroup, "IhgType", highModuleLicensed);

                            value = IsVisible(organisationGroup, "IhgPersons", modalModulesLicensed);
                            lblExtendedPersonsLibrary.Visible = value;
                            lnk2PersonsLibrary.Visible = value;
                            lblExtendedPersonsLibrary.Appearance.ForeColor = TextColor(organisationGroup, "IhgPersons", highModuleLicensed);

                            value = IsVisible(organisationGroup, "IhgEquipment", modalModulesLicensed);
                            lblExtendedEquipmentLibrary.Visible = value;
                            lnk2EquipmentLibrary.Visible = value;
                            lblExtendedEquipmentLibrary.Appearance.ForeColor = TextColor(organisationGroup, "IhgEquipment", highModuleLicensed);

                            value = IsVisible(organisationGroup, "IhgLighting", modalModulesLicensed);
                            lblExtendedLightingLibrary.Visible = value;
                            lnk2LightingLibrary.Visible = value;
                            lblExtendedLightingLibrary.Appearance.ForeColor = TextColor(organisationGroup, "IhgLighting", highModuleLicensed);

                            value = IsVisible(organisationGroup, "OccupancyPeriod", modalModulesLicensed);
                            lblExtendedUtilizationTimesInput.Visible = value;
                            lnk2UtilizationTimesLibrary.Visible = value;
                            lblExtendedUtilizationTimesInput.Appearance.ForeColor = TextColor(organisationGroup, "OccupancyPeriod", highModuleLicensed);
                        }
                    }
                }
            }
            else
            {
                egbGeneral.Visible = false;
                egbIhg.Visible = false;
                egbExtendedGeneral.Visible = false;
                lstPersonsLightAndDevices.Visible = false;
            }

            #endregion

            // Enables the name editor and the four library links from the presenter's check for
            // this mode, independently of the visibility set above.
            bool readWon = ip.GroupIhgIsValid(ViewInputMode);
            txtExtendedGeneralName.Enabled = readWon;
            lnk2PersonsLibrary.Enabled = readWon;
            lnk2EquipmentLibrary.Enabled = readWon;
            lnk2LightingLibrary.Enabled = readWon;
            lnk2UtilizationTimesLibrary.Enabled = readWon;

            // Called after the visibility pass because it only acts when the group list ended up
            // visible.
            ConfigureIhgGroupButtons();

            ResumeLayout();
        }

        /// <summary>
        /// Decides which add and delete buttons the group list shows. All four follow the template
        /// lock; in addition, the person and equipment buttons are hidden when the presenter
        /// reports that neither cooling need nor building simulation is used in this mode. Example:
        /// not following the template, with both unused, the lighting and delete buttons stay and
        /// the person and equipment buttons go.
        /// </summary>
        private void ConfigureIhgGroupButtons()
        {
            if (lstPersonsLightAndDevices.Visible)
            {
                bool followTemplate = FollowTemplate;
                lstPersonsLightAndDevices.ShowPersonButton = !followTemplate;
                lstPersonsLightAndDevices.ShowEquipmentButton = !followTemplate;
                lstPersonsLightAndDevices.ShowLightingButton = !followTemplate;
                lstPersonsLightAndDevices.ShowDeleteButton = !followTemplate;

                var ip = (OrganisationViewPresenter)ViewPresenter;
                if (!ip.CoolingNeedUsed(ViewInputMode)
                    && !ip.BuildingSimulationUsed(ViewInputMode))
                {
                    // This overrides the template-based values set just above, so these two
                    // buttons can be hidden even when editing is allowed.
                    lstPersonsLightAndDevices.ShowEquipmentButton = false;
                    lstPersonsLightAndDevices.ShowPersonButton = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Wired in the designer to the list's NewPersonsGroup event; the presenter adds a group of
        /// the given type.
        /// </summary>
        void LstPersonsLightAndDevicesNewPersonsGroup(object sender, EventArgs e)
        {
            var ip = (OrganisationViewPresenter)ViewPresenter;
            ip.AddGroup(IhgType.Person);
        }

        /// <summary>
        /// Wired to NewLightingGroup; same path as the persons handler with IhgType.Lighting.
        /// </summary>
        void LstPersonsLightAndDevicesNewLightingGroup(object sender, EventArgs e)
        {
            var ip = (OrganisationViewPresenter)ViewPresenter;
            ip.AddGroup(IhgType.Lighting);
        }

        /// <summary>
        /// Wired to NewEquipmentGroup; same path with IhgType.Equipment.
        /// </summary>
        void LstPersonsLightAndDevicesNewEquipmentGroup(object sender, EventArgs e)
        {
            var ip = (OrganisationViewPresenter)ViewPresenter;
            ip.AddGroup(IhgType.Equipment);
        }

        /// <summary>
        /// Shared refresh handler for the group list's AfterSelectChange and AfterAddNewItem and
        /// for the main list's AfterSelectChange.
        /// </summary>
        void InvokeUpdateView(object sender, EventArgs e)
        {
            UpdateView();
        }

        /// <summary>
        /// Wired to the extended box's SizeChanged event in the designer; it keeps the group list
        /// at least as tall as the extended box beside it. Example: visible box 210 high gives a
        /// list height of 210; hidden box gives 0, raised to 100; a visible box 60 high gives 60,
        /// also raised to 100.
        /// </summary>
        private void EgbExtendedSizeChanged(object sender, EventArgs e)
        {
            lstPersonsLightAndDevices.Height = 0;
            

            if (egbExtendedGeneral.Visible)
                lstPersonsLightAndDevices.Height += egbExtendedGeneral.Height;

            // 100 is the floor for the list height whatever the extended box does.
            if (lstPersonsLightAndDevices.Height < 100)
                lstPersonsLightAndDevices.Height = 100;
        }

        /// <summary>
        /// Wired to tblIhg's SizeChanged event in the designer; it hands the group box that
        /// contains tblIhg to ControlsHelper.UpdateEgbHeight whenever the table changes size.
        /// </summary>
        private void TblIhgSizeChanged(object sender, EventArgs e)
        {
            ControlsHelper.UpdateEgbHeight(egbIhg);
        }

        /// <summary>
        /// Shared by the persons, equipment and lighting links; after a library choice is
        /// committed, the presenter generates the group's name.
        /// </summary>
        private void Lnk2LibrarySelectionChangeCommitted(object sender, EventArgs e)
        {
            var ip = (OrganisationViewPresenter)ViewPresenter;
            ip.GenerateName();
        }


    }
}
