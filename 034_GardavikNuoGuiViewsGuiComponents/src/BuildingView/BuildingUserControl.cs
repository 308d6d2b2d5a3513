/*
 * Builds the editing view for a building: text, numeric and combo editors for name, description,
 * address, size and classification, plus two tabs that each host a template container for building
 * requirements or building control data. The constructor must run InitializeComponent first, then
 * hooks the two check box handlers, makes sure the components container exists, creates and docks
 * both template containers into their tabs and, outside design mode, resolves services to create
 * the BuildingViewPresenter. Init and DeInit form a lifecycle pair: Init fills the enum combos
 * before CreateControlGroups and SetBindings, and DeInit tears down the base, both containers and
 * then calls SetBuilding(null). The two container fields are the shared state, read again by the
 * tab change handler and by DeInit.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Views.GuiComponents.BuildingRequirementsView;
using Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingView
{
    public partial class BuildingUserControl : Gardavik.NuoGui.Views.Library.BaseClasses.ViewComponentBase, IBuildingView, Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewComponentBase, Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewBindableBase, Gardavik.NuoGui.Presenters.Library.BaseClasses.IViewBase
    {
        private const string BuildingRequirementsKey = "Building requirements";
        private const string BuildingControlKey = "Building control";
        /// <summary>
        /// Created in the constructor by AddTemplateContainerBuildingRequirements, so it is
        /// non-null once construction ends; the tab change handler and DeInit use it without a null
        /// check.
        /// </summary>
        private TemplateContainerUserControl<BuildingRequirementsData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate> _templateContainerBuildingRequirements;
        /// <summary>
        /// Created in the constructor by AddTemplateContainerBuildingControl; like the requirements
        /// container, the tab change handler and DeInit use it without a null check.
        /// </summary>
        private TemplateContainerUserControl<BuildingControlData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate> _templateContainerBuildingControl;
        /// <summary>
        /// May be left null by InitializeComponent; the constructor creates it if needed because
        /// both template containers are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        protected Infragistics.Win.Misc.UltraLabel lblTitle;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private TableLayoutPanel tblDescription;
        private Infragistics.Win.Misc.UltraLabel lblAddress;
        private Infragistics.Win.Misc.UltraLabel lblAddressZipcodeCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressZipcode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressNumberAddition;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressCity;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDescription;
        private Infragistics.Win.Misc.UltraLabel lblAddressProvince;
        private Infragistics.Win.Misc.UltraLabel lblAddressCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressProvince;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressCountry;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAddressNumber;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedBuildingDimensions;
        private Infragistics.Win.Misc.UltraLabel lblLocation;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneTopFloorHeight;
        private Infragistics.Win.Misc.UltraLabel lblTopFloorHeightUnit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtLocation;
        private Infragistics.Win.Misc.UltraLabel lblNr;
        private Infragistics.Win.Misc.UltraLabel lblSup;
        private Infragistics.Win.Misc.UltraLabel lblTopFloorHeight;
        private Infragistics.Win.Misc.UltraLabel lblBuildingHeight;
        private Infragistics.Win.Misc.UltraLabel lblBuildingHeightUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingHeight;
        private HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraLabel lblBuildingWidth;
        private Infragistics.Win.Misc.UltraLabel lblBuildingLength;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingWidth;
        private Infragistics.Win.Misc.UltraLabel lblBuildingWidthUnit;
        private Infragistics.Win.Misc.UltraLabel lblBuildingLengthUnit;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbAddress;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpAddress;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblAddress;
        private Infragistics.Win.Misc.UltraLabel lblBuildingId;
        private Infragistics.Win.Misc.UltraLabel lblResidenceId;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbBuildingSize;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpBuildingSize;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblBuildingSize;
        private LinkLabel lnkBagWeb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBuildingId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtResidenceId;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbSignOutProtocol;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpSignOutProtocol;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblSignOutProtocol;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneYearOfRenovation;
        private Infragistics.Win.Misc.UltraLabel lblClassificationCode;
        private Infragistics.Win.Misc.UltraLabel lblYearOfBuilding;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneYearOfBuilding;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasRenovation;
        private Infragistics.Win.Misc.UltraLabel lblOwnership;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasPublicFunction;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbOwnership;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingLength;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClassificationCode;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingPerimeter;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneGrossBuildingPerimeter;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingPerimeterUnit;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingGroundArea;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneGrossBuildingGroundArea;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingGroundAreaUnit;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingVolume;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneGrossBuildingVolume;
        private Infragistics.Win.Misc.UltraLabel lblGrossBuildingVolumeUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAverageRc;
        private Infragistics.Win.Misc.UltraLabel lblAverageRc;
        private Infragistics.Win.Misc.UltraLabel lblAverageRcUnit;
        private Infragistics.Win.Misc.UltraLabel lblBuildingUsageArea;
        private Infragistics.Win.Misc.UltraLabel lblBuildingHabitableSpaceArea;
        private Infragistics.Win.Misc.UltraLabel lblBuildingNumberOfFloors;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingUsageArea;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingHabitableSpaceArea;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBuildingNumberOfFloors;
        private Infragistics.Win.Misc.UltraLabel lblBuildingUsageAreaUnit;
        private Infragistics.Win.Misc.UltraLabel lblBuildingHabitableSpaceAreaUnit;

        /// <summary>
        /// Resolved from the service locator on every read rather than cached, so each access
        /// returns whatever the container currently supplies.
        /// </summary>
        private static ApplicationSettings ApplicationSettings
        {
            get
            {
                return ServiceLocator.Container.Resolve<ApplicationSettings>();
            }
        }

        /// <summary>
        /// The base receives a null BindingSource. InitializeComponent must come first: the
        /// handlers below, the tab lookups and the help provider all use controls it creates.
        /// </summary>
        public BuildingUserControl(ComponentInputModeType inputMode)
          : base(inputMode, (BindingSource)null)
        {
            this.InitializeComponent();
            this.chkHasRenovation.CheckedChanged += new EventHandler(this.ChkHasRenovationOnCheckedChanged);
            this.chkHasUserDefinedBuildingDimensions.CheckedChanged += new EventHandler(this.ChkHasUserDefinedBuildingDimensionsOnCheckedChanged);
            // Both Add methods call components.Add, which would throw a NullReferenceException on
            // a null container.
            if (this.components == null)
            {
                this.components = new System.ComponentModel.Container();
            }
            this.AddTemplateContainerBuildingRequirements();
            this.AddTemplateContainerBuildingControl();
            // In design mode no services are resolved and no presenter is created, so the designer
            // can host the control without a configured service container.
            if (!OperationInfoBase.IsInDesignMode)
            {
                IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                PluginModuleInfoContainer moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                LicenseProvider licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                ModuleHostProvider hostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
                base.ViewPresenter = new BuildingViewPresenter(this, projectManager, moduleInfoContainer, licenseProvider, hostProvider);
            }
            // Set last, after the presenter exists, from the localized resource text.
            this.Title = BuildingUserControlResources.Building;
        }

        /// <summary>
        /// The renovation year editor is shown only while the box is checked and is always
        /// re-enabled, whatever state it had before; UpdateControls then runs after every toggle.
        /// </summary>
        private void ChkHasRenovationOnCheckedChanged(object sender, EventArgs e)
        {
            this.uneYearOfRenovation.Visible = this.chkHasRenovation.Checked;
            this.uneYearOfRenovation.Enabled = true;
            this.UpdateControls();
        }

        /// <summary>
        /// Toggles the seven size editors together; for example, unchecking the box disables
        /// length, width, height, top floor height, perimeter, ground area and volume at once,
        /// while their values stay as they are.
        /// </summary>
        private void ChkHasUserDefinedBuildingDimensionsOnCheckedChanged(object sender, EventArgs e)
        {
            bool flag = this.chkHasUserDefinedBuildingDimensions.Checked;
            this.uneBuildingLength.Enabled = flag;
            this.uneBuildingWidth.Enabled = flag;
            this.uneBuildingHeight.Enabled = flag;
            this.uneTopFloorHeight.Enabled = flag;
            this.uneGrossBuildingPerimeter.Enabled = flag;
            this.uneGrossBuildingGroundArea.Enabled = flag;
            this.uneGrossBuildingVolume.Enabled = flag;
        }

        private void AddTemplateContainerBuildingRequirements()
        {
            // The container gets the aspect type for requirements data and template, plus a fresh
            // BuildingRequirementsUserControl in Template input mode as the view it hosts.
            this._templateContainerBuildingRequirements = new TemplateContainerUserControl<BuildingRequirementsData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate>(typeof(Aspect<BuildingRequirementsData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsTemplate>), new BuildingRequirementsUserControl(ComponentInputModeType.Template));
            // A Container disposes the components it holds when it is disposed itself, so the
            // template container shares this control's component lifetime.
            this.components.Add(this._templateContainerBuildingRequirements);
            // The tab is found by its key string, which must match the key of a tab set up in
            // InitializeComponent.
            this.ultraTabControl1.Tabs["Building requirements"].TabPage.Controls.Add(this._templateContainerBuildingRequirements);
            this._templateContainerBuildingRequirements.Dock = DockStyle.Fill;
            // Pressing F1 on the container opens the topic named by this resource keyword.
            this.helpProvider1.SetHelpKeyword(this._templateContainerBuildingRequirements, Gardavik.NuoGui.Views.GuiComponents.Properties.Resources.BuildingUserControl_TemplateContainerBuildingRequirements_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this._templateContainerBuildingRequirements, HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this._templateContainerBuildingRequirements, true);
        }

        private void AddTemplateContainerBuildingControl()
        {
            // Same setup as the requirements container, but for building control data and
            // template, hosting a BuildingControlUserControl in Template mode.
            this._templateContainerBuildingControl = new TemplateContainerUserControl<BuildingControlData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate>(typeof(Aspect<BuildingControlData, Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlTemplate>), new BuildingControlUserControl(ComponentInputModeType.Template));
            this.components.Add(this._templateContainerBuildingControl);
            // Looked up by key like the requirements tab; the key must match a tab created by
            // InitializeComponent.
            this.ultraTabControl1.Tabs["Building control"].TabPage.Controls.Add(this._templateContainerBuildingControl);
            this._templateContainerBuildingControl.Dock = DockStyle.Fill;
            // Help is wired the same way as for the requirements container, with its own keyword
            // resource.
            this.helpProvider1.SetHelpKeyword(this._templateContainerBuildingControl, Gardavik.NuoGui.Views.GuiComponents.Properties.Resources.BuildingUserControl_TemplateContainerBuildingControl_HelpKeyword);
            this.helpProvider1.SetHelpNavigator(this._templateContainerBuildingControl, HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this._templateContainerBuildingControl, true);
        }
        /// <summary>
        /// HasFlag only tests that Control is among the modifiers, so Ctrl+Shift+A also selects
        /// all; setting Handled stops the key being processed further.
        /// </summary>
        private void TxtDescriptionKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.A)
            {
                this.txtDescription.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any tab change refreshes both embedded views, whichever tab was left or entered.
        /// </summary>
        private void UltraTabControl1SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            this._templateContainerBuildingRequirements.UserControl.UpdateView();
            this._templateContainerBuildingControl.UserControl.UpdateView();
        }

        /// <summary>
        /// Any exception raised by VisitLink is caught and reported with a localized message box
        /// owned by this control, so a failed link never escapes the click handler.
        /// </summary>
        private void LnkBagWebLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.VisitLink();
            }
            catch (Exception)
            {
                MessageBox.Show(this, BuildingUserControlResources.OpeningLinkFailed);
            }
        }

        /// <summary>
        /// base.Init runs first; the combos are filled before SetBindings, so they already hold
        /// their enum items when the bindings are set.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.InitializeControls();
            this.CreateControlGroups();
            this.SetBindings();
        }

        /// <summary>
        /// The base is torn down before the two embedded containers, which are cast to ViewBase to
        /// reach their DeInit.
        /// </summary>
        public override void DeInit()
        {
            base.DeInit();
            ((Gardavik.NuoGui.Views.Library.BaseClasses.ViewBase)this._templateContainerBuildingRequirements).DeInit();
            ((Gardavik.NuoGui.Views.Library.BaseClasses.ViewBase)this._templateContainerBuildingControl).DeInit();
            // Called with null only after both containers have been deinitialized.
            this.SetBuilding(null);
        }

        /// <summary>
        /// Fills each combo with the localized values of its enum type; Init calls this before
        /// SetBindings.
        /// </summary>
        private void InitializeControls()
        {
            ControlsHelper.BindLocalizedEnum(this.cmbOwnership, typeof(BuildingOwnership));
            ControlsHelper.BindLocalizedEnum(this.cmbAverageRc, typeof(AverageRcBuilding));
        }
    }
}
