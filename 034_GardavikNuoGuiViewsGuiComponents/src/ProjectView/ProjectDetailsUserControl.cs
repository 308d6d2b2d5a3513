/*
 * Displays a project's name, reference number and description, plus a grid of its multimedia
 * images with a preview. SetProject chains three binding sources from the project down to its
 * ProjectMedia collection, which feeds the grid. OnLoad binds the text editors to that chain.
 * Images added from the file dialog or by dropping files, and rows dragged to a new place, go
 * through the presenter rather than straight into the list. After each change, the delete and save
 * buttons are re-enabled or disabled to match the grid's active row and selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EditorButton = Infragistics.Win.UltraWinEditors.EditorButton;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ProjectView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    public class ProjectDetailsUserControl : UserControlBase, IProjectDetailsView
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ProjectDetailsUserControl));

        /// <summary>
        /// Last project passed to SetProject; it is used only as the root of the binding chain.
        /// </summary>
        private Project _project;


        #region Designer

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;
        private UltraPictureBox picPreview;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPhotosAndDrawings;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tblGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblNumber;
        private UltraTextEditor txtName;
        private UltraTextEditor txtNumber;
        private UltraTextEditor txtDescription;
        private UltraLabel lblPreview;
        private UltraGrid grdImages;
        private UltraLabel lblDescription;
        private UltraButton btnImageAdd;
        private UltraButton btnImageDelete;
        private HelpProvider helpProvider1;
        private UltraButton btnAddressAactiveBuilding;
        private ImageList imageList;
        private UltraButton btnSaveImage;
        private BindingSource multimediaObjectBindingSource;

        #endregion

        /// <summary>
        /// Walks up the Parent chain to the nearest ancestor implementing IMdiParentView, and
        /// returns null when no ancestor does.
        /// </summary>
        private IMdiParentView MdiParentForm
        {
            get
            {
                Control parent = Parent;
                while (!(parent is IMdiParentView) && parent != null)
                    parent = parent.Parent;
                return parent as IMdiParentView;
            }
        }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        private IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

        /// <summary>
        /// Chained in SetProject: _bindingProject holds the project, _bindingProjectData follows
        /// its ProjectData property, and _bindingProjectMedia follows ProjectData's ProjectMedia.
        /// </summary>
        private readonly BindingSource _bindingProject = new BindingSource();
        private readonly BindingSource _bindingProjectData = new BindingSource();
        private readonly BindingSource _bindingProjectMedia = new BindingSource();

        public ProjectDetailsUserControl()
        {
            InitializeComponent();

            if (components == null)
                components = new System.ComponentModel.Container();

            // Registering the binding sources in components ties their disposal to Dispose(bool).
            components.Add(_bindingProject);
            components.Add(_bindingProjectData);
            components.Add(_bindingProjectMedia);

            // The presenter is created only at run time, so Presenter is null while the designer
            // hosts the control.
            if (!OperationInfoBase.IsInDesignMode)
            {
                UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
                base.Presenter = new ProjectDetailsViewPresenter(this, ProjectManager, undoRedoArea);
            }

            Text = ProjectDetailsUserControlResources.ProjectData;
        }

        /// <summary>
        /// Hides the base property with a typed cast, so presenter-specific calls such as
        /// RepositionMultimediaObjects need no casts.
        /// </summary>
        new private ProjectDetailsViewPresenter Presenter => (ProjectDetailsViewPresenter)base.Presenter;

        public void SetProject(Project project)
        {
            _project = project;
            SetBindingSources();
        }

        public void RefreshMultimediaObjectsSort()
        {
            // Re-applies the band's existing sort (PositionNumber ascending, as set in the
            // designer) so rows reorder after positions change.
            grdImages.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
        }

        #region Events

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Editor bindings go onto _bindingProject, which already exists, so they work whether
            // SetProject runs before or after load.
            InitializeCommonGroup();
            CheckControlButtonsEnabled();
        }

        private void GrdImagesOnInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            ColumnsCollection columns = band.Columns;

            columns["Name"].Header.Caption = ProjectDetailsUserControlResources.Name;
            columns["Description"].Header.Caption = ProjectDetailsUserControlResources.Description;

            columns["ImageOrigin"].ValueList = EnumExtension.ConvertEnumToValueList(typeof(ImageOrigin));
        }

        private void GrdImagesOnAfterRowActivate(object sender, EventArgs e)
        {
            // Shows the row's hidden Image column in the preview box.
            picPreview.Image = grdImages.ActiveRow.Cells["Image"].Value;

            CheckControlButtonsEnabled();
        }

        private void GrdImagesOnSelectionDrag(object sender, CancelEventArgs e)
        {
            // Passes the selected-rows collection as drag data with Move, which
            // GrdImagesOnDragDrop reads back to reorder.
            grdImages.DoDragDrop(grdImages.Selected.Rows, DragDropEffects.Move);
        }

        private void GrdImagesOnDragOver(object sender, DragEventArgs e)
        {
            // DragEnter sets Copy for file drops and None otherwise, so only a row drag from
            // inside the grid reaches this branch, becomes Move and auto-scrolls. For example,
            // with a grid height of 200, a cursor at Y 185 is past 180 and scrolls one line down.
            if (e.Effect == DragDropEffects.None)
            {
                e.Effect = DragDropEffects.Move;

                var point = GetPointInGrid(e);

                if (point.Y < 20) // Scroll up with 20 pixel before reach the top 
                    grdImages.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);

                else if (point.Y > grdImages.Height - 20) // Scroll down with 20 pixel before reach the down 
                    grdImages.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        private Point GetPointInGrid(DragEventArgs e)
        {
            // Drag events report screen coordinates; this converts them to the grid's client space
            // for hit testing and edge checks.
            return grdImages.PointToClient(new Point(e.X, e.Y));
        }

        private void GrdImagesOnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = TryGetDraggedFiles(e, out string[] _) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        static private bool TryGetDraggedFiles(DragEventArgs e, out string[] filePaths)
        {
            bool hasPath = false;
            // GetData returns null when the dragged data holds no file list, so both null and an
            // empty array give false.
            filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (filePaths != null && filePaths.Length != 0)
                hasPath = true;
            
            return hasPath;
        }

        private void GrdImagesOnDragDrop(object sender, DragEventArgs e)
        {
            switch (e.Effect)
            {
                // Copy means files were dropped: each one is imported through AddMultimedia.
                case DragDropEffects.Copy:
                    if (TryGetDraggedFiles(e, out var multimediaFile))
                        AddMultimedia(multimediaFile);
                    return;

                case DragDropEffects.Move:

                    // Finds the row under the drop point. A drop outside any row (header, empty
                    // area) leaves the order unchanged.
                    var uiElement = grdImages.DisplayLayout.UIElement.ElementFromPoint(GetPointInGrid(e));
                    var row = uiElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
                    if (row != null)
                    {
                        var positionInGrid = (MultimediaObject)row.ListObject;
                        var selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                        // If the drag data holds no selected-rows collection, selectedRows is null
                        // and null is passed on to the presenter.
                        var selectedMultimediaObjects = selectedRows?.Cast<UltraGridRow>().Select(x => (MultimediaObject) x.ListObject);
                        Presenter.RepositionMultimediaObjects(positionInGrid, selectedMultimediaObjects);
                    }

                    break;
            }
        }

        private void BtnImageAddClick(object sender, EventArgs e)
        {
            AddImage();
        }

        private void BtnImageDeleteClick(object sender, EventArgs e)
        {
            RemoveImage();
        }

        private void BtnSaveImageClick(object sender, EventArgs e)
        {
            // ActiveRow is null when no row is active, and the cast then gives null, so nothing is
            // saved.
            var multimediaObject = (MultimediaObject)grdImages.ActiveRow?.ListObject;

            if (multimediaObject != null)
                multimediaObject.Image.SaveToImageFile(multimediaObject.Name, null);
        }

        private void BtnAddressActiveBuildingClick(object sender, EventArgs e)
        {
            MdiParentForm.ShowBuildingTab(ProjectManager.CurrentProjectVersion.CalculatedBuilding);
        }

        private void TxtDescriptionKeyUp(object sender, KeyEventArgs e)
        {
            // Handles Ctrl+A explicitly so it selects the whole description text.
            if (e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.A)
            {
                txtDescription.SelectAll();
                e.Handled = true;
            }
        }

        #endregion

        private void InitializeCommonGroup()
        {
            // OnPropertyChanged pushes each edit to the model at once, not on leaving the field.
            // The number binds through the ProjectData level.
            txtName.DataBindings.Add(new Binding("Value", _bindingProject, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            txtDescription.DataBindings.Add(new Binding("Value", _bindingProject, "Description", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNumber.DataBindings.Add(new Binding("Value", _bindingProjectData, "ReferenceNumber", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        private void SetBindingSources()
        {
            // Each DataMember walks one property down from the previous source, so setting a new
            // project refreshes every level, the grid included.
            _bindingProject.DataSource = _project;
            _bindingProjectData.DataSource = _bindingProject;
            _bindingProjectData.DataMember = "ProjectData";
            _bindingProjectMedia.DataSource = _bindingProjectData;
            _bindingProjectMedia.DataMember = "ProjectMedia";
            multimediaObjectBindingSource.DataSource = _bindingProjectMedia;
        }

        private void AddImage()
        {
            var openFileDialog = new OpenFileDialog
            {
                Filter = ProjectDetailsUserControlResources.ImagesFilter,
                Title = ProjectDetailsUserControlResources.ImportPicture,
                Multiselect = true
            };
            
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // Each chosen file goes through the presenter, and unreadable files are reported
            // instead of added.
            AddMultimedia(openFileDialog.FileNames);

            // Clears the selection and activates the last row, which fires AfterRowActivate and so
            // updates the preview.
            grdImages.Selected.Rows.Clear();

            if (grdImages.Rows.Count > 0)
                grdImages.ActiveRow = grdImages.Rows[grdImages.Rows.Count - 1];

            CheckControlButtonsEnabled();
        }

        private void RemoveImage()
        {
            // With nothing selected, the active row is deleted instead. The false argument
            // suppresses the grid's delete confirmation prompt.
            if (grdImages.Selected.Rows.Count == 0 && grdImages.ActiveRow != null)
                grdImages.Selected.Rows.Add(grdImages.ActiveRow);

            grdImages.DeleteSelectedRows(false);
            // The preview is cleared because it may show an image that was just deleted.
            picPreview.Image = null;

            CheckControlButtonsEnabled();
        }

        private void AddMultimedia(IEnumerable<string> multimediaFiles)
        {
            foreach (var multimediaFile in multimediaFiles)
                AddMultimediaObject(multimediaFile);

            // Called once after the whole batch, not once per file.
            CheckControlButtonsEnabled();
        }

        private void AddMultimediaObject(string multimediaFile)
        {
            // A null image means the file could not be loaded, and the user is notified with its
            // path. Otherwise the name is the file name without its extension, e.g.
            // "C:\pics\front.jpg" gives "front", and the origin is always General.
            var image = ImageHelper.FromFile(multimediaFile);
            if (image != null)
            {
                Presenter.AddMultimediaObject(image, Path.GetFileNameWithoutExtension(multimediaFile), ImageOrigin.General);
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.ProjectImportFileNotFound, multimediaFile);
            }
        }

        private void CheckControlButtonsEnabled()
        {
            // Either an active row or any selected row counts, matching RemoveImage's fallback to
            // the active row.
            bool hasSelectedImags = grdImages.ActiveRow != null || grdImages.Selected.Rows.Count > 0;

            btnImageDelete.Enabled = hasSelectedImags;
            btnSaveImage.Enabled = hasSelectedImags;
        }

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the three binding sources added in the
            // constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand grdImages_DisplayLayout_Band0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MultimediaObject", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PositionNumber", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Image");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImageOrigin");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DefinitionId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CloneFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn grdImages_Band0_Column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProxyAwareType");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDetailsUserControl));
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.egbPhotosAndDrawings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblGeneral = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.btnSaveImage = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.picPreview = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblPreview = new Infragistics.Win.Misc.UltraLabel();
            this.grdImages = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.multimediaObjectBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnImageAdd = new Infragistics.Win.Misc.UltraButton();
            this.btnImageDelete = new Infragistics.Win.Misc.UltraButton();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblNumber = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.btnAddressAactiveBuilding = new Infragistics.Win.Misc.UltraButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPhotosAndDrawings)).BeginInit();
            this.egbPhotosAndDrawings.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.multimediaObjectBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // egbPhotosAndDrawings
            // 
            resources.ApplyResources(this.egbPhotosAndDrawings, "egbPhotosAndDrawings");
            this.egbPhotosAndDrawings.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbPhotosAndDrawings.ExpandedSize = new System.Drawing.Size(683, 252);
            this.egbPhotosAndDrawings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbPhotosAndDrawings, resources.GetString("egbPhotosAndDrawings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbPhotosAndDrawings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbPhotosAndDrawings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbPhotosAndDrawings, resources.GetString("egbPhotosAndDrawings.HelpString"));
            this.egbPhotosAndDrawings.Name = "egbPhotosAndDrawings";
            this.egbPhotosAndDrawings.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbPhotosAndDrawings, ((bool)(resources.GetObject("egbPhotosAndDrawings.ShowHelp"))));
            this.egbPhotosAndDrawings.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblGeneral);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel1, resources.GetString("ultraExpandableGroupBoxPanel1.HelpString"));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblGeneral
            // 
            resources.ApplyResources(this.tblGeneral, "tblGeneral");
            this.tblGeneral.BackColor = Color.Transparent;
            this.tblGeneral.Controls.Add(this.btnSaveImage, 2, 0);
            this.tblGeneral.Controls.Add(this.picPreview, 3, 1);
            this.tblGeneral.Controls.Add(this.lblPreview, 3, 0);
            this.tblGeneral.Controls.Add(this.grdImages, 0, 1);
            this.tblGeneral.Controls.Add(this.btnImageAdd, 0, 0);
            this.tblGeneral.Controls.Add(this.btnImageDelete, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tblGeneral, resources.GetString("tblGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblGeneral, resources.GetString("tblGeneral.HelpString"));
            this.tblGeneral.Name = "tblGeneral";
            this.helpProvider1.SetShowHelp(this.tblGeneral, ((bool)(resources.GetObject("tblGeneral.ShowHelp"))));
            // 
            // btnSaveImage
            // 
            resources.ApplyResources(this.btnSaveImage, "btnSaveImage");
            appearance6.Image = "Save.ico";
            resources.ApplyResources(appearance6, "appearance1");
            this.btnSaveImage.Appearance = appearance6;
            this.helpProvider1.SetHelpKeyword(this.btnSaveImage, resources.GetString("btnSaveImage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnSaveImage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveImage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnSaveImage, resources.GetString("btnSaveImage.HelpString"));
            this.btnSaveImage.ImageList = this.imageList;
            this.btnSaveImage.Name = "btnSaveImage";
            this.helpProvider1.SetShowHelp(this.btnSaveImage, ((bool)(resources.GetObject("btnSaveImage.ShowHelp"))));
            this.btnSaveImage.Click += new EventHandler(this.BtnSaveImageClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Delete.ico");
            this.imageList.Images.SetKeyName(1, "New.ico");
            this.imageList.Images.SetKeyName(2, "Save.ico");
            // 
            // picPreview
            // 
            resources.ApplyResources(this.picPreview, "picPreview");
            this.picPreview.BorderShadowColor = Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.picPreview, resources.GetString("picPreview.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.picPreview, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("picPreview.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.picPreview, resources.GetString("picPreview.HelpString"));
            this.picPreview.Name = "picPreview";
            this.helpProvider1.SetShowHelp(this.picPreview, ((bool)(resources.GetObject("picPreview.ShowHelp"))));
            // 
            // lblPreview
            // 
            resources.ApplyResources(this.lblPreview, "lblPreview");
            this.helpProvider1.SetHelpKeyword(this.lblPreview, resources.GetString("lblPreview.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPreview, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPreview.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPreview, resources.GetString("lblPreview.HelpString"));
            this.lblPreview.Name = "lblPreview";
            this.helpProvider1.SetShowHelp(this.lblPreview, ((bool)(resources.GetObject("lblPreview.ShowHelp"))));
            // 
            // grdImages
            // 
            resources.ApplyResources(this.grdImages, "grdImages");
            this.grdImages.AllowDrop = true;
            this.tblGeneral.SetColumnSpan(this.grdImages, 3);
            this.grdImages.DataSource = this.multimediaObjectBindingSource;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance27, "appearance2");
            this.grdImages.DisplayLayout.Appearance = appearance27;
            this.grdImages.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            grdImages_Band0_Column1.Header.VisiblePosition = 0;
            grdImages_Band0_Column1.Hidden = true;
            grdImages_Band0_Column2.Header.VisiblePosition = 1;
            grdImages_Band0_Column2.Hidden = true;
            resources.ApplyResources(grdImages_Band0_Column3.Header, "ultraGridColumn11.Header");
            grdImages_Band0_Column3.Header.VisiblePosition = 2;
            grdImages_Band0_Column3.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            grdImages_Band0_Column3.ForceApplyResources = "Header";
            grdImages_Band0_Column4.Header.VisiblePosition = 3;
            grdImages_Band0_Column4.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 4;
            ultraGridColumn12.Width = 130;
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.ForceApplyResources = "Header";
            ultraGridColumn13.Header.VisiblePosition = 5;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn13.Header");
            ultraGridColumn13.ForceApplyResources = "Header";
            grdImages_Band0_Column5.Header.VisiblePosition = 6;
            grdImages_Band0_Column5.Hidden = true;
            grdImages_Band0_Column6.Header.VisiblePosition = 7;
            grdImages_Band0_Column6.Hidden = true;
            grdImages_Band0_Column7.Header.VisiblePosition = 8;
            grdImages_Band0_Column7.Hidden = true;
            grdImages_DisplayLayout_Band0.Columns.AddRange(new object[] {
            grdImages_Band0_Column1,
            grdImages_Band0_Column2,
            grdImages_Band0_Column3,
            grdImages_Band0_Column4,
            ultraGridColumn12,
            ultraGridColumn13,
            grdImages_Band0_Column5,
            grdImages_Band0_Column6,
            grdImages_Band0_Column7});
            this.grdImages.DisplayLayout.BandsSerializer.Add(grdImages_DisplayLayout_Band0);
            this.grdImages.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdImages.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance15, "appearance3");
            this.grdImages.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance16, "appearance4");
            this.grdImages.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.grdImages.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance17, "appearance5");
            this.grdImages.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.grdImages.DisplayLayout.MaxColScrollRegions = 1;
            this.grdImages.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance18, "appearance6");
            this.grdImages.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance19, "appearance7");
            this.grdImages.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.grdImages.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdImages.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance26, "appearance8");
            this.grdImages.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance8, "appearance9");
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdImages.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdImages.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdImages.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance20, "appearance10");
            this.grdImages.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            resources.ApplyResources(appearance21, "appearance11");
            this.grdImages.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.grdImages.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grdImages.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance22, "appearance12");
            this.grdImages.DisplayLayout.Override.RowAppearance = appearance22;
            this.grdImages.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grdImages.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance23, "appearance13");
            this.grdImages.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.grdImages.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdImages.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.helpProvider1.SetHelpKeyword(this.grdImages, resources.GetString("grdImages.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdImages, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdImages.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.grdImages, resources.GetString("grdImages.HelpString"));
            this.grdImages.Name = "grdImages";
            this.helpProvider1.SetShowHelp(this.grdImages, ((bool)(resources.GetObject("grdImages.ShowHelp"))));
            this.grdImages.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdImagesOnInitializeLayout);
            this.grdImages.AfterRowActivate += new EventHandler(this.GrdImagesOnAfterRowActivate);
            this.grdImages.SelectionDrag += new CancelEventHandler(this.GrdImagesOnSelectionDrag);
            this.grdImages.DragDrop += new DragEventHandler(this.GrdImagesOnDragDrop);
            this.grdImages.DragEnter += new DragEventHandler(this.GrdImagesOnDragEnter);
            this.grdImages.DragOver += new DragEventHandler(this.GrdImagesOnDragOver);
            // 
            // multimediaObjectBindingSource
            // 
            this.multimediaObjectBindingSource.DataSource = typeof(Gardavik.NuoGui.DomainModel.ProjectManagementModel.MultimediaObject);
            // 
            // btnImageAdd
            // 
            resources.ApplyResources(this.btnImageAdd, "btnImageAdd");
            appearance24.Image = "New.ico";
            resources.ApplyResources(appearance24, "appearance14");
            this.btnImageAdd.Appearance = appearance24;
            this.helpProvider1.SetHelpKeyword(this.btnImageAdd, resources.GetString("btnImageAdd.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnImageAdd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnImageAdd.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnImageAdd, resources.GetString("btnImageAdd.HelpString"));
            this.btnImageAdd.ImageList = this.imageList;
            this.btnImageAdd.Name = "btnImageAdd";
            this.helpProvider1.SetShowHelp(this.btnImageAdd, ((bool)(resources.GetObject("btnImageAdd.ShowHelp"))));
            this.btnImageAdd.Click += new EventHandler(this.BtnImageAddClick);
            // 
            // btnImageDelete
            // 
            resources.ApplyResources(this.btnImageDelete, "btnImageDelete");
            appearance25.Image = "Delete.ico";
            resources.ApplyResources(appearance25, "appearance15");
            this.btnImageDelete.Appearance = appearance25;
            this.helpProvider1.SetHelpKeyword(this.btnImageDelete, resources.GetString("btnImageDelete.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnImageDelete, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnImageDelete.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnImageDelete, resources.GetString("btnImageDelete.HelpString"));
            this.btnImageDelete.ImageList = this.imageList;
            this.btnImageDelete.Name = "btnImageDelete";
            this.helpProvider1.SetShowHelp(this.btnImageDelete, ((bool)(resources.GetObject("btnImageDelete.ShowHelp"))));
            this.btnImageDelete.Click += new EventHandler(this.BtnImageDeleteClick);
            // 
            // egbGeneral
            // 
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(683, 179);
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbGeneral, resources.GetString("egbGeneral.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbGeneral, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbGeneral.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbGeneral, resources.GetString("egbGeneral.HelpString"));
            this.egbGeneral.Name = "egbGeneral";
            this.egbGeneral.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbGeneral, ((bool)(resources.GetObject("egbGeneral.ShowHelp"))));
            this.egbGeneral.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tableLayoutPanel2);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = Color.Transparent;
            this.tableLayoutPanel2.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblNumber, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtNumber, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtDescription, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblDescription, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnAddressAactiveBuilding, 1, 5);
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpString"));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.helpProvider1.SetHelpKeyword(this.lblNumber, resources.GetString("lblNumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumber.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumber, resources.GetString("lblNumber.HelpString"));
            this.lblNumber.Name = "lblNumber";
            this.helpProvider1.SetShowHelp(this.lblNumber, ((bool)(resources.GetObject("lblNumber.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // txtNumber
            // 
            resources.ApplyResources(this.txtNumber, "txtNumber");
            this.helpProvider1.SetHelpKeyword(this.txtNumber, resources.GetString("txtNumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtNumber.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtNumber, resources.GetString("txtNumber.HelpString"));
            this.txtNumber.Name = "txtNumber";
            this.helpProvider1.SetShowHelp(this.txtNumber, ((bool)(resources.GetObject("txtNumber.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.txtDescription.Name = "txtDescription";
            this.tableLayoutPanel2.SetRowSpan(this.txtDescription, 3);
            this.txtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            this.txtDescription.KeyUp += new KeyEventHandler(this.TxtDescriptionKeyUp);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // btnAddressAactiveBuilding
            // 
            resources.ApplyResources(this.btnAddressAactiveBuilding, "btnAddressAactiveBuilding");
            this.helpProvider1.SetHelpKeyword(this.btnAddressAactiveBuilding, resources.GetString("btnAddressAactiveBuilding.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnAddressAactiveBuilding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddressAactiveBuilding.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAddressAactiveBuilding, resources.GetString("btnAddressAactiveBuilding.HelpString"));
            this.btnAddressAactiveBuilding.Name = "btnAddressAactiveBuilding";
            this.helpProvider1.SetShowHelp(this.btnAddressAactiveBuilding, ((bool)(resources.GetObject("btnAddressAactiveBuilding.ShowHelp"))));
            this.btnAddressAactiveBuilding.Click += new EventHandler(this.BtnAddressActiveBuildingClick);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ProjectDetailsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.egbGeneral);
            this.Controls.Add(this.egbPhotosAndDrawings);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ProjectDetailsUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPhotosAndDrawings)).EndInit();
            this.egbPhotosAndDrawings.ResumeLayout(false);
            this.egbPhotosAndDrawings.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.multimediaObjectBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.egbGeneral.PerformLayout();
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
