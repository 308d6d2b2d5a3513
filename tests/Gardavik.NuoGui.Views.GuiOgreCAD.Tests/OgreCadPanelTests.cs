/*
 * Shows the panel in a real form on a project whose current version holds one box-shaped room,
 * then drives the panel through its toolbar, view-detail combo and status bar. The constructor
 * must set up the shared service locator before the panel is built: the event aggregator, undo
 * area, settings, project manager and plugin modules are registered first, then the project and
 * room are created, and only then is the panel created, shown and initialised. The tests share the
 * static locator and undo manager, so parallel runs are turned off for the assembly.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Host;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Moq;
using OgreCAD;
using Xunit;
using ProjectManager = Gardavik.Elements.Operations.ProjectManager;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Views.GuiOgreCAD.Tests
{
    /// <summary>Runs under xvfb-run: the panel is shown in a form on a project holding one box-shaped room, as the geometry views host it.</summary>
    public sealed class OgreCadPanelTests : IDisposable
    {
        /// <summary>
        /// Expected help and caption texts are read from the panel's own resources, so the
        /// assertions follow whatever language the resources hold.
        /// </summary>
        private static readonly ResourceManager Resources = new ResourceManager("Gardavik.NuoGui.Views.GuiOgreCAD.OgreCADPanelResources", typeof(OgreCadPanel).Assembly);

        private readonly Form _form = new Form { Width = 900, Height = 700 };
        private readonly OgreCadPanel _panel;

        /// <summary>
        /// The order matters: every service the panel looks up must be registered, and the room
        /// must already be in the geometry, before the panel is constructed.
        /// </summary>
        public OgreCadPanelTests()
        {
            var events = new EventAggregator();
            var area = UndoRedoManager.Instance.CurrentArea;
            // Clears what an earlier test registered, so each test sees only the services
            // registered below.
            ServiceLocator.Container.ReleaseAll();
            ServiceLocator.Container.Register(events);
            ServiceLocator.Container.Register(area);
            ServiceLocator.Container.Register(new UserSettings());
            // The plugin folder is a new, empty directory under the temp path, so the module
            // container finds no plugins to load.
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "PluginFolder", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName } }));
            var projectManager = new ProjectManager(events);
            ServiceLocator.Container.Register<IProjectManager>(projectManager);
            // The module container is wired to the project-changed event before the project is
            // set, so it can react when the current project is assigned.
            var modules = new PluginModuleInfoContainer(events.GetEvent<ProjectChangedEvent>(), new Mock<LicenseProvider>(new LicenseLoader(null)).Object, area);
            modules.Init(Mock.Of<IHostModuleInfoProvider>(), Mock.Of<INativeModuleInfoProvider>(), new PluginInfoProvider());
            ServiceLocator.Container.Register(modules);
            projectManager.CurrentProject = new Project { Name = "House" };
            AddRoom(projectManager.CurrentProjectVersion.Geometry, 4, 5, 3);

            // The panel is added to a visible form before Init, and DoEvents then lets the pending
            // window messages run, so the view has a real handle to render into.
            _panel = new OgreCadPanel();
            _form.Controls.Add(_panel);
            _form.Show();
            _panel.Init();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>
        /// Builds one cell from six four-cornered faces: floor, ceiling and four walls. Each array
        /// holds x, y, z for four corners, so corner i is read from entries 3i to 3i+2. For w=4,
        /// d=5, h=3 the floor is (0,0,0), (0,5,0), (4,5,0), (4,0,0). A corner already in the
        /// geometry is reused through FindVertexByXYZ, so the eight corners are shared by the faces
        /// that meet there.
        /// </summary>
        private static void AddRoom(Geometry geometry, double w, double d, double h)
        {
            var cell = new Cell(geometry);
            foreach (var face in new[]
                     {
                         new[] { 0, 0, 0, 0, d, 0, w, d, 0, w, 0, 0 }, new[] { 0, 0, h, w, 0, h, w, d, h, 0, d, h },
                         new[] { 0, 0, 0, w, 0, 0, w, 0, h, 0, 0, h }, new[] { w, 0, 0, w, d, 0, w, d, h, w, 0, h },
                         new[] { w, d, 0, 0, d, 0, 0, d, h, w, d, h }, new[] { 0, d, 0, 0, 0, 0, 0, 0, h, 0, d, h }
                     })
            {
                cell.CreateMainFace(Enumerable.Range(0, 4).Select(i =>
                {
                    var vertex = new Vertex(geometry, face[3 * i], face[3 * i + 1], face[3 * i + 2]);
                    return geometry.FindVertexByXYZ(vertex) ?? vertex;
                }).ToList());
            }
            geometry.AddCell(cell);
        }

        /// <summary>
        /// Searches every tool strip inside the panel's toolbar dock areas for an item with the
        /// given key; First throws if no item has that name.
        /// </summary>
        private ToolStripItem Item(string key)
        {
            return _panel.Controls.OfType<UltraToolbarsDockArea>().SelectMany(area => area.Controls.OfType<ToolStrip>())
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(item => item.Name == key);
        }

        private string StatusText(string key)
        {
            // Single throws unless the panel holds exactly one status bar.
            return _panel.Controls.OfType<UltraStatusBar>().Single().Items[key].Text;
        }

        [Fact]
        public void OpeningThePanelStartsItsPresenterInSelectMode()
        {
            Assert.NotNull(_panel.Presenter);
            Assert.Equal(OgreCADPresenter.InteractionModeType.Select, _panel.Presenter.InteractionMode);
            Assert.Equal(OgreCADPresenter.SelectModeFlags.Rooms | OgreCADPresenter.SelectModeFlags.FaceHoles | OgreCADPresenter.SelectModeFlags.Shadings,
                         _panel.Presenter.SelectMode);
            Assert.Equal(Resources.GetString("SelectHelp"), StatusText("helpText"));
        }

        [Fact]
        public void ClickingAModeToolSwitchesThePresenterAndTheCheckedTool()
        {
            Item("moveButtonTool").PerformClick();

            Assert.Equal(OgreCADPresenter.InteractionModeType.Move, _panel.Presenter.InteractionMode);
            Assert.True(((ToolStripButton)Item("moveButtonTool")).Checked);
            Assert.False(((ToolStripButton)Item("selectmodeButtonTool")).Checked);
            Assert.Equal(Resources.GetString("MoveHelp"), StatusText("helpText"));
            Assert.Equal(Resources.GetString("MoveInfo"), StatusText("infoText"));
        }

        [Fact]
        public void ClickingTheActiveModeToolAgainKeepsItChecked()
        {
            Item("selectmodeButtonTool").PerformClick();

            Assert.Equal(OgreCADPresenter.InteractionModeType.Select, _panel.Presenter.InteractionMode);
            Assert.True(((ToolStripButton)Item("selectmodeButtonTool")).Checked);
        }

        [Fact]
        public void ChoosingAViewDetailSetsItOnTheView()
        {
            var combo = (ToolStripComboBox)Item("viewDetailComboBoxTool");
            combo.SelectedItem = combo.Items.Cast<Infragistics.Win.ValueListItem>().Single(item => (string)item.DataValue == "Opaque");

            Assert.Equal(OgreCADPresenter.ViewDetailType.Opaque, _panel.Presenter.GetViewDetail(_panel.OgreContentPanel.Handle));
        }

        /// <summary>
        /// This panel is never put in a form or shown. The one room stands on the floor at height
        /// 0, so exactly one floor plan is made and its caption carries 0.
        /// </summary>
        [Fact]
        public void AReportPanelNamesEachFloorPlanAfterTheHeightOfItsFloor()
        {
            using (var panel = new OgreCadPanel())
            {
                panel.Init();

                var plans = panel.CreateFloorPlanList(320, 240).ToList();

                Assert.Equal(string.Format(Resources.GetString("FloorPlanName"), 0), Assert.Single(plans).Caption);
            }
        }
    }
}
