namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Link;
    using Gardavik.NuoGui.Views.Library.BaseClasses;
    using Gardavik.NuoGui.Views.Library.CardinalDirection;
    using Gardavik.NuoGui.Views.Library.Inputlevel;
    using Gardavik.NuoGui.Views.Library.InheritedControls;

    /// <summary>
    /// User control for the building architecture.
    /// </summary>
    public partial class ArchitecturalUserControl : ViewComponentBase, IArchitecturalView
    {
        #region Instance Variables
        private IContainer components;
        private CardinalDirectionUserControl dirPanelsTurnOrientationsOneEighth;
        private InputlevelUserControl lvlPanelsInput;

        private TableLayoutPanelExtended tableLayoutPanel1;
        private UltraExpandableGroupBox egbInsideWalls;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanelExtended tblInsideWalls;
        private UltraLabel lblInsideWallsConstructionBetweenBuildings;
        private UltraLabel lblInsideWallsConstructionBetweenZones;
        private UltraLabel lblInsideWallsConstructionBetweenHabitableRooms;
        private UltraLabel lblInsideWallsConstructionBetweenHabitableAndCirculationRoom;
        private UltraLabel lblStructuralMembersOfTheThermicEnvelope;
        private UltraLabel lblStructuralMembersInsideTheThermicEnvelope;
        private UltraExpandableGroupBox egbDoors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private TableLayoutPanelExtended tblDoors;
        private CardinalDirectionUserControl dirDoorsTurnOrientationsOneEighth;
        private InputlevelUserControl lvlDoorsInput;
        private UltraLabel lblDoorsInput;
        private UltraLabel lblDoorsNorth;
        private UltraLabel lblDoorsEast;
        private UltraLabel lblDoorsAllOrientations;
        private UltraCheckEditor chkDoorsTurnOrientationsOneEighth;
        private UltraLabel lblDoorsSouth;
        private UltraLabel lblDoorsWest;

        private UltraExpandableGroupBox egbFenestration;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private TableLayoutPanelExtended tblGlazing;
        private CardinalDirectionUserControl dirGlazingTurnOrientationsOneEighth;
        private InputlevelUserControl lvlGlazingInput;
        private UltraLabel lblGlazingInput;
        private UltraLabel lblGlazingNorth;
        private UltraLabel lblGlazingEast;
        private UltraLabel lblGlazingAllOrientations;
        private UltraCheckEditor chkGlazingTurnOrientationsOneEighth;
        private UltraLabel lblGlazingSouth;
        private UltraLabel lblGlazingWest;
        private UltraExpandableGroupBox egbPanels;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private TableLayoutPanelExtended tblPanels;
        
        private UltraLabel lblPanelsInput;
        private UltraLabel lblPanelsNorth;
        private UltraLabel lblPanelsEast;
        private UltraLabel lblPanelsAllOrientations;
        private UltraCheckEditor chkPanelsTurnOrientationsOneEighth;
        private UltraLabel lblPanelsSouth;
        private UltraLabel lblPanelsWest;

        private UltraExpandableGroupBox egbFacades;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private TableLayoutPanelExtended tblFacades;
        private CardinalDirectionUserControl dirFacadesTurnOrientationsOneEighth;
        private InputlevelUserControl lvlFacadesInput;
        private UltraLabel lblFacadesInput;
        private UltraLabel lblFacadesNorth;
        private UltraLabel lblFacadesEast;
        private UltraLabel lblFacadesAllOrientations;
        private UltraCheckEditor chkFacadesTurnOrientationsOneEighth;
        private UltraLabel lblFacadesSouth;
        private UltraLabel lblFacadesWest;
        private UltraExpandableGroupBox egbFloorsAndRoofs;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended tblFloors;
        private UltraLabel lblFloors;
        private UltraLabel lblFlatRoofs;
        private UltraLabel lblSlopingRoofs;
        private UltraExpandableGroupBox egbIntermediateFloors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tblIntermediateFloors;
        private UltraLabel lblIntermediateFloors;
        private UltraLabel lblInsideWallsConstructionBetweenCirculationRooms;
        private UltraLabel lblInsideWallsConstructionBetweenOtherRooms;
        private UltraExpandableGroupBox egbInsideDoors;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended tblInsideDoors;
        private UltraLabel lblInsideDoorsConstructionBetweenHabitableRooms;
        private UltraLabel lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom;
        private UltraLabel lblInsideDoorsConstructionBetweenCirculationRooms;
        private UltraLabel lblInsideDoorsConstructionBetweenOtherRooms;
        private UltraExpandableGroupBox egbInsidePanels;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tblInsidePanels;
        private UltraLabel lblInsidePanelsConstructionBetweenHabitableRooms;
        private UltraLabel lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom;
        private UltraLabel lblInsidePanelsConstructionBetweenCirculationRooms;
        private UltraLabel lblInsidePanelsConstructionBetweenOtherRooms;
        private UltraExpandableGroupBox egbInsideGlazing;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
        private TableLayoutPanelExtended tblInsideGlazing;
        private UltraLabel lblInsidePanelsConstructionBetweenBuildings;
        private UltraLabel lblInsideDoorsConstructionBetweenBuildings;
        private UltraLabel lblInsideGlazingInput;
        private InputlevelUserControl lvlInsideWallsInput;
        private UltraLabel lblInsideWallsInput;
        private InputlevelUserControl lvlInsidePanelsInput;
        private UltraLabel lblInsidePanelsInput;
        private InputlevelUserControl lvlInsideDoorsInput;
        private UltraLabel lblInsideDoorsInput;
        private InputlevelUserControl lvlInsideGlazingInput;
        private UltraLabel lblInsideGlazingConstruction;
        private UltraLabel lblInsideWallsConstruction;
        private UltraLabel lblInsidePanelsConstruction;
        private UltraLabel lblInsideDoorsConstruction;
        private UltraLabel lblInsideGlazingConstructionBetweenBuildings;
        private UltraLabel lblInsideGlazingConstructionBetweenHabitableRooms;
        private UltraLabel lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom;
        private UltraLabel lblInsideGlazingConstructionBetweenCirculationRooms;
        private UltraLabel lblInsideGlazingConstructionBetweenOtherRooms;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
        private TableLayoutPanelExtended tableLayoutPanel2;
        private UltraLabel lblName;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraTextEditor txtName;

        private HelpProvider helpProvider1;
        private Link2ViewUserControl lnk2IntermediateFloors;
        private Link2ViewUserControl lnk2ConstructionFloors;
        private Link2ViewUserControl lnk2ConstructionFlatRoofs;
        private Link2ViewUserControl lnk2ConstructionSlopingRoofs;
        private Link2ViewUserControl lnk2FacadesAllOrientations;
        private Link2ViewUserControl lnk2FacadesNorth;
        private Link2ViewUserControl lnk2FacadesEast;
        private Link2ViewUserControl lnk2FacadesSouth;
        private Link2ViewUserControl lnk2FacadesWest;
        private Link2ViewUserControl lnk2InsideWallsConstruction;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenBuildings;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenZones;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenHabitableRooms;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenCirculationRooms;
        private Link2ViewUserControl lnk2InsideWallsConstructionBetweenOtherRooms;
        private Link2ViewUserControl lnk2PanelsAllOrientations;
        private Link2ViewUserControl lnk2PanelsNorth;
        private Link2ViewUserControl lnk2PanelsEast;
        private Link2ViewUserControl lnk2PanelsSouth;
        private Link2ViewUserControl lnk2PanelsWest;
        private Link2ViewUserControl lnk2InsidePanelsConstructionBetweenBuildings;
        private Link2ViewUserControl lnk2InsidePanelsConstructionBetweenHabitableRooms;
        private Link2ViewUserControl lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom;
        private Link2ViewUserControl lnk2InsidePanelsConstructionBetweenCirculationRooms;
        private Link2ViewUserControl lnk2InsidePanelsConstructionBetweenOtherRooms;
        private Link2ViewUserControl lnk2InsidePanelsConstruction;
        private Link2ViewUserControl lnk2GlazingAllOrientation;
        private Link2ViewUserControl lnk2GlazingNorth;
        private Link2ViewUserControl lnk2GlazingEast;
        private Link2ViewUserControl lnk2GlazingSouth;
        private Link2ViewUserControl lnk2GlazingWest;
        private Link2ViewUserControl lnk2InsideGlazingConstruction;
        private Link2ViewUserControl lnk2InsideGlazingConstructionBetweenBuildings;
        private Link2ViewUserControl lnk2InsideGlazingConstructionBetweenHabitableRooms;
        private Link2ViewUserControl lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom;
        private Link2ViewUserControl lnk2InsideGlazingConstructionBetweenCirculationRooms;
        private Link2ViewUserControl lnk2InsideGlazingConstructionBetweenOtherRooms;
        private UltraTextEditor txtDescription;
        private UltraLabel lblDescription;
        private Link2ViewUserControl lnk2DoorsAllOrientation;
        private Link2ViewUserControl lnk2DoorsNorth;
        private Link2ViewUserControl lnk2DoorsEast;
        private Link2ViewUserControl lnk2DoorsSouth;
        private Link2ViewUserControl lnk2DoorsWest;
        private Link2ViewUserControl lnk2InsideDoorsConstruction;
        private Link2ViewUserControl lnk2InsideDoorsConstructionBetweenBuildings;
        private Link2ViewUserControl lnk2InsideDoorsConstructionBetweenHabitableRooms;
        private Link2ViewUserControl lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom;
        private Link2ViewUserControl lnk2InsideDoorsConstructionBetweenCirculationRooms;
        private Link2ViewUserControl lnk2InsideDoorsConstructionBetweenOtherRooms;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchitecturalUserControl"/> class.
        /// </summary>
        /// <param name="inputMode">The input mode.</param>
        public ArchitecturalUserControl(ComponentInputModeType inputMode)
            : this(inputMode, null)
        {
        }

        /// <summary>
        /// The dictionary relating the Link2ViewUserControl view to actual information
        /// which holds: Property | ConstructionType
        /// </summary>
        private readonly Dictionary<Link2ViewUserControl, Tuple<string, ConstructionType>> _dctLink2Views =
            new Dictionary<Link2ViewUserControl, Tuple<string, ConstructionType>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchitecturalUserControl"/> class.
        /// </summary>
        /// <param name="inputMode">The input mode.</param>
        /// <param name="bindingSource">The binding source (required for wizards).</param>
        public ArchitecturalUserControl(ComponentInputModeType inputMode, BindingSource bindingSource)
            : base(inputMode, bindingSource)
        {
            InitializeComponent();
            InitializeLink2ViewDictionary();
            CreatePresenter();

            if (this.ViewInputMode == ComponentInputModeType.ProjectEditor)
            {
                SetSource(typeof(Aspect<ArchitecturalData, ArchitecturalTemplate>));
            }
            else
            {
                SetSource(this.ViewPresenter.TemplateList);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ArchitecturalUserControl"/> class.
        /// </summary>
        /// <param name="bindingSource">The binding source (required for wizards).</param>
        public ArchitecturalUserControl(BindingSource bindingSource)
            : base(ComponentInputModeType.ComponentEditor, bindingSource)
        {
            InitializeComponent();
            InitializeLink2ViewDictionary();
            CreatePresenter();
        }

        #region Properties
        /// <summary> 
        /// Gets a value indicating whether the architectural data follow the template.
        /// </summary>
        private bool FollowTemplate
        {
            get
            {
                return this.ViewInputMode == ComponentInputModeType.ProjectEditor 
                    && !((Aspect<ArchitecturalData, ArchitecturalTemplate>)this.ViewBindingSource.Current).IsOverriden;
            }
        }

        /// <summary> 
        /// Gets the prefix.
        /// </summary>
        private string Prefix
        {
            get
            {
                if (this.ViewInputMode == ComponentInputModeType.ProjectEditor)
                {
                    return "ActualData";
                }

                return "Data";
            }
        }

        /// <summary>
        /// Gets the architectural data.
        /// </summary>
        private ArchitecturalData ArchitecturalData
        {
            get
            {
                return this.ViewBindingSource.Current is IAspect ? 
                    ((Aspect<ArchitecturalData, ArchitecturalTemplate>)this.ViewBindingSource.Current).ActualData : 
                    ((ArchitecturalTemplate)this.ViewBindingSource.Current).Data;
            }
        }

        /// <summary>
        /// Gets the view presenter.
        /// </summary>
        private ArchitecturalViewPresenter ViewPresenter
        {
            get { return (ArchitecturalViewPresenter)base.ViewPresenter; }
        }
        #endregion

        /// <summary>
        /// Sets the constructions, which are passed as available to specific views.
        /// </summary>
        /// <param name="constructionLibraryItems">The construction library items.</param>
        /// <param name="constructionType">Construction type of the construction.</param>
        public void SetConstructions(IEnumerable<Construction> constructionLibraryItems, ConstructionType constructionType)
        {
            var listItems = constructionLibraryItems as Construction[] ?? constructionLibraryItems.ToArray();

            foreach (var keyValue in this._dctLink2Views)
            {
                var value = keyValue.Value;
                if (value.Item2 == constructionType)
                {
                    keyValue.Key.SetListItemsAndBinding(listItems, this.ViewBindingSource, value.Item1);
                }
            }
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Init()
        {
            base.Init();
            this.SetBindings();
        }

        /// <summary>
        /// Updates the controls.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            this.SuspendLayout();
            Views.Library.ControlsHelper.SuspendLayoutChildren(this.Controls);

            this.UpdateWindDirectionLabels();

            // Get the modules.
            var usedAndLicensedNativeModules = this.ViewPresenter.LicensedAndUsedNativeModules;
            var highlightedAndLicensedNativeModules = this.ViewPresenter.LicensedAndUsedAndHighlightedNativeModules;

            // Update the architectural data.
            var architecturalData = this.ArchitecturalData;

            this.UpdateFloorsAndRoofsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateInsideFloorsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateFacadesVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateInsideWallsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateEnvelopePanelsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateInsidePanelsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateEnvelopeGlazingVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateInsideGlazingVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateEnvelopeDoorsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);
            this.UpdateInsideDoorsVisibility(architecturalData, usedAndLicensedNativeModules, highlightedAndLicensedNativeModules);

            Views.Library.ControlsHelper.ResumeLayoutChildren(this.Controls);
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Updates the wind direction labels.
        /// </summary>
        private void UpdateWindDirectionLabels()
        {
            this.lblFacadesNorth.Text = this.ViewPresenter.EnvelopeFacadesIsRotated ?
                ArchitecturalUserControlResources.NorthEast :
                ArchitecturalUserControlResources.North;
            this.lblFacadesEast.Text = this.ViewPresenter.EnvelopeFacadesIsRotated ?
                ArchitecturalUserControlResources.SouthEast :
                ArchitecturalUserControlResources.East;
            this.lblFacadesSouth.Text = this.ViewPresenter.EnvelopeFacadesIsRotated ?
                ArchitecturalUserControlResources.SouthWest :
                ArchitecturalUserControlResources.South;
            this.lblFacadesWest.Text = this.ViewPresenter.EnvelopeFacadesIsRotated ?
                ArchitecturalUserControlResources.NorthWest :
                ArchitecturalUserControlResources.West;

            this.lblPanelsNorth.Text = this.ViewPresenter.EnvelopePanelsIsRotated ?
                ArchitecturalUserControlResources.NorthEast :
                ArchitecturalUserControlResources.North;
            this.lblPanelsEast.Text = this.ViewPresenter.EnvelopePanelsIsRotated ?
                ArchitecturalUserControlResources.SouthEast :
                ArchitecturalUserControlResources.East;
            this.lblPanelsSouth.Text = this.ViewPresenter.EnvelopePanelsIsRotated ?
                ArchitecturalUserControlResources.SouthWest :
                ArchitecturalUserControlResources.South;
            this.lblPanelsWest.Text = this.ViewPresenter.EnvelopePanelsIsRotated ?
                ArchitecturalUserControlResources.NorthWest :
                ArchitecturalUserControlResources.West;

            this.lblGlazingNorth.Text = this.ViewPresenter.EnvelopeGlazingIsRotated ?
                ArchitecturalUserControlResources.NorthEast :
                ArchitecturalUserControlResources.North;
            this.lblGlazingEast.Text = this.ViewPresenter.EnvelopeGlazingIsRotated ?
                ArchitecturalUserControlResources.SouthEast :
                ArchitecturalUserControlResources.East;
            this.lblGlazingSouth.Text = this.ViewPresenter.EnvelopeGlazingIsRotated ?
                ArchitecturalUserControlResources.SouthWest :
                ArchitecturalUserControlResources.South;
            this.lblGlazingWest.Text = this.ViewPresenter.EnvelopeGlazingIsRotated ?
                ArchitecturalUserControlResources.NorthWest :
                ArchitecturalUserControlResources.West;

            this.lblDoorsNorth.Text = this.ViewPresenter.EnvelopeDoorsIsRotated ?
                ArchitecturalUserControlResources.NorthEast :
                ArchitecturalUserControlResources.North;
            this.lblDoorsEast.Text = this.ViewPresenter.EnvelopeDoorsIsRotated ?
                ArchitecturalUserControlResources.SouthEast :
                ArchitecturalUserControlResources.East;
            this.lblDoorsSouth.Text = this.ViewPresenter.EnvelopeDoorsIsRotated ?
                ArchitecturalUserControlResources.SouthWest :
                ArchitecturalUserControlResources.South;
            this.lblDoorsWest.Text = this.ViewPresenter.EnvelopeDoorsIsRotated ?
                ArchitecturalUserControlResources.NorthWest :
                ArchitecturalUserControlResources.West;
        }

        /// <summary>
        /// Update the visibility of the floors and roofs.
        /// </summary>
        /// <param name="architecturalData">The architectural data.</param>
        /// <param name="usedAndLicensedModules">The calculation modules.</param>
        /// <param name="highlightedAndLicensedModules">The highlighted calculation modules.</param>
        private void UpdateFloorsAndRoofsVisibility(
            ArchitecturalData architecturalData, 
            CalculationModuleType usedAndLicensedModules,
            CalculationModuleType highlightedAndLicensedModules)
        {
            this.egbFloorsAndRoofs.Visible = true;

            var isVisible = this.IsVisible(architecturalData.Envelope.Floors, "Construction", usedAndLicensedModules);
            this.lblFloors.Visible = isVisible;
            this.lnk2ConstructionFloors.Visible = isVisible;
            this.lblFloors.Appearance.ForeColor =
                this.TextColor(architecturalData.Envelope.Floors, "Construction", highlightedAndLicensedModules);
            
            isVisible = this.IsVisible(architecturalData.Envelope.FlatRoofs, "Construction", usedAndLicensedModules);
            this.lblFlatRoofs.Visible = isVisible;
            this.lnk2ConstructionFlatRoofs.Visible = isVisible;
            this.lblFlatRoofs.Appearance.ForeColor =
                this.TextColor(architecturalData.Envelope.FlatRoofs, "Construction", highlightedAndLicensedModules);
            
            isVisible = this.IsVisible(architecturalData.Envelope.SlopingRoofs, "Construction", usedAndLicensedModules);
            this.lblSlopingRoofs.Visible = isVisible;
            this.lnk2ConstructionSlopingRoofs.Visible = isVisible;
            this.lblSlopingRoofs.Appearance.ForeColor =
                this.TextColor(architecturalData.Envelope.SlopingRoofs, "Construction", highlightedAndLicensedModules);

            this.egbFloorsAndRoofs.Enabled = !this.FollowTemplate;
        }
    }
}
