/*
 * Hosts a groups editor that pairs a group grid with a view-only geometry panel and an aspects
 * view, and keeps the selection on both sides in step. The constructor places the grid and builds
 * the presenter from services. OnLoad then adds the geometry panel, the aspects view and the event
 * handlers, in that order, because the handlers need the geometry presenter that the panel
 * creates. SetPayload supplies the group definition and the active group, which flow on to the
 * presenter and the aspects view. Selecting rows in the grid selects their rooms' cells in the
 * geometry view, selecting cells there selects their groups in the grid, and a flag stops the echo
 * back.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class GroupsPropertiesUserControl : UserControlBase, IModuleChildControl, IGroupsPropertiesView
    {
        /// <summary>
        /// Group definition from the last payload; when cells are selected, each room's parent
        /// group is looked up against it.
        /// </summary>
        private GroupDefinitionBase _definition;
        private CouplingSpecificationAspectsComponent _aspectsView;
        private OgreCadPanel _ogreCadPanel;
        /// <summary>
        /// Presenter of the geometry panel, kept only when the panel exposes one; while it is null,
        /// no cell-selection handler is attached.
        /// </summary>
        private OgreCAD.OgreCADPresenter _ogreCadPresenter;
        /// <summary>
        /// True while grid rows are being set from a geometry selection, so that the grid's own
        /// selection event does not push the same selection back to the geometry view.
        /// </summary>
        private bool _suppressGridRowSelectedHandling;

        private PluginHost.GroupsItem _item;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel geometryPanel;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.Misc.UltraPanel pnlGroups;

        public IChooseAlternative<Group, NuoGui.DomainModel.Components.PluginFramework.IPartOfGroups> ChooseAlternative { get; } = new ChooseAlternative<Group, NuoGui.DomainModel.Components.PluginFramework.IPartOfGroups>();

        public GroupsPropertiesUserControl()
        {
            InitializeComponent();

            // In design mode no grid is placed and no services or presenter are created.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddGroupGridList();

                var groupSlotContainer = ServiceLocator.Container.Resolve<GroupSlotContainer>();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var groupFactory = new GroupFactory();
                var moduleInfos = ServiceLocator.Container.Resolve<PluginHost.PluginModuleInfoContainer>();
                var aspectDefinitions = ServiceLocator.Container.Resolve<AspectDefinitionFilter>().Definitions;
                Presenter = new GroupsPropertiesPresenter(this, groupSlotContainer, projectManager, groupFactory, moduleInfos, aspectDefinitions);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // The panel must come first because it creates the geometry presenter that
            // SubscribeToExternalEvents attaches to; the aspects view is built after the grid
            // exists, since it is bound to the grid.
            AddOgreCadPanel();
            AddAspectsView();
            SubscribeToExternalEvents();

            base.OnLoad(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Releases the geometry panel's state when the window handle goes away, which happens
            // before the control is disposed.
            _ogreCadPanel?.DeInit();

            base.OnHandleDestroyed(e);
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromExternalEvents();

                // components is created only lazily in AddAspectsView, so it can still be null
                // here.
                _grdGroups.Dispose();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Typed view of the base presenter; the getter casts, so a presenter of another type set
        /// through the base would make it throw.
        /// </summary>
        protected new GroupsPropertiesPresenter Presenter { get => (GroupsPropertiesPresenter)base.Presenter; set => base.Presenter = value; }

        public GroupDefinitionBase Definition
        {
            get { return _definition; }

            private set
            {
                // Every new definition goes to the presenter. The aspects view gets a fresh
                // coupling specification only once OnLoad has created it; before that,
                // AddAspectsView reads Definition when it builds the view.
                _definition = value; Presenter.Definition = _definition;

                if (_aspectsView != null)
                {
                    var couplingSpec = CouplingSpecificationFactory.CreateCouplingSpecification(_definition);
                    _aspectsView.CouplingSpecification = couplingSpec;
                }
            }
        }

        private readonly GroupGridListUserControl _grdGroups = new GroupGridListUserControl();
        public IGroupGridListView GroupsView { get { return _grdGroups; } }
        public void SetGroups(BindingList<Group> groups, string nameCaption, bool calculatedIsRelevant)
        {
            _grdGroups.NameCaption = nameCaption;
            _grdGroups.CalculatedIsRelevant = calculatedIsRelevant;
            // A null list is replaced by the Group type itself as the data source, not by null.
            _grdGroups.SetDataSource((object)groups ?? typeof(Group));
        }

        public void SetEditColumnIsVisible(bool isVisible)
        {
            _grdGroups.EditColumnIsVisible = isVisible;
        }

        public NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ActivationType ActivationType => NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ActivationType.Groups;

        public PluginHost.IFrameworkItem FrameworkItem => _item;

        public void SetPayload(PluginHost.IActivationPayload payload)
        {
            // Rejects a null payload or one meant for another activation type; the item is cast to
            // GroupsItem only after this check.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }

            _item = (PluginHost.GroupsItem)payload.Item;
            SetData(payload);
        }

        public bool IsOutputRelated => false;

        public bool AddToExcel(Infragistics.Documents.Excel.Workbook workbook)
        {
            return false;
        }

        #region Ogre

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: The OgreCadPanel instance becomes (indirect) part of the control collection of this control, and is disposed when the control is disposed.")]
        private void AddOgreCadPanel()
        {
            _ogreCadPanel = new OgreCadPanel();
            _ogreCadPanel.Init();
            _ogreCadPanel.SetViewOnlyToolbars();
            _ogreCadPanel.AllowShortcutKeys = false;

            // Without a presenter the panel is still shown, but the selection settings are skipped
            // and no cell selection reaches the grid.
            if (_ogreCadPanel.Presenter != null)
            {
                _ogreCadPresenter = _ogreCadPanel.Presenter;

                _ogreCadPanel.Presenter.InteractionMode = OgreCAD.OgreCADPresenter.InteractionModeType.Selection;
                // Single and multiple cell selection is enabled, so a grid selection of several
                // groups can be shown as several cells.
                _ogreCadPanel.Presenter.SelectMode = OgreCAD.OgreCADPresenter.SelectModeFlags.EnableSingleMultipleCellSelection | OgreCAD.OgreCADPresenter.SelectModeFlags.SetClear | OgreCAD.OgreCADPresenter.SelectModeFlags.CallSelectionEventsInConnectedMode;
                _ogreCadPanel.Presenter.SetResultType(_ogreCadPanel.OgreContentPanel.Handle, null, 14);
            }

            geometryPanel.Controls.Add(_ogreCadPanel);
        }

        #endregion

        private void AddAspectsView()
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                var couplingSpec = CouplingSpecificationFactory.CreateCouplingSpecification(Definition);
                _aspectsView = new CouplingSpecificationAspectsComponent(couplingSpec, _grdGroups.Grid);
                // InitializeComponent here never creates the container, so it is made on first use
                // and later disposed in Dispose together with the aspects view.
                if (components == null)
                {
                    components = new System.ComponentModel.Container();
                }
                components.Add(_aspectsView);
                _aspectsView.Initialize();
            }
        }

        private void AddGroupGridList()
        {
            SuspendLayout();

            // Layout is suspended while the grid is docked to fill the groups panel.
            this.pnlGroups.ClientArea.Controls.Add(_grdGroups);
            _grdGroups.Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

        private void SubscribeToExternalEvents()
        {
            _grdGroups.GroupsSelected += GroupsGridListUserControlOnGroupsSelected;
            _grdGroups.Grid.ClickCellButton += GridOnClickCellButton;

            if (_ogreCadPresenter != null)
            {
                _ogreCadPresenter.CellSelectionChanged += OgreCadPresenterCellSelectionChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_ogreCadPresenter != null)
            {
                _ogreCadPresenter.CellSelectionChanged -= OgreCadPresenterCellSelectionChanged;
            }
            _grdGroups.GroupsSelected -= GroupsGridListUserControlOnGroupsSelected;
            _grdGroups.Grid.ClickCellButton -= GridOnClickCellButton;
        }

        private void SetData(PluginHost.IActivationPayload payload)
        {
            // Setting the property rather than the field pushes the definition to the presenter
            // and the aspects view; the active group comes only from a GroupsPayload, and
            // otherwise null is passed.
            Definition = _item.Definition;

            var groupPayload = payload as PluginHost.GroupsPayload;
            _grdGroups.SetActiveItem(groupPayload?.ActiveGroup);
        }

        private void GroupsGridListUserControlOnGroupsSelected(object sender, GroupsEventArgs e)
        {
            if (!_suppressGridRowSelectedHandling)
            {
                if (_ogreCadPanel?.Presenter != null)
                {
                    // Groups become their rooms, duplicate rooms are removed, and then each room's
                    // cell is taken; for example, group A with rooms r1 and r2 and group B with
                    // rooms r2 and r3 select the cells of r1, r2 and r3.
                    var cellsToSelect = e.Groups.SelectMany(g => g.ToRooms()).Distinct().Select(r => r.Cell).ToList();
                    _ogreCadPanel.Presenter.SelectedCells = cellsToSelect;
                }
            }
        }

        private void GridOnClickCellButton(object sender, CellEventArgs e)
        {
            // The row's bound object is taken as a Group, because the grid is bound to the group
            // list from SetGroups.
            var group = (Group)e.Cell.Row.ListObject;
            ShowGroupForm((UltraGrid)sender, group);
        }

        /// <summary>
        /// Shows the group with its aspects on its own tab of the main window, the MDI parent of
        /// the grid's form; nothing opens outside it.
        /// </summary>
        private void ShowGroupForm(UltraGrid grid, Group group)
        {
            (GetParentForm(grid)?.MdiParent as NuoGui.Presenters.Library.BaseClasses.IMdiParentView)?.ShowGroupTab(group, Definition.Caption);
        }

        /// <summary>
        /// Walks up the Parent chain and returns the first Form, which may be the control itself;
        /// returns null when no ancestor is a Form.
        /// </summary>
        private static Form GetParentForm(Control control)
        {
            if (control != null)
            {
                if (control is Form)
                {
                    return (Form)control;
                }

                return GetParentForm(control.Parent);
            }

            return null;
        }

        private void OgreCadPresenterCellSelectionChanged(OgreCAD.CellSelectionEventArgs e)
        {
            // The flag brackets the grid update so that GroupsGridListUserControlOnGroupsSelected
            // ignores the selection event it raises.
            _suppressGridRowSelectedHandling = true;

            var groupsToSelect = e.Cells.Select(c =>
            {
                // Cells whose room has no parent group in the current definition are dropped; for
                // example, two cells in rooms of group G plus one unassigned cell yield just G.
                var success = c.Room.TryGetParentGroup(_definition, out var group);
                return new { success, group };
            }).Where(g => g.success).Select(g => g.group).Distinct().ToList();

            _grdGroups.SetSelectedItems(new ReadOnlyCollection<Group>(groupsToSelect));

            _suppressGridRowSelectedHandling = false;
        }

        /// <summary>
        /// Designer layout: a split container whose first pane holds the groups panel and whose
        /// second holds the geometry panel, with sizes and docking read from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupsPropertiesUserControl));
            this.geometryPanel = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlGroups = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlGroups.SuspendLayout();
            this.SuspendLayout();
            // geometryPanel
            resources.ApplyResources(this.geometryPanel, "geometryPanel");
            this.geometryPanel.Name = "geometryPanel";
            // ultraPanel1
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            // ultraPanel1.ClientArea
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this.splitContainer1);
            this.ultraPanel1.Name = "ultraPanel1";
            // splitContainer1
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // splitContainer1.Panel1
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.pnlGroups);
            // splitContainer1.Panel2
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.geometryPanel);
            // pnlGroups
            resources.ApplyResources(this.pnlGroups, "pnlGroups");
            // pnlGroups.ClientArea
            resources.ApplyResources(this.pnlGroups.ClientArea, "pnlGroups.ClientArea");
            this.pnlGroups.Name = "pnlGroups";
            // GroupsPropertiesUserControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Name = "GroupsPropertiesUserControl";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlGroups.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
