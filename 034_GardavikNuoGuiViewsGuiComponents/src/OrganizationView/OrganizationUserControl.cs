namespace Gardavik.NuoGui.Views.GuiComponents.OrganizationView
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DomainModel.Aspects;
    using DomainModel.GeneralModel;
    using DomainModel.Interfaces;
    using DomainModel.Library.Attributes;
    using DomainModel.ProjectModel.OrganisationModel;
    using DomainModel.ProjectModel.ProjectSettingsModel;
    using Elements.Common;
    using Elements.PluginHost;
    using Forms;
    using Presenters.Library;
    using Views.Library;

    /// <summary>
    /// Defines a <see cref="UserControl"/> based view for representing information about an organization.
    /// </summary>
    public partial class OrganizationUserControl : BindingUserControl, NuoGui.Presenters.GuiComponents.OrganizationView.IOrganizationView
    {
        #region Fields
        /// <summary>
        /// This is a height in pixels, used as the lower bound for the internal heat gain group
        /// box.
        /// </summary>
        private const int MinimumInternalHeatGainGroupGridListHeight = 50;

        private readonly BindingSource _bsOrganization;
        private BindingSource _bsOrganizationData;
        private BindingSource _bsOrganizationIhg;
        private BindingSource _bsOrganizationGroup;
        private InternalHeatGainGroupGridListUserControl _grdInternalHeatGainGroup;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationUserControl"/> class.
        /// </summary>
        /// <param name="bsOrganization">The bsOrganization.</param>
        /// <param name="componentInputModeType">Type of the input mode.</param>
        public OrganizationUserControl(BindingSource bsOrganization, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            this.InitializeComponent();

            if (componentInputModeType == ComponentInputModeType.ModeB)
            {
                // In template mode this control makes its own binding source for the template
                // aspect instead of using the one passed in. It adds that source to
                // _disposableControls because it owns it. A source supplied by the caller is never
                // disposed here.
                this._bsOrganization = new BindingSource(typeof(Aspect<OrganisationData, OrganizationTemplate>), string.Empty);
                this._disposableControls.Add(this._bsOrganization);
            }
            else
            {
                this._bsOrganization = bsOrganization;
            }

            // For properly setup of the usercontrol when using the designer in visual studio, it's necessary to end the initialize method.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Prepare control containers.
                this.FillComboBoxes();

                // Prepare control data sources etc.
                this.CreateBindingSources();

                // The OrganizationUserControl is the parent of a whole new UI structure. Temporary turn off paint for the duration of prepare panel and
                // supplying binding sources.
                this.OverallSuspendLayout();

                // The grid is created between suspend and resume so that docking it into the panel
                // triggers no intermediate layout passes.
                this.CreateInternalHeatGainGroupGridList();

                this.OverallResumeLayout();

                // Creating Presenter
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                // The presenter is created last, after binding sources and the grid exist. In
                // design mode no presenter is created, so Presenter returns null there.
                base.Presenter = new NuoGui.Presenters.GuiComponents.OrganizationView.OrganizationPresenter(
                    this,
                    projectManager,
                    ServiceLocator.Container.Resolve<EventAggregator>(),
                    ServiceLocator.Container.Resolve<DomainModel.Library.UndoRedo.UndoRedoArea>());
            }
        }

        private NuoGui.Presenters.GuiComponents.OrganizationView.OrganizationPresenter Presenter
        {
            get
            {
                // The cast assumes the base presenter was set in the constructor to an
                // OrganizationPresenter.
                return (NuoGui.Presenters.GuiComponents.OrganizationView.OrganizationPresenter)base.Presenter;
            }
        }

        /// <summary>
        /// Gets whether template binding in effect (i.e. defaults used)
        /// </summary>
        private bool FollowTemplate
        {
            get
            {
                // Template defaults apply only in CreateFromTemplate mode. A missing current item
                // (Current is null) counts as following the template, just as an aspect that is
                // not overridden does. When this is true, UpdateAll disables the general, extended
                // general and internal heat gain group boxes.
                return (this.ComponentInputModeType == ComponentInputModeType.ModeB
                        && (this._bsOrganization.Current == null || ((Aspect<OrganisationData, OrganizationTemplate>)this._bsOrganization.Current).IsOverriden == false));
            }
        }

        /// <summary>
        /// Gets the ComponentInputModeType.
        /// </summary>
        public ComponentInputModeType ComponentInputModeType
        {
            get { return this.ComponentInputMode; }
        }

        /// <summary>
        /// Gets a reference to the internal heat gain group grid list view.
        /// </summary>
        public NuoGui.Presenters.GuiComponents.OrganizationView.IInternalHeatGainGroupGridListView InternalHeatGainGroupGridListView
        {
            get { return this._grdInternalHeatGainGroup; }
        }

        /// <summary>
        /// Sets items ihgPersonsLibraryItems to the IhgPersons Link to Persons finder.
        /// </summary>
        /// <param name="ihgPersonsLibraryItems">The IhgPersons library items.</param>
        public void SetIhgPersonsLibraryItems(IEnumerable<IhgPersons> ihgPersonsLibraryItems)
        {
            // Key and input mode are set before SetListItemsAndBinding, which binds against the
            // group source, that is, the currently selected heat gain group.
            this.lnk2PersonsLibrary.Key = "IhgPersons";
            this.lnk2PersonsLibrary.ComponentInputModeType = this.ComponentInputModeType;
            this.lnk2PersonsLibrary.SetListItemsAndBinding(ihgPersonsLibraryItems, this._bsOrganizationGroup, "IhgPersons");
        }

        /// <summary>
        /// Sets items ihgEquipmentLibraryItems to the IhgEquipment Link to Equipment finder.
        /// </summary>
        /// <param name="ihgEquipmentLibraryItems">The IhgEquipment library items.</param>
        public void SetIhgEquipmentLibraryItems(IEnumerable<IhgEquipment> ihgEquipmentLibraryItems)
        {
            this.lnk2EquipmentLibrary.Key = "IhgEquipment";
            this.lnk2EquipmentLibrary.ComponentInputModeType = this.ComponentInputModeType;
            this.lnk2EquipmentLibrary.SetListItemsAndBinding(ihgEquipmentLibraryItems, this._bsOrganizationGroup, "IhgEquipment");
        }

        /// <summary>
        /// Sets items ihgLightingLibraryItems to the IhgLighting Link to Lighting finder.
        /// </summary>
        /// <param name="ihgLightingLibraryItems">The IhgLighting library items.</param>
        public void SetIhgLightingLibraryItems(IEnumerable<IhgLighting> ihgLightingLibraryItems)
        {
            this.lnk2LightingLibrary.Key = "IhgLighting";
            this.lnk2LightingLibrary.ComponentInputModeType = this.ComponentInputModeType;
            this.lnk2LightingLibrary.SetListItemsAndBinding(ihgLightingLibraryItems, this._bsOrganizationGroup, "IhgLighting");
        }

        /// <summary>
        /// Sets items fractionScheduleLibraryItems to the UtilizationTimes Link to UtilizationTimes finder.
        /// </summary>
        /// <param name="fractionScheduleLibraryItems">The FractionSchedule library items.</param>
        public void SetFractionScheduleLibraryItems(IEnumerable<FractionSchedule> fractionScheduleLibraryItems)
        {
            // The link key differs from the bound property name, which is OccupancyPeriod. Both
            // must match their counterparts elsewhere.
            this.lnk2UtilizationTimesLibrary.Key = "TimeScheduleOrganisation";
            this.lnk2UtilizationTimesLibrary.ComponentInputModeType = this.ComponentInputModeType;
            this.lnk2UtilizationTimesLibrary.SetListItemsAndBinding(fractionScheduleLibraryItems, this._bsOrganizationGroup, "OccupancyPeriod");
        }

        /// <summary>
        /// Resumes the layout and performs layout logic after everything is prepared.
        /// </summary>
        public void EndInitView()
        {
           // The containers are composed before any Perform call, because each Perform pass reads
           // the dictionaries that the Compose methods rebuild.
           this.ComposeBindingControlContainer();
               this.ComposeVisibilityComponentControlContainer();
               this.ComposeVisibilityGroupBoxControlContainer();
               this.ComposeHighlightComponentControlContainer();

               this.PerformBindingControlContainer();
               // UpdateAll runs after bindings are performed, so that visibility and enabled state
               // reflect the bound current item. Highlighting comes last.
               this.UpdateAll();
                this.PerformHighlightComponentControlContainer();

                // This is called once directly, before the Resize subscription below, so that the
                // initial size is clamped as well.
                this.EgbInternalHeatGainResize(null, EventArgs.Empty);

            // Events are hooked only after bindings and visibility are in place, so row activation
            // cannot call UpdateAll on a half-built view.
            this.SubscribeToExternalEvents();
        }

        /// <summary>
        /// Beginning the optimized workflow in updating and refreshing the user interface. All update related calls will be initiated.
        /// <para>Rule 1: Remember to call "OverallResumeLayout".</para>
        /// <para>Rule 2: This method has Update functionality. Do not call update method from same module (e.g. this module).</para>
        /// </summary>
        public void UpdateOrganizationData()
        {
            // This must stay paired with OverallResumeLayout below. Visibility passes run before
            // the method-specific narrowing, for the reason given in
            // UpdateOrganizationDataRelatedControls.
            this.OverallSuspendLayout();

            this.PerformVisibilityComponentControlContainer();
            this.PerformVisibilityGroupBoxControlContainer();

            this.UpdateOrganizationDataRelatedControls();

            this.OverallResumeLayout();
        }

        /// <summary>
        /// Serves as the compose method for <see cref="BindingUserControl.BindingControlContainer"/> property.
        /// <para>
        /// An override of this method should compose the contents of the <see cref="BindingUserControl.BindingControlContainer"/> property.
        /// The <see cref="BindingUserControl.BindingControlContainer"/> property has a key-value pair structure. The key represents a BindingSource while the value
        /// is a BindingControlSet containing:
        /// <para>- The control together with the name of its property (string) to bind</para>
        /// <para>- The name of the corresponding property from an object that is used as the data source of the wrapped control (string)</para>
        /// </para>
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            this.BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>();

            // Name, Description and Colour belong to the organization itself and are bound only
            // outside template mode.
            if (this.ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                this.BindingControlContainer.Add(
                    this._bsOrganization,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(this.txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(this.txtDescription, PropertyNameValue, "Description"),
                        new BindingControlSet(this.colVisualisation, PropertyNameValue, "Colour")
                    });
            }

            this.BindingControlContainer.Add(
                this._bsOrganizationData,
                new List<BindingControlSet>
                {
                        new BindingControlSet(this.cmbUsageFunction, PropertyNameValue, "UsageFunction"),
                        new BindingControlSet(this.cmbTypeOfRoom, PropertyNameValue, "RoomType"),
                        new BindingControlSet(this.cmbOccupancyRate, PropertyNameValue, "OccupancyLevel"),
                        new BindingControlSet(this.cmbOccupancyRate1To2, PropertyNameValue, "OccupancyLevel1To2"),
                        new BindingControlSet(this.cmbOccupancyRate1To3, PropertyNameValue, "OccupancyLevel1To3"),
                        new BindingControlSet(this.cmbOccupancyRate1To4, PropertyNameValue, "OccupancyLevel1To4"),

                        new BindingControlSet(this.cmbUsageFunctionRetail, PropertyNameValue, "DetailedRetailFunction"),
                        new BindingControlSet(this.cmbUsageFunctionAssembly, PropertyNameValue, "DetailedAssemblyFunction"),
                        new BindingControlSet(this.cmbUsageFunctionDetention, PropertyNameValue, "DetailedDetentionFunction"),
                        new BindingControlSet(this.cmbUsageFunctionHealthCare, PropertyNameValue, "DetailedHealthCareFunction"),
                        new BindingControlSet(this.cmbUsageFunctionTemporaryAccommodation, PropertyNameValue, "DetailedTemporaryAccommodationFunction"),
                        new BindingControlSet(this.cmbUsageFunctionEducation, PropertyNameValue, "DetailedEducationFunction"),
                        new BindingControlSet(this.cmbUsageFunctionSports, PropertyNameValue, "DetailedSportsFunction"),
                        new BindingControlSet(this.cmbUsageFunctionIndustry, PropertyNameValue, "DetailedIndustryFunction"),

                        new BindingControlSet(this.chkRoomIsOutsideThermalEnvelope, PropertyNameChecked, "RoomIsOutsideThermalEnvelope"),
                        new BindingControlSet(this.chkRoomIsAccordingToIsso57, PropertyNameChecked, "RoomIsAccordingToIsso57")
                });

            this.BindingControlContainer.Add(
                this._bsOrganizationGroup,
                new List<BindingControlSet>
                {
                        new BindingControlSet(this.lblExtendedGeneralTypeValue, PropertyNameText, "IhgType"),
                });
        }

        /// <summary>
        /// Serves as the compose method for <see cref="BindingUserControl.VisibilityComponentControlContainer"/> property.
        /// <para>
        /// An override of this method should compose the contents of the <see cref="BindingUserControl.VisibilityComponentControlContainer"/> property.
        /// The <see cref="BindingUserControl.VisibilityComponentControlContainer"/> property has a key-value pair structure. The key represents a BindingSource while the value
        /// is a ComponentControlSet containing:
        /// <para>- A list of components which corresponds to particular Aspect of the BindingSource above</para>
        /// <para>- A list of controls which should be shown or hidden based on the components property in the BindingSource above</para>
        /// </para>
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            this.VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>();

            if (this.ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                this.VisibilityComponentControlContainer.Add(
                    this._bsOrganization,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { this.lblName, this.txtName }),
                        new ComponentControlSet("Description", new List<Control> { this.lblDescription, this.txtDescription }),
                        new ComponentControlSet("Colour", new List<Control> { this.lblVisualisation, this.colVisualisation }),
                    });
            }

            this.VisibilityComponentControlContainer.Add(
                this._bsOrganizationData,
                new List<ComponentControlSet>
                {
                            new ComponentControlSet("UsageFunction", new List<Control> { this.lblUtilizationFunction, this.cmbUsageFunction }),
                            new ComponentControlSet("RoomType", new List<Control> { this.lblTypeOfRoom, this.cmbTypeOfRoom }),
                            new ComponentControlSet("OccupancyLevel", new List<Control> { this.lblOccupancyRate, this.cmbOccupancyRate }),
                            new ComponentControlSet("OccupancyLevel1To2", new List<Control> { this.lblOccupancyRate1To2, this.cmbOccupancyRate1To2 }),
                            new ComponentControlSet("OccupancyLevel1To3", new List<Control> { this.lblOccupancyRate1To3, this.cmbOccupancyRate1To3 }),
                            new ComponentControlSet("OccupancyLevel1To4", new List<Control> { this.lblOccupancyRate1To4, this.cmbOccupancyRate1To4 }),

                            new ComponentControlSet("DetailedRetailFunction", new List<Control> { this.lblUsageFunctionRetail, this.cmbUsageFunctionRetail }),
                            new ComponentControlSet("DetailedAssemblyFunction", new List<Control> { this.lblUsageFunctionAssembly, this.cmbUsageFunctionAssembly }),
                            new ComponentControlSet("DetailedDetentionFunction", new List<Control> { this.lblUsageFunctionDetention, this.cmbUsageFunctionDetention }),
                            new ComponentControlSet("DetailedHealthCareFunction", new List<Control> { this.lblUsageFunctionHealthCare, this.cmbUsageFunctionHealthCare }),
                            new ComponentControlSet("DetailedTemporaryAccommodationFunction", new List<Control> { this.lblUsageFunctionTemporaryAccommodation, this.cmbUsageFunctionTemporaryAccommodation }),
                            new ComponentControlSet("DetailedEducationFunction", new List<Control> { this.lblUsageFunctionEducation, this.cmbUsageFunctionEducation }),
                            new ComponentControlSet("DetailedSportsFunction", new List<Control> { this.lblUsageFunctionSports, this.cmbUsageFunctionSports }),
                            new ComponentControlSet("DetailedIndustryFunction", new List<Control> { this.lblUsageFunctionIndustry, this.cmbUsageFunctionIndustry }),

                            new ComponentControlSet("RoomIsOutsideThermalEnvelope", new List<Control> { this.chkRoomIsOutsideThermalEnvelope }),
                            new ComponentControlSet("RoomIsAccordingToIsso57", new List<Control> { this.chkRoomIsAccordingToIsso57 }),
                });

            this.VisibilityComponentControlContainer.Add(
                this._bsOrganizationIhg,
                new List<ComponentControlSet>
                {
                            new ComponentControlSet("Groups", new List<Control> { this.pnlInternalHeatGain }),
                });

            this.VisibilityComponentControlContainer.Add(
                this._bsOrganizationGroup,
                new List<ComponentControlSet>
                {
                            new ComponentControlSet("IhgType", new List<Control> { this.lblExtendedGeneralType, this.lblExtendedGeneralTypeValue }),
                            new ComponentControlSet("IhgPersons", new List<Control> { this.lblExtendedPersonsLibrary, this.lnk2PersonsLibrary }),
                            new ComponentControlSet("IhgEquipment", new List<Control> { this.lblExtendedEquipmentLibrary, this.lnk2EquipmentLibrary }),
                            new ComponentControlSet("IhgLighting", new List<Control> { this.lblExtendedLightingLibrary, this.lnk2LightingLibrary }),
                            new ComponentControlSet("OccupancyPeriod", new List<Control> { this.lblExtendedUtilizationTimesInput, this.lnk2UtilizationTimesLibrary }),
                });
        }

        /// <summary>
        /// Serves as the compose method for <see cref="BindingUserControl.VisibilityGroupBoxControlContainer"/> property.
        /// <para>
        /// An override of this method should compose the contents of the <see cref="BindingUserControl.VisibilityGroupBoxControlContainer"/> property
        /// which is a <see cref="System.Collections.Generic.List&lt;Control&gt;"/> holding instances of <see cref="Infragistics.Win.Misc.UltraExpandableGroupBox"/>
        /// which the visibility should be controlled based on the visibility of their child controls.
        /// </para>
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // These group boxes are shown or hidden according to whether any of their child
            // controls are visible.
            this.VisibilityGroupBoxControlContainer = new List<Control> { this.egbExtendedGeneral, this.egbInternalHeatGain, this.egbGeneral, this.egbDescription };
        }

        /// <summary>
        /// Serves as the compose method for <see cref="BindingUserControl.HighlightComponentControlContainer"/> property.
        /// <para>
        /// An override of this method should compose the contents of the <see cref="BindingUserControl.HighlightComponentControlContainer"/> property.
        /// The <see cref="BindingUserControl.HighlightComponentControlContainer"/> property has a key-value pair structure. The key represents a BindingSource while the value
        /// is a ComponentControlSet containing:
        /// <para>- A list of components which corresponds to particular Aspect of the BindingSource above</para>
        /// <para>- A list of controls which should be highlighted based on the components property in the BindingSource above</para>
        /// </para>
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            this.HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>();

            if (this.ComponentInputModeType != ComponentInputModeType.ModeB)
            {
                this.HighlightComponentControlContainer.Add(
                    this._bsOrganization,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { this.lblName }),
                        new ComponentControlSet("Description", new List<Control> { this.lblDescription }),
                        new ComponentControlSet("Colour", new List<Control> { this.lblVisualisation }),
                    });
            }

            this.HighlightComponentControlContainer.Add(
                this._bsOrganizationData,
                new List<ComponentControlSet>
                {
                            new ComponentControlSet("UsageFunction", new List<Control> { this.lblUtilizationFunction }),
                            new ComponentControlSet("RoomType", new List<Control> { this.lblTypeOfRoom }),
                            new ComponentControlSet("OccupancyLevel", new List<Control> { this.lblOccupancyRate }),
                            new ComponentControlSet("OccupancyLevel1To2", new List<Control> { this.lblOccupancyRate1To2 }),
                            new ComponentControlSet("OccupancyLevel1To3", new List<Control> { this.lblOccupancyRate1To3 }),
                            new ComponentControlSet("OccupancyLevel1To4", new List<Control> { this.lblOccupancyRate1To4 }),

                            new ComponentControlSet("DetailedRetailFunction", new List<Control> { this.lblUsageFunctionRetail }),
                            new ComponentControlSet("DetailedAssemblyFunction", new List<Control> { this.lblUsageFunctionAssembly }),
                            new ComponentControlSet("DetailedDetentionFunction", new List<Control> { this.lblUsageFunctionDetention }),
                            new ComponentControlSet("DetailedHealthCareFunction", new List<Control> { this.lblUsageFunctionHealthCare }),
                            new ComponentControlSet("DetailedTemporaryAccommodationFunction", new List<Control> { this.lblUsageFunctionTemporaryAccommodation }),
                            new ComponentControlSet("DetailedEducationFunction", new List<Control> { this.lblUsageFunctionEducation }),
                            new ComponentControlSet("DetailedSportsFunction", new List<Control> { this.lblUsageFunctionSports }),
                            new ComponentControlSet("DetailedIndustryFunction", new List<Control> { this.lblUsageFunctionIndustry }),
                            new ComponentControlSet("RoomIsOutsideThermalEnvelope", new List<Control> { this.chkRoomIsOutsideThermalEnvelope }),
                            new ComponentControlSet("RoomIsAccordingToIsso57", new List<Control> { this.chkRoomIsAccordingToIsso57 }),
                });

            this.HighlightComponentControlContainer.Add(
                this._bsOrganizationGroup,
                new List<ComponentControlSet>
                {
                            new ComponentControlSet("IhgType", new List<Control> { this.lblExtendedGeneralType }),
                            new ComponentControlSet("IhgPersons", new List<Control> { this.lblExtendedPersonsLibrary }),
                            new ComponentControlSet("IhgEquipment", new List<Control> { this.lblExtendedEquipmentLibrary }),
                            new ComponentControlSet("IhgLighting", new List<Control> { this.lblExtendedLightingLibrary }),
                            new ComponentControlSet("OccupancyPeriod", new List<Control> { this.lblExtendedUtilizationTimesInput }),
                });
        }

        #region Overriden Methods
        /// <summary>
        /// Refreshes all controls on gui.
        /// </summary>
        public override void UpdateAll()
        {
            this.OverallSuspendLayout();
                this.PerformVisibilityComponentControlContainer();
                this.PerformVisibilityGroupBoxControlContainer();
                this.UpdateOrganizationDataRelatedControls();
                // In template mode the description group is always hidden. In that mode no Name,
                // Description or Colour bindings, visibility or highlight entries are composed
                // either.
                this.egbDescription.Visible = this.egbDescription.Visible && (this.ComponentInputModeType != ComponentInputModeType.ModeB);

            var followTemplate = this.FollowTemplate;
            this.egbExtendedGeneral.Enabled = !followTemplate;
            this.egbGeneral.Enabled = !followTemplate;
            this.egbInternalHeatGain.Enabled = !followTemplate;
            this.OverallResumeLayout();

            // The grid is refreshed after layout resumes. It is not part of the suspended block.
            this._grdInternalHeatGainGroup.UpdateAll();
        }
        #endregion

        /// <summary>
        /// Updates the controls related to the organization data aspect.
        /// </summary>
        private void UpdateOrganizationDataRelatedControls()
        {
            var heatLossCalculationMethod = this.Presenter.HeatLossCalculationMethod;
            var heatLossCalculationDetail = this.Presenter.HeatLossCalculationDetail;

            var isPostNen2916 = heatLossCalculationMethod != HeatLossCalculationMethod.Method2012;
            // These lines AND the method check into the visibility that
            // PerformVisibilityComponentControlContainer has just set, so they can only hide a
            // control and never show one. They depend on running after that pass. If they ran
            // before it, the component-based pass would overwrite them.
            this.lblOccupancyRate.Visible = this.lblOccupancyRate.Visible & isPostNen2916;
            this.lblOccupancyRate1To2.Visible = this.lblOccupancyRate1To2.Visible & isPostNen2916;
            this.lblOccupancyRate1To3.Visible = this.lblOccupancyRate1To3.Visible & isPostNen2916;
            this.lblOccupancyRate1To4.Visible = this.lblOccupancyRate1To4.Visible & isPostNen2916;
            this.cmbOccupancyRate.Visible = this.cmbOccupancyRate.Visible & isPostNen2916;
            this.cmbOccupancyRate1To2.Visible = this.cmbOccupancyRate1To2.Visible & isPostNen2916;
            this.cmbOccupancyRate1To3.Visible = this.cmbOccupancyRate1To3.Visible & isPostNen2916;
            this.cmbOccupancyRate1To4.Visible = this.cmbOccupancyRate1To4.Visible & isPostNen2916;

            // The thermal envelope option is the reverse of the occupancy fields: it stays visible
            // only for the Method2012 method.
            this.chkRoomIsOutsideThermalEnvelope.Visible = this.chkRoomIsOutsideThermalEnvelope.Visible && !isPostNen2916;

            var pluginModuleInfoContainer = this.PluginModuleInfoContainer;
            // When this is false (Library mode, or the heat loss module not licensed and active), the
            // checkbox keeps whatever visibility the component pass gave it. When it is true,
            // visibility is set outright and no longer depends on that pass.
            var roomIsAccordingToIsso57NetBalance = !(this.ComponentInputModeType == ComponentInputModeType.Library)
                                                    & pluginModuleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.HeatLossCalculation);
            if (roomIsAccordingToIsso57NetBalance)
            {
                var isPostIsso51 = heatLossCalculationMethod == HeatLossCalculationMethod.Method2012;
                var isModeFull = heatLossCalculationDetail == HeatLossCalculationDetail.RoomLevel;
                // This assigns rather than ANDs, so a licensed Isso57 module can show the checkbox
                // even if the component pass hid it. It requires the Method2012 method and RoomLevel
                // detail.
                this.chkRoomIsAccordingToIsso57.Visible = isPostIsso51 && isModeFull;
            }
        }

        private PluginModuleInfoContainer PluginModuleInfoContainer
        {
            // This is resolved from the container on every access rather than cached.
            get { return ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(); }
        }

        public void SetOrganization(Aspect<OrganisationData, NuoGui.DomainModel.ProjectModel.OrganisationModel.OrganizationTemplate> organization)
        {
            // Setting the data source repositions the whole derived binding chain and the grid
            // bound to it.
            this._bsOrganization.DataSource = organization;
        }

        /// <summary>
        /// Fills the combo boxes.
        /// </summary>
        private void FillComboBoxes()
        {
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunction, typeof(UsageFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionRetail, typeof(DetailedRetailFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionAssembly, typeof(DetailedAssemblyFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionDetention, typeof(DetailedDetentionFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionHealthCare, typeof(DetailedHealthCareFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionTemporaryAccommodation, typeof(DetailedTemporaryAccommodationFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionEducation, typeof(DetailedEducationFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionSports, typeof(DetailedSportsFunction));
            ControlsHelper.BindLocalizedEnum(this.cmbUsageFunctionIndustry, typeof(DetailedIndustryFunction));

            ControlsHelper.BindLocalizedEnum(this.cmbTypeOfRoom, typeof(RoomType));

            ControlsHelper.BindLocalizedEnum(this.cmbOccupancyRate, typeof(OccupancyLevel));
            ControlsHelper.BindLocalizedEnum(this.cmbOccupancyRate1To2, typeof(OccupancyLevel1To2));
            ControlsHelper.BindLocalizedEnum(this.cmbOccupancyRate1To3, typeof(OccupancyLevel1To3));
            ControlsHelper.BindLocalizedEnum(this.cmbOccupancyRate1To4, typeof(OccupancyLevel1To4));
        }

        /// <summary>
        /// Creates some extra binding sources that are based on the supplied organization.
        /// </summary>
        private void CreateBindingSources()
        {
            // This binding source chain is Data (or ActualData in template mode), then
            // OrganisationIhg, then Groups. Each source is a child of the previous one, so they
            // must be created in this order. Positioning the organization source moves all three.
            this._bsOrganizationData = new ChildBindingSource(
                this._bsOrganization,
                this.ComponentInputModeType == ComponentInputModeType.ModeB ? "ActualData" : "Data");
            this._disposableControls.Add(this._bsOrganizationData);

            this._bsOrganizationIhg = new ChildBindingSource(this._bsOrganizationData, "OrganisationIhg");
            this._disposableControls.Add(this._bsOrganizationIhg);

            this._bsOrganizationGroup = new ChildBindingSource(this._bsOrganizationIhg, "Groups");
            this._disposableControls.Add(this._bsOrganizationGroup);
        }

        /// <summary>
        /// Creates the internal heat gain group grid list which is situated at bottom internal heat gain group group box on the left side of the splitter and leaves it ready for showing. 
        /// </summary>
        private void CreateInternalHeatGainGroupGridList()
        {
            // The grid receives the Ihg source in its constructor and the group source as its data
            // source. Row activation is synced back through
            // GrdInternalHeatGainGroupAfterRowActivateRequested.
            this._grdInternalHeatGainGroup = new InternalHeatGainGroupGridListUserControl(this._bsOrganizationIhg);
            this._disposableControls.Add(this._grdInternalHeatGainGroup);

            this.pnlInternalHeatGainGroupGridList.ClientArea.Controls.Add(this._grdInternalHeatGainGroup);
            this._grdInternalHeatGainGroup.Dock = DockStyle.Fill;

            this._grdInternalHeatGainGroup.SetDataSource(this._bsOrganizationGroup);
        }

        /// <summary>
        /// Grid list IHG group handler that moves the group binding source to the activated row and refreshes the view.
        /// </summary>
        private void GrdInternalHeatGainGroupAfterRowActivateRequested(object sender, EventArgs e)
        {
            // The Contains check stops the group position from being set to -1 when the grid's
            // current row (possibly null) is not in the group source. The view is refreshed either
            // way.
            if (this._bsOrganizationGroup.Contains(this._grdInternalHeatGainGroup.BindingSource.Current))
            {
                this._bsOrganizationGroup.Position = this._bsOrganizationGroup.IndexOf(this._grdInternalHeatGainGroup.BindingSource.Current);
            }

            this.UpdateAll();
        }

        /// <summary>
        /// Expandable group internal heat gain size can't be reduce below a threshold value.
        ///     When the control is resized (due to the resizing of a TableLayoutPanel) the instance height is checked.
        /// </summary>
        private void EgbInternalHeatGainResize(object sender, EventArgs e)
        {
            // The internal heat gain group box is clamped to at least 50 pixels high. Smaller
            // heights, including zero or negative, are raised to 50.
            if (this.egbInternalHeatGain.Height < MinimumInternalHeatGainGroupGridListHeight)
            {
                this.egbInternalHeatGain.Height = MinimumInternalHeatGainGroupGridListHeight;
            }
        }

        private void SubscribeToExternalEvents()
        {
            this._grdInternalHeatGainGroup.AfterRowActivateRequested += this.GrdInternalHeatGainGroupAfterRowActivateRequested;

            this.egbInternalHeatGain.Resize += this.EgbInternalHeatGainResize;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // The grid only exists outside design mode, so Dispose can reach this point with a
            // null grid.
            if (this._grdInternalHeatGainGroup != null)
            {
                this._grdInternalHeatGainGroup.AfterRowActivateRequested -= this.GrdInternalHeatGainGroupAfterRowActivateRequested;
            }

            this.egbInternalHeatGain.Resize -= this.EgbInternalHeatGainResize;
        }
    }
}
