/*
 * Builds the control's UI: expandable groups of two-column label/link tables inside a two-column
 * outer table, with text, placement and help settings read from resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    public partial class ArchitecturalUserControl : ViewComponentBase, IArchitecturalView
    {
        /// <summary>
        /// Layout is suspended on each container before children are added, then resumed at the
        /// end, so positions are computed once after all settings apply.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchitecturalUserControl));
            dirPanelsTurnOrientationsOneEighth = new Library.CardinalDirection.CardinalDirectionUserControl();
            lvlPanelsInput = new Library.Inputlevel.InputlevelUserControl();
            tableLayoutPanel1 = new TableLayoutPanelExtended();
            egbInsideDoors = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
            tblInsideDoors = new TableLayoutPanelExtended();
            lblInsideDoorsConstructionBetweenBuildings = new UltraLabel();
            lvlInsideDoorsInput = new Library.Inputlevel.InputlevelUserControl();
            lblInsideDoorsInput = new UltraLabel();
            lblInsideDoorsConstructionBetweenHabitableRooms = new UltraLabel();
            lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom = new UltraLabel();
            lblInsideDoorsConstructionBetweenCirculationRooms = new UltraLabel();
            lblInsideDoorsConstructionBetweenOtherRooms = new UltraLabel();
            lblInsideDoorsConstruction = new UltraLabel();
            lnk2InsideDoorsConstruction = new Link.Link2ViewUserControl();
            lnk2InsideDoorsConstructionBetweenBuildings = new Link.Link2ViewUserControl();
            lnk2InsideDoorsConstructionBetweenHabitableRooms = new Link.Link2ViewUserControl();
            lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom = new Link.Link2ViewUserControl();
            lnk2InsideDoorsConstructionBetweenCirculationRooms = new Link.Link2ViewUserControl();
            lnk2InsideDoorsConstructionBetweenOtherRooms = new Link.Link2ViewUserControl();
            egbDoors = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel9 = new UltraExpandableGroupBoxPanel();
            tblDoors = new TableLayoutPanelExtended();
            dirDoorsTurnOrientationsOneEighth = new Library.CardinalDirection.CardinalDirectionUserControl();
            lvlDoorsInput = new Library.Inputlevel.InputlevelUserControl();
            lblDoorsInput = new UltraLabel();
            lblDoorsNorth = new UltraLabel();
            lblDoorsEast = new UltraLabel();
            lblDoorsAllOrientations = new UltraLabel();
            chkDoorsTurnOrientationsOneEighth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lblDoorsSouth = new UltraLabel();
            lblDoorsWest = new UltraLabel();
            lnk2DoorsAllOrientation = new Link.Link2ViewUserControl();
            lnk2DoorsNorth = new Link.Link2ViewUserControl();
            lnk2DoorsEast = new Link.Link2ViewUserControl();
            lnk2DoorsSouth = new Link.Link2ViewUserControl();
            lnk2DoorsWest = new Link.Link2ViewUserControl();
            egbInsideGlazing = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel8 = new UltraExpandableGroupBoxPanel();
            tblInsideGlazing = new TableLayoutPanelExtended();
            lblInsideGlazingConstructionBetweenBuildings = new UltraLabel();
            lvlInsideGlazingInput = new Library.Inputlevel.InputlevelUserControl();
            lblInsideGlazingInput = new UltraLabel();
            lblInsideGlazingConstructionBetweenHabitableRooms = new UltraLabel();
            lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom = new UltraLabel();
            lblInsideGlazingConstructionBetweenCirculationRooms = new UltraLabel();
            lblInsideGlazingConstructionBetweenOtherRooms = new UltraLabel();
            lblInsideGlazingConstruction = new UltraLabel();
            lnk2InsideGlazingConstruction = new Link.Link2ViewUserControl();
            lnk2InsideGlazingConstructionBetweenBuildings = new Link.Link2ViewUserControl();
            lnk2InsideGlazingConstructionBetweenHabitableRooms = new Link.Link2ViewUserControl();
            lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom = new Link.Link2ViewUserControl();
            lnk2InsideGlazingConstructionBetweenCirculationRooms = new Link.Link2ViewUserControl();
            lnk2InsideGlazingConstructionBetweenOtherRooms = new Link.Link2ViewUserControl();
            egbDescription = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel11 = new UltraExpandableGroupBoxPanel();
            tableLayoutPanel2 = new TableLayoutPanelExtended();
            txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lblDescription = new UltraLabel();
            lblName = new UltraLabel();
            lblVisualisation = new UltraLabel();
            colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            egbFenestration = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel7 = new UltraExpandableGroupBoxPanel();
            tblGlazing = new TableLayoutPanelExtended();
            dirGlazingTurnOrientationsOneEighth = new Library.CardinalDirection.CardinalDirectionUserControl();
            lvlGlazingInput = new Library.Inputlevel.InputlevelUserControl();
            lblGlazingInput = new UltraLabel();
            lblGlazingNorth = new UltraLabel();
            lblGlazingEast = new UltraLabel();
            lblGlazingAllOrientations = new UltraLabel();
            chkGlazingTurnOrientationsOneEighth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lblGlazingSouth = new UltraLabel();
            lblGlazingWest = new UltraLabel();
            lnk2GlazingAllOrientation = new Link.Link2ViewUserControl();
            lnk2GlazingNorth = new Link.Link2ViewUserControl();
            lnk2GlazingEast = new Link.Link2ViewUserControl();
            lnk2GlazingSouth = new Link.Link2ViewUserControl();
            lnk2GlazingWest = new Link.Link2ViewUserControl();
            egbInsidePanels = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            tblInsidePanels = new TableLayoutPanelExtended();
            lblInsidePanelsConstructionBetweenBuildings = new UltraLabel();
            lvlInsidePanelsInput = new Library.Inputlevel.InputlevelUserControl();
            lblInsidePanelsInput = new UltraLabel();
            lblInsidePanelsConstructionBetweenHabitableRooms = new UltraLabel();
            lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom = new UltraLabel();
            lblInsidePanelsConstructionBetweenCirculationRooms = new UltraLabel();
            lblInsidePanelsConstructionBetweenOtherRooms = new UltraLabel();
            lblInsidePanelsConstruction = new UltraLabel();
            lnk2InsidePanelsConstructionBetweenBuildings = new Link.Link2ViewUserControl();
            lnk2InsidePanelsConstructionBetweenHabitableRooms = new Link.Link2ViewUserControl();
            lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom = new Link.Link2ViewUserControl();
            lnk2InsidePanelsConstructionBetweenCirculationRooms = new Link.Link2ViewUserControl();
            lnk2InsidePanelsConstructionBetweenOtherRooms = new Link.Link2ViewUserControl();
            lnk2InsidePanelsConstruction = new Link.Link2ViewUserControl();
            egbInsideWalls = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel4 = new UltraExpandableGroupBoxPanel();
            tblInsideWalls = new TableLayoutPanelExtended();
            lvlInsideWallsInput = new Library.Inputlevel.InputlevelUserControl();
            lblInsideWallsInput = new UltraLabel();
            lblInsideWallsConstructionBetweenBuildings = new UltraLabel();
            lblInsideWallsConstructionBetweenZones = new UltraLabel();
            lblInsideWallsConstructionBetweenHabitableRooms = new UltraLabel();
            lblInsideWallsConstructionBetweenHabitableAndCirculationRoom = new UltraLabel();
            lblInsideWallsConstructionBetweenCirculationRooms = new UltraLabel();
            lblInsideWallsConstructionBetweenOtherRooms = new UltraLabel();
            lblInsideWallsConstruction = new UltraLabel();
            lnk2InsideWallsConstruction = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenBuildings = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenZones = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenHabitableRooms = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenCirculationRooms = new Link.Link2ViewUserControl();
            lnk2InsideWallsConstructionBetweenOtherRooms = new Link.Link2ViewUserControl();
            egbPanels = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel6 = new UltraExpandableGroupBoxPanel();
            tblPanels = new TableLayoutPanelExtended();
            lblPanelsInput = new UltraLabel();
            lblPanelsNorth = new UltraLabel();
            lblPanelsEast = new UltraLabel();
            lblPanelsAllOrientations = new UltraLabel();
            chkPanelsTurnOrientationsOneEighth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lblPanelsSouth = new UltraLabel();
            lblPanelsWest = new UltraLabel();
            lnk2PanelsAllOrientations = new Link.Link2ViewUserControl();
            lnk2PanelsNorth = new Link.Link2ViewUserControl();
            lnk2PanelsEast = new Link.Link2ViewUserControl();
            lnk2PanelsSouth = new Link.Link2ViewUserControl();
            lnk2PanelsWest = new Link.Link2ViewUserControl();
            egbIntermediateFloors = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel10 = new UltraExpandableGroupBoxPanel();
            tblIntermediateFloors = new TableLayoutPanelExtended();
            lblIntermediateFloors = new UltraLabel();
            lnk2IntermediateFloors = new Link.Link2ViewUserControl();
            egbFacades = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel5 = new UltraExpandableGroupBoxPanel();
            tblFacades = new TableLayoutPanelExtended();
            dirFacadesTurnOrientationsOneEighth = new Library.CardinalDirection.CardinalDirectionUserControl();
            lvlFacadesInput = new Library.Inputlevel.InputlevelUserControl();
            lblFacadesInput = new UltraLabel();
            lblFacadesNorth = new UltraLabel();
            lblFacadesEast = new UltraLabel();
            lblFacadesAllOrientations = new UltraLabel();
            chkFacadesTurnOrientationsOneEighth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            lblFacadesSouth = new UltraLabel();
            lblFacadesWest = new UltraLabel();
            lnk2FacadesAllOrientations = new Link.Link2ViewUserControl();
            lnk2FacadesNorth = new Link.Link2ViewUserControl();
            lnk2FacadesEast = new Link.Link2ViewUserControl();
            lnk2FacadesSouth = new Link.Link2ViewUserControl();
            lnk2FacadesWest = new Link.Link2ViewUserControl();
            lblStructuralMembersOfTheThermicEnvelope = new UltraLabel();
            lblStructuralMembersInsideTheThermicEnvelope = new UltraLabel();
            egbFloorsAndRoofs = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel3 = new UltraExpandableGroupBoxPanel();
            tblFloors = new TableLayoutPanelExtended();
            lblFloors = new UltraLabel();
            lblFlatRoofs = new UltraLabel();
            lblSlopingRoofs = new UltraLabel();
            lnk2ConstructionFloors = new Link.Link2ViewUserControl();
            lnk2ConstructionFlatRoofs = new Link.Link2ViewUserControl();
            lnk2ConstructionSlopingRoofs = new Link.Link2ViewUserControl();
            helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbInsideDoors).BeginInit();
            this.egbInsideDoors.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tblInsideDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbDoors).BeginInit();
            this.egbDoors.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            this.tblDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkDoorsTurnOrientationsOneEighth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.egbInsideGlazing).BeginInit();
            this.egbInsideGlazing.SuspendLayout();
            this.ultraExpandableGroupBoxPanel8.SuspendLayout();
            this.tblInsideGlazing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbDescription).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel11.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtDescription).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.colVisualisation).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtName).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.egbFenestration).BeginInit();
            this.egbFenestration.SuspendLayout();
            this.ultraExpandableGroupBoxPanel7.SuspendLayout();
            this.tblGlazing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkGlazingTurnOrientationsOneEighth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.egbInsidePanels).BeginInit();
            this.egbInsidePanels.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblInsidePanels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbInsideWalls).BeginInit();
            this.egbInsideWalls.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.tblInsideWalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbPanels).BeginInit();
            this.egbPanels.SuspendLayout();
            this.ultraExpandableGroupBoxPanel6.SuspendLayout();
            this.tblPanels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkPanelsTurnOrientationsOneEighth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.egbIntermediateFloors).BeginInit();
            this.egbIntermediateFloors.SuspendLayout();
            this.ultraExpandableGroupBoxPanel10.SuspendLayout();
            this.tblIntermediateFloors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbFacades).BeginInit();
            this.egbFacades.SuspendLayout();
            this.ultraExpandableGroupBoxPanel5.SuspendLayout();
            this.tblFacades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkFacadesTurnOrientationsOneEighth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.egbFloorsAndRoofs).BeginInit();
            this.egbFloorsAndRoofs.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.tblFloors.SuspendLayout();
            this.SuspendLayout();
            // 
            // dirPanelsTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(dirPanelsTurnOrientationsOneEighth, resources.GetString("dirPanelsTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(dirPanelsTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dirPanelsTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(dirPanelsTurnOrientationsOneEighth, "dirPanelsTurnOrientationsOneEighth");
            dirPanelsTurnOrientationsOneEighth.Name = "dirPanelsTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(dirPanelsTurnOrientationsOneEighth, ((bool)(resources.GetObject("dirPanelsTurnOrientationsOneEighth.ShowHelp"))));
            dirPanelsTurnOrientationsOneEighth.TabStop = false;
            // 
            // lvlPanelsInput
            // 
            resources.ApplyResources(lvlPanelsInput, "lvlPanelsInput");
            lvlPanelsInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlPanelsInput, resources.GetString("lvlPanelsInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlPanelsInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlPanelsInput.HelpNavigator"))));
            lvlPanelsInput.IsExtended = false;
            lvlPanelsInput.Levels = 2;
            lvlPanelsInput.Name = "lvlPanelsInput";
            helpProvider1.SetShowHelp(lvlPanelsInput, ((bool)(resources.GetObject("lvlPanelsInput.ShowHelp"))));
            lvlPanelsInput.ShowLabel = false;
            lvlPanelsInput.Value = Library.LevelType.Level1;
            lvlPanelsInput.ValueByInt = 0;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.Controls.Add(egbInsideDoors, 1, 6);
            tableLayoutPanel1.Controls.Add(egbDoors, 0, 6);
            tableLayoutPanel1.Controls.Add(egbInsideGlazing, 1, 5);
            tableLayoutPanel1.Controls.Add(egbDescription, 0, 0);
            tableLayoutPanel1.Controls.Add(egbFenestration, 0, 5);
            tableLayoutPanel1.Controls.Add(egbInsidePanels, 1, 4);
            tableLayoutPanel1.Controls.Add(egbInsideWalls, 1, 3);
            tableLayoutPanel1.Controls.Add(egbPanels, 0, 4);
            tableLayoutPanel1.Controls.Add(egbIntermediateFloors, 1, 2);
            tableLayoutPanel1.Controls.Add(egbFacades, 0, 3);
            tableLayoutPanel1.Controls.Add(lblStructuralMembersOfTheThermicEnvelope, 0, 1);
            tableLayoutPanel1.Controls.Add(lblStructuralMembersInsideTheThermicEnvelope, 1, 1);
            tableLayoutPanel1.Controls.Add(egbFloorsAndRoofs, 0, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            helpProvider1.SetShowHelp(tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // egbInsideDoors
            // 
            egbInsideDoors.Controls.Add(ultraExpandableGroupBoxPanel2);
            egbInsideDoors.ExpandedSize = new System.Drawing.Size(547, 222);
            egbInsideDoors.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbInsideDoors, "egbInsideDoors");
            egbInsideDoors.Name = "egbInsideDoors";
            egbInsideDoors.ShowFocus = false;
            helpProvider1.SetShowHelp(egbInsideDoors, ((bool)(resources.GetObject("egbInsideDoors.ShowHelp"))));
            egbInsideDoors.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(tblInsideDoors);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // tblInsideDoors
            // 
            resources.ApplyResources(tblInsideDoors, "tblInsideDoors");
            tblInsideDoors.BackColor = System.Drawing.Color.Transparent;
            tblInsideDoors.Controls.Add(lblInsideDoorsConstructionBetweenBuildings, 0, 2);
            tblInsideDoors.Controls.Add(lvlInsideDoorsInput, 1, 0);
            tblInsideDoors.Controls.Add(lblInsideDoorsInput, 0, 0);
            tblInsideDoors.Controls.Add(lblInsideDoorsConstructionBetweenHabitableRooms, 0, 3);
            tblInsideDoors.Controls.Add(lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom, 0, 4);
            tblInsideDoors.Controls.Add(lblInsideDoorsConstructionBetweenCirculationRooms, 0, 5);
            tblInsideDoors.Controls.Add(lblInsideDoorsConstructionBetweenOtherRooms, 0, 6);
            tblInsideDoors.Controls.Add(lblInsideDoorsConstruction, 0, 1);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstruction, 1, 1);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstructionBetweenBuildings, 1, 2);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstructionBetweenHabitableRooms, 1, 3);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, 1, 4);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstructionBetweenCirculationRooms, 1, 5);
            tblInsideDoors.Controls.Add(lnk2InsideDoorsConstructionBetweenOtherRooms, 1, 6);
            tblInsideDoors.Name = "tblInsideDoors";
            helpProvider1.SetShowHelp(tblInsideDoors, ((bool)(resources.GetObject("tblInsideDoors.ShowHelp"))));
            // 
            // lblInsideDoorsConstructionBetweenBuildings
            // 
            resources.ApplyResources(lblInsideDoorsConstructionBetweenBuildings, "lblInsideDoorsConstructionBetweenBuildings");
            lblInsideDoorsConstructionBetweenBuildings.Name = "lblInsideDoorsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lblInsideDoorsConstructionBetweenBuildings, ((bool)(resources.GetObject("lblInsideDoorsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lvlInsideDoorsInput
            // 
            resources.ApplyResources(lvlInsideDoorsInput, "lvlInsideDoorsInput");
            lvlInsideDoorsInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlInsideDoorsInput, resources.GetString("lvlInsideDoorsInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlInsideDoorsInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlInsideDoorsInput.HelpNavigator"))));
            lvlInsideDoorsInput.IsExtended = false;
            lvlInsideDoorsInput.Levels = 2;
            lvlInsideDoorsInput.Name = "lvlInsideDoorsInput";
            helpProvider1.SetShowHelp(lvlInsideDoorsInput, ((bool)(resources.GetObject("lvlInsideDoorsInput.ShowHelp"))));
            lvlInsideDoorsInput.ShowLabel = false;
            lvlInsideDoorsInput.Value = Library.LevelType.Level1;
            lvlInsideDoorsInput.ValueByInt = 0;
            // 
            // lblInsideDoorsInput
            // 
            resources.ApplyResources(lblInsideDoorsInput, "lblInsideDoorsInput");
            lblInsideDoorsInput.Name = "lblInsideDoorsInput";
            helpProvider1.SetShowHelp(lblInsideDoorsInput, ((bool)(resources.GetObject("lblInsideDoorsInput.ShowHelp"))));
            // 
            // lblInsideDoorsConstructionBetweenHabitableRooms
            // 
            resources.ApplyResources(lblInsideDoorsConstructionBetweenHabitableRooms, "lblInsideDoorsConstructionBetweenHabitableRooms");
            lblInsideDoorsConstructionBetweenHabitableRooms.Name = "lblInsideDoorsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lblInsideDoorsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lblInsideDoorsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom
            // 
            resources.ApplyResources(lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom, "lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom");
            lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom.Name = "lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lblInsideDoorsConstructionBetweenCirculationRooms
            // 
            resources.ApplyResources(lblInsideDoorsConstructionBetweenCirculationRooms, "lblInsideDoorsConstructionBetweenCirculationRooms");
            lblInsideDoorsConstructionBetweenCirculationRooms.Name = "lblInsideDoorsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lblInsideDoorsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lblInsideDoorsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lblInsideDoorsConstructionBetweenOtherRooms
            // 
            resources.ApplyResources(lblInsideDoorsConstructionBetweenOtherRooms, "lblInsideDoorsConstructionBetweenOtherRooms");
            lblInsideDoorsConstructionBetweenOtherRooms.Name = "lblInsideDoorsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lblInsideDoorsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lblInsideDoorsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // lblInsideDoorsConstruction
            // 
            resources.ApplyResources(lblInsideDoorsConstruction, "lblInsideDoorsConstruction");
            lblInsideDoorsConstruction.Name = "lblInsideDoorsConstruction";
            helpProvider1.SetShowHelp(lblInsideDoorsConstruction, ((bool)(resources.GetObject("lblInsideDoorsConstruction.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstruction
            // 
            lnk2InsideDoorsConstruction.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstruction, resources.GetString("lnk2InsideDoorsConstruction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstruction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstruction.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstruction, "lnk2InsideDoorsConstruction");
            lnk2InsideDoorsConstruction.Name = "lnk2InsideDoorsConstruction";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstruction, ((bool)(resources.GetObject("lnk2InsideDoorsConstruction.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstructionBetweenBuildings
            // 
            lnk2InsideDoorsConstructionBetweenBuildings.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstructionBetweenBuildings, resources.GetString("lnk2InsideDoorsConstructionBetweenBuildings.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstructionBetweenBuildings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstructionBetweenBuildings.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstructionBetweenBuildings, "lnk2InsideDoorsConstructionBetweenBuildings");
            lnk2InsideDoorsConstructionBetweenBuildings.Name = "lnk2InsideDoorsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstructionBetweenBuildings, ((bool)(resources.GetObject("lnk2InsideDoorsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstructionBetweenHabitableRooms
            // 
            lnk2InsideDoorsConstructionBetweenHabitableRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstructionBetweenHabitableRooms, resources.GetString("lnk2InsideDoorsConstructionBetweenHabitableRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstructionBetweenHabitableRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstructionBetweenHabitableRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstructionBetweenHabitableRooms, "lnk2InsideDoorsConstructionBetweenHabitableRooms");
            lnk2InsideDoorsConstructionBetweenHabitableRooms.Name = "lnk2InsideDoorsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lnk2InsideDoorsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom
            // 
            lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, resources.GetString("lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, "lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom");
            lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.Name = "lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstructionBetweenCirculationRooms
            // 
            lnk2InsideDoorsConstructionBetweenCirculationRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstructionBetweenCirculationRooms, resources.GetString("lnk2InsideDoorsConstructionBetweenCirculationRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstructionBetweenCirculationRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstructionBetweenCirculationRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstructionBetweenCirculationRooms, "lnk2InsideDoorsConstructionBetweenCirculationRooms");
            lnk2InsideDoorsConstructionBetweenCirculationRooms.Name = "lnk2InsideDoorsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lnk2InsideDoorsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lnk2InsideDoorsConstructionBetweenOtherRooms
            // 
            lnk2InsideDoorsConstructionBetweenOtherRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideDoorsConstructionBetweenOtherRooms, resources.GetString("lnk2InsideDoorsConstructionBetweenOtherRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideDoorsConstructionBetweenOtherRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideDoorsConstructionBetweenOtherRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideDoorsConstructionBetweenOtherRooms, "lnk2InsideDoorsConstructionBetweenOtherRooms");
            lnk2InsideDoorsConstructionBetweenOtherRooms.Name = "lnk2InsideDoorsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lnk2InsideDoorsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lnk2InsideDoorsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // egbDoors
            // 
            egbDoors.Controls.Add(ultraExpandableGroupBoxPanel9);
            egbDoors.ExpandedSize = new System.Drawing.Size(500, 233);
            egbDoors.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbDoors, "egbDoors");
            egbDoors.Name = "egbDoors";
            egbDoors.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDoors, ((bool)(resources.GetObject("egbDoors.ShowHelp"))));
            egbDoors.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            ultraExpandableGroupBoxPanel9.Controls.Add(tblDoors);
            ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel9, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel9.ShowHelp"))));
            // 
            // tblDoors
            // 
            resources.ApplyResources(tblDoors, "tblDoors");
            tblDoors.BackColor = System.Drawing.Color.Transparent;
            tblDoors.Controls.Add(dirDoorsTurnOrientationsOneEighth, 1, 2);
            tblDoors.Controls.Add(lvlDoorsInput, 1, 0);
            tblDoors.Controls.Add(lblDoorsInput, 0, 0);
            tblDoors.Controls.Add(lblDoorsNorth, 0, 3);
            tblDoors.Controls.Add(lblDoorsEast, 0, 4);
            tblDoors.Controls.Add(lblDoorsAllOrientations, 0, 1);
            tblDoors.Controls.Add(chkDoorsTurnOrientationsOneEighth, 0, 2);
            tblDoors.Controls.Add(lblDoorsSouth, 0, 5);
            tblDoors.Controls.Add(lblDoorsWest, 0, 6);
            tblDoors.Controls.Add(lnk2DoorsAllOrientation, 1, 1);
            tblDoors.Controls.Add(lnk2DoorsNorth, 1, 3);
            tblDoors.Controls.Add(lnk2DoorsEast, 1, 4);
            tblDoors.Controls.Add(lnk2DoorsSouth, 1, 5);
            tblDoors.Controls.Add(lnk2DoorsWest, 1, 6);
            tblDoors.Name = "tblDoors";
            helpProvider1.SetShowHelp(tblDoors, ((bool)(resources.GetObject("tblDoors.ShowHelp"))));
            // 
            // dirDoorsTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(dirDoorsTurnOrientationsOneEighth, resources.GetString("dirDoorsTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(dirDoorsTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dirDoorsTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(dirDoorsTurnOrientationsOneEighth, "dirDoorsTurnOrientationsOneEighth");
            dirDoorsTurnOrientationsOneEighth.Name = "dirDoorsTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(dirDoorsTurnOrientationsOneEighth, ((bool)(resources.GetObject("dirDoorsTurnOrientationsOneEighth.ShowHelp"))));
            dirDoorsTurnOrientationsOneEighth.TabStop = false;
            // 
            // lvlDoorsInput
            // 
            resources.ApplyResources(lvlDoorsInput, "lvlDoorsInput");
            lvlDoorsInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlDoorsInput, resources.GetString("lvlDoorsInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlDoorsInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlDoorsInput.HelpNavigator"))));
            lvlDoorsInput.IsExtended = false;
            lvlDoorsInput.Levels = 2;
            lvlDoorsInput.Name = "lvlDoorsInput";
            helpProvider1.SetShowHelp(lvlDoorsInput, ((bool)(resources.GetObject("lvlDoorsInput.ShowHelp"))));
            lvlDoorsInput.ShowLabel = false;
            lvlDoorsInput.Value = Library.LevelType.Level1;
            lvlDoorsInput.ValueByInt = 0;
            // 
            // lblDoorsInput
            // 
            resources.ApplyResources(lblDoorsInput, "lblDoorsInput");
            lblDoorsInput.Name = "lblDoorsInput";
            helpProvider1.SetShowHelp(lblDoorsInput, ((bool)(resources.GetObject("lblDoorsInput.ShowHelp"))));
            // 
            // lblDoorsNorth
            // 
            resources.ApplyResources(lblDoorsNorth, "lblDoorsNorth");
            lblDoorsNorth.Name = "lblDoorsNorth";
            helpProvider1.SetShowHelp(lblDoorsNorth, ((bool)(resources.GetObject("lblDoorsNorth.ShowHelp"))));
            // 
            // lblDoorsEast
            // 
            resources.ApplyResources(lblDoorsEast, "lblDoorsEast");
            lblDoorsEast.Name = "lblDoorsEast";
            helpProvider1.SetShowHelp(lblDoorsEast, ((bool)(resources.GetObject("lblDoorsEast.ShowHelp"))));
            // 
            // lblDoorsAllOrientations
            // 
            resources.ApplyResources(lblDoorsAllOrientations, "lblDoorsAllOrientations");
            lblDoorsAllOrientations.Name = "lblDoorsAllOrientations";
            helpProvider1.SetShowHelp(lblDoorsAllOrientations, ((bool)(resources.GetObject("lblDoorsAllOrientations.ShowHelp"))));
            // 
            // chkDoorsTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(chkDoorsTurnOrientationsOneEighth, resources.GetString("chkDoorsTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkDoorsTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(chkDoorsTurnOrientationsOneEighth, "chkDoorsTurnOrientationsOneEighth");
            chkDoorsTurnOrientationsOneEighth.Name = "chkDoorsTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(chkDoorsTurnOrientationsOneEighth, ((bool)(resources.GetObject("chkDoorsTurnOrientationsOneEighth.ShowHelp"))));
            // 
            // lblDoorsSouth
            // 
            resources.ApplyResources(lblDoorsSouth, "lblDoorsSouth");
            lblDoorsSouth.Name = "lblDoorsSouth";
            helpProvider1.SetShowHelp(lblDoorsSouth, ((bool)(resources.GetObject("lblDoorsSouth.ShowHelp"))));
            // 
            // lblDoorsWest
            // 
            resources.ApplyResources(lblDoorsWest, "lblDoorsWest");
            lblDoorsWest.Name = "lblDoorsWest";
            helpProvider1.SetShowHelp(lblDoorsWest, ((bool)(resources.GetObject("lblDoorsWest.ShowHelp"))));
            // 
            // lnk2DoorsAllOrientation
            // 
            lnk2DoorsAllOrientation.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DoorsAllOrientation, resources.GetString("lnk2DoorsAllOrientation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DoorsAllOrientation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DoorsAllOrientation.HelpNavigator"))));
            resources.ApplyResources(lnk2DoorsAllOrientation, "lnk2DoorsAllOrientation");
            lnk2DoorsAllOrientation.Name = "lnk2DoorsAllOrientation";
            helpProvider1.SetShowHelp(lnk2DoorsAllOrientation, ((bool)(resources.GetObject("lnk2DoorsAllOrientation.ShowHelp"))));
            // 
            // lnk2DoorsNorth
            // 
            lnk2DoorsNorth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DoorsNorth, resources.GetString("lnk2DoorsNorth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DoorsNorth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DoorsNorth.HelpNavigator"))));
            resources.ApplyResources(lnk2DoorsNorth, "lnk2DoorsNorth");
            lnk2DoorsNorth.Name = "lnk2DoorsNorth";
            helpProvider1.SetShowHelp(lnk2DoorsNorth, ((bool)(resources.GetObject("lnk2DoorsNorth.ShowHelp"))));
            // 
            // lnk2DoorsEast
            // 
            lnk2DoorsEast.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DoorsEast, resources.GetString("lnk2DoorsEast.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DoorsEast, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DoorsEast.HelpNavigator"))));
            resources.ApplyResources(lnk2DoorsEast, "lnk2DoorsEast");
            lnk2DoorsEast.Name = "lnk2DoorsEast";
            helpProvider1.SetShowHelp(lnk2DoorsEast, ((bool)(resources.GetObject("lnk2DoorsEast.ShowHelp"))));
            // 
            // lnk2DoorsSouth
            // 
            lnk2DoorsSouth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DoorsSouth, resources.GetString("lnk2DoorsSouth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DoorsSouth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DoorsSouth.HelpNavigator"))));
            resources.ApplyResources(lnk2DoorsSouth, "lnk2DoorsSouth");
            lnk2DoorsSouth.Name = "lnk2DoorsSouth";
            helpProvider1.SetShowHelp(lnk2DoorsSouth, ((bool)(resources.GetObject("lnk2DoorsSouth.ShowHelp"))));
            // 
            // lnk2DoorsWest
            // 
            lnk2DoorsWest.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2DoorsWest, resources.GetString("lnk2DoorsWest.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2DoorsWest, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2DoorsWest.HelpNavigator"))));
            resources.ApplyResources(lnk2DoorsWest, "lnk2DoorsWest");
            lnk2DoorsWest.Name = "lnk2DoorsWest";
            helpProvider1.SetShowHelp(lnk2DoorsWest, ((bool)(resources.GetObject("lnk2DoorsWest.ShowHelp"))));
            // 
            // egbInsideGlazing
            // 
            egbInsideGlazing.Controls.Add(ultraExpandableGroupBoxPanel8);
            egbInsideGlazing.ExpandedSize = new System.Drawing.Size(547, 222);
            egbInsideGlazing.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbInsideGlazing, "egbInsideGlazing");
            egbInsideGlazing.Name = "egbInsideGlazing";
            egbInsideGlazing.ShowFocus = false;
            helpProvider1.SetShowHelp(egbInsideGlazing, ((bool)(resources.GetObject("egbInsideGlazing.ShowHelp"))));
            egbInsideGlazing.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel8
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel8, "ultraExpandableGroupBoxPanel8");
            ultraExpandableGroupBoxPanel8.Controls.Add(tblInsideGlazing);
            ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel8, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel8.ShowHelp"))));
            // 
            // tblInsideGlazing
            // 
            resources.ApplyResources(tblInsideGlazing, "tblInsideGlazing");
            tblInsideGlazing.BackColor = System.Drawing.Color.Transparent;
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstructionBetweenBuildings, 0, 2);
            tblInsideGlazing.Controls.Add(lvlInsideGlazingInput, 1, 0);
            tblInsideGlazing.Controls.Add(lblInsideGlazingInput, 0, 0);
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstructionBetweenHabitableRooms, 0, 3);
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom, 0, 4);
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstructionBetweenCirculationRooms, 0, 5);
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstructionBetweenOtherRooms, 0, 6);
            tblInsideGlazing.Controls.Add(lblInsideGlazingConstruction, 0, 1);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstruction, 1, 1);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstructionBetweenBuildings, 1, 2);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstructionBetweenHabitableRooms, 1, 3);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, 1, 4);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstructionBetweenCirculationRooms, 1, 5);
            tblInsideGlazing.Controls.Add(lnk2InsideGlazingConstructionBetweenOtherRooms, 1, 6);
            tblInsideGlazing.Name = "tblInsideGlazing";
            helpProvider1.SetShowHelp(tblInsideGlazing, ((bool)(resources.GetObject("tblInsideGlazing.ShowHelp"))));
            // 
            // lblInsideGlazingConstructionBetweenBuildings
            // 
            resources.ApplyResources(lblInsideGlazingConstructionBetweenBuildings, "lblInsideGlazingConstructionBetweenBuildings");
            lblInsideGlazingConstructionBetweenBuildings.Name = "lblInsideGlazingConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lblInsideGlazingConstructionBetweenBuildings, ((bool)(resources.GetObject("lblInsideGlazingConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lvlInsideGlazingInput
            // 
            resources.ApplyResources(lvlInsideGlazingInput, "lvlInsideGlazingInput");
            lvlInsideGlazingInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlInsideGlazingInput, resources.GetString("lvlInsideGlazingInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlInsideGlazingInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlInsideGlazingInput.HelpNavigator"))));
            lvlInsideGlazingInput.IsExtended = false;
            lvlInsideGlazingInput.Levels = 2;
            lvlInsideGlazingInput.Name = "lvlInsideGlazingInput";
            helpProvider1.SetShowHelp(lvlInsideGlazingInput, ((bool)(resources.GetObject("lvlInsideGlazingInput.ShowHelp"))));
            lvlInsideGlazingInput.ShowLabel = false;
            lvlInsideGlazingInput.Value = Library.LevelType.Level1;
            lvlInsideGlazingInput.ValueByInt = 0;
            // 
            // lblInsideGlazingInput
            // 
            resources.ApplyResources(lblInsideGlazingInput, "lblInsideGlazingInput");
            lblInsideGlazingInput.Name = "lblInsideGlazingInput";
            helpProvider1.SetShowHelp(lblInsideGlazingInput, ((bool)(resources.GetObject("lblInsideGlazingInput.ShowHelp"))));
            // 
            // lblInsideGlazingConstructionBetweenHabitableRooms
            // 
            resources.ApplyResources(lblInsideGlazingConstructionBetweenHabitableRooms, "lblInsideGlazingConstructionBetweenHabitableRooms");
            lblInsideGlazingConstructionBetweenHabitableRooms.Name = "lblInsideGlazingConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lblInsideGlazingConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lblInsideGlazingConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom
            // 
            resources.ApplyResources(lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom, "lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom");
            lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom.Name = "lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lblInsideGlazingConstructionBetweenCirculationRooms
            // 
            resources.ApplyResources(lblInsideGlazingConstructionBetweenCirculationRooms, "lblInsideGlazingConstructionBetweenCirculationRooms");
            lblInsideGlazingConstructionBetweenCirculationRooms.Name = "lblInsideGlazingConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lblInsideGlazingConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lblInsideGlazingConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lblInsideGlazingConstructionBetweenOtherRooms
            // 
            resources.ApplyResources(lblInsideGlazingConstructionBetweenOtherRooms, "lblInsideGlazingConstructionBetweenOtherRooms");
            lblInsideGlazingConstructionBetweenOtherRooms.Name = "lblInsideGlazingConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lblInsideGlazingConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lblInsideGlazingConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // lblInsideGlazingConstruction
            // 
            resources.ApplyResources(lblInsideGlazingConstruction, "lblInsideGlazingConstruction");
            lblInsideGlazingConstruction.Name = "lblInsideGlazingConstruction";
            helpProvider1.SetShowHelp(lblInsideGlazingConstruction, ((bool)(resources.GetObject("lblInsideGlazingConstruction.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstruction
            // 
            lnk2InsideGlazingConstruction.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstruction, resources.GetString("lnk2InsideGlazingConstruction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstruction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstruction.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstruction, "lnk2InsideGlazingConstruction");
            lnk2InsideGlazingConstruction.Name = "lnk2InsideGlazingConstruction";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstruction, ((bool)(resources.GetObject("lnk2InsideGlazingConstruction.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstructionBetweenBuildings
            // 
            lnk2InsideGlazingConstructionBetweenBuildings.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstructionBetweenBuildings, resources.GetString("lnk2InsideGlazingConstructionBetweenBuildings.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstructionBetweenBuildings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstructionBetweenBuildings.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstructionBetweenBuildings, "lnk2InsideGlazingConstructionBetweenBuildings");
            lnk2InsideGlazingConstructionBetweenBuildings.Name = "lnk2InsideGlazingConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstructionBetweenBuildings, ((bool)(resources.GetObject("lnk2InsideGlazingConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstructionBetweenHabitableRooms
            // 
            lnk2InsideGlazingConstructionBetweenHabitableRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstructionBetweenHabitableRooms, resources.GetString("lnk2InsideGlazingConstructionBetweenHabitableRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstructionBetweenHabitableRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstructionBetweenHabitableRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstructionBetweenHabitableRooms, "lnk2InsideGlazingConstructionBetweenHabitableRooms");
            lnk2InsideGlazingConstructionBetweenHabitableRooms.Name = "lnk2InsideGlazingConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lnk2InsideGlazingConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom
            // 
            lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, resources.GetString("lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, "lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom");
            lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.Name = "lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstructionBetweenCirculationRooms
            // 
            lnk2InsideGlazingConstructionBetweenCirculationRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstructionBetweenCirculationRooms, resources.GetString("lnk2InsideGlazingConstructionBetweenCirculationRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstructionBetweenCirculationRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstructionBetweenCirculationRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstructionBetweenCirculationRooms, "lnk2InsideGlazingConstructionBetweenCirculationRooms");
            lnk2InsideGlazingConstructionBetweenCirculationRooms.Name = "lnk2InsideGlazingConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lnk2InsideGlazingConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lnk2InsideGlazingConstructionBetweenOtherRooms
            // 
            lnk2InsideGlazingConstructionBetweenOtherRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideGlazingConstructionBetweenOtherRooms, resources.GetString("lnk2InsideGlazingConstructionBetweenOtherRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideGlazingConstructionBetweenOtherRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideGlazingConstructionBetweenOtherRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideGlazingConstructionBetweenOtherRooms, "lnk2InsideGlazingConstructionBetweenOtherRooms");
            lnk2InsideGlazingConstructionBetweenOtherRooms.Name = "lnk2InsideGlazingConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lnk2InsideGlazingConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lnk2InsideGlazingConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // egbDescription
            // 
            tableLayoutPanel1.SetColumnSpan(egbDescription, 2);
            egbDescription.Controls.Add(ultraExpandableGroupBoxPanel11);
            egbDescription.ExpandedSize = new System.Drawing.Size(951, 110);
            egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbDescription, "egbDescription");
            egbDescription.Name = "egbDescription";
            egbDescription.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel11
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel11, "ultraExpandableGroupBoxPanel11");
            ultraExpandableGroupBoxPanel11.Controls.Add(tableLayoutPanel2);
            ultraExpandableGroupBoxPanel11.Name = "ultraExpandableGroupBoxPanel11";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel11, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel11.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel2.Controls.Add(txtDescription, 1, 1);
            tableLayoutPanel2.Controls.Add(lblDescription, 0, 1);
            tableLayoutPanel2.Controls.Add(lblName, 0, 0);
            tableLayoutPanel2.Controls.Add(lblVisualisation, 0, 2);
            tableLayoutPanel2.Controls.Add(colVisualisation, 1, 2);
            tableLayoutPanel2.Controls.Add(txtName, 1, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            helpProvider1.SetShowHelp(tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // txtDescription
            // 
            helpProvider1.SetHelpKeyword(txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            helpProvider1.SetShowHelp(txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            helpProvider1.SetShowHelp(lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            helpProvider1.SetShowHelp(lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(lblVisualisation, "lblVisualisation");
            lblVisualisation.Name = "lblVisualisation";
            helpProvider1.SetShowHelp(lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // colVisualisation
            // 
            colVisualisation.Color = System.Drawing.Color.White;
            colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            helpProvider1.SetHelpKeyword(colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            resources.ApplyResources(colVisualisation, "colVisualisation");
            colVisualisation.Name = "colVisualisation";
            helpProvider1.SetShowHelp(colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // txtName
            // 
            helpProvider1.SetHelpKeyword(txtName, resources.GetString("txtName.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            helpProvider1.SetShowHelp(txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // egbFenestration
            // 
            egbFenestration.Controls.Add(ultraExpandableGroupBoxPanel7);
            egbFenestration.ExpandedSize = new System.Drawing.Size(500, 233);
            egbFenestration.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbFenestration, "egbFenestration");
            egbFenestration.Name = "egbFenestration";
            egbFenestration.ShowFocus = false;
            helpProvider1.SetShowHelp(egbFenestration, ((bool)(resources.GetObject("egbFenestration.ShowHelp"))));
            egbFenestration.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel7
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel7, "ultraExpandableGroupBoxPanel7");
            ultraExpandableGroupBoxPanel7.Controls.Add(tblGlazing);
            ultraExpandableGroupBoxPanel7.Name = "ultraExpandableGroupBoxPanel7";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel7, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel7.ShowHelp"))));
            // 
            // tblGlazing
            // 
            resources.ApplyResources(tblGlazing, "tblGlazing");
            tblGlazing.BackColor = System.Drawing.Color.Transparent;
            tblGlazing.Controls.Add(dirGlazingTurnOrientationsOneEighth, 1, 2);
            tblGlazing.Controls.Add(lvlGlazingInput, 1, 0);
            tblGlazing.Controls.Add(lblGlazingInput, 0, 0);
            tblGlazing.Controls.Add(lblGlazingNorth, 0, 3);
            tblGlazing.Controls.Add(lblGlazingEast, 0, 4);
            tblGlazing.Controls.Add(lblGlazingAllOrientations, 0, 1);
            tblGlazing.Controls.Add(chkGlazingTurnOrientationsOneEighth, 0, 2);
            tblGlazing.Controls.Add(lblGlazingSouth, 0, 5);
            tblGlazing.Controls.Add(lblGlazingWest, 0, 6);
            tblGlazing.Controls.Add(lnk2GlazingAllOrientation, 1, 1);
            tblGlazing.Controls.Add(lnk2GlazingNorth, 1, 3);
            tblGlazing.Controls.Add(lnk2GlazingEast, 1, 4);
            tblGlazing.Controls.Add(lnk2GlazingSouth, 1, 5);
            tblGlazing.Controls.Add(lnk2GlazingWest, 1, 6);
            tblGlazing.Name = "tblGlazing";
            helpProvider1.SetShowHelp(tblGlazing, ((bool)(resources.GetObject("tblGlazing.ShowHelp"))));
            // 
            // dirGlazingTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(dirGlazingTurnOrientationsOneEighth, resources.GetString("dirGlazingTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(dirGlazingTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dirGlazingTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(dirGlazingTurnOrientationsOneEighth, "dirGlazingTurnOrientationsOneEighth");
            dirGlazingTurnOrientationsOneEighth.Name = "dirGlazingTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(dirGlazingTurnOrientationsOneEighth, ((bool)(resources.GetObject("dirGlazingTurnOrientationsOneEighth.ShowHelp"))));
            dirGlazingTurnOrientationsOneEighth.TabStop = false;
            // 
            // lvlGlazingInput
            // 
            resources.ApplyResources(lvlGlazingInput, "lvlGlazingInput");
            lvlGlazingInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlGlazingInput, resources.GetString("lvlGlazingInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlGlazingInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlGlazingInput.HelpNavigator"))));
            lvlGlazingInput.IsExtended = false;
            lvlGlazingInput.Levels = 2;
            lvlGlazingInput.Name = "lvlGlazingInput";
            helpProvider1.SetShowHelp(lvlGlazingInput, ((bool)(resources.GetObject("lvlGlazingInput.ShowHelp"))));
            lvlGlazingInput.ShowLabel = false;
            lvlGlazingInput.Value = Library.LevelType.Level1;
            lvlGlazingInput.ValueByInt = 0;
            // 
            // lblGlazingInput
            // 
            resources.ApplyResources(lblGlazingInput, "lblGlazingInput");
            lblGlazingInput.Name = "lblGlazingInput";
            helpProvider1.SetShowHelp(lblGlazingInput, ((bool)(resources.GetObject("lblGlazingInput.ShowHelp"))));
            // 
            // lblGlazingNorth
            // 
            resources.ApplyResources(lblGlazingNorth, "lblGlazingNorth");
            lblGlazingNorth.Name = "lblGlazingNorth";
            helpProvider1.SetShowHelp(lblGlazingNorth, ((bool)(resources.GetObject("lblGlazingNorth.ShowHelp"))));
            // 
            // lblGlazingEast
            // 
            resources.ApplyResources(lblGlazingEast, "lblGlazingEast");
            lblGlazingEast.Name = "lblGlazingEast";
            helpProvider1.SetShowHelp(lblGlazingEast, ((bool)(resources.GetObject("lblGlazingEast.ShowHelp"))));
            // 
            // lblGlazingAllOrientations
            // 
            resources.ApplyResources(lblGlazingAllOrientations, "lblGlazingAllOrientations");
            lblGlazingAllOrientations.Name = "lblGlazingAllOrientations";
            helpProvider1.SetShowHelp(lblGlazingAllOrientations, ((bool)(resources.GetObject("lblGlazingAllOrientations.ShowHelp"))));
            // 
            // chkGlazingTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(chkGlazingTurnOrientationsOneEighth, resources.GetString("chkGlazingTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkGlazingTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkGlazingTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(chkGlazingTurnOrientationsOneEighth, "chkGlazingTurnOrientationsOneEighth");
            chkGlazingTurnOrientationsOneEighth.Name = "chkGlazingTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(chkGlazingTurnOrientationsOneEighth, ((bool)(resources.GetObject("chkGlazingTurnOrientationsOneEighth.ShowHelp"))));
            // 
            // lblGlazingSouth
            // 
            resources.ApplyResources(lblGlazingSouth, "lblGlazingSouth");
            lblGlazingSouth.Name = "lblGlazingSouth";
            helpProvider1.SetShowHelp(lblGlazingSouth, ((bool)(resources.GetObject("lblGlazingSouth.ShowHelp"))));
            // 
            // lblGlazingWest
            // 
            resources.ApplyResources(lblGlazingWest, "lblGlazingWest");
            lblGlazingWest.Name = "lblGlazingWest";
            helpProvider1.SetShowHelp(lblGlazingWest, ((bool)(resources.GetObject("lblGlazingWest.ShowHelp"))));
            // 
            // lnk2GlazingAllOrientation
            // 
            lnk2GlazingAllOrientation.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2GlazingAllOrientation, resources.GetString("lnk2GlazingAllOrientation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2GlazingAllOrientation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2GlazingAllOrientation.HelpNavigator"))));
            resources.ApplyResources(lnk2GlazingAllOrientation, "lnk2GlazingAllOrientation");
            lnk2GlazingAllOrientation.Name = "lnk2GlazingAllOrientation";
            helpProvider1.SetShowHelp(lnk2GlazingAllOrientation, ((bool)(resources.GetObject("lnk2GlazingAllOrientation.ShowHelp"))));
            // 
            // lnk2GlazingNorth
            // 
            lnk2GlazingNorth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2GlazingNorth, resources.GetString("lnk2GlazingNorth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2GlazingNorth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2GlazingNorth.HelpNavigator"))));
            resources.ApplyResources(lnk2GlazingNorth, "lnk2GlazingNorth");
            lnk2GlazingNorth.Name = "lnk2GlazingNorth";
            helpProvider1.SetShowHelp(lnk2GlazingNorth, ((bool)(resources.GetObject("lnk2GlazingNorth.ShowHelp"))));
            // 
            // lnk2GlazingEast
            // 
            lnk2GlazingEast.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2GlazingEast, resources.GetString("lnk2GlazingEast.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2GlazingEast, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2GlazingEast.HelpNavigator"))));
            resources.ApplyResources(lnk2GlazingEast, "lnk2GlazingEast");
            lnk2GlazingEast.Name = "lnk2GlazingEast";
            helpProvider1.SetShowHelp(lnk2GlazingEast, ((bool)(resources.GetObject("lnk2GlazingEast.ShowHelp"))));
            // 
            // lnk2GlazingSouth
            // 
            lnk2GlazingSouth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2GlazingSouth, resources.GetString("lnk2GlazingSouth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2GlazingSouth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2GlazingSouth.HelpNavigator"))));
            resources.ApplyResources(lnk2GlazingSouth, "lnk2GlazingSouth");
            lnk2GlazingSouth.Name = "lnk2GlazingSouth";
            helpProvider1.SetShowHelp(lnk2GlazingSouth, ((bool)(resources.GetObject("lnk2GlazingSouth.ShowHelp"))));
            // 
            // lnk2GlazingWest
            // 
            lnk2GlazingWest.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2GlazingWest, resources.GetString("lnk2GlazingWest.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2GlazingWest, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2GlazingWest.HelpNavigator"))));
            resources.ApplyResources(lnk2GlazingWest, "lnk2GlazingWest");
            lnk2GlazingWest.Name = "lnk2GlazingWest";
            helpProvider1.SetShowHelp(lnk2GlazingWest, ((bool)(resources.GetObject("lnk2GlazingWest.ShowHelp"))));
            // 
            // egbInsidePanels
            // 
            egbInsidePanels.Controls.Add(ultraExpandableGroupBoxPanel1);
            egbInsidePanels.ExpandedSize = new System.Drawing.Size(547, 222);
            egbInsidePanels.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbInsidePanels, "egbInsidePanels");
            egbInsidePanels.Name = "egbInsidePanels";
            egbInsidePanels.ShowFocus = false;
            helpProvider1.SetShowHelp(egbInsidePanels, ((bool)(resources.GetObject("egbInsidePanels.ShowHelp"))));
            egbInsidePanels.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(tblInsidePanels);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblInsidePanels
            // 
            resources.ApplyResources(tblInsidePanels, "tblInsidePanels");
            tblInsidePanels.BackColor = System.Drawing.Color.Transparent;
            tblInsidePanels.Controls.Add(lblInsidePanelsConstructionBetweenBuildings, 0, 2);
            tblInsidePanels.Controls.Add(lvlInsidePanelsInput, 1, 0);
            tblInsidePanels.Controls.Add(lblInsidePanelsInput, 0, 0);
            tblInsidePanels.Controls.Add(lblInsidePanelsConstructionBetweenHabitableRooms, 0, 3);
            tblInsidePanels.Controls.Add(lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom, 0, 4);
            tblInsidePanels.Controls.Add(lblInsidePanelsConstructionBetweenCirculationRooms, 0, 5);
            tblInsidePanels.Controls.Add(lblInsidePanelsConstructionBetweenOtherRooms, 0, 6);
            tblInsidePanels.Controls.Add(lblInsidePanelsConstruction, 0, 1);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstructionBetweenBuildings, 1, 2);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstructionBetweenHabitableRooms, 1, 3);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, 1, 4);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstructionBetweenCirculationRooms, 1, 5);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstructionBetweenOtherRooms, 1, 6);
            tblInsidePanels.Controls.Add(lnk2InsidePanelsConstruction, 1, 1);
            tblInsidePanels.Name = "tblInsidePanels";
            helpProvider1.SetShowHelp(tblInsidePanels, ((bool)(resources.GetObject("tblInsidePanels.ShowHelp"))));
            // 
            // lblInsidePanelsConstructionBetweenBuildings
            // 
            resources.ApplyResources(lblInsidePanelsConstructionBetweenBuildings, "lblInsidePanelsConstructionBetweenBuildings");
            lblInsidePanelsConstructionBetweenBuildings.Name = "lblInsidePanelsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lblInsidePanelsConstructionBetweenBuildings, ((bool)(resources.GetObject("lblInsidePanelsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lvlInsidePanelsInput
            // 
            resources.ApplyResources(lvlInsidePanelsInput, "lvlInsidePanelsInput");
            lvlInsidePanelsInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlInsidePanelsInput, resources.GetString("lvlInsidePanelsInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlInsidePanelsInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlInsidePanelsInput.HelpNavigator"))));
            lvlInsidePanelsInput.IsExtended = false;
            lvlInsidePanelsInput.Levels = 2;
            lvlInsidePanelsInput.Name = "lvlInsidePanelsInput";
            helpProvider1.SetShowHelp(lvlInsidePanelsInput, ((bool)(resources.GetObject("lvlInsidePanelsInput.ShowHelp"))));
            lvlInsidePanelsInput.ShowLabel = false;
            lvlInsidePanelsInput.Value = Library.LevelType.Level1;
            lvlInsidePanelsInput.ValueByInt = 0;
            // 
            // lblInsidePanelsInput
            // 
            resources.ApplyResources(lblInsidePanelsInput, "lblInsidePanelsInput");
            lblInsidePanelsInput.Name = "lblInsidePanelsInput";
            helpProvider1.SetShowHelp(lblInsidePanelsInput, ((bool)(resources.GetObject("lblInsidePanelsInput.ShowHelp"))));
            // 
            // lblInsidePanelsConstructionBetweenHabitableRooms
            // 
            resources.ApplyResources(lblInsidePanelsConstructionBetweenHabitableRooms, "lblInsidePanelsConstructionBetweenHabitableRooms");
            lblInsidePanelsConstructionBetweenHabitableRooms.Name = "lblInsidePanelsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lblInsidePanelsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lblInsidePanelsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom
            // 
            resources.ApplyResources(lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom, "lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom");
            lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom.Name = "lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lblInsidePanelsConstructionBetweenCirculationRooms
            // 
            resources.ApplyResources(lblInsidePanelsConstructionBetweenCirculationRooms, "lblInsidePanelsConstructionBetweenCirculationRooms");
            lblInsidePanelsConstructionBetweenCirculationRooms.Name = "lblInsidePanelsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lblInsidePanelsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lblInsidePanelsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lblInsidePanelsConstructionBetweenOtherRooms
            // 
            resources.ApplyResources(lblInsidePanelsConstructionBetweenOtherRooms, "lblInsidePanelsConstructionBetweenOtherRooms");
            lblInsidePanelsConstructionBetweenOtherRooms.Name = "lblInsidePanelsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lblInsidePanelsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lblInsidePanelsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // lblInsidePanelsConstruction
            // 
            resources.ApplyResources(lblInsidePanelsConstruction, "lblInsidePanelsConstruction");
            lblInsidePanelsConstruction.Name = "lblInsidePanelsConstruction";
            helpProvider1.SetShowHelp(lblInsidePanelsConstruction, ((bool)(resources.GetObject("lblInsidePanelsConstruction.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstructionBetweenBuildings
            // 
            lnk2InsidePanelsConstructionBetweenBuildings.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstructionBetweenBuildings, resources.GetString("lnk2InsidePanelsConstructionBetweenBuildings.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstructionBetweenBuildings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstructionBetweenBuildings.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstructionBetweenBuildings, "lnk2InsidePanelsConstructionBetweenBuildings");
            lnk2InsidePanelsConstructionBetweenBuildings.Name = "lnk2InsidePanelsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstructionBetweenBuildings, ((bool)(resources.GetObject("lnk2InsidePanelsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstructionBetweenHabitableRooms
            // 
            lnk2InsidePanelsConstructionBetweenHabitableRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstructionBetweenHabitableRooms, resources.GetString("lnk2InsidePanelsConstructionBetweenHabitableRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstructionBetweenHabitableRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstructionBetweenHabitableRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstructionBetweenHabitableRooms, "lnk2InsidePanelsConstructionBetweenHabitableRooms");
            lnk2InsidePanelsConstructionBetweenHabitableRooms.Name = "lnk2InsidePanelsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lnk2InsidePanelsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom
            // 
            lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, resources.GetString("lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, "lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom");
            lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.Name = "lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstructionBetweenCirculationRooms
            // 
            lnk2InsidePanelsConstructionBetweenCirculationRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstructionBetweenCirculationRooms, resources.GetString("lnk2InsidePanelsConstructionBetweenCirculationRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstructionBetweenCirculationRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstructionBetweenCirculationRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstructionBetweenCirculationRooms, "lnk2InsidePanelsConstructionBetweenCirculationRooms");
            lnk2InsidePanelsConstructionBetweenCirculationRooms.Name = "lnk2InsidePanelsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lnk2InsidePanelsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstructionBetweenOtherRooms
            // 
            lnk2InsidePanelsConstructionBetweenOtherRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstructionBetweenOtherRooms, resources.GetString("lnk2InsidePanelsConstructionBetweenOtherRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstructionBetweenOtherRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstructionBetweenOtherRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstructionBetweenOtherRooms, "lnk2InsidePanelsConstructionBetweenOtherRooms");
            lnk2InsidePanelsConstructionBetweenOtherRooms.Name = "lnk2InsidePanelsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lnk2InsidePanelsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // lnk2InsidePanelsConstruction
            // 
            lnk2InsidePanelsConstruction.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsidePanelsConstruction, resources.GetString("lnk2InsidePanelsConstruction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsidePanelsConstruction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsidePanelsConstruction.HelpNavigator"))));
            resources.ApplyResources(lnk2InsidePanelsConstruction, "lnk2InsidePanelsConstruction");
            lnk2InsidePanelsConstruction.Name = "lnk2InsidePanelsConstruction";
            helpProvider1.SetShowHelp(lnk2InsidePanelsConstruction, ((bool)(resources.GetObject("lnk2InsidePanelsConstruction.ShowHelp"))));
            // 
            // egbInsideWalls
            // 
            egbInsideWalls.Controls.Add(ultraExpandableGroupBoxPanel4);
            egbInsideWalls.ExpandedSize = new System.Drawing.Size(501, 249);
            egbInsideWalls.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbInsideWalls, "egbInsideWalls");
            egbInsideWalls.Name = "egbInsideWalls";
            egbInsideWalls.ShowFocus = false;
            helpProvider1.SetShowHelp(egbInsideWalls, ((bool)(resources.GetObject("egbInsideWalls.ShowHelp"))));
            egbInsideWalls.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            ultraExpandableGroupBoxPanel4.Controls.Add(tblInsideWalls);
            ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // tblInsideWalls
            // 
            resources.ApplyResources(tblInsideWalls, "tblInsideWalls");
            tblInsideWalls.BackColor = System.Drawing.Color.Transparent;
            tblInsideWalls.Controls.Add(lvlInsideWallsInput, 1, 0);
            tblInsideWalls.Controls.Add(lblInsideWallsInput, 0, 0);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenBuildings, 0, 2);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenZones, 0, 3);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenHabitableRooms, 0, 4);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenHabitableAndCirculationRoom, 0, 5);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenCirculationRooms, 0, 6);
            tblInsideWalls.Controls.Add(lblInsideWallsConstructionBetweenOtherRooms, 0, 7);
            tblInsideWalls.Controls.Add(lblInsideWallsConstruction, 0, 1);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstruction, 1, 1);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenBuildings, 1, 2);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenZones, 1, 3);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenHabitableRooms, 1, 4);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, 1, 5);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenCirculationRooms, 1, 6);
            tblInsideWalls.Controls.Add(lnk2InsideWallsConstructionBetweenOtherRooms, 1, 7);
            tblInsideWalls.Name = "tblInsideWalls";
            helpProvider1.SetShowHelp(tblInsideWalls, ((bool)(resources.GetObject("tblInsideWalls.ShowHelp"))));
            // 
            // lvlInsideWallsInput
            // 
            resources.ApplyResources(lvlInsideWallsInput, "lvlInsideWallsInput");
            lvlInsideWallsInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlInsideWallsInput, resources.GetString("lvlInsideWallsInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlInsideWallsInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlInsideWallsInput.HelpNavigator"))));
            lvlInsideWallsInput.IsExtended = false;
            lvlInsideWallsInput.Levels = 2;
            lvlInsideWallsInput.Name = "lvlInsideWallsInput";
            helpProvider1.SetShowHelp(lvlInsideWallsInput, ((bool)(resources.GetObject("lvlInsideWallsInput.ShowHelp"))));
            lvlInsideWallsInput.ShowLabel = false;
            lvlInsideWallsInput.Value = Library.LevelType.Level1;
            lvlInsideWallsInput.ValueByInt = 0;
            // 
            // lblInsideWallsInput
            // 
            resources.ApplyResources(lblInsideWallsInput, "lblInsideWallsInput");
            lblInsideWallsInput.Name = "lblInsideWallsInput";
            helpProvider1.SetShowHelp(lblInsideWallsInput, ((bool)(resources.GetObject("lblInsideWallsInput.ShowHelp"))));
            // 
            // lblInsideWallsConstructionBetweenBuildings
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenBuildings, "lblInsideWallsConstructionBetweenBuildings");
            lblInsideWallsConstructionBetweenBuildings.Name = "lblInsideWallsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lblInsideWallsConstructionBetweenBuildings, ((bool)(resources.GetObject("lblInsideWallsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lblInsideWallsConstructionBetweenZones
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenZones, "lblInsideWallsConstructionBetweenZones");
            lblInsideWallsConstructionBetweenZones.Name = "lblInsideWallsConstructionBetweenZones";
            // 
            // lblInsideWallsConstructionBetweenHabitableRooms
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenHabitableRooms, "lblInsideWallsConstructionBetweenHabitableRooms");
            lblInsideWallsConstructionBetweenHabitableRooms.Name = "lblInsideWallsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lblInsideWallsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lblInsideWallsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lblInsideWallsConstructionBetweenHabitableAndCirculationRoom
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenHabitableAndCirculationRoom, "lblInsideWallsConstructionBetweenHabitableAndCirculationRoom");
            lblInsideWallsConstructionBetweenHabitableAndCirculationRoom.Name = "lblInsideWallsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lblInsideWallsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lblInsideWallsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lblInsideWallsConstructionBetweenCirculationRooms
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenCirculationRooms, "lblInsideWallsConstructionBetweenCirculationRooms");
            lblInsideWallsConstructionBetweenCirculationRooms.Name = "lblInsideWallsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lblInsideWallsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lblInsideWallsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lblInsideWallsConstructionBetweenOtherRooms
            // 
            resources.ApplyResources(lblInsideWallsConstructionBetweenOtherRooms, "lblInsideWallsConstructionBetweenOtherRooms");
            lblInsideWallsConstructionBetweenOtherRooms.Name = "lblInsideWallsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lblInsideWallsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lblInsideWallsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // lblInsideWallsConstruction
            // 
            resources.ApplyResources(lblInsideWallsConstruction, "lblInsideWallsConstruction");
            lblInsideWallsConstruction.Name = "lblInsideWallsConstruction";
            helpProvider1.SetShowHelp(lblInsideWallsConstruction, ((bool)(resources.GetObject("lblInsideWallsConstruction.ShowHelp"))));
            // 
            // lnk2InsideWallsConstruction
            // 
            lnk2InsideWallsConstruction.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstruction, resources.GetString("lnk2InsideWallsConstruction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstruction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstruction.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstruction, "lnk2InsideWallsConstruction");
            lnk2InsideWallsConstruction.Name = "lnk2InsideWallsConstruction";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstruction, ((bool)(resources.GetObject("lnk2InsideWallsConstruction.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenBuildings
            // 
            lnk2InsideWallsConstructionBetweenBuildings.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenBuildings, resources.GetString("lnk2InsideWallsConstructionBetweenBuildings.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenBuildings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenBuildings.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenBuildings, "lnk2InsideWallsConstructionBetweenBuildings");
            lnk2InsideWallsConstructionBetweenBuildings.Name = "lnk2InsideWallsConstructionBetweenBuildings";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenBuildings, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenBuildings.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenZones
            // 
            lnk2InsideWallsConstructionBetweenZones.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenZones, resources.GetString("lnk2InsideWallsConstructionBetweenZones.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenZones, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenZones.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenZones, "lnk2InsideWallsConstructionBetweenZones");
            lnk2InsideWallsConstructionBetweenZones.Name = "lnk2InsideWallsConstructionBetweenZones";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenZones, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenZones.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenHabitableRooms
            // 
            lnk2InsideWallsConstructionBetweenHabitableRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenHabitableRooms, resources.GetString("lnk2InsideWallsConstructionBetweenHabitableRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenHabitableRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenHabitableRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenHabitableRooms, "lnk2InsideWallsConstructionBetweenHabitableRooms");
            lnk2InsideWallsConstructionBetweenHabitableRooms.Name = "lnk2InsideWallsConstructionBetweenHabitableRooms";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenHabitableRooms, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenHabitableRooms.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom
            // 
            lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, resources.GetString("lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, "lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom");
            lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.Name = "lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenCirculationRooms
            // 
            lnk2InsideWallsConstructionBetweenCirculationRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenCirculationRooms, resources.GetString("lnk2InsideWallsConstructionBetweenCirculationRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenCirculationRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenCirculationRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenCirculationRooms, "lnk2InsideWallsConstructionBetweenCirculationRooms");
            lnk2InsideWallsConstructionBetweenCirculationRooms.Name = "lnk2InsideWallsConstructionBetweenCirculationRooms";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenCirculationRooms, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenCirculationRooms.ShowHelp"))));
            // 
            // lnk2InsideWallsConstructionBetweenOtherRooms
            // 
            lnk2InsideWallsConstructionBetweenOtherRooms.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2InsideWallsConstructionBetweenOtherRooms, resources.GetString("lnk2InsideWallsConstructionBetweenOtherRooms.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2InsideWallsConstructionBetweenOtherRooms, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2InsideWallsConstructionBetweenOtherRooms.HelpNavigator"))));
            resources.ApplyResources(lnk2InsideWallsConstructionBetweenOtherRooms, "lnk2InsideWallsConstructionBetweenOtherRooms");
            lnk2InsideWallsConstructionBetweenOtherRooms.Name = "lnk2InsideWallsConstructionBetweenOtherRooms";
            helpProvider1.SetShowHelp(lnk2InsideWallsConstructionBetweenOtherRooms, ((bool)(resources.GetObject("lnk2InsideWallsConstructionBetweenOtherRooms.ShowHelp"))));
            // 
            // egbPanels
            // 
            egbPanels.Controls.Add(ultraExpandableGroupBoxPanel6);
            egbPanels.ExpandedSize = new System.Drawing.Size(500, 233);
            egbPanels.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbPanels, "egbPanels");
            egbPanels.Name = "egbPanels";
            egbPanels.ShowFocus = false;
            helpProvider1.SetShowHelp(egbPanels, ((bool)(resources.GetObject("egbPanels.ShowHelp"))));
            egbPanels.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            ultraExpandableGroupBoxPanel6.Controls.Add(tblPanels);
            ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
            // 
            // tblPanels
            // 
            resources.ApplyResources(tblPanels, "tblPanels");
            tblPanels.BackColor = System.Drawing.Color.Transparent;
            tblPanels.Controls.Add(dirPanelsTurnOrientationsOneEighth, 1, 2);
            tblPanels.Controls.Add(lvlPanelsInput, 1, 0);
            tblPanels.Controls.Add(lblPanelsInput, 0, 0);
            tblPanels.Controls.Add(lblPanelsNorth, 0, 3);
            tblPanels.Controls.Add(lblPanelsEast, 0, 4);
            tblPanels.Controls.Add(lblPanelsAllOrientations, 0, 1);
            tblPanels.Controls.Add(chkPanelsTurnOrientationsOneEighth, 0, 2);
            tblPanels.Controls.Add(lblPanelsSouth, 0, 5);
            tblPanels.Controls.Add(lblPanelsWest, 0, 6);
            tblPanels.Controls.Add(lnk2PanelsAllOrientations, 1, 1);
            tblPanels.Controls.Add(lnk2PanelsNorth, 1, 3);
            tblPanels.Controls.Add(lnk2PanelsEast, 1, 4);
            tblPanels.Controls.Add(lnk2PanelsSouth, 1, 5);
            tblPanels.Controls.Add(lnk2PanelsWest, 1, 6);
            tblPanels.Name = "tblPanels";
            helpProvider1.SetShowHelp(tblPanels, ((bool)(resources.GetObject("tblPanels.ShowHelp"))));
            // 
            // lblPanelsInput
            // 
            resources.ApplyResources(lblPanelsInput, "lblPanelsInput");
            lblPanelsInput.Name = "lblPanelsInput";
            helpProvider1.SetShowHelp(lblPanelsInput, ((bool)(resources.GetObject("lblPanelsInput.ShowHelp"))));
            // 
            // lblPanelsNorth
            // 
            resources.ApplyResources(lblPanelsNorth, "lblPanelsNorth");
            lblPanelsNorth.Name = "lblPanelsNorth";
            helpProvider1.SetShowHelp(lblPanelsNorth, ((bool)(resources.GetObject("lblPanelsNorth.ShowHelp"))));
            // 
            // lblPanelsEast
            // 
            resources.ApplyResources(lblPanelsEast, "lblPanelsEast");
            lblPanelsEast.Name = "lblPanelsEast";
            helpProvider1.SetShowHelp(lblPanelsEast, ((bool)(resources.GetObject("lblPanelsEast.ShowHelp"))));
            // 
            // lblPanelsAllOrientations
            // 
            resources.ApplyResources(lblPanelsAllOrientations, "lblPanelsAllOrientations");
            lblPanelsAllOrientations.Name = "lblPanelsAllOrientations";
            helpProvider1.SetShowHelp(lblPanelsAllOrientations, ((bool)(resources.GetObject("lblPanelsAllOrientations.ShowHelp"))));
            // 
            // chkPanelsTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(chkPanelsTurnOrientationsOneEighth, resources.GetString("chkPanelsTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkPanelsTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPanelsTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(chkPanelsTurnOrientationsOneEighth, "chkPanelsTurnOrientationsOneEighth");
            chkPanelsTurnOrientationsOneEighth.Name = "chkPanelsTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(chkPanelsTurnOrientationsOneEighth, ((bool)(resources.GetObject("chkPanelsTurnOrientationsOneEighth.ShowHelp"))));
            // 
            // lblPanelsSouth
            // 
            resources.ApplyResources(lblPanelsSouth, "lblPanelsSouth");
            lblPanelsSouth.Name = "lblPanelsSouth";
            helpProvider1.SetShowHelp(lblPanelsSouth, ((bool)(resources.GetObject("lblPanelsSouth.ShowHelp"))));
            // 
            // lblPanelsWest
            // 
            resources.ApplyResources(lblPanelsWest, "lblPanelsWest");
            lblPanelsWest.Name = "lblPanelsWest";
            helpProvider1.SetShowHelp(lblPanelsWest, ((bool)(resources.GetObject("lblPanelsWest.ShowHelp"))));
            // 
            // lnk2PanelsAllOrientations
            // 
            lnk2PanelsAllOrientations.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2PanelsAllOrientations, resources.GetString("lnk2PanelsAllOrientations.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2PanelsAllOrientations, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PanelsAllOrientations.HelpNavigator"))));
            resources.ApplyResources(lnk2PanelsAllOrientations, "lnk2PanelsAllOrientations");
            lnk2PanelsAllOrientations.Name = "lnk2PanelsAllOrientations";
            helpProvider1.SetShowHelp(lnk2PanelsAllOrientations, ((bool)(resources.GetObject("lnk2PanelsAllOrientations.ShowHelp"))));
            // 
            // lnk2PanelsNorth
            // 
            lnk2PanelsNorth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2PanelsNorth, resources.GetString("lnk2PanelsNorth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2PanelsNorth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PanelsNorth.HelpNavigator"))));
            resources.ApplyResources(lnk2PanelsNorth, "lnk2PanelsNorth");
            lnk2PanelsNorth.Name = "lnk2PanelsNorth";
            helpProvider1.SetShowHelp(lnk2PanelsNorth, ((bool)(resources.GetObject("lnk2PanelsNorth.ShowHelp"))));
            // 
            // lnk2PanelsEast
            // 
            lnk2PanelsEast.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2PanelsEast, resources.GetString("lnk2PanelsEast.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2PanelsEast, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PanelsEast.HelpNavigator"))));
            resources.ApplyResources(lnk2PanelsEast, "lnk2PanelsEast");
            lnk2PanelsEast.Name = "lnk2PanelsEast";
            helpProvider1.SetShowHelp(lnk2PanelsEast, ((bool)(resources.GetObject("lnk2PanelsEast.ShowHelp"))));
            // 
            // lnk2PanelsSouth
            // 
            lnk2PanelsSouth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2PanelsSouth, resources.GetString("lnk2PanelsSouth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2PanelsSouth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PanelsSouth.HelpNavigator"))));
            resources.ApplyResources(lnk2PanelsSouth, "lnk2PanelsSouth");
            lnk2PanelsSouth.Name = "lnk2PanelsSouth";
            helpProvider1.SetShowHelp(lnk2PanelsSouth, ((bool)(resources.GetObject("lnk2PanelsSouth.ShowHelp"))));
            // 
            // lnk2PanelsWest
            // 
            lnk2PanelsWest.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2PanelsWest, resources.GetString("lnk2PanelsWest.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2PanelsWest, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2PanelsWest.HelpNavigator"))));
            resources.ApplyResources(lnk2PanelsWest, "lnk2PanelsWest");
            lnk2PanelsWest.Name = "lnk2PanelsWest";
            helpProvider1.SetShowHelp(lnk2PanelsWest, ((bool)(resources.GetObject("lnk2PanelsWest.ShowHelp"))));
            // 
            // egbIntermediateFloors
            // 
            egbIntermediateFloors.Controls.Add(ultraExpandableGroupBoxPanel10);
            egbIntermediateFloors.ExpandedSize = new System.Drawing.Size(547, 60);
            egbIntermediateFloors.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbIntermediateFloors, "egbIntermediateFloors");
            egbIntermediateFloors.Name = "egbIntermediateFloors";
            egbIntermediateFloors.ShowFocus = false;
            helpProvider1.SetShowHelp(egbIntermediateFloors, ((bool)(resources.GetObject("egbIntermediateFloors.ShowHelp"))));
            egbIntermediateFloors.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            ultraExpandableGroupBoxPanel10.Controls.Add(tblIntermediateFloors);
            ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            // 
            // tblIntermediateFloors
            // 
            resources.ApplyResources(tblIntermediateFloors, "tblIntermediateFloors");
            tblIntermediateFloors.BackColor = System.Drawing.Color.Transparent;
            tblIntermediateFloors.Controls.Add(lblIntermediateFloors, 0, 0);
            tblIntermediateFloors.Controls.Add(lnk2IntermediateFloors, 1, 0);
            tblIntermediateFloors.Name = "tblIntermediateFloors";
            helpProvider1.SetShowHelp(tblIntermediateFloors, ((bool)(resources.GetObject("tblIntermediateFloors.ShowHelp"))));
            // 
            // lblIntermediateFloors
            // 
            resources.ApplyResources(lblIntermediateFloors, "lblIntermediateFloors");
            lblIntermediateFloors.Name = "lblIntermediateFloors";
            helpProvider1.SetShowHelp(lblIntermediateFloors, ((bool)(resources.GetObject("lblIntermediateFloors.ShowHelp"))));
            // 
            // lnk2IntermediateFloors
            // 
            lnk2IntermediateFloors.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2IntermediateFloors, resources.GetString("lnk2IntermediateFloors.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2IntermediateFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2IntermediateFloors.HelpNavigator"))));
            resources.ApplyResources(lnk2IntermediateFloors, "lnk2IntermediateFloors");
            lnk2IntermediateFloors.Name = "lnk2IntermediateFloors";
            helpProvider1.SetShowHelp(lnk2IntermediateFloors, ((bool)(resources.GetObject("lnk2IntermediateFloors.ShowHelp"))));
            // 
            // egbFacades
            // 
            egbFacades.Controls.Add(ultraExpandableGroupBoxPanel5);
            egbFacades.ExpandedSize = new System.Drawing.Size(500, 233);
            egbFacades.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbFacades, "egbFacades");
            egbFacades.Name = "egbFacades";
            egbFacades.ShowFocus = false;
            helpProvider1.SetShowHelp(egbFacades, ((bool)(resources.GetObject("egbFacades.ShowHelp"))));
            egbFacades.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            ultraExpandableGroupBoxPanel5.Controls.Add(tblFacades);
            ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            // 
            // tblFacades
            // 
            resources.ApplyResources(tblFacades, "tblFacades");
            tblFacades.BackColor = System.Drawing.Color.Transparent;
            tblFacades.Controls.Add(dirFacadesTurnOrientationsOneEighth, 1, 2);
            tblFacades.Controls.Add(lvlFacadesInput, 1, 0);
            tblFacades.Controls.Add(lblFacadesInput, 0, 0);
            tblFacades.Controls.Add(lblFacadesNorth, 0, 3);
            tblFacades.Controls.Add(lblFacadesEast, 0, 4);
            tblFacades.Controls.Add(lblFacadesAllOrientations, 0, 1);
            tblFacades.Controls.Add(chkFacadesTurnOrientationsOneEighth, 0, 2);
            tblFacades.Controls.Add(lblFacadesSouth, 0, 5);
            tblFacades.Controls.Add(lblFacadesWest, 0, 6);
            tblFacades.Controls.Add(lnk2FacadesAllOrientations, 1, 1);
            tblFacades.Controls.Add(lnk2FacadesNorth, 1, 3);
            tblFacades.Controls.Add(lnk2FacadesEast, 1, 4);
            tblFacades.Controls.Add(lnk2FacadesSouth, 1, 5);
            tblFacades.Controls.Add(lnk2FacadesWest, 1, 6);
            tblFacades.Name = "tblFacades";
            helpProvider1.SetShowHelp(tblFacades, ((bool)(resources.GetObject("tblFacades.ShowHelp"))));
            // 
            // dirFacadesTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(dirFacadesTurnOrientationsOneEighth, resources.GetString("dirFacadesTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(dirFacadesTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dirFacadesTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(dirFacadesTurnOrientationsOneEighth, "dirFacadesTurnOrientationsOneEighth");
            dirFacadesTurnOrientationsOneEighth.Name = "dirFacadesTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(dirFacadesTurnOrientationsOneEighth, ((bool)(resources.GetObject("dirFacadesTurnOrientationsOneEighth.ShowHelp"))));
            dirFacadesTurnOrientationsOneEighth.TabStop = false;
            // 
            // lvlFacadesInput
            // 
            resources.ApplyResources(lvlFacadesInput, "lvlFacadesInput");
            lvlFacadesInput.BackColor = System.Drawing.SystemColors.Control;
            helpProvider1.SetHelpKeyword(lvlFacadesInput, resources.GetString("lvlFacadesInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lvlFacadesInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lvlFacadesInput.HelpNavigator"))));
            lvlFacadesInput.IsExtended = false;
            lvlFacadesInput.Levels = 2;
            lvlFacadesInput.Name = "lvlFacadesInput";
            helpProvider1.SetShowHelp(lvlFacadesInput, ((bool)(resources.GetObject("lvlFacadesInput.ShowHelp"))));
            lvlFacadesInput.ShowLabel = false;
            lvlFacadesInput.Value = Library.LevelType.Level1;
            lvlFacadesInput.ValueByInt = 0;
            // 
            // lblFacadesInput
            // 
            resources.ApplyResources(lblFacadesInput, "lblFacadesInput");
            lblFacadesInput.Name = "lblFacadesInput";
            helpProvider1.SetShowHelp(lblFacadesInput, ((bool)(resources.GetObject("lblFacadesInput.ShowHelp"))));
            // 
            // lblFacadesNorth
            // 
            resources.ApplyResources(lblFacadesNorth, "lblFacadesNorth");
            lblFacadesNorth.Name = "lblFacadesNorth";
            helpProvider1.SetShowHelp(lblFacadesNorth, ((bool)(resources.GetObject("lblFacadesNorth.ShowHelp"))));
            // 
            // lblFacadesEast
            // 
            resources.ApplyResources(lblFacadesEast, "lblFacadesEast");
            lblFacadesEast.Name = "lblFacadesEast";
            helpProvider1.SetShowHelp(lblFacadesEast, ((bool)(resources.GetObject("lblFacadesEast.ShowHelp"))));
            // 
            // lblFacadesAllOrientations
            // 
            resources.ApplyResources(lblFacadesAllOrientations, "lblFacadesAllOrientations");
            lblFacadesAllOrientations.Name = "lblFacadesAllOrientations";
            helpProvider1.SetShowHelp(lblFacadesAllOrientations, ((bool)(resources.GetObject("lblFacadesAllOrientations.ShowHelp"))));
            // 
            // chkFacadesTurnOrientationsOneEighth
            // 
            helpProvider1.SetHelpKeyword(chkFacadesTurnOrientationsOneEighth, resources.GetString("chkFacadesTurnOrientationsOneEighth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkFacadesTurnOrientationsOneEighth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkFacadesTurnOrientationsOneEighth.HelpNavigator"))));
            resources.ApplyResources(chkFacadesTurnOrientationsOneEighth, "chkFacadesTurnOrientationsOneEighth");
            chkFacadesTurnOrientationsOneEighth.Name = "chkFacadesTurnOrientationsOneEighth";
            helpProvider1.SetShowHelp(chkFacadesTurnOrientationsOneEighth, ((bool)(resources.GetObject("chkFacadesTurnOrientationsOneEighth.ShowHelp"))));
            // 
            // lblFacadesSouth
            // 
            resources.ApplyResources(lblFacadesSouth, "lblFacadesSouth");
            lblFacadesSouth.Name = "lblFacadesSouth";
            helpProvider1.SetShowHelp(lblFacadesSouth, ((bool)(resources.GetObject("lblFacadesSouth.ShowHelp"))));
            // 
            // lblFacadesWest
            // 
            resources.ApplyResources(lblFacadesWest, "lblFacadesWest");
            lblFacadesWest.Name = "lblFacadesWest";
            helpProvider1.SetShowHelp(lblFacadesWest, ((bool)(resources.GetObject("lblFacadesWest.ShowHelp"))));
            // 
            // lnk2FacadesAllOrientations
            // 
            lnk2FacadesAllOrientations.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2FacadesAllOrientations, resources.GetString("lnk2FacadesAllOrientations.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2FacadesAllOrientations, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2FacadesAllOrientations.HelpNavigator"))));
            resources.ApplyResources(lnk2FacadesAllOrientations, "lnk2FacadesAllOrientations");
            lnk2FacadesAllOrientations.Name = "lnk2FacadesAllOrientations";
            helpProvider1.SetShowHelp(lnk2FacadesAllOrientations, ((bool)(resources.GetObject("lnk2FacadesAllOrientations.ShowHelp"))));
            // 
            // lnk2FacadesNorth
            // 
            lnk2FacadesNorth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2FacadesNorth, resources.GetString("lnk2FacadesNorth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2FacadesNorth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2FacadesNorth.HelpNavigator"))));
            resources.ApplyResources(lnk2FacadesNorth, "lnk2FacadesNorth");
            lnk2FacadesNorth.Name = "lnk2FacadesNorth";
            helpProvider1.SetShowHelp(lnk2FacadesNorth, ((bool)(resources.GetObject("lnk2FacadesNorth.ShowHelp"))));
            // 
            // lnk2FacadesEast
            // 
            lnk2FacadesEast.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2FacadesEast, resources.GetString("lnk2FacadesEast.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2FacadesEast, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2FacadesEast.HelpNavigator"))));
            resources.ApplyResources(lnk2FacadesEast, "lnk2FacadesEast");
            lnk2FacadesEast.Name = "lnk2FacadesEast";
            helpProvider1.SetShowHelp(lnk2FacadesEast, ((bool)(resources.GetObject("lnk2FacadesEast.ShowHelp"))));
            // 
            // lnk2FacadesSouth
            // 
            lnk2FacadesSouth.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2FacadesSouth, resources.GetString("lnk2FacadesSouth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2FacadesSouth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2FacadesSouth.HelpNavigator"))));
            resources.ApplyResources(lnk2FacadesSouth, "lnk2FacadesSouth");
            lnk2FacadesSouth.Name = "lnk2FacadesSouth";
            helpProvider1.SetShowHelp(lnk2FacadesSouth, ((bool)(resources.GetObject("lnk2FacadesSouth.ShowHelp"))));
            // 
            // lnk2FacadesWest
            // 
            lnk2FacadesWest.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2FacadesWest, resources.GetString("lnk2FacadesWest.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2FacadesWest, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2FacadesWest.HelpNavigator"))));
            resources.ApplyResources(lnk2FacadesWest, "lnk2FacadesWest");
            lnk2FacadesWest.Name = "lnk2FacadesWest";
            helpProvider1.SetShowHelp(lnk2FacadesWest, ((bool)(resources.GetObject("lnk2FacadesWest.ShowHelp"))));
            // 
            // lblStructuralMembersOfTheThermicEnvelope
            // 
            appearance2.BackColor = System.Drawing.Color.DarkGray;
            appearance2.BackColor2 = System.Drawing.Color.DimGray;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance2.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints");
            appearance2.ForeColor = System.Drawing.Color.White;
            lblStructuralMembersOfTheThermicEnvelope.Appearance = appearance2;
            resources.ApplyResources(lblStructuralMembersOfTheThermicEnvelope, "lblStructuralMembersOfTheThermicEnvelope");
            lblStructuralMembersOfTheThermicEnvelope.Name = "lblStructuralMembersOfTheThermicEnvelope";
            lblStructuralMembersOfTheThermicEnvelope.Padding = new System.Drawing.Size(6, 2);
            helpProvider1.SetShowHelp(lblStructuralMembersOfTheThermicEnvelope, ((bool)(resources.GetObject("lblStructuralMembersOfTheThermicEnvelope.ShowHelp"))));
            // 
            // lblStructuralMembersInsideTheThermicEnvelope
            // 
            appearance3.BackColor = System.Drawing.Color.DarkGray;
            appearance3.BackColor2 = System.Drawing.Color.DimGray;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance3.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints1");
            appearance3.ForeColor = System.Drawing.Color.White;
            lblStructuralMembersInsideTheThermicEnvelope.Appearance = appearance3;
            resources.ApplyResources(lblStructuralMembersInsideTheThermicEnvelope, "lblStructuralMembersInsideTheThermicEnvelope");
            lblStructuralMembersInsideTheThermicEnvelope.Name = "lblStructuralMembersInsideTheThermicEnvelope";
            lblStructuralMembersInsideTheThermicEnvelope.Padding = new System.Drawing.Size(6, 2);
            helpProvider1.SetShowHelp(lblStructuralMembersInsideTheThermicEnvelope, ((bool)(resources.GetObject("lblStructuralMembersInsideTheThermicEnvelope.ShowHelp"))));
            // 
            // egbFloorsAndRoofs
            // 
            egbFloorsAndRoofs.Controls.Add(ultraExpandableGroupBoxPanel3);
            egbFloorsAndRoofs.ExpandedSize = new System.Drawing.Size(447, 114);
            egbFloorsAndRoofs.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbFloorsAndRoofs, "egbFloorsAndRoofs");
            egbFloorsAndRoofs.Name = "egbFloorsAndRoofs";
            egbFloorsAndRoofs.ShowFocus = false;
            helpProvider1.SetShowHelp(egbFloorsAndRoofs, ((bool)(resources.GetObject("egbFloorsAndRoofs.ShowHelp"))));
            egbFloorsAndRoofs.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Controls.Add(tblFloors);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // tblFloors
            // 
            resources.ApplyResources(tblFloors, "tblFloors");
            tblFloors.BackColor = System.Drawing.Color.Transparent;
            tblFloors.Controls.Add(lblFloors, 0, 0);
            tblFloors.Controls.Add(lblFlatRoofs, 0, 1);
            tblFloors.Controls.Add(lblSlopingRoofs, 0, 2);
            tblFloors.Controls.Add(lnk2ConstructionFloors, 1, 0);
            tblFloors.Controls.Add(lnk2ConstructionFlatRoofs, 1, 1);
            tblFloors.Controls.Add(lnk2ConstructionSlopingRoofs, 1, 2);
            tblFloors.Name = "tblFloors";
            helpProvider1.SetShowHelp(tblFloors, ((bool)(resources.GetObject("tblFloors.ShowHelp"))));
            // 
            // lblFloors
            // 
            resources.ApplyResources(lblFloors, "lblFloors");
            lblFloors.Name = "lblFloors";
            helpProvider1.SetShowHelp(lblFloors, ((bool)(resources.GetObject("lblFloors.ShowHelp"))));
            // 
            // lblFlatRoofs
            // 
            resources.ApplyResources(lblFlatRoofs, "lblFlatRoofs");
            lblFlatRoofs.Name = "lblFlatRoofs";
            helpProvider1.SetShowHelp(lblFlatRoofs, ((bool)(resources.GetObject("lblFlatRoofs.ShowHelp"))));
            // 
            // lblSlopingRoofs
            // 
            resources.ApplyResources(lblSlopingRoofs, "lblSlopingRoofs");
            lblSlopingRoofs.Name = "lblSlopingRoofs";
            helpProvider1.SetShowHelp(lblSlopingRoofs, ((bool)(resources.GetObject("lblSlopingRoofs.ShowHelp"))));
            // 
            // lnk2ConstructionFloors
            // 
            lnk2ConstructionFloors.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2ConstructionFloors, resources.GetString("lnk2ConstructionFloors.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2ConstructionFloors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2ConstructionFloors.HelpNavigator"))));
            resources.ApplyResources(lnk2ConstructionFloors, "lnk2ConstructionFloors");
            lnk2ConstructionFloors.Name = "lnk2ConstructionFloors";
            helpProvider1.SetShowHelp(lnk2ConstructionFloors, ((bool)(resources.GetObject("lnk2ConstructionFloors.ShowHelp"))));
            // 
            // lnk2ConstructionFlatRoofs
            // 
            lnk2ConstructionFlatRoofs.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2ConstructionFlatRoofs, resources.GetString("lnk2ConstructionFlatRoofs.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2ConstructionFlatRoofs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2ConstructionFlatRoofs.HelpNavigator"))));
            resources.ApplyResources(lnk2ConstructionFlatRoofs, "lnk2ConstructionFlatRoofs");
            lnk2ConstructionFlatRoofs.Name = "lnk2ConstructionFlatRoofs";
            helpProvider1.SetShowHelp(lnk2ConstructionFlatRoofs, ((bool)(resources.GetObject("lnk2ConstructionFlatRoofs.ShowHelp"))));
            // 
            // lnk2ConstructionSlopingRoofs
            // 
            lnk2ConstructionSlopingRoofs.BackColor = System.Drawing.Color.Transparent;
            helpProvider1.SetHelpKeyword(lnk2ConstructionSlopingRoofs, resources.GetString("lnk2ConstructionSlopingRoofs.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lnk2ConstructionSlopingRoofs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2ConstructionSlopingRoofs.HelpNavigator"))));
            resources.ApplyResources(lnk2ConstructionSlopingRoofs, "lnk2ConstructionSlopingRoofs");
            lnk2ConstructionSlopingRoofs.Name = "lnk2ConstructionSlopingRoofs";
            helpProvider1.SetShowHelp(lnk2ConstructionSlopingRoofs, ((bool)(resources.GetObject("lnk2ConstructionSlopingRoofs.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // ArchitecturalUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ArchitecturalUserControl";
            helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            Title = ArchitecturalUserControlResources.ArchitecturalUserControl_Architectural;
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.egbInsideDoors).EndInit();
            this.egbInsideDoors.ResumeLayout(false);
            this.egbInsideDoors.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.tblInsideDoors.ResumeLayout(false);
            this.tblInsideDoors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbDoors).EndInit();
            this.egbDoors.ResumeLayout(false);
            this.egbDoors.PerformLayout();
            this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel9.PerformLayout();
            this.tblDoors.ResumeLayout(false);
            this.tblDoors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkDoorsTurnOrientationsOneEighth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.egbInsideGlazing).EndInit();
            this.egbInsideGlazing.ResumeLayout(false);
            this.egbInsideGlazing.PerformLayout();
            this.ultraExpandableGroupBoxPanel8.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel8.PerformLayout();
            this.tblInsideGlazing.ResumeLayout(false);
            this.tblInsideGlazing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbDescription).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel11.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel11.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.txtDescription).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.colVisualisation).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtName).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.egbFenestration).EndInit();
            this.egbFenestration.ResumeLayout(false);
            this.egbFenestration.PerformLayout();
            this.ultraExpandableGroupBoxPanel7.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel7.PerformLayout();
            this.tblGlazing.ResumeLayout(false);
            this.tblGlazing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkGlazingTurnOrientationsOneEighth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.egbInsidePanels).EndInit();
            this.egbInsidePanels.ResumeLayout(false);
            this.egbInsidePanels.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblInsidePanels.ResumeLayout(false);
            this.tblInsidePanels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbInsideWalls).EndInit();
            this.egbInsideWalls.ResumeLayout(false);
            this.egbInsideWalls.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.tblInsideWalls.ResumeLayout(false);
            this.tblInsideWalls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.egbPanels).EndInit();
            this.egbPanels.ResumeLayout(false);
            this.egbPanels.PerformLayout();
            this.ultraExpandableGroupBoxPanel6.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel6.PerformLayout();
            this.tblPanels.ResumeLayout(false);
            this.tblPanels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkPanelsTurnOrientationsOneEighth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.egbIntermediateFloors).EndInit();
            this.egbIntermediateFloors.ResumeLayout(false);
            this.egbIntermediateFloors.PerformLayout();
            this.ultraExpandableGroupBoxPanel10.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel10.PerformLayout();
            this.tblIntermediateFloors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.egbFacades).EndInit();
            this.egbFacades.ResumeLayout(false);
            this.egbFacades.PerformLayout();
            this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel5.PerformLayout();
            this.tblFacades.ResumeLayout(false);
            this.tblFacades.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.chkFacadesTurnOrientationsOneEighth).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.egbFloorsAndRoofs).EndInit();
            this.egbFloorsAndRoofs.ResumeLayout(false);
            this.egbFloorsAndRoofs.PerformLayout();
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.tblFloors.ResumeLayout(false);
            this.tblFloors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
