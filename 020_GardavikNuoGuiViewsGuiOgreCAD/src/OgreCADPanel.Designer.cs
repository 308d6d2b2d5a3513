namespace Gardavik.NuoGui.Views.GuiOgreCAD
{
    partial class OgreCADPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ogreToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Bottom;
        private OgreViewContentPanel ogreViewContentPanel;
        private System.Windows.Forms.ImageList imageListToolbarLarge;
        private System.Windows.Forms.ImageList imageListToolbarSmall;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKeyboardCommand;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OgreCADPanel));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(DrawingToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool drawingPolygonTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("polygonButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool drawingRectangleTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("rectangleButtonTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool drawingCircleTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("circleButtonTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool drawingIntersectTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("intersectButtonTool", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(ModificationToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool modificationPushPullTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("pushpullButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool modificationMoveTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("moveButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool modificationFixFaceTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("fixFaceButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool modificationDeleteTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("deleteTool", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(CameraToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool cameraOrbitTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("orbitcameraButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool cameraPanTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("pancameraButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool cameraZoomTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("zoomcameraButtonTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool cameraExtendsTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("extendscameraButtonTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(ViewToolbarKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool viewPerspectiveTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("perspectiveButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool viewTopTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("topviewButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool viewFrontTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("frontviewButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool viewBackTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("backviewButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool viewLeftTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("leftviewButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool viewRightTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("rightviewButtonTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar5 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(SelectToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectModeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectmodeButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectVertexTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterVertexButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectEdgeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterEdgeButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectFaceTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterFaceButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectSubfaceTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterSubfaceButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool selectCellTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterCellButtonTool", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar6 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(RoomToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool roomSplitTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("splitroomButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool roomMergeTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("mergeroomButtonTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool roomCopyTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("copyroomButtonTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar7 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(FilterToolbarKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool filterShowAllTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("showallButtonTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool filterHideRoomTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("hideroomButtonTool", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool filterShowLevelTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("showlevelButtonTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool filterCrossSectionTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("crosssectionButtonTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool filterShowStitchTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("showStitchButtonTool", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar8 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(WallToolbarKey);
            Infragistics.Win.UltraWinToolbars.StateButtonTool wallAddSubfaceTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("addSubfaceButtonTool", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool wallCopySubfaceTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("copySubfaceButtonTool");
            Infragistics.Win.UltraWinToolbars.StateButtonTool wallAddShadingFixedTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool("addShadingFixedButtonTool", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar9 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(SettingsToolbarKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool settingsGroundLevelTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("groundLevelButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool settingsOrientationTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("orientationButtonTool");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar10 = new Infragistics.Win.UltraWinToolbars.UltraToolbar(MiscToolbarKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool miscSaveImageTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("saveImageButtonTool");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("circleButtonTool");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("extendscameraButtonTool");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("perspectiveButtonTool");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("topviewButtonTool");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("frontviewButtonTool");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("rightviewButtonTool");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("backviewButtonTool");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("leftviewButtonTool");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterVertexButtonTool", "");
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterEdgeButtonTool", "");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterFaceButtonTool", "");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterCellButtonTool", "");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copyroomButtonTool");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("filterroomComboBoxTool");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("showallButtonTool");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("crosssectionButtonTool");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool("copySubfaceButtonTool");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("gridsettingsButtonTool");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("snapsettingsButtonTool");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("dxfimportroomButtonTool");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("orientationButtonTool");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("DimensionsContainer");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectfilterSubfaceButtonTool", "");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("addSubfaceButtonTool", "");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("shadingPolygonButtonTool");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("polygonButtonTool", "");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("rectangleButtonTool", "");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool31 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("pushpullButtonTool", "");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool32 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("moveButtonTool", "");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool33 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("intersectButtonTool", "");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool34 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("splitroomButtonTool", "");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool35 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("mergeroomButtonTool", "");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool40 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("selectmodeButtonTool", "");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool42 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("hideroomButtonTool", "");
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool44 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("showlevelButtonTool", "");
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool46 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("orbitcameraButtonTool", "");
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool48 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("pancameraButtonTool", "");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool50 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("zoomcameraButtonTool", "");
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool54 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("addShadingFixedButtonTool", "");
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool56 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("deleteTool", "");
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool58 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("fixFaceButtonTool", "");
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool28 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("showStitchButtonTool", "");
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("saveImageButtonTool");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("groundLevelButtonTool");
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.txtKeyboardCommand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this._baseView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ogreToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListToolbarLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolbarSmall = new System.Windows.Forms.ImageList(this.components);
            this._baseView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._baseView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._baseView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyboardCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogreToolbarsManager)).BeginInit();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this.txtKeyboardCommand, "txtKeyboardCommand");
            this.txtKeyboardCommand.Name = "txtKeyboardCommand";
            this.helpProvider1.SetShowHelp(this.txtKeyboardCommand, ((bool)(resources.GetObject("txtKeyboardCommand.ShowHelp"))));
            this.txtKeyboardCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyboardCommand_KeyDown);

            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.BottomToolStripPanel, ((bool)(resources.GetObject("BottomToolStripPanel.ShowHelp"))));

            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.TopToolStripPanel, ((bool)(resources.GetObject("TopToolStripPanel.ShowHelp"))));

            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.RightToolStripPanel, ((bool)(resources.GetObject("RightToolStripPanel.ShowHelp"))));

            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.LeftToolStripPanel, ((bool)(resources.GetObject("LeftToolStripPanel.ShowHelp"))));

            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.helpProvider1.SetShowHelp(this.ContentPanel, ((bool)(resources.GetObject("ContentPanel.ShowHelp"))));

            this._baseView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._baseView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Left, "_baseView_Toolbars_Dock_Area_Left");
            this._baseView_Toolbars_Dock_Area_Left.Name = "_baseView_Toolbars_Dock_Area_Left";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ogreToolbarsManager;

            this.ogreToolbarsManager.DesignerFlags = 1;
            this.ogreToolbarsManager.DockWithinContainer = this;
            this.ogreToolbarsManager.ImageListLarge = this.imageListToolbarLarge;
            this.ogreToolbarsManager.ImageListSmall = this.imageListToolbarSmall;
            this.ogreToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.ogreToolbarsManager.ShowFullMenusDelay = 500;
            this.ogreToolbarsManager.ShowShortcutsInToolTips = true;
            ultraToolbar1.DockedColumn = 1;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(2232, 152);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(107, 50);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                drawingPolygonTool,
                drawingRectangleTool,
                drawingCircleTool,
                drawingIntersectTool});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 3;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingLocation = new System.Drawing.Point(2523, 357);
            ultraToolbar2.FloatingSize = new System.Drawing.Size(185, 26);
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                modificationPushPullTool,
                modificationMoveTool,
                modificationFixFaceTool,
                modificationDeleteTool});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 1;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                cameraOrbitTool,
                cameraPanTool,
                cameraZoomTool,
                cameraExtendsTool});
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            ultraToolbar4.DockedColumn = 2;
            ultraToolbar4.DockedRow = 1;
            ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                viewPerspectiveTool,
                viewTopTool,
                viewFrontTool,
                viewBackTool,
                viewLeftTool,
                viewRightTool});
            ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar4, "ultraToolbar4");
            ultraToolbar5.DockedColumn = 0;
            ultraToolbar5.DockedRow = 0;
            ultraToolbar5.FloatingSize = new System.Drawing.Size(317, 35);
            ultraToolbar5.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                selectModeTool,
                selectVertexTool,
                selectEdgeTool,
                selectFaceTool,
                selectSubfaceTool,
                selectCellTool});
            ultraToolbar5.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar5, "ultraToolbar5");
            ultraToolbar6.DockedColumn = 2;
            ultraToolbar6.DockedRow = 0;
            ultraToolbar6.FloatingSize = new System.Drawing.Size(227, 30);
            ultraToolbar6.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                roomSplitTool,
                roomMergeTool,
                roomCopyTool});
            ultraToolbar6.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar6, "ultraToolbar6");
            ultraToolbar7.DockedColumn = 0;
            ultraToolbar7.DockedRow = 1;
            ultraToolbar7.FloatingLocation = new System.Drawing.Point(2706, 357);
            ultraToolbar7.FloatingSize = new System.Drawing.Size(107, 24);
            ultraToolbar7.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                filterShowAllTool,
                filterHideRoomTool,
                filterShowLevelTool,
                filterCrossSectionTool,
                filterShowStitchTool});
            ultraToolbar7.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar7, "ultraToolbar7");
            ultraToolbar8.DockedColumn = 4;
            ultraToolbar8.DockedRow = 0;
            ultraToolbar8.FloatingLocation = new System.Drawing.Point(2299, 333);
            ultraToolbar8.FloatingSize = new System.Drawing.Size(351, 48);
            wallAddSubfaceTool.InstanceProps.IsFirstInGroup = true;
            wallCopySubfaceTool.InstanceProps.IsFirstInGroup = true;
            ultraToolbar8.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                wallAddSubfaceTool,
                wallCopySubfaceTool,
                wallAddShadingFixedTool});
            ultraToolbar8.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar8, "ultraToolbar8");
            ultraToolbar9.DockedColumn = 3;
            ultraToolbar9.DockedRow = 1;
            ultraToolbar9.FloatingLocation = new System.Drawing.Point(2392, 323);
            ultraToolbar9.FloatingSize = new System.Drawing.Size(181, 206);
            ultraToolbar9.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                settingsGroundLevelTool,
                settingsOrientationTool});
            ultraToolbar9.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar9, "ultraToolbar9");
            ultraToolbar10.DockedColumn = 4;
            ultraToolbar10.DockedRow = 1;
            ultraToolbar10.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                miscSaveImageTool});
            ultraToolbar10.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar10, "ultraToolbar10");
            this.ogreToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                ultraToolbar1,
                ultraToolbar2,
                ultraToolbar3,
                ultraToolbar4,
                ultraToolbar5,
                ultraToolbar6,
                ultraToolbar7,
                ultraToolbar8,
                ultraToolbar9,
                ultraToolbar10});

            appearance1.Image = "Polygon & Circular room_24x24-32.png";
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = "Polygon & Circular room_16x16-32.png";
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.SharedPropsInternal.Enabled = false;
            buttonTool7.SharedPropsInternal.Visible = false;
            buttonTool7.ForceApplyResources = "SharedPropsInternal";

            appearance3.Image = "Zoom extends_24x24-32.png";
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "Zoom extends_16x16-32.png";
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";

            appearance5.Image = "3D perspective_24x24-32.png";
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = "3D perspective_16x16-32.png";
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool28.SharedPropsInternal.Tag = "Perspective";
            buttonTool28.ForceApplyResources = "SharedPropsInternal";

            appearance7.Image = "2D top view_24x24-32.png";
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.ForceApplyResources = "FontData|";
            buttonTool29.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = "2D top view_16x16-32.png";
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool29.SharedPropsInternal.Tag = "Top";
            buttonTool29.ForceApplyResources = "SharedPropsInternal";

            appearance9.Image = "2D front view_24x24-32.png";
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = "2D front view_16x16-32.png";
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool30.SharedPropsInternal.Tag = "Front";
            buttonTool30.ForceApplyResources = "SharedPropsInternal";

            appearance11.Image = "2D right view_24x24-32.png";
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = "2D right view_16x16-32.png";
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool31.SharedPropsInternal.Tag = "Right";
            buttonTool31.ForceApplyResources = "SharedPropsInternal";

            appearance13.Image = "2D back view_24x24-32.png";
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "2D back view_16x16-32.png";
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool32.SharedPropsInternal.Tag = "Back";
            buttonTool32.ForceApplyResources = "SharedPropsInternal";

            appearance15.Image = "2D left view_24x24-32.png";
            resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
            resources.ApplyResources(appearance15, "appearance15");
            appearance15.ForceApplyResources = "FontData|";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = "2D left view_16x16-32.png";
            resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
            resources.ApplyResources(appearance16, "appearance16");
            appearance16.ForceApplyResources = "FontData|";
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            buttonTool34.SharedPropsInternal.Tag = "Left";
            buttonTool34.ForceApplyResources = "SharedPropsInternal";

            appearance103.Image = "Vertices_24x24-32.png";
            resources.ApplyResources(appearance103.FontData, "appearance103.FontData");
            resources.ApplyResources(appearance103, "appearance103");
            appearance103.ForceApplyResources = "FontData|";
            stateButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance103;
            appearance104.Image = "Vertices_16x16-32.png";
            resources.ApplyResources(appearance104.FontData, "appearance104.FontData");
            resources.ApplyResources(appearance104, "appearance104");
            appearance104.ForceApplyResources = "FontData|";
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance104;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.SharedPropsInternal.Tag = "Vertex";
            stateButtonTool2.SharedPropsInternal.Visible = false;
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";

            appearance19.Image = "Edges_24x24-32.png";
            resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
            resources.ApplyResources(appearance19, "appearance19");
            appearance19.ForceApplyResources = "FontData|";
            stateButtonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance102.Image = "Edges_16x16-32.png";
            resources.ApplyResources(appearance102.FontData, "appearance102.FontData");
            resources.ApplyResources(appearance102, "appearance102");
            appearance102.ForceApplyResources = "FontData|";
            stateButtonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance102;
            resources.ApplyResources(stateButtonTool4.SharedPropsInternal, "stateButtonTool4.SharedPropsInternal");
            stateButtonTool4.SharedPropsInternal.Tag = "Edge";
            stateButtonTool4.SharedPropsInternal.Visible = false;
            stateButtonTool4.ForceApplyResources = "SharedPropsInternal";

            appearance21.Image = "Faces_24x24-32.png";
            resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
            resources.ApplyResources(appearance21, "appearance21");
            appearance21.ForceApplyResources = "FontData|";
            stateButtonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = "Faces_16x16-32.png";
            resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
            resources.ApplyResources(appearance22, "appearance22");
            appearance22.ForceApplyResources = "FontData|";
            stateButtonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            resources.ApplyResources(stateButtonTool6.SharedPropsInternal, "stateButtonTool6.SharedPropsInternal");
            stateButtonTool6.SharedPropsInternal.Tag = "Face";
            stateButtonTool6.SharedPropsInternal.Visible = false;
            stateButtonTool6.ForceApplyResources = "SharedPropsInternal";

            appearance23.Image = "Rooms_24x24-32.png";
            resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
            resources.ApplyResources(appearance23, "appearance23");
            appearance23.ForceApplyResources = "FontData|";
            stateButtonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = "Rooms_16x16-32.png";
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            stateButtonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(stateButtonTool8.SharedPropsInternal, "stateButtonTool8.SharedPropsInternal");
            stateButtonTool8.SharedPropsInternal.Tag = "Cell";
            stateButtonTool8.SharedPropsInternal.Visible = false;
            stateButtonTool8.ForceApplyResources = "SharedPropsInternal";

            appearance25.Image = "Copy room_24x24-32.png";
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            buttonTool43.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = "Copy room_16x16-32.png";
            resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.ForceApplyResources = "FontData|";
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
            buttonTool43.SharedPropsInternal.Visible = false;
            buttonTool43.ForceApplyResources = "SharedPropsInternal";

            resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            comboBoxTool2.SharedPropsInternal.Enabled = false;
            resources.ApplyResources(comboBoxTool2, "comboBoxTool2");
            valueList1.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleRight;
            valueList1.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            valueList1.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            valueListItem1.DataValue = "Room1";
            valueListItem2.DataValue = "Room2";
            valueListItem3.DataValue = "Room3";
            valueListItem4.DataValue = "Room4";
            valueListItem5.DataValue = "Room5";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem1,
                valueListItem2,
                valueListItem3,
                valueListItem4,
                valueListItem5});
            comboBoxTool2.ValueList = valueList1;
            comboBoxTool2.ForceApplyResources = "SharedPropsInternal|";

            appearance27.Image = "Unhide all_24x24-32.png";
            resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
            resources.ApplyResources(appearance27, "appearance27");
            appearance27.ForceApplyResources = "FontData|";
            buttonTool51.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = "Unhide all_16x16-32.png";
            resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.ForceApplyResources = "FontData|";
            buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            resources.ApplyResources(buttonTool51.SharedPropsInternal, "buttonTool51.SharedPropsInternal");
            buttonTool51.ForceApplyResources = "SharedPropsInternal";

            appearance29.Image = "Section (2)_24x24-32.png";
            resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
            resources.ApplyResources(appearance29, "appearance29");
            appearance29.ForceApplyResources = "FontData|";
            buttonTool52.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = "Section (2)_16x16-32.png";
            resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
            resources.ApplyResources(appearance30, "appearance30");
            appearance30.ForceApplyResources = "FontData|";
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            resources.ApplyResources(buttonTool52.SharedPropsInternal, "buttonTool52.SharedPropsInternal");
            buttonTool52.SharedPropsInternal.Enabled = false;
            buttonTool52.SharedPropsInternal.Visible = false;
            buttonTool52.ForceApplyResources = "SharedPropsInternal";

            appearance31.Image = "Copy partial face_24x24-32.png";
            resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
            resources.ApplyResources(appearance31, "appearance31");
            appearance31.ForceApplyResources = "FontData|";
            buttonTool62.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = "Copy partial face_16x16-32.png";
            resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.ForceApplyResources = "FontData|";
            buttonTool62.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            resources.ApplyResources(buttonTool62.SharedPropsInternal, "buttonTool62.SharedPropsInternal");
            buttonTool62.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool62.SharedPropsInternal.Visible = false;
            buttonTool62.ForceApplyResources = "SharedPropsInternal";

            appearance33.Image = "Grid_24x24-32.png";
            resources.ApplyResources(appearance33.FontData, "appearance33.FontData");
            resources.ApplyResources(appearance33, "appearance33");
            appearance33.ForceApplyResources = "FontData|";
            buttonTool67.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = "Grid_16x16-32.png";
            resources.ApplyResources(appearance34.FontData, "appearance34.FontData");
            resources.ApplyResources(appearance34, "appearance34");
            appearance34.ForceApplyResources = "FontData|";
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(buttonTool67.SharedPropsInternal, "buttonTool67.SharedPropsInternal");
            buttonTool67.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool67.ForceApplyResources = "SharedPropsInternal";

            appearance35.Image = "Snap_24x24-32.png";
            resources.ApplyResources(appearance35.FontData, "appearance35.FontData");
            resources.ApplyResources(appearance35, "appearance35");
            appearance35.ForceApplyResources = "FontData|";
            buttonTool68.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = "Snap_16x16-32.png";
            resources.ApplyResources(appearance36.FontData, "appearance36.FontData");
            resources.ApplyResources(appearance36, "appearance36");
            appearance36.ForceApplyResources = "FontData|";
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(buttonTool68.SharedPropsInternal, "buttonTool68.SharedPropsInternal");
            buttonTool68.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool68.ForceApplyResources = "SharedPropsInternal";

            appearance37.Image = "Import CAD_24x24-32.png";
            resources.ApplyResources(appearance37.FontData, "appearance37.FontData");
            resources.ApplyResources(appearance37, "appearance37");
            appearance37.ForceApplyResources = "FontData|";
            buttonTool73.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = "Import CAD_16x16-32.png";
            resources.ApplyResources(appearance38.FontData, "appearance38.FontData");
            resources.ApplyResources(appearance38, "appearance38");
            appearance38.ForceApplyResources = "FontData|";
            buttonTool73.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            resources.ApplyResources(buttonTool73.SharedPropsInternal, "buttonTool73.SharedPropsInternal");
            buttonTool73.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool73.ForceApplyResources = "SharedPropsInternal";

            appearance39.Image = "Orientation_24x24-32.png";
            resources.ApplyResources(appearance39.FontData, "appearance39.FontData");
            resources.ApplyResources(appearance39, "appearance39");
            appearance39.ForceApplyResources = "FontData|";
            buttonTool76.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            appearance40.Image = "Orientation_16x16-32.png";
            resources.ApplyResources(appearance40.FontData, "appearance40.FontData");
            resources.ApplyResources(appearance40, "appearance40");
            appearance40.ForceApplyResources = "FontData|";
            buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            resources.ApplyResources(buttonTool76.SharedPropsInternal, "buttonTool76.SharedPropsInternal");
            buttonTool76.ForceApplyResources = "SharedPropsInternal";

            controlContainerTool2.ControlName = "dimensionsUserControl1";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.SharedPropsInternal.Width = 60;
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";

            appearance42.Image = "Partial Faces_24x24-32.png";
            resources.ApplyResources(appearance42.FontData, "appearance42.FontData");
            resources.ApplyResources(appearance42, "appearance42");
            appearance42.ForceApplyResources = "FontData|";
            stateButtonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            appearance43.Image = "Partial Faces_16x16-32.png";
            resources.ApplyResources(appearance43.FontData, "appearance43.FontData");
            resources.ApplyResources(appearance43, "appearance43");
            appearance43.ForceApplyResources = "FontData|";
            stateButtonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            resources.ApplyResources(stateButtonTool9.SharedPropsInternal, "stateButtonTool9.SharedPropsInternal");
            stateButtonTool9.SharedPropsInternal.Tag = "SubFace";
            stateButtonTool9.SharedPropsInternal.Visible = false;
            stateButtonTool9.ForceApplyResources = "SharedPropsInternal";

            appearance44.Image = "Place window_24x24-32.png";
            resources.ApplyResources(appearance44.FontData, "appearance44.FontData");
            resources.ApplyResources(appearance44, "appearance44");
            appearance44.ForceApplyResources = "FontData|";
            stateButtonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
            appearance45.Image = "Place window_16x16-32.png";
            resources.ApplyResources(appearance45.FontData, "appearance45.FontData");
            resources.ApplyResources(appearance45, "appearance45");
            appearance45.ForceApplyResources = "FontData|";
            stateButtonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            resources.ApplyResources(stateButtonTool12.SharedPropsInternal, "stateButtonTool12.SharedPropsInternal");
            stateButtonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool12.ForceApplyResources = "SharedPropsInternal";

            appearance50.Image = "Complex room_24x24-32.png";
            resources.ApplyResources(appearance50.FontData, "appearance50.FontData");
            resources.ApplyResources(appearance50, "appearance50");
            appearance50.ForceApplyResources = "FontData|";
            buttonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance50;
            appearance51.Image = "Complex room_16x16-32.png";
            resources.ApplyResources(appearance51.FontData, "appearance51.FontData");
            resources.ApplyResources(appearance51, "appearance51");
            appearance51.ForceApplyResources = "FontData|";
            buttonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            resources.ApplyResources(buttonTool54.SharedPropsInternal, "buttonTool54.SharedPropsInternal");
            buttonTool54.SharedPropsInternal.Enabled = false;
            buttonTool54.SharedPropsInternal.Visible = false;
            buttonTool54.ForceApplyResources = "SharedPropsInternal";

            appearance55.Image = "Complex room_24x24-32.png";
            resources.ApplyResources(appearance55.FontData, "appearance55.FontData");
            resources.ApplyResources(appearance55, "appearance55");
            appearance55.ForceApplyResources = "FontData|";
            stateButtonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance55;
            appearance56.Image = "Complex room_16x16-32.png";
            resources.ApplyResources(appearance56.FontData, "appearance56.FontData");
            resources.ApplyResources(appearance56, "appearance56");
            appearance56.ForceApplyResources = "FontData|";
            stateButtonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            resources.ApplyResources(stateButtonTool20.SharedPropsInternal, "stateButtonTool20.SharedPropsInternal");
            stateButtonTool20.ForceApplyResources = "SharedPropsInternal";

            appearance57.Image = "Rectangle room_24x24-32.png";
            resources.ApplyResources(appearance57.FontData, "appearance57.FontData");
            resources.ApplyResources(appearance57, "appearance57");
            appearance57.ForceApplyResources = "FontData|";
            stateButtonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance57;
            appearance58.Image = "Rectangle room_16x16-32.png";
            resources.ApplyResources(appearance58.FontData, "appearance58.FontData");
            resources.ApplyResources(appearance58, "appearance58");
            appearance58.ForceApplyResources = "FontData|";
            stateButtonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            resources.ApplyResources(stateButtonTool22.SharedPropsInternal, "stateButtonTool22.SharedPropsInternal");
            stateButtonTool22.ForceApplyResources = "SharedPropsInternal";

            appearance59.Image = "Push pull_24x24-32.png";
            resources.ApplyResources(appearance59.FontData, "appearance59.FontData");
            resources.ApplyResources(appearance59, "appearance59");
            appearance59.ForceApplyResources = "FontData|";
            stateButtonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance59;
            appearance60.Image = "Push pull_16x16-32.png";
            resources.ApplyResources(appearance60.FontData, "appearance60.FontData");
            resources.ApplyResources(appearance60, "appearance60");
            appearance60.ForceApplyResources = "FontData|";
            stateButtonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
            resources.ApplyResources(stateButtonTool31.SharedPropsInternal, "stateButtonTool31.SharedPropsInternal");
            stateButtonTool31.ForceApplyResources = "SharedPropsInternal";

            appearance61.Image = "Move_24x24-32.png";
            resources.ApplyResources(appearance61.FontData, "appearance61.FontData");
            resources.ApplyResources(appearance61, "appearance61");
            appearance61.ForceApplyResources = "FontData|";
            stateButtonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance61;
            appearance62.Image = "Move_16x16-32.png";
            resources.ApplyResources(appearance62.FontData, "appearance62.FontData");
            resources.ApplyResources(appearance62, "appearance62");
            appearance62.ForceApplyResources = "FontData|";
            stateButtonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            resources.ApplyResources(stateButtonTool32.SharedPropsInternal, "stateButtonTool32.SharedPropsInternal");
            stateButtonTool32.ForceApplyResources = "SharedPropsInternal";

            appearance63.Image = "Split face_24x24-32.png";
            resources.ApplyResources(appearance63.FontData, "appearance63.FontData");
            resources.ApplyResources(appearance63, "appearance63");
            appearance63.ForceApplyResources = "FontData|";
            stateButtonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance63;
            appearance64.Image = "Split face_16x16-32.png";
            resources.ApplyResources(appearance64.FontData, "appearance64.FontData");
            resources.ApplyResources(appearance64, "appearance64");
            appearance64.ForceApplyResources = "FontData|";
            stateButtonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            resources.ApplyResources(stateButtonTool33.SharedPropsInternal, "stateButtonTool33.SharedPropsInternal");
            stateButtonTool33.ForceApplyResources = "SharedPropsInternal";

            appearance65.Image = "Draw split room.ico";
            resources.ApplyResources(appearance65.FontData, "appearance65.FontData");
            resources.ApplyResources(appearance65, "appearance65");
            appearance65.ForceApplyResources = "FontData|";
            stateButtonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance65;
            appearance66.Image = "Draw split room.ico";
            resources.ApplyResources(appearance66.FontData, "appearance66.FontData");
            resources.ApplyResources(appearance66, "appearance66");
            appearance66.ForceApplyResources = "FontData|";
            stateButtonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            resources.ApplyResources(stateButtonTool34.SharedPropsInternal, "stateButtonTool34.SharedPropsInternal");
            stateButtonTool34.ForceApplyResources = "SharedPropsInternal";

            appearance67.Image = "Draw merge rooms.ico";
            resources.ApplyResources(appearance67.FontData, "appearance67.FontData");
            resources.ApplyResources(appearance67, "appearance67");
            appearance67.ForceApplyResources = "FontData|";
            stateButtonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance67;
            appearance68.Image = "Draw merge rooms.ico";
            resources.ApplyResources(appearance68.FontData, "appearance68.FontData");
            resources.ApplyResources(appearance68, "appearance68");
            appearance68.ForceApplyResources = "FontData|";
            stateButtonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            resources.ApplyResources(stateButtonTool35.SharedPropsInternal, "stateButtonTool35.SharedPropsInternal");
            stateButtonTool35.ForceApplyResources = "SharedPropsInternal";

            appearance75.Image = "Select_24x24-32.png";
            resources.ApplyResources(appearance75.FontData, "appearance75.FontData");
            resources.ApplyResources(appearance75, "appearance75");
            appearance75.ForceApplyResources = "FontData|";
            stateButtonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance75;
            appearance76.Image = "Select_16x16-32.png";
            resources.ApplyResources(appearance76.FontData, "appearance76.FontData");
            resources.ApplyResources(appearance76, "appearance76");
            appearance76.ForceApplyResources = "FontData|";
            stateButtonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance76;
            resources.ApplyResources(stateButtonTool40.SharedPropsInternal, "stateButtonTool40.SharedPropsInternal");
            stateButtonTool40.ForceApplyResources = "SharedPropsInternal";

            appearance77.Image = "Hide_24x24-32.png";
            resources.ApplyResources(appearance77.FontData, "appearance77.FontData");
            resources.ApplyResources(appearance77, "appearance77");
            appearance77.ForceApplyResources = "FontData|";
            stateButtonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance77;
            appearance78.Image = "Hide_16x16-32.png";
            resources.ApplyResources(appearance78.FontData, "appearance78.FontData");
            resources.ApplyResources(appearance78, "appearance78");
            appearance78.ForceApplyResources = "FontData|";
            stateButtonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance78;
            resources.ApplyResources(stateButtonTool42.SharedPropsInternal, "stateButtonTool42.SharedPropsInternal");
            stateButtonTool42.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DefaultForToolType;
            stateButtonTool42.ForceApplyResources = "SharedPropsInternal";

            appearance79.Image = "Isolate floor_24x24-32.png";
            resources.ApplyResources(appearance79.FontData, "appearance79.FontData");
            resources.ApplyResources(appearance79, "appearance79");
            appearance79.ForceApplyResources = "FontData|";
            stateButtonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance79;
            appearance80.Image = "Isolate floor_16x16-32.png";
            resources.ApplyResources(appearance80.FontData, "appearance80.FontData");
            resources.ApplyResources(appearance80, "appearance80");
            appearance80.ForceApplyResources = "FontData|";
            stateButtonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance80;
            resources.ApplyResources(stateButtonTool44.SharedPropsInternal, "stateButtonTool44.SharedPropsInternal");
            stateButtonTool44.ForceApplyResources = "SharedPropsInternal";

            appearance81.Image = "Orbit_24x24-32.png";
            resources.ApplyResources(appearance81.FontData, "appearance81.FontData");
            resources.ApplyResources(appearance81, "appearance81");
            appearance81.ForceApplyResources = "FontData|";
            stateButtonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance81;
            appearance82.Image = "Orbit_16x16-32.png";
            resources.ApplyResources(appearance82.FontData, "appearance82.FontData");
            resources.ApplyResources(appearance82, "appearance82");
            appearance82.ForceApplyResources = "FontData|";
            stateButtonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance82;
            resources.ApplyResources(stateButtonTool46.SharedPropsInternal, "stateButtonTool46.SharedPropsInternal");
            stateButtonTool46.ForceApplyResources = "SharedPropsInternal";

            appearance83.Image = "Pan_24x24-32.png";
            resources.ApplyResources(appearance83.FontData, "appearance83.FontData");
            resources.ApplyResources(appearance83, "appearance83");
            appearance83.ForceApplyResources = "FontData|";
            stateButtonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance83;
            appearance84.Image = "Pan_16x16-32.png";
            resources.ApplyResources(appearance84.FontData, "appearance84.FontData");
            resources.ApplyResources(appearance84, "appearance84");
            appearance84.ForceApplyResources = "FontData|";
            stateButtonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance84;
            resources.ApplyResources(stateButtonTool48.SharedPropsInternal, "stateButtonTool48.SharedPropsInternal");
            stateButtonTool48.ForceApplyResources = "SharedPropsInternal";

            appearance85.Image = "Zoom_24x24-32.png";
            resources.ApplyResources(appearance85.FontData, "appearance85.FontData");
            resources.ApplyResources(appearance85, "appearance85");
            appearance85.ForceApplyResources = "FontData|";
            stateButtonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance85;
            appearance86.Image = "Zoom_16x16-32.png";
            resources.ApplyResources(appearance86.FontData, "appearance86.FontData");
            resources.ApplyResources(appearance86, "appearance86");
            appearance86.ForceApplyResources = "FontData|";
            stateButtonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance86;
            resources.ApplyResources(stateButtonTool50.SharedPropsInternal, "stateButtonTool50.SharedPropsInternal");
            stateButtonTool50.ForceApplyResources = "SharedPropsInternal";

            appearance91.Image = "luifel_24x24-32.png";
            resources.ApplyResources(appearance91.FontData, "appearance91.FontData");
            resources.ApplyResources(appearance91, "appearance91");
            appearance91.ForceApplyResources = "FontData|";
            stateButtonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance91;
            appearance92.Image = "luifel_16x16-32.png";
            resources.ApplyResources(appearance92.FontData, "appearance92.FontData");
            resources.ApplyResources(appearance92, "appearance92");
            appearance92.ForceApplyResources = "FontData|";
            stateButtonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance92;
            resources.ApplyResources(stateButtonTool54.SharedPropsInternal, "stateButtonTool54.SharedPropsInternal");
            stateButtonTool54.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            stateButtonTool54.ForceApplyResources = "SharedPropsInternal";

            appearance109.Image = "Delete_24x24-32.png";
            resources.ApplyResources(appearance109, "appearance109");
            resources.ApplyResources(appearance109.FontData, "appearance109.FontData");
            appearance109.ForceApplyResources = "|FontData";
            stateButtonTool56.SharedPropsInternal.AppearancesLarge.Appearance = appearance109;
            appearance105.Image = "Delete_16x16-32.png";
            resources.ApplyResources(appearance105.FontData, "appearance105.FontData");
            resources.ApplyResources(appearance105, "appearance105");
            appearance105.ForceApplyResources = "FontData|";
            stateButtonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance105;
            resources.ApplyResources(stateButtonTool56.SharedPropsInternal, "stateButtonTool56.SharedPropsInternal");
            stateButtonTool56.ForceApplyResources = "SharedPropsInternal";

            appearance110.Image = "Draw fix face.ico";
            resources.ApplyResources(appearance110, "appearance110");
            resources.ApplyResources(appearance110.FontData, "appearance110.FontData");
            appearance110.ForceApplyResources = "|FontData";
            stateButtonTool58.SharedPropsInternal.AppearancesLarge.Appearance = appearance110;
            appearance106.Image = "Draw fix face.ico";
            resources.ApplyResources(appearance106.FontData, "appearance106.FontData");
            resources.ApplyResources(appearance106, "appearance106");
            appearance106.ForceApplyResources = "FontData|";
            stateButtonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance106;
            resources.ApplyResources(stateButtonTool58.SharedPropsInternal, "stateButtonTool58.SharedPropsInternal");
            stateButtonTool58.ForceApplyResources = "SharedPropsInternal";

            appearance89.Image = "Draw interior faces.ico";
            resources.ApplyResources(appearance89.FontData, "appearance89.FontData");
            resources.ApplyResources(appearance89, "appearance89");
            appearance89.ForceApplyResources = "FontData|";
            stateButtonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance89;
            appearance90.Image = "Draw interior faces.ico";
            resources.ApplyResources(appearance90.FontData, "appearance90.FontData");
            resources.ApplyResources(appearance90, "appearance90");
            appearance90.ForceApplyResources = "FontData|";
            stateButtonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance90;
            resources.ApplyResources(stateButtonTool28.SharedPropsInternal, "stateButtonTool28.SharedPropsInternal");
            stateButtonTool28.ForceApplyResources = "SharedPropsInternal";

            appearance71.Image = "snapshot_Save_24x24-32.png";
            resources.ApplyResources(appearance71.FontData, "appearance71.FontData");
            resources.ApplyResources(appearance71, "appearance71");
            appearance71.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance71;
            appearance72.Image = "snapshot_Save_16x16-32.png";
            resources.ApplyResources(appearance72.FontData, "appearance72.FontData");
            resources.ApplyResources(appearance72, "appearance72");
            appearance72.ForceApplyResources = "FontData|";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";

            appearance74.Image = "maaiveldhoogte.ico";
            resources.ApplyResources(appearance74.FontData, "appearance74.FontData");
            resources.ApplyResources(appearance74, "appearance74");
            appearance74.ForceApplyResources = "FontData|";
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance74;
            appearance87.Image = "maaiveldhoogte.ico";
            resources.ApplyResources(appearance87.FontData, "appearance87.FontData");
            resources.ApplyResources(appearance87, "appearance87");
            appearance87.ForceApplyResources = "FontData|";
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance87;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";

            this.ogreToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool7,
                buttonTool22,
                buttonTool28,
                buttonTool29,
                buttonTool30,
                buttonTool31,
                buttonTool32,
                buttonTool34,
                stateButtonTool2,
                stateButtonTool4,
                stateButtonTool6,
                stateButtonTool8,
                buttonTool43,
                comboBoxTool2,
                buttonTool51,
                buttonTool52,
                buttonTool62,
                buttonTool67,
                buttonTool68,
                buttonTool73,
                buttonTool76,
                controlContainerTool2,
                stateButtonTool9,
                stateButtonTool12,
                buttonTool54,
                stateButtonTool20,
                stateButtonTool22,
                stateButtonTool31,
                stateButtonTool32,
                stateButtonTool33,
                stateButtonTool34,
                stateButtonTool35,
                stateButtonTool40,
                stateButtonTool42,
                stateButtonTool44,
                stateButtonTool46,
                stateButtonTool48,
                stateButtonTool50,
                stateButtonTool54,
                stateButtonTool56,
                stateButtonTool58,
                stateButtonTool28,
                buttonTool4,
                buttonTool6});
            this.ogreToolbarsManager.UseLargeImagesOnToolbar = true;
            this.ogreToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ogreToolbarsManager_ToolClick);

            this.imageListToolbarLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarLarge.ImageStream")));
            this.imageListToolbarLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbarLarge.Images.SetKeyName(0, "2D back view_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(1, "2D front view_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(2, "2D left view_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(3, "2D right view_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(4, "2D top view_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(5, "3D perspective_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(6, "Complex room_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(7, "Hide_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(8, "Isolate floor_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(9, "Move_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(10, "Orbit_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(11, "Orientation_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(12, "Pan_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(13, "Place window_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(14, "Push pull_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(15, "Rectangle room_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(16, "Select_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(17, "Split face_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(18, "Unhide all_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(19, "Zoom extends_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(20, "Zoom_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(21, "luifel_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(22, "Help_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(23, "Delete_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(24, "snapshot_Save_24x24-32.png");
            this.imageListToolbarLarge.Images.SetKeyName(25, "Draw fix face.ico");
            this.imageListToolbarLarge.Images.SetKeyName(26, "Draw interior faces.ico");
            this.imageListToolbarLarge.Images.SetKeyName(27, "Draw merge rooms.ico");
            this.imageListToolbarLarge.Images.SetKeyName(28, "Draw split room.ico");
            this.imageListToolbarLarge.Images.SetKeyName(29, "maaiveldhoogte.ico");

            this.imageListToolbarSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarSmall.ImageStream")));
            this.imageListToolbarSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbarSmall.Images.SetKeyName(0, "2D back view_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(1, "2D front view_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(2, "2D left view_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(3, "2D right view_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(4, "2D top view_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(5, "3D perspective_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(6, "Complex room_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(7, "Hide_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(8, "Isolate floor_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(9, "Move_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(10, "Orbit_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(11, "Orientation_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(12, "Pan_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(13, "Place window_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(14, "Push pull_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(15, "Rectangle room_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(16, "Select_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(17, "Split face_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(18, "Unhide all_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(19, "Zoom extends_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(20, "Zoom_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(21, "luifel_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(22, "Help_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(23, "Delete_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(24, "snapshot_Save_16x16-32.png");
            this.imageListToolbarSmall.Images.SetKeyName(25, "Draw fix face.ico");
            this.imageListToolbarSmall.Images.SetKeyName(26, "Draw interior faces.ico");
            this.imageListToolbarSmall.Images.SetKeyName(27, "Draw merge rooms.ico");
            this.imageListToolbarSmall.Images.SetKeyName(28, "Draw split room.ico");
            this.imageListToolbarSmall.Images.SetKeyName(29, "maaiveldhoogte.ico");

            this._baseView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._baseView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Right, "_baseView_Toolbars_Dock_Area_Right");
            this._baseView_Toolbars_Dock_Area_Right.Name = "_baseView_Toolbars_Dock_Area_Right";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ogreToolbarsManager;

            this._baseView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._baseView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Top, "_baseView_Toolbars_Dock_Area_Top");
            this._baseView_Toolbars_Dock_Area_Top.Name = "_baseView_Toolbars_Dock_Area_Top";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ogreToolbarsManager;

            this._baseView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._baseView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Bottom, "_baseView_Toolbars_Dock_Area_Bottom");
            this._baseView_Toolbars_Dock_Area_Bottom.Name = "_baseView_Toolbars_Dock_Area_Bottom";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ogreToolbarsManager;

            resources.ApplyResources(this.helpProvider1, "helpProvider1");

            this.statusBar.Controls.Add(this.txtKeyboardCommand);
            this.statusBar.ImageList = this.imageListToolbarLarge;
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            appearance73.Image = "Help_24x24-32.png";
            resources.ApplyResources(appearance73.FontData, "appearance73.FontData");
            resources.ApplyResources(appearance73, "appearance73");
            appearance73.ForceApplyResources = "FontData|";
            ultraStatusPanel1.Appearance = appearance73;
            ultraStatusPanel1.Key = "helpButton";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
            resources.ApplyResources(appearance20, "appearance20");
            appearance20.ForceApplyResources = "FontData|";
            ultraStatusPanel2.Appearance = appearance20;
            ultraStatusPanel2.Key = "helpText";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
            resources.ApplyResources(appearance18, "appearance18");
            appearance18.ForceApplyResources = "FontData|";
            ultraStatusPanel3.Appearance = appearance18;
            ultraStatusPanel3.Key = "infoText";
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel3.WrapText = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
            resources.ApplyResources(appearance17, "appearance17");
            appearance17.ForceApplyResources = "FontData|";
            ultraStatusPanel4.Appearance = appearance17;
            ultraStatusPanel4.Checked = true;
            ultraStatusPanel4.Control = this.txtKeyboardCommand;
            ultraStatusPanel4.Key = "keyboardCommandoText";
            ultraStatusPanel4.Padding = new System.Drawing.Size(0, 2);
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer;
            resources.ApplyResources(ultraStatusPanel4, "ultraStatusPanel4");
            ultraStatusPanel4.Width = 200;
            ultraStatusPanel4.WrapText = Infragistics.Win.DefaultableBoolean.False;
            this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
                ultraStatusPanel1,
                ultraStatusPanel2,
                ultraStatusPanel3,
                ultraStatusPanel4});
            this.statusBar.ScaledImageSize = new System.Drawing.Size(24, 24);
            this.helpProvider1.SetShowHelp(this.statusBar, ((bool)(resources.GetObject("statusBar.ShowHelp"))));
            this.statusBar.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.ultraStatusBar1_ButtonClick);

            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CausesValidation = false;
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "OgreCADPanel";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = OgreCADPanelResources.OgreCADPanel_BuildingsRooms;
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyboardCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogreToolbarsManager)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
