namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinDock;
    using OgreCAD;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Views.Mvp;
    using Gardavik.NuoGui.DomainModel.GeometryModel;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView;
    using Gardavik.NuoGui.Views.GuiOgreCAD;
    using Gardavik.NuoGui.Views.Library.List;

    /// <summary>
    /// View for Building parts list.
    /// </summary>
    /// <seealso cref="Gardavik.Elements.Views.Mvp.UserControlBase" />
    /// <seealso cref="Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView.IBuildingPartsListView" />
    public partial class BuildingPartsListUserControl : UserControlBase, IBuildingPartsListView
    {
        #region Constants

        private const string HelpKeywordBuildingParts = "!Documents/bouwdelen.htm";

        #endregion

        #region Fields

        private readonly BuildingPartsGridListUserControl _grdBuildingParts = new BuildingPartsGridListUserControl();
        private bool _disposed;

        // Members
        private OgreCadPanel _ocPanel;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingPartsListUserControl"/> class.
        /// </summary>
        public BuildingPartsListUserControl()
        {
            InitializeComponent();

            // In design mode the service container is not set up, so the grid, help setup and
            // presenter are created only at run time; the designer shows just the bare layout.
            if (OperationInfoBase.IsInDesignMode == false)
            {
                AddBuildingPartGridList();

                SetHelpProviders(this);

                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();

                // The presenter is bound to the project version that is current at construction.
                // It does not follow a later switch of version.
                this.Presenter = new BuildingPartsListPresenter(this, projectManager.CurrentProjectVersion, eventAggregator, undoRedoArea);
            }

            this.Text = BuildingPartsListUserControlResources.Title;
        }

        #region Properties

        /// <summary>
        /// Gets the building part grid view.
        /// </summary>
        /// <value>The building part grid view.</value>
        public IBuildingPartsGridListView BuildingPartGridView
        {
            get { return _grdBuildingParts; }
        }

        #endregion

        /// <summary>
        /// Occurs when the geometry view shows.
        /// </summary>
        public event EventHandler RequestSetConstructionColorForEveryFaceInGeometry;

        /// <summary>
        /// Sets the data source for the building parts to show in this view.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public void SetBuildingPartDataSource(IAssociationCollection<BuildingPart> dataSource)
        {
            _grdBuildingParts.SetDataSource(dataSource);
        }

        /// <summary>
        /// Adds the selection listeners.
        /// </summary>
        public void AddSelectionListeners()
        {
            // Requires _ocPanel to exist, which only holds after OnLoad. If the panel has no
            // presenter, only grid-to-geometry listening is wired.
            _grdBuildingParts.BuildingPartsSelected += GrdBuildingPartsBuildingPartsSelected;

            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.FaceSelectionChanged += FaceSelectionChanged;
            }
        }

        /// <summary>
        /// Removes the selection listeners.
        /// </summary>
        public void RemoveSelectionListeners()
        {
            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.FaceSelectionChanged -= FaceSelectionChanged;
            }

            _grdBuildingParts.BuildingPartsSelected -= GrdBuildingPartsBuildingPartsSelected;
        }

        /// <summary>
        /// Sets the face colors.
        /// </summary>
        /// <param name="faceColors">The face colors it should set.</param>
        public void SetFaceColors(Dictionary<GeometryPart, System.Drawing.Color> faceColors)
        {
            if (_ocPanel.Presenter != null)
            {
                // Colours are applied only when the panel has a presenter; otherwise the call does
                // nothing.
                _ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, faceColors, OgreCADPresenter.ResultTypes.Construction);
            }
        }

        /// <summary>
        /// Sets the selected faces in geometry.
        /// </summary>
        public void SetSelectedFacesInGeometry()
        {
            SelectFacesInGeometry(_grdBuildingParts.GetSelectedItems());
        }
        
        /// <summary>
        /// Shows the geometry support view.
        /// </summary>
        public void ShowGeometrySupportView()
        {
            // Index 0 is the single docked pane, which hosts the Geometry panel; showing it brings
            // the 3D view back after it was closed.
            this.ultraDockManager.ControlPanes[0].Show();
        }

        /// <summary>
        /// Shows the form for setting the construction type on the selected building parts.
        /// </summary>
        public void ShowChangeOnSelection()
        {
            // Show the dialog.
            var buildingPartsChangeSelectionForm = new BuildingPartsChangeSelectionForm { NumberBuildingPartsSelected = _grdBuildingParts.GetSelectedItems().Count };
            // Modal; the selection count shown is taken when the dialog opens and does not follow
            // later grid changes.
            buildingPartsChangeSelectionForm.ShowDialog(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
            {
                // Listeners are detached before DeInit so the panel's presenter stops calling back
                // into a control that is being torn down.
                if (_ocPanel != null)
                {
                    RemoveSelectionListeners();
                    _ocPanel.DeInit();
                }
                this.Presenter.Dispose();
                _grdBuildingParts.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The flag is set even when disposing is false, so a later Dispose(true) skips the
            // managed cleanup.
            _disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load" /> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs" /> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The geometry panel is built here rather than in the constructor, so _ocPanel stays
            // null until the control loads. Listener setup and geometry selection must not run
            // before this point.
            AddOgreCadPanel();

            // Listeners are attached after AddOgreCadPanel because they subscribe to the panel's
            // presenter.
            AddSelectionListeners();
        }

        private void FaceSelectionChanged(FaceSelectionEventArgs e)
        {
            // Each selected face maps to its owning building part. Two faces of one part give that
            // part twice.
            var buildingParts = new ReadOnlyCollection<BuildingPart>(e.Faces.Select(face => face.BuildingPart).ToList());
            _grdBuildingParts.SetSelectedItems(buildingParts);
            // With no faces selected, FirstOrDefault yields null, so the active item is cleared.
            _grdBuildingParts.SetActiveItem(buildingParts.FirstOrDefault());
        }

        private void GrdBuildingPartsBuildingPartsSelected(object sender, BuildingPartsEventArgs e)
        {
            SelectFacesInGeometry(e.BuildingParts);
        }

        private void AddBuildingPartGridList()
        {
            SuspendLayout();
            this.pnlBuildingParts.ClientArea.Controls.Add(_grdBuildingParts);
            _grdBuildingParts.Dock = DockStyle.Fill;
            // Passing false skips an immediate layout pass; docking takes effect on the next
            // layout.
            ResumeLayout(false);
        }

        private void SelectFacesInGeometry(IEnumerable<BuildingPart> buildingParts)
        {
            var cellFaces = new BindingList<CellFace>();
            foreach (var buildingpart in buildingParts)
            {
                cellFaces.Add(buildingpart.Face);
            }

            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.SelectedFaces = cellFaces;
            }
        }

        private void AddOgreCadPanel()
        {
            _ocPanel = new OgreCadPanel();
            _ocPanel.Init();

            _ocPanel.SetViewOnlyToolbars();

            _ocPanel.ShowSaveImpressionButton = true;
            _ocPanel.ShowSaveFloorPlansButton = true;
            _ocPanel.AllowShortcutKeys = false;

            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.Normal;
                // Both cells and child faces can be picked, and each pick reports faces whose
                // building parts drive the grid selection.
                _ocPanel.Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.SelectModeCell | OgreCADPresenter.SelectModeFlags.SelectModeChildFace;
                // Starts in construction result mode with no colour map; the colours come later
                // through SetFaceColors.
                _ocPanel.Presenter.SetResultType(_ocPanel.OgreContentPanel.Handle, null, OgreCADPresenter.ResultTypes.Construction);
            }

            this.Geometry.Controls.Add(_ocPanel);
            // Raised only after the panel is added and its presenter configured, so handlers can
            // call SetFaceColors straight away.
            OnRequestSetConstructionColorForEveryFaceInGeometry();
        }

        /// <summary>
        /// Raises the <see cref="RequestSetConstructionColorForEveryFaceInGeometry"/> event.
        /// </summary>
        private void OnRequestSetConstructionColorForEveryFaceInGeometry()
        {
            // Copying the delegate to a local keeps it from turning null between the check and the
            // call if the last handler unsubscribes.
            var handler = RequestSetConstructionColorForEveryFaceInGeometry;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setup the help providers for every control within the parent control.
        /// </summary>
        /// <param name="parentControl">The parent Control.</param>
        private void SetHelpProviders(Control parentControl)
        {
            // Children are handled before the parent, so every control in the tree gets the same
            // building-parts help topic. This replaces the per-control values set by the designer.
            foreach (Control childControl in parentControl.Controls)
            {
                SetHelpProviders(childControl);
            }

            SetHelpProvider(parentControl);
        }

        /// <summary>
        /// Sets the help provider for the given control.
        /// </summary>
        /// <param name="control">The control.</param>
        private void SetHelpProvider(Control control)
        {
            // Clears the ShowHelp value applied from resources so the topic settings below decide
            // help behaviour.
            helpProvider.ResetShowHelp(control);
            helpProvider.SetHelpNavigator(control, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(control, HelpKeywordBuildingParts);
        }
    }
}
