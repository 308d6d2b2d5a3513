namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    partial class MdiParentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiParentForm));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("cb22884e-45bb-4305-a1d3-a08ee0bdedea"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ac7a819b-0221-483f-a8c4-cf6e313891d1"), new System.Guid("f0492422-3676-43a5-9877-90c054fb5b0f"), 0, new System.Guid("cb22884e-45bb-4305-a1d3-a08ee0bdedea"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("f5172929-6156-46d4-bdd9-68a22c58d274"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f56d503d-9c1c-4794-802d-05271b2e882f"), new System.Guid("26eb14b0-044c-4fcb-b3c7-1d713d3c870d"), -1, new System.Guid("f5172929-6156-46d4-bdd9-68a22c58d274"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("26eb14b0-044c-4fcb-b3c7-1d713d3c870d"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("f0492422-3676-43a5-9877-90c054fb5b0f"));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main menubar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Libraries");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Wizards");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Windows");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Main toolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New empty project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool1 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Undo");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool2 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Redo");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerToolVariants");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManageVariants");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CalculationControlPanel");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New empty project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save As...");
            Infragistics.Win.UltraWinToolbars.ListTool listTool1 = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool10 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool3 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Undo");
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool4 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Redo");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool11 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Activation");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogOff");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool12 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Windows");
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool mdiWindowListTool1 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool13 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Content");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check_version");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send_remark");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send_project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Download Teamviewer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Newsletter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change log");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SoftwareAgreement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About...");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save As...");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New project");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New global template");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("House wizard");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Utility wizard");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("No popup of informational messages", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Reset user interface");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show start page");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("(MDI)");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open project");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Open global template");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Content");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool49 = new Infragistics.Win.UltraWinToolbars.ButtonTool("About...");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool mdiWindowListTool2 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool");
            Infragistics.Win.UltraWinToolbars.ListTool listTool2 = new Infragistics.Win.UltraWinToolbars.ListTool("MRUList");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool50 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool5 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Undo");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupControlContainerTool popupControlContainerTool6 = new Infragistics.Win.UltraWinToolbars.PopupControlContainerTool("Redo");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool51 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show central library");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool52 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy to project");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool14 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Libraries");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool53 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show central library");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool54 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy to project");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool55 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Preferences");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show hidden panes");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool15 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show start page");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ProcessStepsKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Errors");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool60 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GeometrySupportPanes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool61 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CalculationControlPanel");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool16 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ResetGui");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool62 = new Infragistics.Win.UltraWinToolbars.ButtonTool(ProcessStepsKey);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool63 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Errors");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool64 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Change log");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool65 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GeometrySupportPanes");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool66 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New empty project");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool67 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send_remark");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool68 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Send_project");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Check_version");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool17 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Wizards");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool70 = new Infragistics.Win.UltraWinToolbars.ButtonTool("House wizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool71 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Utility wizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Plaats2DOnderlegger");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CADImportWizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import_3D_Sketchup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IFCImportWizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GbXMLImportWizard");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_3D_CAD");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_3D_Sketchup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool79 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_Gardavik_Viewer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool80 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CADImportWizard");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool81 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GbXMLImportWizard");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool82 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IFCImportWizard");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ControlContainerToolVariants");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool83 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CalculationControlPanel");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool84 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Activation");
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool85 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_3D_CAD");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool86 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import_3D_Sketchup");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool87 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_Gardavik_Viewer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool88 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export_3D_Sketchup");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool89 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Plaats2DOnderlegger");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool90 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManageVariants");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool91 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Newsletter");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool18 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ResetGui");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool92 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetMainWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool93 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetCentralLibraryWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool94 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTableConfiguratorWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool95 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetReportConfiguratorWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool96 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAspectOperationWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool97 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetResourceWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTableWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool99 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAllWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool100 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetMainWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool101 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetCentralLibraryWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool102 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTableConfiguratorWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool103 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAllWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool104 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetAspectOperationWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool105 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetResourceWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool106 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetTableWindows");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetReportConfiguratorWindow");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool108 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Download Teamviewer");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool109 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SoftwareAgreement");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool110 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogOff");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            this.UctrlNavigationBar = new Gardavik.NuoGui.Views.GuiComponents.MainView.NavigationBarUserControl();
            this.errorsLogControl1 = new Gardavik.NuoGui.Views.Library.Diagnostics.ErrorsLogControl();
            this.dockManagerMain = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._StartFormUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._StartFormUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._StartFormUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._StartFormUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._StartFormAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this._StartForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlbrsmngrMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListToolbarsLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListToolbarsSmall = new System.Windows.Forms.ImageList(this.components);
            this._StartForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._StartForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._StartForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tabMdi = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(this.components);
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.UctrlUndoList = new Gardavik.NuoGui.Views.Library.UndoRedo.UndoRedoListUserControl();
            this.UctrlRedoList = new Gardavik.NuoGui.Views.Library.UndoRedo.UndoRedoListUserControl();
            this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.tmrProgressBar = new System.Windows.Forms.Timer(this.components);
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea7 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.variantActivationUserControl = new Gardavik.NuoGui.Views.GuiComponents.VariantsView.VariantActivationUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).BeginInit();
            this._StartFormAutoHideControl.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMdi)).BeginInit();
            this.windowDockingArea2.SuspendLayout();
            this.SuspendLayout();
            // 
            // UctrlNavigationBar
            // 
            resources.ApplyResources(this.UctrlNavigationBar, "UctrlNavigationBar");
            this.UctrlNavigationBar.Name = "UctrlNavigationBar";
            // 
            // errorsLogControl1
            // 
            resources.ApplyResources(this.errorsLogControl1, "errorsLogControl1");
            this.errorsLogControl1.Name = "errorsLogControl1";
            this.errorsLogControl1.ShowErrors = false;
            this.errorsLogControl1.ShowMessages = false;
            this.errorsLogControl1.ShowWarnings = false;
            // 
            // dockManagerMain
            // 
            this.dockManagerMain.AnimationEnabled = false;
            this.dockManagerMain.AutoHideDelay = 1000;
            this.dockManagerMain.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VisualStudio2008;
            this.dockManagerMain.CompressUnpinnedTabs = false;
            this.dockManagerMain.DefaultPaneSettings.CanDisplayAsMdiChild = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.DockedBefore = new System.Guid("f5172929-6156-46d4-bdd9-68a22c58d274");
            dockAreaPane1.FloatingLocation = new System.Drawing.Point(-804, 71);
            dockableControlPane2.Control = this.UctrlNavigationBar;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(234, -1);
            dockableControlPane2.Key = ProcessStepsKey;
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 259, 571);
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane1.Size = new System.Drawing.Size(234, 664);
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane2.DockedBefore = new System.Guid("26eb14b0-044c-4fcb-b3c7-1d713d3c870d");
            dockableControlPane4.Control = this.errorsLogControl1;
            dockableControlPane4.FlyoutSize = new System.Drawing.Size(-1, 173);
            dockableControlPane4.Key = "Error List";
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(144, 396, 728, 150);
            dockableControlPane4.Pinned = false;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane2.Size = new System.Drawing.Size(817, 197);
            dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.SlidingGroup;
            dockAreaPane3.DockedBefore = new System.Guid("f0492422-3676-43a5-9877-90c054fb5b0f");
            dockAreaPane3.FloatingLocation = new System.Drawing.Point(0, 476);
            dockAreaPane3.Size = new System.Drawing.Size(777, 95);
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(-804, 71);
            dockAreaPane4.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockAreaPane4.Size = new System.Drawing.Size(234, 684);
            this.dockManagerMain.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            this.dockManagerMain.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithIndicators;
            this.dockManagerMain.HostControl = this;
            this.dockManagerMain.SaveSettings = true;
            this.dockManagerMain.SettingsKey = "MdiParentForm.dockmngrMain";
            this.dockManagerMain.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            this.dockManagerMain.UnpinnedTabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2008;
            this.dockManagerMain.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2008;
            this.dockManagerMain.PaneDeactivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.DockManagerMainOnPaneDeactivate);
            // 
            // _StartFormUnpinnedTabAreaLeft
            // 
            resources.ApplyResources(this._StartFormUnpinnedTabAreaLeft, "_StartFormUnpinnedTabAreaLeft");
            this._StartFormUnpinnedTabAreaLeft.Name = "_StartFormUnpinnedTabAreaLeft";
            this._StartFormUnpinnedTabAreaLeft.Owner = this.dockManagerMain;
            // 
            // _StartFormUnpinnedTabAreaRight
            // 
            resources.ApplyResources(this._StartFormUnpinnedTabAreaRight, "_StartFormUnpinnedTabAreaRight");
            this._StartFormUnpinnedTabAreaRight.Name = "_StartFormUnpinnedTabAreaRight";
            this._StartFormUnpinnedTabAreaRight.Owner = this.dockManagerMain;
            // 
            // _StartFormUnpinnedTabAreaTop
            // 
            resources.ApplyResources(this._StartFormUnpinnedTabAreaTop, "_StartFormUnpinnedTabAreaTop");
            this._StartFormUnpinnedTabAreaTop.Name = "_StartFormUnpinnedTabAreaTop";
            this._StartFormUnpinnedTabAreaTop.Owner = this.dockManagerMain;
            // 
            // _StartFormUnpinnedTabAreaBottom
            // 
            resources.ApplyResources(this._StartFormUnpinnedTabAreaBottom, "_StartFormUnpinnedTabAreaBottom");
            this._StartFormUnpinnedTabAreaBottom.Name = "_StartFormUnpinnedTabAreaBottom";
            this._StartFormUnpinnedTabAreaBottom.Owner = this.dockManagerMain;
            // 
            // _StartFormAutoHideControl
            // 
            this._StartFormAutoHideControl.Controls.Add(this.dockableWindow4);
            resources.ApplyResources(this._StartFormAutoHideControl, "_StartFormAutoHideControl");
            this._StartFormAutoHideControl.Name = "_StartFormAutoHideControl";
            this._StartFormAutoHideControl.Owner = this.dockManagerMain;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.UctrlNavigationBar);
            resources.ApplyResources(this.dockableWindow3, "dockableWindow3");
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.dockManagerMain;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.errorsLogControl1);
            resources.ApplyResources(this.dockableWindow4, "dockableWindow4");
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.dockManagerMain;
            // 
            // _StartForm_Toolbars_Dock_Area_Left
            // 
            this._StartForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._StartForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._StartForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._StartForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._StartForm_Toolbars_Dock_Area_Left, "_StartForm_Toolbars_Dock_Area_Left");
            this._StartForm_Toolbars_Dock_Area_Left.Name = "_StartForm_Toolbars_Dock_Area_Left";
            this._StartForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrMain;
            // 
            // tlbrsmngrMain
            // 
            this.tlbrsmngrMain.DesignerFlags = 1;
            this.tlbrsmngrMain.DockWithinContainer = this;
            this.tlbrsmngrMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tlbrsmngrMain.ImageListLarge = this.imageListToolbarsLarge;
            this.tlbrsmngrMain.ImageListSmall = this.imageListToolbarsSmall;
            this.tlbrsmngrMain.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            resources.ApplyResources(popupMenuTool1.SharedProps, "popupMenuTool2.SharedProps");
            popupMenuTool1.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupMenuTool2.SharedProps, "popupMenuTool4.SharedProps");
            popupMenuTool2.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupMenuTool4.SharedProps, "popupMenuTool6.SharedProps");
            popupMenuTool4.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupMenuTool6.SharedProps, "popupMenuTool1.SharedProps");
            popupMenuTool6.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupMenuTool7.SharedProps, "popupMenuTool9.SharedProps");
            popupMenuTool7.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupMenuTool8.SharedProps, "popupMenuTool10.SharedProps");
            popupMenuTool8.ForceApplyResources = "SharedProps";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            popupMenuTool2,
            popupMenuTool3,
            popupMenuTool4,
            popupMenuTool5,
            popupMenuTool6,
            popupMenuTool7,
            popupMenuTool8});
            ultraToolbar1.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            resources.ApplyResources(buttonTool2.SharedProps, "buttonTool81.SharedProps");
            buttonTool2.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool3.SharedProps, "buttonTool86.SharedProps");
            buttonTool3.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool4.SharedProps, "buttonTool88.SharedProps");
            buttonTool4.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool5.SharedProps, "buttonTool89.SharedProps");
            buttonTool5.ForceApplyResources = "SharedProps";
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(buttonTool6.SharedProps, "buttonTool90.SharedProps");
            buttonTool6.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool7.SharedProps, "buttonTool91.SharedProps");
            buttonTool7.ForceApplyResources = "SharedProps";
            resources.ApplyResources(buttonTool8.SharedProps, "buttonTool92.SharedProps");
            buttonTool8.ForceApplyResources = "SharedProps";
            popupControlContainerTool1.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(popupControlContainerTool1.SharedProps, "popupControlContainerTool2.SharedProps");
            popupControlContainerTool1.ForceApplyResources = "SharedProps";
            resources.ApplyResources(popupControlContainerTool2.SharedProps, "popupControlContainerTool6.SharedProps");
            popupControlContainerTool2.ForceApplyResources = "SharedProps";
            controlContainerTool1.ControlName = "variantActivationUserControl";
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupControlContainerTool1,
            popupControlContainerTool2,
            controlContainerTool1,
            buttonTool9,
            buttonTool10});
            this.tlbrsmngrMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            resources.ApplyResources(popupMenuTool9.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(buttonTool16.SharedProps, "buttonTool11.SharedProps");
            buttonTool16.ForceApplyResources = "SharedProps";
            resources.ApplyResources(listTool1.SharedProps, "listTool1.SharedProps");
            listTool1.ForceApplyResources = "SharedProps";
            buttonTool17.InstanceProps.IsFirstInGroup = true;
            resources.ApplyResources(buttonTool17.SharedProps, "buttonTool1.SharedProps");
            buttonTool17.ForceApplyResources = "SharedProps";
            popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            listTool1,
            buttonTool17});
            resources.ApplyResources(popupMenuTool9.SharedProps, "popupMenuTool12.SharedProps");
            popupMenuTool9.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool10.SharedPropsInternal, "popupMenuTool18.SharedPropsInternal");
            buttonTool18.InstanceProps.IsFirstInGroup = true;
            popupMenuTool10.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupControlContainerTool3,
            popupControlContainerTool4,
            buttonTool18,
            buttonTool19,
            buttonTool20});
            resources.ApplyResources(popupMenuTool10.SharedProps, "popupMenuTool18.SharedProps");
            popupMenuTool10.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool11.SharedPropsInternal, "popupMenuTool23.SharedPropsInternal");
            resources.ApplyResources(buttonTool21.SharedProps, "buttonTool4.SharedProps");
            buttonTool21.ForceApplyResources = "SharedProps";
            popupMenuTool11.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22,
            buttonTool23});
            resources.ApplyResources(popupMenuTool11.SharedProps, "popupMenuTool23.SharedProps");
            popupMenuTool11.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool12.SharedPropsInternal, "popupMenuTool24.SharedPropsInternal");
            resources.ApplyResources(mdiWindowListTool1.SharedProps, "mdiWindowListTool1.SharedProps");
            mdiWindowListTool1.ForceApplyResources = "SharedProps";
            popupMenuTool12.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            mdiWindowListTool1});
            resources.ApplyResources(popupMenuTool12.SharedProps, "popupMenuTool24.SharedProps");
            popupMenuTool12.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool13.SharedPropsInternal, "popupMenuTool25.SharedPropsInternal");
            resources.ApplyResources(buttonTool32.SharedProps, "buttonTool96.SharedProps");
            buttonTool32.ForceApplyResources = "SharedProps";
            popupMenuTool13.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32});
            resources.ApplyResources(popupMenuTool13.SharedProps, "popupMenuTool25.SharedProps");
            popupMenuTool13.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance1.Image = "Save.ico";
            buttonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = "Save.ico";
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool33.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            resources.ApplyResources(buttonTool33.SharedProps, "buttonTool16.SharedProps");
            buttonTool33.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance3.Image = "Save as.ico";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "Save as.ico";
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool34.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            resources.ApplyResources(buttonTool34.SharedProps, "buttonTool25.SharedProps");
            buttonTool34.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance5.Image = "Close.ico";
            buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = "Close.ico";
            buttonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool35.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool35.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            resources.ApplyResources(buttonTool35.SharedProps, "buttonTool26.SharedProps");
            buttonTool35.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance7.Image = "New wizard.ico";
            buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = "New wizard.ico";
            buttonTool36.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool51.SharedPropsInternal");
            buttonTool36.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
            resources.ApplyResources(buttonTool36.SharedProps, "buttonTool51.SharedProps");
            buttonTool36.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool52.SharedPropsInternal");
            resources.ApplyResources(buttonTool37.SharedProps, "buttonTool52.SharedProps");
            buttonTool37.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance9.Image = "Cut.ico";
            buttonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = "Cut.ico";
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool64.SharedPropsInternal");
            buttonTool38.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            resources.ApplyResources(buttonTool38.SharedProps, "buttonTool64.SharedProps");
            buttonTool38.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance11.Image = "Copy.ico";
            buttonTool39.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = "Copy.ico";
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool65.SharedPropsInternal");
            buttonTool39.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            resources.ApplyResources(buttonTool39.SharedProps, "buttonTool65.SharedProps");
            buttonTool39.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance13.Image = "Paste.ico";
            buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "Paste.ico";
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool66.SharedPropsInternal");
            buttonTool40.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            resources.ApplyResources(buttonTool40.SharedProps, "buttonTool66.SharedProps");
            buttonTool40.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance15.Image = "Residential wizard.ico";
            buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = "Residential wizard.ico";
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool73.SharedPropsInternal");
            resources.ApplyResources(buttonTool41.SharedProps, "buttonTool73.SharedProps");
            buttonTool41.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance17.Image = "Utility building wizard.ico";
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = "Utility building wizard.ico";
            buttonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool74.SharedPropsInternal");
            resources.ApplyResources(buttonTool42.SharedProps, "buttonTool74.SharedProps");
            buttonTool42.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(stateButtonTool1.SharedPropsInternal, "stateButtonTool4.SharedPropsInternal");
            resources.ApplyResources(stateButtonTool1.SharedProps, "stateButtonTool4.SharedProps");
            stateButtonTool1.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool78.SharedPropsInternal");
            resources.ApplyResources(buttonTool43.SharedProps, "buttonTool78.SharedProps");
            buttonTool43.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool79.SharedPropsInternal");
            resources.ApplyResources(buttonTool44.SharedProps, "buttonTool79.SharedProps");
            buttonTool44.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool45.SharedPropsInternal, "buttonTool80.SharedPropsInternal");
            resources.ApplyResources(buttonTool45.SharedProps, "buttonTool80.SharedProps");
            buttonTool45.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance19.Image = "Open.ico";
            buttonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = "Open.ico";
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(buttonTool46.SharedPropsInternal, "buttonTool84.SharedPropsInternal");
            buttonTool46.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            resources.ApplyResources(buttonTool46.SharedProps, "buttonTool84.SharedProps");
            buttonTool46.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool47.SharedPropsInternal, "buttonTool85.SharedPropsInternal");
            resources.ApplyResources(buttonTool47.SharedProps, "buttonTool85.SharedProps");
            buttonTool47.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance21.Image = "Check Help.ico";
            buttonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = "Check Help.ico";
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            resources.ApplyResources(buttonTool48.SharedPropsInternal, "buttonTool97.SharedPropsInternal");
            buttonTool48.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            buttonTool48.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.ShiftF1;
            resources.ApplyResources(buttonTool48.SharedProps, "buttonTool97.SharedProps");
            buttonTool48.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance23.Image = "Check Info.ico";
            buttonTool49.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = "Check Info.ico";
            buttonTool49.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(buttonTool49.SharedPropsInternal, "buttonTool98.SharedPropsInternal");
            resources.ApplyResources(buttonTool49.SharedProps, "buttonTool98.SharedProps");
            buttonTool49.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(mdiWindowListTool2.SharedPropsInternal, "mdiWindowListTool2.SharedPropsInternal");
            resources.ApplyResources(mdiWindowListTool2.SharedProps, "mdiWindowListTool2.SharedProps");
            mdiWindowListTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(listTool2.SharedPropsInternal, "listTool2.SharedPropsInternal");
            resources.ApplyResources(listTool2.SharedProps, "listTool2.SharedProps");
            listTool2.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance25.Image = "Check Exit.ico";
            buttonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = "Check Exit.ico";
            buttonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(buttonTool50.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool50.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            resources.ApplyResources(buttonTool50.SharedProps, "buttonTool2.SharedProps");
            buttonTool50.ForceApplyResources = "SharedProps|SharedPropsInternal";
            popupControlContainerTool5.ControlName = "UctrlUndoList";
            appearance27.Image = "Undo.ico";
            popupControlContainerTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = "Undo.ico";
            popupControlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            resources.ApplyResources(popupControlContainerTool5.SharedPropsInternal, "popupControlContainerTool5.SharedPropsInternal");
            popupControlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
            popupControlContainerTool5.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            resources.ApplyResources(popupControlContainerTool5.SharedProps, "popupControlContainerTool5.SharedProps");
            popupControlContainerTool5.ForceApplyResources = "SharedProps|SharedPropsInternal";
            popupControlContainerTool6.ControlName = "UctrlRedoList";
            appearance29.Image = "Redo.ico";
            popupControlContainerTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = "Redo.ico";
            popupControlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            resources.ApplyResources(popupControlContainerTool6.SharedPropsInternal, "popupControlContainerTool8.SharedPropsInternal");
            popupControlContainerTool6.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            resources.ApplyResources(popupControlContainerTool6.SharedProps, "popupControlContainerTool8.SharedProps");
            popupControlContainerTool6.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance31.Image = "Central library.ico";
            buttonTool51.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = "Central library.ico";
            buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            resources.ApplyResources(buttonTool51.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool51.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            resources.ApplyResources(buttonTool51.SharedProps, "buttonTool5.SharedProps");
            buttonTool51.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance33.Image = "Exchange libraries.ico";
            buttonTool52.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = "Exchange libraries.ico";
            buttonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(buttonTool52.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            buttonTool52.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F4;
            resources.ApplyResources(buttonTool52.SharedProps, "buttonTool13.SharedProps");
            buttonTool52.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(popupMenuTool14.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            popupMenuTool14.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool53,
            buttonTool54});
            resources.ApplyResources(popupMenuTool14.SharedProps, "popupMenuTool7.SharedProps");
            popupMenuTool14.ForceApplyResources = "SharedProps|SharedPropsInternal";
            appearance35.Image = "Preferences.ico";
            buttonTool55.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = "Preferences.ico";
            buttonTool55.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(buttonTool55.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            resources.ApplyResources(buttonTool55.SharedProps, "buttonTool6.SharedProps");
            buttonTool55.ForceApplyResources = "SharedProps|SharedPropsInternal";
            resources.ApplyResources(buttonTool56.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool56.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool15.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
            popupMenuTool15.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool57,
            buttonTool58,
            buttonTool59,
            buttonTool60,
            buttonTool61,
            popupMenuTool16});
            popupMenuTool15.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool62.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool62.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool63.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool63.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool64.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool64.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool65.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool65.ForceApplyResources = "SharedPropsInternal";
            appearance37.Image = "New.ico";
            buttonTool66.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = "New.ico";
            buttonTool66.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            resources.ApplyResources(buttonTool66.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool66.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            buttonTool66.ForceApplyResources = "SharedPropsInternal";
            appearance39.Image = "Helpdesk.ico";
            buttonTool67.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            appearance40.Image = "Helpdesk.ico";
            buttonTool67.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            resources.ApplyResources(buttonTool67.SharedPropsInternal, "buttonTool35.SharedPropsInternal");
            buttonTool67.ForceApplyResources = "SharedPropsInternal";
            appearance41.Image = "Helpdesk VP.ico";
            buttonTool68.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
            appearance42.Image = "Helpdesk VP.ico";
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            resources.ApplyResources(buttonTool68.SharedPropsInternal, "buttonTool37.SharedPropsInternal");
            buttonTool68.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool69.SharedPropsInternal, "buttonTool36.SharedPropsInternal");
            buttonTool69.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool17.SharedPropsInternal, "popupMenuTool11.SharedPropsInternal");
            buttonTool70.InstanceProps.IsFirstInGroup = true;
            buttonTool72.InstanceProps.IsFirstInGroup = true;
            buttonTool73.InstanceProps.IsFirstInGroup = true;
            appearance43.Image = "Export CAD.ico";
            buttonTool77.InstanceProps.AppearancesLarge.Appearance = appearance43;
            buttonTool77.InstanceProps.IsFirstInGroup = true;
            popupMenuTool17.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79});
            popupMenuTool17.ForceApplyResources = "SharedPropsInternal";
            appearance44.Image = "Import CAD.ico";
            buttonTool80.SharedPropsInternal.AppearancesLarge.Appearance = appearance44;
            appearance45.Image = "Import CAD.ico";
            buttonTool80.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            resources.ApplyResources(buttonTool80.SharedPropsInternal, "buttonTool47.SharedPropsInternal");
            buttonTool80.ForceApplyResources = "SharedPropsInternal";
            appearance46.Image = "Import gbXML.ico";
            buttonTool81.SharedPropsInternal.AppearancesLarge.Appearance = appearance46;
            appearance47.Image = "Import gbXML.ico";
            buttonTool81.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            resources.ApplyResources(buttonTool81.SharedPropsInternal, "buttonTool48.SharedPropsInternal");
            buttonTool81.SharedPropsInternal.Enabled = false;
            buttonTool81.SharedPropsInternal.Visible = false;
            buttonTool81.ForceApplyResources = "SharedPropsInternal";
            appearance48.Image = "Import IFC.ico";
            buttonTool82.SharedPropsInternal.AppearancesLarge.Appearance = appearance48;
            appearance49.Image = "Import IFC.ico";
            buttonTool82.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            resources.ApplyResources(buttonTool82.SharedPropsInternal, "buttonTool49.SharedPropsInternal");
            buttonTool82.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool2.ControlName = "variantActivationUserControl";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            appearance50.Image = "calculate.ico";
            buttonTool83.SharedPropsInternal.AppearancesLarge.Appearance = appearance50;
            appearance51.Image = "calculate.ico";
            buttonTool83.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            resources.ApplyResources(buttonTool83.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool83.ForceApplyResources = "SharedPropsInternal";
            appearance52.Image = "Activation.ico";
            buttonTool84.SharedPropsInternal.AppearancesLarge.Appearance = appearance52;
            appearance53.Image = "Activation.ico";
            buttonTool84.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            resources.ApplyResources(buttonTool84.SharedPropsInternal, "buttonTool50.SharedPropsInternal");
            buttonTool84.ForceApplyResources = "SharedPropsInternal";
            appearance54.Image = "Export CAD.ico";
            buttonTool85.SharedPropsInternal.AppearancesLarge.Appearance = appearance54;
            appearance55.Image = "Export CAD.ico";
            buttonTool85.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            resources.ApplyResources(buttonTool85.SharedPropsInternal, "buttonTool56.SharedPropsInternal");
            buttonTool85.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool85.ForceApplyResources = "SharedPropsInternal";
            appearance56.Image = "Import-skp.ico";
            buttonTool86.SharedPropsInternal.AppearancesLarge.Appearance = appearance56;
            appearance57.Image = "Import-skp.ico";
            buttonTool86.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            resources.ApplyResources(buttonTool86.SharedPropsInternal, "buttonTool61.SharedPropsInternal");
            buttonTool86.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool87.SharedPropsInternal, "buttonTool62.SharedPropsInternal");
            buttonTool87.ForceApplyResources = "SharedPropsInternal";
            appearance58.Image = "Export-skp.ico";
            buttonTool88.SharedPropsInternal.AppearancesLarge.Appearance = appearance58;
            appearance59.Image = "Export-skp.ico";
            buttonTool88.SharedPropsInternal.AppearancesSmall.Appearance = appearance59;
            resources.ApplyResources(buttonTool88.SharedPropsInternal, "buttonTool63.SharedPropsInternal");
            buttonTool88.ForceApplyResources = "SharedPropsInternal";
            appearance60.Image = "Import-Underlay.ico";
            buttonTool89.SharedPropsInternal.AppearancesLarge.Appearance = appearance60;
            appearance61.Image = "Import-Underlay.ico";
            buttonTool89.SharedPropsInternal.AppearancesSmall.Appearance = appearance61;
            resources.ApplyResources(buttonTool89.SharedPropsInternal, "buttonTool68.SharedPropsInternal");
            buttonTool89.ForceApplyResources = "SharedPropsInternal";
            appearance62.Image = "Variant.ico";
            buttonTool90.SharedPropsInternal.AppearancesLarge.Appearance = appearance62;
            appearance63.Image = "Variant.ico";
            buttonTool90.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
            resources.ApplyResources(buttonTool90.SharedPropsInternal, "buttonTool75.SharedPropsInternal");
            buttonTool90.ForceApplyResources = "SharedPropsInternal";
            appearance64.Image = "Helpdesk.ico";
            buttonTool91.SharedPropsInternal.AppearancesLarge.Appearance = appearance64;
            resources.ApplyResources(buttonTool91.SharedPropsInternal, "buttonTool76.SharedPropsInternal");
            buttonTool91.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool91.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool18.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
            popupMenuTool18.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool92,
            buttonTool93,
            buttonTool94,
            buttonTool95,
            buttonTool96,
            buttonTool97,
            buttonTool98,
            buttonTool99});
            popupMenuTool18.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool100.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool100.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool101.SharedPropsInternal, "buttonTool70.SharedPropsInternal");
            buttonTool101.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool102.SharedPropsInternal, "buttonTool82.SharedPropsInternal");
            buttonTool102.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool103.SharedPropsInternal, "buttonTool87.SharedPropsInternal");
            buttonTool103.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool104.SharedPropsInternal, "buttonTool94.SharedPropsInternal");
            buttonTool104.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool105.SharedPropsInternal, "buttonTool99.SharedPropsInternal");
            buttonTool105.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool106.SharedPropsInternal, "buttonTool101.SharedPropsInternal");
            buttonTool106.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool107.SharedPropsInternal, "buttonTool103.SharedPropsInternal");
            buttonTool107.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool108.SharedPropsInternal, "buttonTool106.SharedPropsInternal");
            buttonTool108.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool109.SharedPropsInternal, "buttonTool108.SharedPropsInternal");
            buttonTool109.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool110.SharedPropsInternal, "buttonTool109.SharedPropsInternal");
            buttonTool110.ForceApplyResources = "SharedPropsInternal";
            this.tlbrsmngrMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool9,
            popupMenuTool10,
            popupMenuTool11,
            popupMenuTool12,
            popupMenuTool13,
            buttonTool33,
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            stateButtonTool1,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            mdiWindowListTool2,
            listTool2,
            buttonTool50,
            popupControlContainerTool5,
            popupControlContainerTool6,
            buttonTool51,
            buttonTool52,
            popupMenuTool14,
            buttonTool55,
            buttonTool56,
            popupMenuTool15,
            buttonTool62,
            buttonTool63,
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67,
            buttonTool68,
            buttonTool69,
            popupMenuTool17,
            buttonTool80,
            buttonTool81,
            buttonTool82,
            controlContainerTool2,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87,
            buttonTool88,
            buttonTool89,
            buttonTool90,
            buttonTool91,
            popupMenuTool18,
            buttonTool100,
            buttonTool101,
            buttonTool102,
            buttonTool103,
            buttonTool104,
            buttonTool105,
            buttonTool106,
            buttonTool107,
            buttonTool108,
            buttonTool109,
            buttonTool110});
            this.tlbrsmngrMain.UseLargeImagesOnMenu = true;
            this.tlbrsmngrMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManagerMainToolClick);
            // 
            // imageListToolbarsLarge
            // 
            this.imageListToolbarsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarsLarge.ImageStream")));
            this.imageListToolbarsLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListToolbarsLarge.Images.SetKeyName(0, "Helpdesk VP.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(1, "Helpdesk.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(2, "calculate.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(3, "Export CAD.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(4, "Export-skp.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(5, "Import-skp.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(6, "Import-Underlay.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(7, "Variant.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(8, "Central library.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(9, "Check Exit.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(10, "Check Info.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(11, "Close.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(12, "Copy.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(13, "Cut.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(14, "Exchange libraries.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(15, "Import CAD.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(16, "Import gbXML.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(17, "Import IFC.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(18, "New wizard.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(19, "New.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(20, "Open.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(21, "Paste.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(22, "Preferences.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(23, "Redo.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(24, "Residential wizard.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(25, "Save as.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(26, "Save.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(27, "Undo.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(28, "Utility building wizard.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(29, "Check Help.ico");
            this.imageListToolbarsLarge.Images.SetKeyName(30, "Activation.ico");
            // 
            // imageListToolbarsSmall
            // 
            this.imageListToolbarsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarsSmall.ImageStream")));
            this.imageListToolbarsSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListToolbarsSmall.Images.SetKeyName(0, "calculate.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(1, "Central library.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(2, "Check Exit.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(3, "Check Info.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(4, "Close.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(5, "Copy.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(6, "Cut.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(7, "Exchange libraries.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(8, "Export CAD.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(9, "Helpdesk VP.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(10, "Helpdesk.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(11, "Import CAD.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(12, "Import gbXML.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(13, "Import IFC.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(14, "Import-skp.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(15, "Import-Underlay.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(16, "New wizard.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(17, "New.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(18, "Open.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(19, "Paste.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(20, "Preferences.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(21, "Redo.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(22, "Residential wizard.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(23, "Save as.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(24, "Save.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(25, "Undo.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(26, "Utility building wizard.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(27, "Variant.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(28, "Export-skp.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(29, "Check Help.ico");
            this.imageListToolbarsSmall.Images.SetKeyName(30, "Activation.ico");
            // 
            // _StartForm_Toolbars_Dock_Area_Right
            // 
            this._StartForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._StartForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._StartForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._StartForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._StartForm_Toolbars_Dock_Area_Right, "_StartForm_Toolbars_Dock_Area_Right");
            this._StartForm_Toolbars_Dock_Area_Right.Name = "_StartForm_Toolbars_Dock_Area_Right";
            this._StartForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrMain;
            // 
            // _StartForm_Toolbars_Dock_Area_Top
            // 
            this._StartForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._StartForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._StartForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._StartForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._StartForm_Toolbars_Dock_Area_Top, "_StartForm_Toolbars_Dock_Area_Top");
            this._StartForm_Toolbars_Dock_Area_Top.Name = "_StartForm_Toolbars_Dock_Area_Top";
            this._StartForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrMain;
            // 
            // _StartForm_Toolbars_Dock_Area_Bottom
            // 
            this._StartForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._StartForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._StartForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._StartForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._StartForm_Toolbars_Dock_Area_Bottom, "_StartForm_Toolbars_Dock_Area_Bottom");
            this._StartForm_Toolbars_Dock_Area_Bottom.Name = "_StartForm_Toolbars_Dock_Area_Bottom";
            this._StartForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrMain;
            // 
            // tabMdi
            // 
            appearance66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.tabMdi.Appearance = appearance66;
            this.tabMdi.MdiParent = this;
            this.tabMdi.TabGroupSettings.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            appearance67.BackColor = System.Drawing.Color.LightGray;
            appearance67.BackColor2 = System.Drawing.Color.White;
            appearance67.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWrapAround;
            this.tabMdi.TabSettings.ActiveTabAppearance = appearance67;
            this.tabMdi.TabSettings.CloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
            this.tabMdi.TabSettings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            appearance68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance68.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            appearance68.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.tabMdi.TabSettings.SelectedTabAppearance = appearance68;
            appearance65.BackColor = System.Drawing.Color.DarkGray;
            appearance65.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance65.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalWrapAround;
            this.tabMdi.TabSettings.TabAppearance = appearance65;
            this.tabMdi.ViewStyle = Infragistics.Win.UltraWinTabbedMdi.ViewStyle.Office2003;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Controls.Add(this.dockableWindow3);
            resources.ApplyResources(this.windowDockingArea2, "windowDockingArea2");
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.dockManagerMain;
            // 
            // UctrlUndoList
            // 
            this.UctrlUndoList.Commands = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("UctrlUndoList.Commands")));
            resources.ApplyResources(this.UctrlUndoList, "UctrlUndoList");
            this.UctrlUndoList.Name = "UctrlUndoList";
            // 
            // UctrlRedoList
            // 
            this.UctrlRedoList.Commands = ((System.Collections.Generic.IEnumerable<string>)(resources.GetObject("UctrlRedoList.Commands")));
            resources.ApplyResources(this.UctrlRedoList, "UctrlRedoList");
            this.UctrlRedoList.Name = "UctrlRedoList";
            // 
            // windowDockingArea6
            // 
            resources.ApplyResources(this.windowDockingArea6, "windowDockingArea6");
            this.windowDockingArea6.Name = "windowDockingArea6";
            this.windowDockingArea6.Owner = this.dockManagerMain;
            // 
            // tmrProgressBar
            // 
            this.tmrProgressBar.Interval = 1000;
            // 
            // windowDockingArea4
            // 
            resources.ApplyResources(this.windowDockingArea4, "windowDockingArea4");
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.dockManagerMain;
            // 
            // windowDockingArea7
            // 
            resources.ApplyResources(this.windowDockingArea7, "windowDockingArea7");
            this.windowDockingArea7.Name = "windowDockingArea7";
            this.windowDockingArea7.Owner = this.dockManagerMain;
            // 
            // variantActivationUserControl
            // 
            resources.ApplyResources(this.variantActivationUserControl, "variantActivationUserControl");
            this.variantActivationUserControl.Name = "variantActivationUserControl";
            // 
            // MdiParentForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._StartFormAutoHideControl);
            this.Controls.Add(this.variantActivationUserControl);
            this.Controls.Add(this.UctrlRedoList);
            this.Controls.Add(this.UctrlUndoList);
            this.Controls.Add(this.windowDockingArea6);
            this.Controls.Add(this.windowDockingArea2);
            this.Controls.Add(this._StartFormUnpinnedTabAreaBottom);
            this.Controls.Add(this._StartFormUnpinnedTabAreaTop);
            this.Controls.Add(this._StartFormUnpinnedTabAreaRight);
            this.Controls.Add(this._StartFormUnpinnedTabAreaLeft);
            this.Controls.Add(this._StartForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._StartForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._StartForm_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._StartForm_Toolbars_Dock_Area_Top);
            this.IsMdiContainer = true;
            this.Name = "MdiParentForm";
            ((System.Configuration.IPersistComponentSettings)(this.dockManagerMain)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerMain)).EndInit();
            this._StartFormAutoHideControl.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMdi)).EndInit();
            this.windowDockingArea2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
