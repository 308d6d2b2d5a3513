/*
 * Hosts an editable 3D building view: InitializeComponent builds a toolbar manager and a status
 * bar, and InitializeOgreViewContentPanel then adds the render panel that fills the remaining
 * space. Init gets a world builder for the current project's geometry and has it create an
 * OgreCADPresenter for this view. If that succeeds, Init restores view detail, camera,
 * comfort-point visibility and event subscriptions, then enters Select mode; DeInit undoes this.
 * Tool clicks are routed by tool key, either to a direct presenter call or, through a static
 * key-to-mode map, to a new interaction mode. The IOgreCADView callbacks keep checked buttons,
 * cursor and status texts in line with the presenter. A static flag held down by a disposable
 * sentinel stops button updates from coming back in as clicks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using log4net;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using OgreCAD;
using OgreCAD.View;
using Gardavik.Elements.Common;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Views.GuiOgreCAD
{
    /// <summary>
    /// User control for placing and editing geometrical objects with OgreVisualizer.
    /// </summary>
    [ComVisible(true)]
    public class OgreCadPanel : ViewBase, IOgreCADView
    {
        /// <summary>
        /// One logger is shared by all panels. It is used by Init's catch block and by the log
        /// callback.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(OgreCadPanel));
        /// <summary>
        /// This flag is static, so it is shared by every panel instance. ChangeStateSentinel clears
        /// it. While it is false, OgreToolbarsManagerToolClick and ChangeStateButtons return at
        /// once, so a sentinel held by one panel also mutes every other panel.
        /// </summary>
        private static bool _changeStateAllowed = true;

        /// <summary>
        /// Resolved once in the constructor from the service locator, so the container must be
        /// configured before a panel is built. SaveImage and SaveFloorPlans wrap their project
        /// edits in a transaction on it.
        /// </summary>
        private readonly UndoRedoArea _undoRedoArea;

        /// <summary>
        /// Backing field for Presenter. Write it only through the property, so that the old
        /// presenter is de-initialised and disposed and the content panel is told.
        /// </summary>
        private OgreCADPresenter _presenter;

        /// <summary>
        /// Stays null until SetImageInformation runs. It is passed to both RemoveMultimediaObjects
        /// and AddMultimediaObject, so saved images are replaced only within the same id.
        /// </summary>
        private Guid? _definitionId;

        /// <summary>
        /// Stays null until SetImageInformation runs. It is attached as the description of every
        /// impression or floor plan that this panel saves.
        /// </summary>
        private string _imageDescription;

        #region Constants

        /// <summary>
        /// Toolbar keys must match the keys given to the UltraToolbar objects in
        /// InitializeComponent. UpdateShorcutKeys and SetViewOnlyToolbars index Toolbars by them,
        /// and a key with no match fails at lookup.
        /// </summary>
        private const string DrawingToolbarKey = "drawingToolbar";
        private const string ModificationToolbarKey = "modificationToolbar";
        private const string RoomToolbarKey = "roomToolbar";
        private const string WallToolbarKey = "wallToolbar";
        private const string CameraToolbarKey = "cameraToolbar";
        private const string ViewToolbarKey = "viewToolbar";
        private const string SelectToolbarKey = "selectToolbar";
        private const string FilterToolbarKey = "filterToolbar";
        private const string SettingsToolbarKey = "settingsToolbar";
        private const string MiscToolbarKey = "miscToolbar";

        /// <summary>
        /// Key of the view-detail combo box. The four strings after it are the DataValues of its
        /// items, the case labels in SetViewDetail and viewDetailUpdate, and the text kept in
        /// UserSettings.ViewDetail. Changing one of them makes previously stored settings no longer
        /// match.
        /// </summary>
        private const string ViewDetailKey = "viewDetailComboBoxTool";
        private const string ViewDetailTransparent = "Transparent";
        private const string ViewDetailStitchOpaque = "StitchOpaque";
        private const string ViewDetailOpaque = "Opaque";
        private const string ViewDetailExpandedTextured = "ExpandedTextured";

        /// <summary>
        /// Each tool key serves four purposes: it creates the tool in InitializeComponent, looks it
        /// up in Tools, serves as a switch label in the click and help handlers, and keys the mode
        /// map. All four uses must stay in step.
        /// </summary>
        private const string PolygonButtonToolKey = "polygonButtonTool";
        private const string RectangleButtonToolKey = "rectangleButtonTool";
        private const string PushpullButtonToolKey = "pushpullButtonTool";
        private const string MoveButtonToolKey = "moveButtonTool";
        private const string RotateButtonToolKey = "rotateButtonTool";
        private const string MirrorButtonToolKey = "mirrorButtonTool";
        private const string IntersectButtonToolKey = "intersectButtonTool";
        private const string DeleteToolKey = "deleteTool";
        private const string FixFaceButtonToolKey = "fixFaceButtonTool";
        private const string OrbitcameraButtonToolKey = "orbitcameraButtonTool";
        private const string PancameraButtonToolKey = "pancameraButtonTool";
        private const string ZoomcameraButtonToolKey = "zoomcameraButtonTool";
        private const string SelectmodeButtonToolKey = "selectmodeButtonTool";
        private const string CopyroomButtonToolKey = "copyroomButtonTool";
        private const string SplitroomButtonToolKey = "splitroomButtonTool";
        private const string MergeroomButtonToolKey = "mergeroomButtonTool";
        private const string HideroomButtonToolKey = "hideroomButtonTool";
        private const string CrossSectionButtonToolKey = "crossSectionButtonTool";
        private const string ShowlevelButtonToolKey = "showlevelButtonTool";
        private const string AddSubfaceButtonToolKey = "addSubfaceButtonTool";
        private const string AddShadingFixedButtonToolKey = "addShadingFixedButtonTool";
        private const string AddPvPanelButtonToolKey = "addPvPanelButtonTool";
        private const string FloorPlanButtonToolKey = "floorPlanButtonTool";
        /// <summary>
        /// Keys are compared as exact, case-sensitive strings, so the capital first letter here and
        /// in ApplyMode is part of the key.
        /// </summary>
        private const string AxesButtonToolKey = "AxesButtonTool";
        private const string ApplyModeKey = "ApplyMode";
        private const string ExtendscameraButtonToolKey = "extendscameraButtonTool";
        private const string PerspectiveButtonToolKey = "perspectiveButtonTool";
        private const string OrthographicButtonToolKey = "orthographicButtonTool";
        private const string TopviewButtonToolKey = "topviewButtonTool";
        private const string FrontviewButtonToolKey = "frontviewButtonTool";
        private const string BackviewButtonToolKey = "backviewButtonTool";
        private const string LeftviewButtonToolKey = "leftviewButtonTool";
        private const string RightviewButtonToolKey = "rightviewButtonTool";
        private const string ShowallButtonToolKey = "showallButtonTool";
        private const string OrientationButtonToolKey = "orientationButtonTool";
        private const string GroundLevelButtonToolKey = "groundLevelButtonTool";
        private const string SaveImageButtonToolKey = "saveImageButtonTool";
        private const string SaveFloorPlansButtonToolKey = "saveFloorPlansButtonTool";
        private const string ResetAxesButtonToolKey = "resetAxesButtonTool";
        private const string ComfortPointButtonToolKey = "comfortPointButtonTool";

        /// <summary>
        /// Used as both the resource prefix and the Name of the content panel created in
        /// InitializeOgreViewContentPanel.
        /// </summary>
        private const string OgreViewContentPanelKey = "ogreViewContentPanel";
        /// <summary>
        /// Keys of the status bar panels that SetStatusInfoText and UltraStatusBar1ButtonClick look
        /// up; InitializeComponent assigns them to the panels.
        /// </summary>
        private const string InfoTextKey = "infoText";
        private const string HelpButtonKey = "helpButton";

        /// <summary>
        /// Create mapping from tools to interaction modes.
        /// </summary>
        private static IDictionary<string, OgreCADPresenter.InteractionModeType> CreateToolButtonNameWithInteractionMode()
        {
            // Each tool key maps to exactly one mode. GetToolnameFromInteractionMode does the
            // reverse lookup with SingleOrDefault, so adding a second key for a mode that is
            // already present makes that lookup throw. Keys left out of the map, such as the view
            // buttons and Show all, are handled directly in the click handler.
            return new Dictionary<string, OgreCADPresenter.InteractionModeType>
            {
                // Draw
                { PolygonButtonToolKey, OgreCADPresenter.InteractionModeType.Polygon },
                { RectangleButtonToolKey, OgreCADPresenter.InteractionModeType.Rectangle },
                // Modification
                { PushpullButtonToolKey, OgreCADPresenter.InteractionModeType.Extrude },
                { MoveButtonToolKey, OgreCADPresenter.InteractionModeType.Move },
                { RotateButtonToolKey, OgreCADPresenter.InteractionModeType.Rotate },
                { MirrorButtonToolKey, OgreCADPresenter.InteractionModeType.Mirror },
                { IntersectButtonToolKey, OgreCADPresenter.InteractionModeType.Intersect },
                { DeleteToolKey, OgreCADPresenter.InteractionModeType.Delete },
                { FixFaceButtonToolKey, OgreCADPresenter.InteractionModeType.FixFace },
                // Camera
                { OrbitcameraButtonToolKey, OgreCADPresenter.InteractionModeType.CamOrbit },
                { PancameraButtonToolKey, OgreCADPresenter.InteractionModeType.CamPan },
                { ZoomcameraButtonToolKey, OgreCADPresenter.InteractionModeType.CamZoom },
                // Select
                { SelectmodeButtonToolKey, OgreCADPresenter.InteractionModeType.Select },
                { ApplyModeKey, OgreCADPresenter.InteractionModeType.Apply },
                // Filter
                { CopyroomButtonToolKey, OgreCADPresenter.InteractionModeType.Copy },
                { SplitroomButtonToolKey, OgreCADPresenter.InteractionModeType.Split },
                { MergeroomButtonToolKey, OgreCADPresenter.InteractionModeType.Merge },
                { HideroomButtonToolKey, OgreCADPresenter.InteractionModeType.Hide },
                { CrossSectionButtonToolKey, OgreCADPresenter.InteractionModeType.CrossSection },
                { ShowlevelButtonToolKey, OgreCADPresenter.InteractionModeType.ShowLevel },
                { AddSubfaceButtonToolKey, OgreCADPresenter.InteractionModeType.AddSubFace },
                { AddShadingFixedButtonToolKey, OgreCADPresenter.InteractionModeType.FixedShading },
                { AddPvPanelButtonToolKey, OgreCADPresenter.InteractionModeType.PvPanel },
                { FloorPlanButtonToolKey, OgreCADPresenter.InteractionModeType.FloorPlan },
                { AxesButtonToolKey, OgreCADPresenter.InteractionModeType.Axes },
                { ComfortPointButtonToolKey, OgreCADPresenter.InteractionModeType.ComfortPoint }
            };
        }

        /// <summary>
        /// Get the toolname from the interaction mode type.
        /// </summary>
        private static string GetToolnameFromInteractionMode(OgreCADPresenter.InteractionModeType mode)
        {
            // Scans every pair for the mode. For example, Extrude yields "pushpullButtonTool". A
            // mode with no tool, such as CamDolly, yields null. More than one matching key raises
            // InvalidOperationException.
            return ToolButtonNameWithInteractionMode
                .Where(pair => pair.Value == mode)
                .Select(pair => pair.Key)
                .SingleOrDefault();
        }

        /// <summary>
        /// Get the interaction mode type from the toolname.
        /// </summary>
        private static OgreCADPresenter.InteractionModeType GetInteractionModeFromToolname(string toolname)
        {
            // The click handler checks ContainsKey before it calls this method, so the
            // NotSupportedException is reached only by callers that skip that check.
            if (ToolButtonNameWithInteractionMode.ContainsKey(toolname))
                return ToolButtonNameWithInteractionMode[toolname];
            
            throw new NotSupportedException("Unknown toolname!");
        }

        /// <summary>
        /// Create mapping from help text state type to resource name containing help text.
        /// </summary>
        private static IDictionary<OgreCADPresenter.HelpTextStateType, string> CreateHelpTextResourceNames()
        {
            // Values are resource names that SetHelpAndInfoText reads through
            // OgreCADPanelResources.ResourceManager. A state missing from this map, such as
            // ComfortPoint, gives an empty help text.
            return new Dictionary<OgreCADPresenter.HelpTextStateType, string>
            {
                { OgreCADPresenter.HelpTextStateType.Select, "SelectHelp" },
                { OgreCADPresenter.HelpTextStateType.Apply, "ApplyHelp" },
                { OgreCADPresenter.HelpTextStateType.Move, "MoveHelp" },
                { OgreCADPresenter.HelpTextStateType.MoveSelection, "MoveSelectionHelp" },
                { OgreCADPresenter.HelpTextStateType.Rotate, "RotateHelp" },
                { OgreCADPresenter.HelpTextStateType.RotateSelection, "RotateSelectionHelp" },
                { OgreCADPresenter.HelpTextStateType.Mirror, "MirrorHelp" },
                { OgreCADPresenter.HelpTextStateType.MirrorSelection, "MirrorSelectionHelp" },
                { OgreCADPresenter.HelpTextStateType.MirrorMove, "MirrorMoveHelp" },
                { OgreCADPresenter.HelpTextStateType.Copy, "CopyHelp" },
                { OgreCADPresenter.HelpTextStateType.CopySelection, "CopySelectionHelp" },
                { OgreCADPresenter.HelpTextStateType.CameraOrbit, "CameraOrbitHelp" },
                { OgreCADPresenter.HelpTextStateType.CameraPan, "CameraPanHelp" },
                { OgreCADPresenter.HelpTextStateType.CameraZoom, "CameraZoomHelp" },
                { OgreCADPresenter.HelpTextStateType.Polygon, "PolygonHelp" },
                { OgreCADPresenter.HelpTextStateType.Rectangle, "RectangleHelp" },
                { OgreCADPresenter.HelpTextStateType.Extrude, "ExtrudeHelp" },
                { OgreCADPresenter.HelpTextStateType.Intersect, "IntersectHelp" },
                { OgreCADPresenter.HelpTextStateType.FixFace, "FixFaceHelp" },
                { OgreCADPresenter.HelpTextStateType.SplitCell, "SplitCellHelp" },
                { OgreCADPresenter.HelpTextStateType.MergeCell, "MergeCellHelp" },
                { OgreCADPresenter.HelpTextStateType.HideCell, "HideCellHelp" },
                { OgreCADPresenter.HelpTextStateType.CrossSectionDir, "CrossSectionDirHelp" },
                { OgreCADPresenter.HelpTextStateType.CrossSectionPos, "CrossSectionPosHelp" },
                { OgreCADPresenter.HelpTextStateType.ShowLevelCell, "ShowLevelCellHelp" },
                { OgreCADPresenter.HelpTextStateType.Delete, "DeleteHelp" },
                { OgreCADPresenter.HelpTextStateType.FixedShading, "AddShadingHelp" },
                { OgreCADPresenter.HelpTextStateType.PvPanel, "EditPvPanelsHelp" },
                { OgreCADPresenter.HelpTextStateType.AddSubFace, "AddSubfaceHelp" },
                { OgreCADPresenter.HelpTextStateType.FloorPlan, "FloorPlanHelp" },
                { OgreCADPresenter.HelpTextStateType.Help, "HelpHelp" }
            };
        }

        /// <summary>
        /// Create mapping from help text state type to resource name containing informational text.
        /// </summary>
        private static IDictionary<OgreCADPresenter.HelpTextStateType, string> CreateInfoTextResourceNames()
        {
            // Several states share one resource; for example, Move and MoveSelection both map to
            // "MoveInfo". Only MirrorMove has an entry among the mirror states. A missing state
            // gives an empty info text, and that also disables the keyboard command box.
            return new Dictionary<OgreCADPresenter.HelpTextStateType, string>
            {
                { OgreCADPresenter.HelpTextStateType.Move, "MoveInfo" },
                { OgreCADPresenter.HelpTextStateType.MoveSelection, "MoveInfo" },
                { OgreCADPresenter.HelpTextStateType.Rotate, "RotateInfo" },
                { OgreCADPresenter.HelpTextStateType.RotateSelection, "RotateInfo" },
                { OgreCADPresenter.HelpTextStateType.MirrorMove, "MirrorInfo" },
                { OgreCADPresenter.HelpTextStateType.Copy, "CopyInfo" },
                { OgreCADPresenter.HelpTextStateType.CopySelection, "CopyInfo" },
                { OgreCADPresenter.HelpTextStateType.Polygon, "PolygonInfo" },
                { OgreCADPresenter.HelpTextStateType.Rectangle, "RectangleInfo" },
                { OgreCADPresenter.HelpTextStateType.Extrude, "ExtrudeInfo" },
                { OgreCADPresenter.HelpTextStateType.Intersect, "IntersectInfo" },
                { OgreCADPresenter.HelpTextStateType.ComfortPoint, "ComfortInfo" }
            };
        }

        #endregion

        #region Control-change routines
        /// <summary>
        /// Built once, when the class is first used, and then only read. Every panel instance
        /// shares these three maps.
        /// </summary>
        private static readonly IDictionary<string, OgreCADPresenter.InteractionModeType> ToolButtonNameWithInteractionMode =
            CreateToolButtonNameWithInteractionMode();

        private static readonly IDictionary<OgreCADPresenter.HelpTextStateType, string> HelpTextResourceNames =
            CreateHelpTextResourceNames();

        private static readonly IDictionary<OgreCADPresenter.HelpTextStateType, string> InfoTextResourceNames =
            CreateInfoTextResourceNames();

        /// <summary>
        /// Use the sentinel in an using statement to protect against setting the control while recursion is on.
        /// This is necessary because Infragistics does not map its events to the win-forms conventions.
        /// </summary>
        /// <returns></returns>
        private static IDisposable ChangeStateSentinel()
        {
            // The flag is cleared before the returned object exists. The lambda handed to
            // Finalizer is the only code here that sets the flag back to true, so the returned
            // object must be disposed; ChangeStateButtons does this with a using block.
            _changeStateAllowed = false;
            return new Finalizer(() => _changeStateAllowed = true);
        }
        #endregion

        
        /// <summary>
        /// Track whether the panel has been fully initialised.
        /// </summary>
        private bool FullyInitialised { get; set; }

        /// <summary>
        /// Allow for converting like ToEnum
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        private static T ToEnum<T>(string str)
        {
            // Enum.Parse compares names case-sensitively and throws ArgumentException for an
            // unknown name, so the click handler calls IsEnumDefined first. For example, the tag
            // "Top" becomes the ViewModeType member named Top.
            return (T)Enum.Parse(typeof(T), str);
        }

        /// <summary>
        /// Allow to test a key is part of an enum type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <returns></returns>
        private static bool IsEnumDefined<T>(string str)
        {
            // With a string argument, Enum.IsDefined is true only for an exact, case-sensitive
            // member name, so a tag such as "top" makes the click do nothing.
            return Enum.IsDefined(typeof(T), str);
        }


        /// <summary>
        /// Panel for displaying the view created by OgreVisualizer.
        /// </summary>
        public OgreViewContentPanel OgreContentPanel { get; private set; }

        /// <summary>
        /// Presenter responsible for creating all the geometric objects.
        /// </summary>
        public OgreCADPresenter Presenter
        {
            // The getter may return null before Init, after DeInit, or when the new presenter's
            // Init returned false.
            get { return _presenter; }
            private set
            {
                // If there already is a presenter then de initialize it.
                if (_presenter != null)
                {
                    // The old presenter is de-initialised before the content panel drops its
                    // reference and before disposal. This order matches the reverse order of
                    // setup.
                    _presenter.DeInit();

                    // If the new presenter is null then tell OgreContentPanel to set its
                    // presenter to null. If not OgreContentPanel will still have a reference
                    // to the previous, and now de initialized, presenter.
                    if (value == null)
                    {
                        OgreContentPanel.SetPresenter(null);
                    }

                    // Disposal comes last, after the content panel no longer points at this
                    // presenter when the new value is null.
                    _presenter.Dispose();
                }

                _presenter = value;

                // If the new presenter is not null then try to initialize it. We also need to
                // tell OgreContentPanel to set its presenter as well.
                if (_presenter != null)
                {
                    // Init reports success as a bool. On false, the new presenter is
                    // de-initialised, disposed and dropped, and the content panel is not given it.
                    // The panel's Init then sees a null Presenter and shows a render error form.
                    var initialized = _presenter.Init();
                    if (initialized)
                    {
                        OgreContentPanel.SetPresenter(_presenter);
                    }
                    else
                    {
                        _presenter.DeInit();
                        _presenter.Dispose();
                        _presenter = null;
                    }
                }
            }
        }

        /// <summary>
        /// Set this property to true / false to allow or prevent shortcut keys.
        /// </summary>
        public bool AllowShortcutKeys
        {
            set
            {
                // The value is stored before shortcuts are rewritten, because UpdateShorcutKeys
                // reads the field. This works even before Init, since the toolbars already exist
                // once the constructor has run.
                _allowShortcutKeys = value;
                UpdateShorcutKeys();
            }
        }

        /// <summary>
        /// Set this property to true / false to allow or prevent shortcut keys.
        /// </summary>
        private bool _allowShortcutKeys = true;

        public bool ShowApplyModeButton
        {
            set
            {
                // Setting Visible on SharedProps hides every instance of the tool on all toolbars.
                // The constructor starts it hidden.
                ogreToolbarsManager.Tools[ApplyModeKey].SharedProps.Visible = value;
            }
        }

        public bool IsApplyModeSelected
        {
            get
            {
                // A checked Apply button that is hidden counts as not selected, because both
                // conditions must hold.
                return ogreToolbarsManager.Tools[ApplyModeKey].SharedProps.Visible &&
                    ((StateButtonTool) ogreToolbarsManager.Tools[ApplyModeKey]).Checked;
            }
        }

        /// <summary>
        /// Lets CreateImpression and CreateFloorPlanList from different threads run one at a time
        /// per panel, since both resize this control and render.
        /// </summary>
        private readonly object _objectLock = new object();

        /// <summary>
        /// Constructor
        /// </summary>
        public OgreCadPanel()
        {
            Dock = DockStyle.Fill;
            Name = "ocPanel";

            // Cursor.Current sets the application cursor only until messages are next processed.
            // It is put back to Default once setup is done.
            Cursor.Current = Cursors.WaitCursor;

            // InitializeComponent must run first: the content panel is added after the docked
            // toolbars and status bar, so it fills what they leave.
            InitializeComponent();
            InitializeOgreViewContentPanel();
            _undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            // Until Init succeeds, every event handler guarded by this flag returns without
            // acting.
            FullyInitialised = false;

            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            // Passing false makes the toolbars and status bar visible.
            HideAllBars(false);
            Cursor.Current = Cursors.Default;
            // Apply mode stays hidden until a host sets ShowApplyModeButton; while hidden,
            // IsApplyModeSelected is false.
            ShowApplyModeButton = false;
            ShowSaveImpressionButton = true;
            ShowSaveFloorPlansButton = true;
        }

        public bool ShowSaveImpressionButton
        {
            set
            {
                ogreToolbarsManager.Tools[SaveImageButtonToolKey].SharedProps.Visible = value;
            }
        }

        public bool ShowSaveFloorPlansButton
        {
            set
            {
                ogreToolbarsManager.Tools[SaveFloorPlansButtonToolKey].SharedProps.Visible = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // DeInit runs whatever the value of disposing, so event subscriptions are dropped and
            // the presenter is released before the child components are.
            DeInit();

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize the presenter.
        /// </summary>
        public override void Init()
        {
            // Repeat calls after success do nothing. With no current project nothing starts, and a
            // later call may try again.
            if (FullyInitialised || CurrentProjectVersion == null)
                return;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // When no world builder is returned, nothing else happens and the panel stays not
                // fully initialised.
                var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(CurrentProjectVersion.Geometry);
                if (worldBuilder != null)
                {
                    // The variant is set on the world builder before it creates the presenter.
                    worldBuilder.SetVariant(CurrentProjectVersion.CurrentVariant);
                    // The assignment goes through the Presenter setter, which runs the presenter's
                    // Init and leaves null on failure; the null test below relies on that.
                    Presenter = worldBuilder.CreatePresenter(this);
                    if (Presenter != null)
                    {
                        // Set the active OgreContentPanel.
                        Presenter.SetActiveView(OgreContentPanel.Handle);

                        // Update stored GUI states.
                        UpdateShorcutKeys();

                        // A stored detail is pushed into the combo box first. Any ToolValueChanged
                        // raised by that is ignored, because FullyInitialised is still false. It
                        // is then applied directly through SetViewDetail, which ignores a stored
                        // string that matches none of the four constants. With nothing stored, the
                        // presenter's current detail is read back into the combo box and the
                        // settings.
                        if (UserSettings.ViewDetail != string.Empty)
                        {
                            // restore saved settings
                            ((ComboBoxTool) ogreToolbarsManager.Tools[ViewDetailKey]).Value =
                                UserSettings.ViewDetail;
                            SetViewDetail(UserSettings.ViewDetail);
                        }
                        else
                        {
                            // restore default settings as shown in the interface
                            viewDetailUpdate();
                        }

                        // Configure the camera.
                        Presenter.SetCameraSetting(OgreContentPanel.Handle);

                        // The comfort-point tool is visible only while the building simulation
                        // module is licensed and active; the collection subscription keeps this up
                        // to date later.
                        SetComfortPointVisibility(
                            ModuleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.BuildingSimulation));

                        // Subscribing happens only on this success path. DeInit unsubscribes only
                        // when FullyInitialised is true, so the two stay paired.
                        SubscribeToExternalEvents();

                        // The default selection filter combines three flags, so rooms, face holes
                        // and shadings are all selectable.
                        Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.Rooms | OgreCADPresenter.SelectModeFlags.FaceHoles |
                                               OgreCADPresenter.SelectModeFlags.Shadings;
                        // ResetToolbarMenu still ignores any button sync here, because
                        // FullyInitialised is set only on the next line.
                        Presenter.InteractionMode = OgreCADPresenter.InteractionModeType.Select;

                        FullyInitialised = true;
                    }
                    else if (UserSettings.RenderDevice == "OpenGL")
                    {
                        OpenGlRenderErrorForm errorOpenGlForm = new OpenGlRenderErrorForm();

                        errorOpenGlForm.ShowDialog(this);
                    }
                    else
                    {
                        _3DRenderErrorForm errorForm = new _3DRenderErrorForm();
                        
                        errorForm.ShowDialog(this);
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are swallowed and only the message is logged, at Info level.
                // FullyInitialised is set last in the try block, so an exception leaves it false
                // and a later Init call starts over.
                Logger.Info("Error in OgreCadPanel.Init(): " + e.Message);
            }
        }

        /// <summary>
        /// Resolved on every access, so no container instance is cached on the panel.
        /// </summary>
        private Elements.PluginHost.PluginModuleInfoContainer ModuleInfoContainer
        {
            get { return ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(); }
        }

        /// <summary>
        /// Static, and re-resolved from the project manager on each read. It can be null when no
        /// project is open, which Init checks.
        /// </summary>
        private static ProjectVersion CurrentProjectVersion
        {
            get
            {
                return ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.IProjectManager>().
                    CurrentProjectVersion;
            }
        }

        /// <summary>
        /// Gets the application's UserSettings object.
        /// </summary>
        private static Elements.Config.UserSettings UserSettings
        {
            get { return ServiceLocator.Container.Resolve<Elements.Config.UserSettings>(); }
        }

        /// <summary>
        /// De-initialize this panel.
        /// </summary>
        public override void DeInit()
        {
            // Only a panel that finished Init has subscriptions to remove and a presenter to
            // release. Assigning null runs the setter, which de-initialises, detaches and disposes
            // the presenter.
            if (FullyInitialised)
            {
                UnsubscribeFromExternalEvents();

                Presenter = null;
                FullyInitialised = false;
            }

            // The base class is de-initialised whether or not this panel ever finished Init.
            base.DeInit();
        }

        private void SubscribeToExternalEvents()
        {
            ((INotifyCollectionChanged)ModuleInfoContainer.LicensedAndActiveModules).CollectionChanged += LicensedAndActiveModulesOnCollectionChanged;

            // The handler is a method group, so UnsubscribeFromExternalEvents can remove it by
            // passing the same method.
            ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<Elements.Operations.CurrentVariantChangedEvent>()
                .Subscribe(OnCurrentVariantChangedEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            ((INotifyCollectionChanged)ModuleInfoContainer.LicensedAndActiveModules).CollectionChanged -=
                LicensedAndActiveModulesOnCollectionChanged;

            // The fully qualified name resolves to the same event type as the short name used in
            // SubscribeToExternalEvents, so this removes that subscription.
            ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<Gardavik.Elements.Operations.CurrentVariantChangedEvent>()
                .Unsubscribe(OnCurrentVariantChangedEvent);
        }

        private void OnCurrentVariantChangedEvent(Elements.Operations.VariantChange obj)
        {
            // A variant change is passed on as a GeometryRecalculationEvent carrying the new
            // variant, with null and false as the other two arguments.
            ServiceLocator.Container.Resolve<EventAggregator>()
                .GetEvent<Elements.Operations.GeometryRecalculationEvent>().Publish(
                new Elements.Operations.GeometryRecalculationEventArgs(obj.NewVariant, null, false));
        }

        private void LicensedAndActiveModulesOnCollectionChanged(object sender,
                                                                 NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // The event arguments are ignored: any change to the collection makes the license be
            // queried again.
            SetComfortPointVisibility(
                ModuleInfoContainer.NativeModuleIsLicensedAndActive(CalculationModuleType.BuildingSimulation));
        }

        private void SetComfortPointVisibility(bool buildingSimulationModuleIsLicensedAndActive)
        {
            // The tool is found by key in the shared Tools collection, so every toolbar instance
            // of it shows or hides together.
            ogreToolbarsManager.Tools[ComfortPointButtonToolKey].SharedProps.Visible = buildingSimulationModuleIsLicensedAndActive;
        }

        /// <summary>
        /// Update the shortcut keys based on the visible boolean.
        /// </summary>
        private void UpdateShorcutKeys()
        {
            // Shortcut has no named members for a bare letter or for Shift plus a letter, so those
            // shortcuts are cast from Keys values. Each lookup goes through the toolbar that holds
            // the tool in InitializeComponent. For example, Copy is looked up on the modification
            // toolbar, so moving a tool to another toolbar means changing its line here too.
            if (_allowShortcutKeys)
            {
                // Draw toolbar.
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools[PolygonButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.P;
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools[RectangleButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.R;
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools[IntersectButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.L;
                // Modification toolbar.
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[PushpullButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.U;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[MoveButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.M;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[RotateButtonToolKey].SharedProps.Shortcut = Shortcut.CtrlR;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[MirrorButtonToolKey].SharedProps.Shortcut = Shortcut.CtrlM;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[CopyroomButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.C;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[FixFaceButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.F;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools[DeleteToolKey].SharedProps.Shortcut = Shortcut.CtrlD;
                //Room toolbar.
                ogreToolbarsManager.Toolbars[RoomToolbarKey].Tools[SplitroomButtonToolKey].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.S);
                ogreToolbarsManager.Toolbars[RoomToolbarKey].Tools[MergeroomButtonToolKey].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.J);
                //Wall toolbar.
                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools[AddSubfaceButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.W;
                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools[AddShadingFixedButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.B;
                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools[AddPvPanelButtonToolKey].SharedProps.Shortcut = Shortcut.CtrlP;
                // Camera toolbar.
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools[ExtendscameraButtonToolKey].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.Z);
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools[OrbitcameraButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.O;
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools[PancameraButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.H;
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools[ZoomcameraButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.Z;
                //View toolbar.
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[PerspectiveButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl1;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[OrthographicButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl2;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[FloorPlanButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl3;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[TopviewButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl4;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[FrontviewButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl5;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[BackviewButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl6;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[LeftviewButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl7;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools[RightviewButtonToolKey].SharedProps.Shortcut = Shortcut.Ctrl8;
                //Select toolbar.
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools[SelectmodeButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.Space;
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools[ApplyModeKey].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.A);
                // Filter toolbar.
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools[ShowallButtonToolKey].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.V);
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools[HideroomButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.V;
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools[ShowlevelButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.I;
                // Settings toolbar.
                ogreToolbarsManager.Toolbars[SettingsToolbarKey].Tools[OrientationButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.N;
                ogreToolbarsManager.Toolbars[SettingsToolbarKey].Tools[GroundLevelButtonToolKey].SharedProps.Shortcut = (Shortcut)Keys.Q;
                // Misc toolbar.
                ogreToolbarsManager.Toolbars[MiscToolbarKey].Tools[SaveImageButtonToolKey].SharedProps.Shortcut = Shortcut.F12;
            }
            else
            {
                // For every toolbutton in the toolbars.
                foreach (UltraToolbar ultraToolbar in ogreToolbarsManager.Toolbars)
                {
                    // Clears the shortcut of every tool on every toolbar, including tools that the
                    // allowed branch never assigns.
                    foreach (ToolBase tool in ultraToolbar.Tools)
                    {
                        tool.SharedProps.Shortcut = Shortcut.None;
                    }
                }
            }
        }

        /// <summary>
        /// Show/hide different toolbars.
        /// </summary>
        public void SetViewOnlyToolbars()
        {
            // Hide all toolbars but the camera, view and select toolbar.
            ogreToolbarsManager.Toolbars[DrawingToolbarKey].Visible = false;
            // Drawing, modification, room, wall and settings are hidden, and misc and view are
            // shown. The select, filter and camera toolbars keep whatever visibility they had.
            ogreToolbarsManager.Toolbars[ModificationToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[RoomToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[WallToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[SettingsToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[MiscToolbarKey].Visible = true;
            ogreToolbarsManager.Toolbars[ViewToolbarKey].Visible = true;
            // Switches to the small image list, so the toolbars use the small icons.
            ogreToolbarsManager.UseLargeImagesOnToolbar = false;

            #region Toolbar placement
            // The five toolbars are placed in row 0 in columns 0 to 4, with floating positions 100
            // pixels apart in the same order.
            ogreToolbarsManager.Toolbars[SelectToolbarKey].DockedRow = 0;
            ogreToolbarsManager.Toolbars[SelectToolbarKey].DockedColumn = 0;
            ogreToolbarsManager.Toolbars[SelectToolbarKey].FloatingLocation = new Point(0, 0);

            ogreToolbarsManager.Toolbars[FilterToolbarKey].DockedRow = 0;
            ogreToolbarsManager.Toolbars[FilterToolbarKey].DockedColumn = 1;
            ogreToolbarsManager.Toolbars[FilterToolbarKey].FloatingLocation = new Point(100, 0);

            ogreToolbarsManager.Toolbars[CameraToolbarKey].DockedRow = 0;
            ogreToolbarsManager.Toolbars[CameraToolbarKey].DockedColumn = 2;
            ogreToolbarsManager.Toolbars[CameraToolbarKey].FloatingLocation = new Point(200, 0);

            ogreToolbarsManager.Toolbars[ViewToolbarKey].DockedRow = 0;
            ogreToolbarsManager.Toolbars[ViewToolbarKey].DockedColumn = 3;
            ogreToolbarsManager.Toolbars[ViewToolbarKey].FloatingLocation = new Point(300, 0);

            ogreToolbarsManager.Toolbars[MiscToolbarKey].DockedRow = 0;
            ogreToolbarsManager.Toolbars[MiscToolbarKey].DockedColumn = 4;
            ogreToolbarsManager.Toolbars[MiscToolbarKey].FloatingLocation = new Point(400, 0);
            #endregion
        }

        /// <summary>
        /// Set a new interaction mode.
        /// </summary>
        /// <param name="mode">
        /// New interaction mode to be set.
        /// </param>
        private void SetInteractionMode(OgreCADPresenter.InteractionModeType mode)
        {
            // Mode changes are ignored until Init has fully succeeded with a live presenter.
            if (!FullyInitialised || Presenter == null)
                return;

            // Clicking the state button that is already active toggles it off in the toolbar. So
            // instead of setting the same mode again, the buttons are resynced to the presenter's
            // mode.
            if (Presenter.InteractionMode != mode)
                Presenter.InteractionMode = mode;
            else
                ResetToolbarMenu();
        }

        /// <summary>
        /// Update GUI with current interaction mode.
        /// </summary>
        private void ResetToolbarMenu()
        {
            if (!FullyInitialised || Presenter == null)
                return;

            // Modes with no tool button, such as CamDolly, give null, and the current button
            // states are then left as they are.
            var enableThisTool = GetToolnameFromInteractionMode(Presenter.InteractionMode);
            if (enableThisTool != null)
                ChangeStateButtons(ogreToolbarsManager.Tools[enableThisTool]);
        }

        public void interactionModeUpdate()
        {
            // Buttons are resynced first. Then the context menu is switched off and switched back
            // on only for Select.
            ResetToolbarMenu();
            
            Presenter.HasContextMenu(false);
            // Sets this control's cursor per mode. For example, Extrude and Intersect get UpArrow,
            // and Move gets SizeAll. Modes without a case here, such as CamPan, CamZoom, Rotate
            // and Mirror, fall through to Default.
            switch (Presenter.InteractionMode)
            {
                case OgreCADPresenter.InteractionModeType.Select:
                    Cursor = Cursors.Arrow;
                    Presenter.HasContextMenu(true);
                    break;
                case OgreCADPresenter.InteractionModeType.Delete:
                    Cursor = Cursors.Arrow;
                    break;
                case OgreCADPresenter.InteractionModeType.Polygon:
                case OgreCADPresenter.InteractionModeType.Rectangle:
                    Cursor = Cursors.Cross;
                    break;
                case OgreCADPresenter.InteractionModeType.Copy:
                case OgreCADPresenter.InteractionModeType.Split:
                case OgreCADPresenter.InteractionModeType.Merge:
                case OgreCADPresenter.InteractionModeType.Hide:
                case OgreCADPresenter.InteractionModeType.CrossSection:
                case OgreCADPresenter.InteractionModeType.ShowLevel:
                    Cursor = Cursors.Arrow;
                    break;
                case OgreCADPresenter.InteractionModeType.Extrude:
                case OgreCADPresenter.InteractionModeType.Intersect:
                    Cursor = Cursors.UpArrow;
                    break;
                case OgreCADPresenter.InteractionModeType.Move:
                    Cursor = Cursors.SizeAll;
                    break;
                case OgreCADPresenter.InteractionModeType.CamDolly:
                    Cursor = Cursors.NoMoveVert;
                    break;
                case OgreCADPresenter.InteractionModeType.CamOrbit:
                    Cursor = Cursors.NoMove2D;
                    break;
                case OgreCADPresenter.InteractionModeType.AddSubFace:
                    Cursor = Cursors.Arrow;
                    break;
                case OgreCADPresenter.InteractionModeType.FixedShading:
                    Cursor = Cursors.Arrow;
                    break;
                default:
                    Cursor = Cursors.Default;
                    break;
            }
        }

        public void helpTextUpdate()
        {
            // The presenter's current help state picks both status bar texts, and through them
            // whether the keyboard command box is enabled.
            SetHelpAndInfoText(Presenter.GetHelpTextState());
        }

        public void viewDetailUpdate()
        {
            string optionString;

            // StitchOpaque, and any detail value that has no case here, map to the StitchOpaque
            // string.
            switch (Presenter.GetViewDetail(OgreContentPanel.Handle))
            {
                case OgreCADPresenter.ViewDetailType.Transparent:
                    optionString = ViewDetailTransparent;
                    break;
                case OgreCADPresenter.ViewDetailType.Opaque:
                    optionString = ViewDetailOpaque;
                    break;
                case OgreCADPresenter.ViewDetailType.ExpandedTextured:
                    optionString = ViewDetailExpandedTextured;
                    break;
                default:
                    optionString = ViewDetailStitchOpaque;
                    break;
            }

            ((ComboBoxTool) ogreToolbarsManager.Tools[ViewDetailKey]).Value = optionString;
            // Writing to the settings makes the detail shown now the one that Init restores next
            // time. Setting the combo box value may raise ToolValueChanged, which reapplies the
            // same detail once the panel is fully initialised.
            UserSettings.ViewDetail = optionString;
        }

        public void resetMouseHandling()
        {
            // Only reset mouse handling if the OgreContentPanel still exists.
            if (OgreContentPanel != null)
            {
                // The null check is needed because this can be reached when the content panel does
                // not exist, for example in design mode.
                OgreContentPanel.Reset();
            }
        }

        public void showContextMenu(int x, int y)
        {
            // x and y are client coordinates of the content panel; they are converted to screen
            // coordinates before the CAD context menu opens there for the current presenter.
            var point = OgreContentPanel.PointToScreen(new Point(x, y));
            cadToolStrip.Show(point, Presenter);
        }

        public void NotifyGeometricEngineFailure()
        {
            MessageBox.Show(OgreCADPanelResources.UnexpectedError, OgreCADPanelResources.UnexpectedErrorTitle);
            // When the panel sits in no form, only the message is shown.
            ParentForm?.Close();
        }

        public IntPtr getHandle()
        {
            // Reading Handle creates the content panel's window handle if it does not exist yet.
            return OgreContentPanel.Handle;
        }

        public void log(string message, LogMessageType type)
        {
            // The message is passed as a format string with this panel as its only argument. Types
            // without a case here are not logged.
            switch (type)
            {
                case LogMessageType.LogMessageTypeCritical:
                    Logger.ErrorFormat(message, this);
                    break;
                case LogMessageType.LogMessageTypeWarning:
                    Logger.WarnFormat(message, this);
                    break;
                case LogMessageType.LogMessageTypeInfo:
                    Logger.InfoFormat(message, this);
                    break;
            }
        }

        public Gardavik.Elements.Presenters.Plugin.ILegendProvider LegendProvider { get; set; }
        #region Event handlers
        /// <summary>
        /// Event handler for when a tool on the toolbar is clicked.
        /// </summary>
        private void OgreToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            // Clicks are also ignored while the sentinel is active, so Checked changes made by
            // ChangeStateButtons do not come back in as tool clicks.
            if (!FullyInitialised || Presenter == null || !_changeStateAllowed)
                return;

            // After the status bar help button is pressed, the manager's cursor is Help. The next
            // click opens the tool's help topic instead of acting. It then restores the cursor,
            // puts back the status texts for the presenter's state, and re-checks the active tool,
            // which the click may have toggled.
            if (((UltraToolbarsManager) sender).Cursor == Cursors.Help)
            {
                ContentHelp(e.Tool.Key);
                ((UltraToolbarsManager) sender).Cursor = Cursors.Default;
                SetHelpAndInfoText(Presenter.GetHelpTextState());
                ResetToolbarMenu();
            }
            else
            {
                switch (e.Tool.Key)
                {
                    case PerspectiveButtonToolKey:
                    case OrthographicButtonToolKey:
                    case TopviewButtonToolKey:
                    case FrontviewButtonToolKey:
                    case RightviewButtonToolKey:
                    case BackviewButtonToolKey:
                    case LeftviewButtonToolKey:
                        // use enums
                        if (IsEnumDefined<OgreCADPresenter.ViewModeType>(e.Tool.SharedProps.Tag.ToString()))
                            Presenter.SetViewMode(
                                OgreContentPanel.Handle,
                                ToEnum<OgreCADPresenter.ViewModeType>(e.Tool.SharedProps.Tag.ToString()));
                        break;
                    // Actions.
                    case ShowallButtonToolKey:
                        Presenter.ShowAll();
                        break;
                    case OrientationButtonToolKey:
                        // The orientation and ground level dialogs are shown modally with no
                        // owner, and their results are not read here.
                        OgreCADOrientationDialogForm dlg = new OgreCADOrientationDialogForm();
                        dlg.ShowDialog();
                        break;
                    case GroundLevelButtonToolKey:
                        OgreCADGroundLevelDialogForm dlg2 = new OgreCADGroundLevelDialogForm();
                        dlg2.ShowDialog();
                        break;
                    case SaveImageButtonToolKey:
                        SaveImage();
                        break;
                    case SaveFloorPlansButtonToolKey:
                        SaveFloorPlans();
                        break;
                    case ExtendscameraButtonToolKey:
                        Presenter?.ZoomExtends(OgreContentPanel.Handle, true);
                        break;
                    case ResetAxesButtonToolKey:
                        Presenter?.ResetAxes();
                        break;
                    default:
                        // Set the interaction mode.
                        if (ToolButtonNameWithInteractionMode.ContainsKey(e.Tool.Key))
                            SetInteractionMode(GetInteractionModeFromToolname(e.Tool.Key));
                        break;
                }
            }
        }

        /// <summary>
        /// Event handler for when a value in a combo box has changed.
        /// </summary>
        private void OgreToolbarsManagerToolValueChanged(object sender, ToolEventArgs e)
        {
            // Until Init has fully succeeded, value changes are ignored, including those raised
            // when Init writes the stored detail into the combo box.
            if (!FullyInitialised || Presenter == null)
                return;
            if (e.Tool.Key == ViewDetailKey)
            {
                // The value is the DataValue string of the chosen item, one of the four
                // view-detail constants.
                string viewDetailValue = ((ComboBoxTool) e.Tool).Value.ToString();
                SetViewDetail(viewDetailValue);
            }
        }

        private void SetViewDetail(string viewDetailValue)
        {
               // Strings that match none of the four constants are ignored. The presenter is not
               // null-checked here; both callers run only once a presenter exists.
               switch (viewDetailValue)
               {
                   case ViewDetailTransparent:
                       Presenter.SetViewDetail(OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.Transparent);
                       break;
                   case ViewDetailStitchOpaque:
                       Presenter.SetViewDetail(OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.StitchOpaque);
                       break;
                   case ViewDetailOpaque:
                       Presenter.SetViewDetail(OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.Opaque);
                       break;
                   case ViewDetailExpandedTextured:
                       Presenter.SetViewDetail(OgreContentPanel.Handle, OgreCADPresenter.ViewDetailType.ExpandedTextured);
                       break;
               }
        }
        #endregion

        #region Help functions
        private void ContentHelp(string label)
        {
            // Tool keys with no case below, such as save floor plans and comfort point, keep the
            // empty string and open the help file at its default topic. Select and Apply share one
            // topic.
            string url = string.Empty;

            switch (label)
            {
                //InteractionMode
                case PolygonButtonToolKey:
                    url = "!Documents/geometrie.polygoon.htm";
                    break;

                case RectangleButtonToolKey:
                    url = "!Documents/geometrie.rechthoek.htm";
                    break;

                case PushpullButtonToolKey:
                    url = "!Documents/geometrie.duwentrekken.htm";
                    break;

                case MoveButtonToolKey:
                    url = "!Documents/geometrie.verplaatsen.htm";
                    break;

                case IntersectButtonToolKey:
                    url = "!Documents/geometrie.lijntekenen.htm";
                    break;

                case DeleteToolKey:
                    url = "!Documents/geometrie.verwijderen.htm";
                    break;

                case FixFaceButtonToolKey:
                    url = "!Documents/geometrie.repareervlak.htm";
                    break;

                case OrbitcameraButtonToolKey:
                    url = "!Documents/geometrie.beelddraaien.htm";
                    break;

                case PancameraButtonToolKey:
                    url = "!Documents/geometrie.schuiven.htm";
                    break;

                case ZoomcameraButtonToolKey:
                    url = "!Documents/geometrie.zoomen.htm";
                    break;

                case PerspectiveButtonToolKey:
                    url = "!Documents/geometrie.3dperspectief.htm";
                    break;

                case TopviewButtonToolKey:
                    url = "!Documents/geometrie.2dbovenaanzicht.htm";
                    break;

                case FrontviewButtonToolKey:
                    url = "!Documents/geometrie.2dvooraanzicht.htm";
                    break;

                case BackviewButtonToolKey:
                    url = "!Documents/geometrie.2dachteraanzicht.htm";
                    break;

                case RightviewButtonToolKey:
                    url = "!Documents/geometrie.2drechteraanzicht.htm";
                    break;

                case LeftviewButtonToolKey:
                    url = "!Documents/geometrie.2dlinkeraanzicht.htm";
                    break;
                case SelectmodeButtonToolKey:
                    url = "!Documents/geometrie.selecteren.htm";
                    break;

                case ApplyModeKey:
                    url = "!Documents/geometrie.selecteren.htm";
                    break;

                case CopyroomButtonToolKey:
                    url = "!Documents/geometrie.kopieren.htm";
                    break;

                case SplitroomButtonToolKey:
                    url = "!Documents/geometrie.ruimtesplitsen.htm";
                    break;

                case MergeroomButtonToolKey:
                    url = "!Documents/geometrie.ruimtensamenvoegen.htm";
                    break;

                case HideroomButtonToolKey:
                    url = "!Documents/geometrie.verbergruimte.htm";
                    break;

                case ShowlevelButtonToolKey:
                    url = "!Documents/geometrie.isoleerbouwlaag.htm";
                    break;

                case ShowallButtonToolKey:
                    url = "!Documents/geometrie.allesweergeven.htm";
                    break;

                case OrientationButtonToolKey:
                    url = "!Documents/geometrie.orientatie.htm";
                    break;

                case AddSubfaceButtonToolKey:
                    url = "!Documents/geometrie.deelvlakkentoevoegen.htm";
                    break;

                case AddShadingFixedButtonToolKey:
                    url = "!Documents/geometrie.luifels.htm";
                    break;

                case AddPvPanelButtonToolKey:
                    url = "!Documents/geometrie.pvpanelen.htm";
                    break;

                case ExtendscameraButtonToolKey:
                    url = "!Documents/geometrie.zoombeeldvullend.htm";
                    break;

                case RotateButtonToolKey:
                    url = "!Documents/geometrie.rotate.htm";
                    break;

                case MirrorButtonToolKey:
                    url = "!Documents/geometrie.mirror.htm";
                    break;

                case GroundLevelButtonToolKey:
                    url = "!Documents/geometrie.maaiveld.htm";
                    break;

                case AxesButtonToolKey:
                    url = "!Documents/geometrie.moveaxis.htm";
                    break;

                case ResetAxesButtonToolKey:
                    url = "!Documents/geometrie.resetaxis.htm";
                    break;

                case CrossSectionButtonToolKey:
                    url = "!Documents/geometrie.doorsnede.htm";
                    break;

                case OrthographicButtonToolKey:
                    url = "!Documents/geometrie.isometrie.htm";
                    break;

                case FloorPlanButtonToolKey:
                    url = "!Documents/geometrie.plattegrond.htm";
                    break;

                case SaveImageButtonToolKey:
                    url = "!Documents/geometrie.3Dafbeelding.htm";
                    break;
            }

            // A known key opens its named topic inside the help file given by HelpUrl; otherwise
            // the help file opens without a topic.
            if (url.Length > 0)
                Help.ShowHelp(this, OgreCADPanelResources.HelpUrl, HelpNavigator.Topic, url);
            else
                Help.ShowHelp(this, OgreCADPanelResources.HelpUrl, HelpNavigator.Topic);
        }

        private void ChangeStateButtons(ToolBase enableThisTool)
        {
            // A call made while another call holds the sentinel returns here, so button updates
            // never nest.
            if (!FullyInitialised || Presenter == null || !_changeStateAllowed)
                return;
            using (ChangeStateSentinel())
            {
                // Only a StateButtonTool target changes anything, and then every state button on
                // every toolbar becomes checked only if its key equals the target's. This gives
                // radio-button behaviour. A plain ButtonTool target leaves all states as they are.
                if (enableThisTool is StateButtonTool)
                {
                    foreach (UltraToolbar toolbar in ogreToolbarsManager.Toolbars)
                    {
                        foreach (ToolBase toolButton in toolbar.Tools)
                        {
                            StateButtonTool stateButtonTool = toolButton as StateButtonTool;
                            if (stateButtonTool != null)
                                stateButtonTool.Checked = stateButtonTool.Key == enableThisTool.Key;
                        }
                    }
                }
            }
        }
        #endregion
        
        public void SetTextboxFocus(KeyPressEventArgs args)
        {
            // The box is enabled only while an info text is shown. A typed character replaces any
            // earlier command text, and the caret goes to the end so further typing appends. For
            // example, typing 5 leaves the text "5" with the caret at 1.
            if (txtKeyboardCommand.Enabled)
            {
                txtKeyboardCommand.Text = args.KeyChar.ToString(CultureInfo.InvariantCulture);
                txtKeyboardCommand.Focus();
                txtKeyboardCommand.SelectionStart = txtKeyboardCommand.Text.Length;
            }
        }

        #region UI updating
        private void SetStatusHelpText(string helpText)
        {
            // The panel key "helpText" is written out here and must match the key
            // InitializeComponent gives the second status panel.
            statusBar.Panels["helpText"].Text = helpText;
        }

        private void SetStatusInfoText(string infoText)
        {
            statusBar.Panels[InfoTextKey].Text = infoText;
            // When informational text is shown, then also show the keyboard edit.
            txtKeyboardCommand.Enabled = infoText.Length != 0;
        }

        /// <summary>
        /// A state found in neither map sets both texts to empty, so the command box is also
        /// disabled.
        /// </summary>
        private void SetHelpAndInfoText(OgreCADPresenter.HelpTextStateType helpTextStateType)
        {
            SetStatusHelpText(HelpTextResourceNames.ContainsKey(helpTextStateType)
                                  ? OgreCADPanelResources.ResourceManager.GetString(HelpTextResourceNames[helpTextStateType])
                                  : "");
            SetStatusInfoText(InfoTextResourceNames.ContainsKey(helpTextStateType)
                                  ? OgreCADPanelResources.ResourceManager.GetString(InfoTextResourceNames[helpTextStateType])
                                  : "");
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Event handler for when a key is pressed in the keyboard command textbox.
        /// </summary>
        private void TxtKeyboardCommandKeyDown(object sender, KeyEventArgs e)
        {
            if (!FullyInitialised || Presenter == null)
                return;

            // Only Return is handled: non-empty text goes to the presenter as a command, and focus
            // goes back to the render panel either way. The text itself is not cleared here.
            if (e.KeyCode == Keys.Return)
            {
                // If the control doesn't contain any text then don't do anything.
                if (!string.IsNullOrEmpty(txtKeyboardCommand.Text))
                {
                    Presenter.ProcessCommandoString(txtKeyboardCommand.Text);
                }

                // Return the focus to the ogre panel.
                OgreContentPanel.Focus();
            }
        }

        private void SaveImage()
        {
            // Presenter.GetFloorPlans renders at the panel's current size; only the impression
            // from its result is saved.
            FloorPlanImages result = Presenter.GetFloorPlans(this);

            // The old impression for this definition id is removed and the new one added within
            // one undo/redo step, so undoing that step reverses both.
            using (_undoRedoArea.Start(OgreCADPanelResources.UndoRedo_SaveImpression))
            {
                ProjectData projectData = CurrentProjectVersion.Project.ProjectData;
                projectData.RemoveMultimediaObjects(ImageOrigin.Impression, _definitionId);
                projectData.AddMultimediaObject(
                    result.impression, OgreCADPanelResources.ImpressionName, _imageDescription,
                    ImageOrigin.Impression, _definitionId);
                _undoRedoArea.Commit();
            }

            MessageBox.Show(OgreCADPanelResources.ImpressionSaved,
                            OgreCADPanelResources.ImpressionSavedTitle, MessageBoxButtons.OK);
        }

        private void SaveFloorPlans()
        {
            // One call gives all floor plans together with the heights they were taken at.
            FloorPlanImages result = Presenter.GetFloorPlans(this);

            using (_undoRedoArea.Start(OgreCADPanelResources.UndoRedo_SaveFloorPlans))
            {
                ProjectData projectData = CurrentProjectVersion.Project.ProjectData;
                // Every floor plan saved earlier for this definition id is removed, even when the
                // new list is empty; in that case nothing is added back.
                projectData.RemoveMultimediaObjects(ImageOrigin.FloorPlan, _definitionId);
                foreach (Tuple<Image, int> image in result.floorPlanAtHeight)
                {
                    // Each image is named by formatting FloorPlanName with the tuple's integer, so
                    // an entry with Item2 of 3 fills the name's placeholder with 3.
                    projectData.AddMultimediaObject(
                        image.Item1, String.Format(OgreCADPanelResources.FloorPlanName, image.Item2), _imageDescription,
                        ImageOrigin.FloorPlan, _definitionId);
                }
                _undoRedoArea.Commit();
            }
            MessageBox.Show(OgreCADPanelResources.FloorPlansSaved,
                            OgreCADPanelResources.FloorPlansSavedTitle, MessageBoxButtons.OK);
        }

        private void InitializeOgreViewContentPanel()
        {
            // In the designer no render panel is created, so OgreContentPanel stays null, which
            // resetMouseHandling allows for.
            if (!OperationInfoBase.IsInDesignMode)
            {
                ComponentResourceManager currentResources =
                    new ComponentResourceManager(typeof(OgreCadPanel));

                OgreContentPanel = new OgreViewContentPanel {BorderStyle = BorderStyle.Fixed3D};

                // Applies the localised resources stored under the content panel's key to the new
                // panel.
                currentResources.ApplyResources(OgreContentPanel, OgreViewContentPanelKey);
                OgreContentPanel.MinimumSize = new Size(10, 10);
                OgreContentPanel.Name = OgreViewContentPanelKey;
                //presenter assignment
                OgreContentPanel.SetPresenter(null);
                helpProvider1.SetShowHelp(OgreContentPanel, true);
                OgreContentPanel.Dock = DockStyle.Fill;
                // This is added after InitializeComponent has docked the toolbars and status bar,
                // and laid out after them, so it fills the space that is left.
                Controls.Add(OgreContentPanel);
                OgreContentPanel.BringToFront();
            }
        }

        /// <summary>
        /// Event handler for when the a button of the help symbol (?) in the status bar is clicked.
        /// </summary>
        private void UltraStatusBar1ButtonClick(object sender, PanelEventArgs e)
        {
            // Only the help button panel reacts. It puts the toolbar into help mode for the next
            // tool click and shows the Help state text. Help has no info entry, so the command box
            // is disabled.
            if (e.Panel.Key == HelpButtonKey)
            {
                ogreToolbarsManager.Cursor = Cursors.Help;
                SetHelpAndInfoText(OgreCADPresenter.HelpTextStateType.Help);
            }
        }
        #endregion

        public void HideAllBars(bool hide)
        {
            // Hides or shows the toolbar manager and the status bar together; the render panel's
            // visibility is not touched.
            ogreToolbarsManager.Visible = (hide == false);
            statusBar.Visible = (hide == false);
        }

        public Image CreateImpression(int width, int height)
        {
            // Uses the same lock as CreateFloorPlanList, so one panel never renders for both at
            // once; the panel keeps its new size afterwards.
            lock (_objectLock)
            {
                FloorPlanImages result = GetFloorPlanImages(width, height);
                return result.impression;
            }
        }

        public IEnumerable<ImageObject> CreateFloorPlanList(int width, int height)
        {
            lock (_objectLock)
            {
                FloorPlanImages result = GetFloorPlanImages(width, height);
                // ToList runs inside the lock, so every ImageObject exists before another caller
                // can resize the panel. The third argument is always null.
                return result.floorPlanAtHeight.Select(
                    x => new ImageObject(x.Item1, String.Format(OgreCADPanelResources.FloorPlanName, x.Item2), null)).
                    ToList();
            }
        }

        private FloorPlanImages GetFloorPlanImages(int width, int height)
        {
            // InvokeSafely passes this panel in as x. The adjustments are the space the control
            // takes outside the content panel's client area. For example, an 800 by 600 panel with
            // a 780 by 500 content area gives 20 and 100, so a 1024 by 768 request sets ClientSize
            // to 1044 by 868.
            return this.InvokeSafely(x =>
                                         {
                                             // make sure the result will fit in the floor plan
                                             var adjustWidth = x.Width - x.OgreContentPanel.ClientSize.Width;
                                             var adjustHeight = x.Height - x.OgreContentPanel.ClientSize.Height;
                                             x.ClientSize = new Size(width + adjustWidth, height + adjustHeight);
                                             return x.Presenter.GetFloorPlans(x);
                                         });
        }

        public void SetImageInformation(Guid definitionId, string imageDescription)
        {
            // These two values scope and describe everything that SaveImage and SaveFloorPlans
            // write from now on.
            _definitionId = definitionId;
            _imageDescription = imageDescription;
            // Both save buttons are shown again, whatever a host set earlier.
            ShowSaveImpressionButton = true;
            ShowSaveFloorPlansButton = true;
        }

        #region Generated code
        /// <summary>
        /// Disposed in Dispose after DeInit, and only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the ten toolbars and the root Tools collection. Toolbar tools are instances tied
        /// to root tools by key, so settings written through SharedProps, such as shortcuts and
        /// visibility, apply to every instance of a key.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ogreToolbarsManager;
        /// <summary>
        /// The four dock areas are bound to the toolbar manager in InitializeComponent and added to
        /// this control, so toolbars can dock on any side.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Left;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Right;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Top;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _baseView_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Both image lists give the same 45 key names in the same order. Appearances pick images
        /// by these names, so a renamed icon must be renamed in both lists.
        /// </summary>
        private ImageList imageListToolbarLarge;
        private ImageList imageListToolbarSmall;
        /// <summary>
        /// Decides per control whether F1 help is offered; InitializeComponent and
        /// InitializeOgreViewContentPanel set it for each child.
        /// </summary>
        private HelpProvider helpProvider1;
        /// <summary>
        /// Lives inside the status bar's keyboard command panel. Its KeyDown event is wired to
        /// TxtKeyboardCommandKeyDown, and SetStatusInfoText enables or disables it.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtKeyboardCommand;

        /// <summary>
        /// Four panels in order: the help button, a help text panel that takes the spare width, the
        /// info text panel, and the panel hosting the command box.
        /// </summary>
        private UltraStatusBar statusBar;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        /// <summary>
        /// Context menu that showContextMenu opens at a screen point for the current presenter.
        /// </summary>
        private CADToolStrip cadToolStrip;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OgreCadPanel));
            var ultraToolbar1 = new UltraToolbar(DrawingToolbarKey);
            var polygonButtonTool = new StateButtonTool(PolygonButtonToolKey, "");
            var rectangleButtonTool = new StateButtonTool(RectangleButtonToolKey, "");
            var intersectButtonTool = new StateButtonTool(IntersectButtonToolKey, "");
            var ultraToolbar2 = new UltraToolbar(ModificationToolbarKey);
            var pushpullButtonTool = new StateButtonTool(PushpullButtonToolKey, "");
            var moveButtonTool = new StateButtonTool(MoveButtonToolKey, "");
            var copyroomButtonTool = new StateButtonTool(CopyroomButtonToolKey, "");
            var rotateButtonTool = new StateButtonTool(RotateButtonToolKey, "");
            var mirrorButtonTool = new StateButtonTool(MirrorButtonToolKey, "");
            var fixFaceButtonTool = new StateButtonTool(FixFaceButtonToolKey, "");
            var deleteTool = new StateButtonTool(DeleteToolKey, "");
            var ultraToolbar3 = new UltraToolbar(CameraToolbarKey);
            var orbitcameraButtonTool = new StateButtonTool(OrbitcameraButtonToolKey, "");
            var pancameraButtonTool = new StateButtonTool(PancameraButtonToolKey, "");
            var zoomcameraButtonTool = new StateButtonTool(ZoomcameraButtonToolKey, "");
            var extendscameraButtonTool = new ButtonTool(ExtendscameraButtonToolKey);
            var ultraToolbar4 = new UltraToolbar(ViewToolbarKey);
            var perspectiveButtonTool = new ButtonTool(PerspectiveButtonToolKey);
            var orthographicButtonTool = new ButtonTool(OrthographicButtonToolKey);
            var floorPlanButtonTool = new StateButtonTool(FloorPlanButtonToolKey, "");
            var topviewButtonTool = new ButtonTool(TopviewButtonToolKey);
            var frontviewButtonTool = new ButtonTool(FrontviewButtonToolKey);
            var backviewButtonTool = new ButtonTool(BackviewButtonToolKey);
            var leftviewButtonTool = new ButtonTool(LeftviewButtonToolKey);
            var rightviewButtonTool = new ButtonTool(RightviewButtonToolKey);
            var ultraToolbar5 = new UltraToolbar(SelectToolbarKey);
            var selectmodeButtonTool = new StateButtonTool(SelectmodeButtonToolKey, "");
            var applyModeButtonTool = new StateButtonTool(ApplyModeKey, "");
            var ultraToolbar6 = new UltraToolbar(RoomToolbarKey);
            var splitroomButtonTool = new StateButtonTool(SplitroomButtonToolKey, "");
            var mergeroomButtonTool = new StateButtonTool(MergeroomButtonToolKey, "");
            var ultraToolbar7 = new UltraToolbar(FilterToolbarKey);
            var showallButtonTool = new ButtonTool(ShowallButtonToolKey);
            var hideroomButtonTool = new StateButtonTool(HideroomButtonToolKey, "");
            var crossSectionButtonTool = new StateButtonTool(CrossSectionButtonToolKey, "");
            var showlevelButtonTool = new StateButtonTool(ShowlevelButtonToolKey, "");
            var viewDetailComboBoxTool = new ComboBoxTool(ViewDetailKey);
            var ultraToolbar8 = new UltraToolbar(WallToolbarKey);
            var addSubfaceButtonTool = new StateButtonTool(AddSubfaceButtonToolKey, "");
            var addPvPanelButtonTool = new StateButtonTool(AddPvPanelButtonToolKey, "");
            var addShadingFixedButtonTool = new StateButtonTool(AddShadingFixedButtonToolKey, "");
            var comfortPointButtonTool = new StateButtonTool(ComfortPointButtonToolKey, "");
            var ultraToolbar9 = new UltraToolbar(SettingsToolbarKey);
            var groundLevelButtonTool = new ButtonTool(GroundLevelButtonToolKey);
            var axesButtonTool2 = new StateButtonTool(AxesButtonToolKey, "");
            var resetAxesButtonTool = new ButtonTool(ResetAxesButtonToolKey);
            var orientationButtonTool = new ButtonTool(OrientationButtonToolKey);
            var ultraToolbar10 = new UltraToolbar(MiscToolbarKey);
            var saveImageButtonTool = new ButtonTool(SaveImageButtonToolKey);
            var saveFloorPlansButtonTool = new ButtonTool(SaveFloorPlansButtonToolKey);
            var buttonTool22 = new ButtonTool(ExtendscameraButtonToolKey);
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var buttonTool28 = new ButtonTool(PerspectiveButtonToolKey);
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var buttonTool29 = new ButtonTool(TopviewButtonToolKey);
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var buttonTool30 = new ButtonTool(FrontviewButtonToolKey);
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var buttonTool31 = new ButtonTool(RightviewButtonToolKey);
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var buttonTool32 = new ButtonTool(BackviewButtonToolKey);
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var buttonTool34 = new ButtonTool(LeftviewButtonToolKey);
            var appearance13 = new Infragistics.Win.Appearance();
            var appearance14 = new Infragistics.Win.Appearance();
            var buttonTool51 = new ButtonTool(ShowallButtonToolKey);
            var appearance15 = new Infragistics.Win.Appearance();
            var appearance16 = new Infragistics.Win.Appearance();
            var buttonTool76 = new ButtonTool(OrientationButtonToolKey);
            var appearance17 = new Infragistics.Win.Appearance();
            var appearance18 = new Infragistics.Win.Appearance();
            var stateButtonTool12 = new StateButtonTool(AddSubfaceButtonToolKey, "");
            var appearance19 = new Infragistics.Win.Appearance();
            var appearance20 = new Infragistics.Win.Appearance();
            var buttonTool54 = new ButtonTool("shadingPolygonButtonTool");
            var appearance21 = new Infragistics.Win.Appearance();
            var appearance22 = new Infragistics.Win.Appearance();
            var stateButtonTool20 = new StateButtonTool(PolygonButtonToolKey, "");
            var appearance23 = new Infragistics.Win.Appearance();
            var appearance24 = new Infragistics.Win.Appearance();
            var stateButtonTool22 = new StateButtonTool(RectangleButtonToolKey, "");
            var appearance25 = new Infragistics.Win.Appearance();
            var appearance26 = new Infragistics.Win.Appearance();
            var stateButtonTool31 = new StateButtonTool(PushpullButtonToolKey, "");
            var appearance27 = new Infragistics.Win.Appearance();
            var appearance28 = new Infragistics.Win.Appearance();
            var stateButtonTool32 = new StateButtonTool(MoveButtonToolKey, "");
            var appearance29 = new Infragistics.Win.Appearance();
            var appearance30 = new Infragistics.Win.Appearance();
            var stateButtonTool33 = new StateButtonTool(IntersectButtonToolKey, "");
            var appearance31 = new Infragistics.Win.Appearance();
            var appearance32 = new Infragistics.Win.Appearance();
            var stateButtonTool34 = new StateButtonTool(SplitroomButtonToolKey, "");
            var appearance33 = new Infragistics.Win.Appearance();
            var appearance34 = new Infragistics.Win.Appearance();
            var stateButtonTool35 = new StateButtonTool(MergeroomButtonToolKey, "");
            var appearance35 = new Infragistics.Win.Appearance();
            var appearance36 = new Infragistics.Win.Appearance();
            var stateButtonTool40 = new StateButtonTool(SelectmodeButtonToolKey, "");
            var appearance37 = new Infragistics.Win.Appearance();
            var appearance38 = new Infragistics.Win.Appearance();
            var stateButtonTool42 = new StateButtonTool(HideroomButtonToolKey, "");
            var appearance39 = new Infragistics.Win.Appearance();
            var appearance40 = new Infragistics.Win.Appearance();
            var stateButtonTool44 = new StateButtonTool(ShowlevelButtonToolKey, "");
            var appearance41 = new Infragistics.Win.Appearance();
            var appearance42 = new Infragistics.Win.Appearance();
            var stateButtonTool46 = new StateButtonTool(OrbitcameraButtonToolKey, "");
            var appearance43 = new Infragistics.Win.Appearance();
            var appearance44 = new Infragistics.Win.Appearance();
            var stateButtonTool48 = new StateButtonTool(PancameraButtonToolKey, "");
            var appearance45 = new Infragistics.Win.Appearance();
            var appearance46 = new Infragistics.Win.Appearance();
            var stateButtonTool50 = new StateButtonTool(ZoomcameraButtonToolKey, "");
            var appearance47 = new Infragistics.Win.Appearance();
            var appearance48 = new Infragistics.Win.Appearance();
            var stateButtonTool54 = new StateButtonTool(AddShadingFixedButtonToolKey, "");
            var appearance49 = new Infragistics.Win.Appearance();
            var appearance50 = new Infragistics.Win.Appearance();
            var stateButtonTool56 = new StateButtonTool(DeleteToolKey, "");
            var appearance51 = new Infragistics.Win.Appearance();
            var appearance52 = new Infragistics.Win.Appearance();
            var stateButtonTool58 = new StateButtonTool(FixFaceButtonToolKey, "");
            var appearance53 = new Infragistics.Win.Appearance();
            var appearance54 = new Infragistics.Win.Appearance();
            var stateButtonTool28 = new StateButtonTool("showStitchButtonTool", "");
            var appearance55 = new Infragistics.Win.Appearance();
            var appearance56 = new Infragistics.Win.Appearance();
            var buttonTool4 = new ButtonTool(SaveImageButtonToolKey);
            var appearance57 = new Infragistics.Win.Appearance();
            var appearance58 = new Infragistics.Win.Appearance();
            var buttonTool6 = new ButtonTool(GroundLevelButtonToolKey);
            var appearance59 = new Infragistics.Win.Appearance();
            var appearance60 = new Infragistics.Win.Appearance();
            var buttonTool5 = new ButtonTool(OrthographicButtonToolKey);
            var appearance61 = new Infragistics.Win.Appearance();
            var appearance62 = new Infragistics.Win.Appearance();
            var stateButtonTool13 = new StateButtonTool(CopyroomButtonToolKey, "");
            var appearance63 = new Infragistics.Win.Appearance();
            var appearance64 = new Infragistics.Win.Appearance();
            var stateButtonTool15 = new StateButtonTool(CrossSectionButtonToolKey, "");
            var appearance65 = new Infragistics.Win.Appearance();
            var appearance66 = new Infragistics.Win.Appearance();
            var stateButtonTool17 = new StateButtonTool(FloorPlanButtonToolKey, "");
            var appearance67 = new Infragistics.Win.Appearance();
            var appearance68 = new Infragistics.Win.Appearance();
            var buttonTool1 = new ButtonTool(SaveFloorPlansButtonToolKey);
            var appearance69 = new Infragistics.Win.Appearance();
            var appearance70 = new Infragistics.Win.Appearance();
            var stateButtonTool25 = new StateButtonTool(AxesButtonToolKey, "");
            var appearance71 = new Infragistics.Win.Appearance();
            var appearance72 = new Infragistics.Win.Appearance();
            var buttonTool11 = new ButtonTool(ResetAxesButtonToolKey);
            var appearance73 = new Infragistics.Win.Appearance();
            var appearance74 = new Infragistics.Win.Appearance();
            var comboBoxTool1 = new ComboBoxTool(ViewDetailKey);
            var valueList1 = new Infragistics.Win.ValueList(0);
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var appearance75 = new Infragistics.Win.Appearance();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            var appearance76 = new Infragistics.Win.Appearance();
            var valueListItem3 = new Infragistics.Win.ValueListItem();
            var appearance77 = new Infragistics.Win.Appearance();
            var valueListItem4 = new Infragistics.Win.ValueListItem();
            var appearance78 = new Infragistics.Win.Appearance();
            var stateButtonTool37 = new StateButtonTool(ApplyModeKey, "");
            var appearance79 = new Infragistics.Win.Appearance();
            var appearance80 = new Infragistics.Win.Appearance();
            var stateButtonTool38 = new StateButtonTool(ComfortPointButtonToolKey, "");
            var appearance81 = new Infragistics.Win.Appearance();
            var appearance82 = new Infragistics.Win.Appearance();
            var stateButtonTool52 = new StateButtonTool(RotateButtonToolKey, "");
            var appearance83 = new Infragistics.Win.Appearance();
            var appearance84 = new Infragistics.Win.Appearance();
            var stateButtonTool59 = new StateButtonTool(MirrorButtonToolKey, "");
            var appearance85 = new Infragistics.Win.Appearance();
            var appearance86 = new Infragistics.Win.Appearance();
            var stateButtonTool3 = new StateButtonTool(AddPvPanelButtonToolKey, "");
            var appearance87 = new Infragistics.Win.Appearance();
            var appearance88 = new Infragistics.Win.Appearance();
            var ultraStatusPanel1 = new UltraStatusPanel();
            var appearance89 = new Infragistics.Win.Appearance();
            var ultraStatusPanel2 = new UltraStatusPanel();
            var appearance90 = new Infragistics.Win.Appearance();
            var ultraStatusPanel3 = new UltraStatusPanel();
            var appearance91 = new Infragistics.Win.Appearance();
            var ultraStatusPanel4 = new UltraStatusPanel();
            var appearance92 = new Infragistics.Win.Appearance();
            this.txtKeyboardCommand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BottomToolStripPanel = new ToolStripPanel();
            this.TopToolStripPanel = new ToolStripPanel();
            this.RightToolStripPanel = new ToolStripPanel();
            this.LeftToolStripPanel = new ToolStripPanel();
            this.ContentPanel = new ToolStripContentPanel();
            this.imageListToolbarLarge = new ImageList();
            this.imageListToolbarSmall = new ImageList();
            this.helpProvider1 = new HelpProvider();
            this._baseView_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.ogreToolbarsManager = new UltraToolbarsManager();
            this._baseView_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._baseView_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._baseView_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.statusBar = new UltraStatusBar();
            this.cadToolStrip = new CADToolStrip();


            ((System.ComponentModel.ISupportInitialize)(this.txtKeyboardCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogreToolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtKeyboardCommand
            // 
            resources.ApplyResources(this.txtKeyboardCommand, "txtKeyboardCommand");
            this.txtKeyboardCommand.Name = "txtKeyboardCommand";
            this.helpProvider1.SetShowHelp(this.txtKeyboardCommand, ((bool)(resources.GetObject("txtKeyboardCommand.ShowHelp"))));
            this.txtKeyboardCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtKeyboardCommandKeyDown);
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.BottomToolStripPanel, ((bool)(resources.GetObject("BottomToolStripPanel.ShowHelp"))));
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.TopToolStripPanel, ((bool)(resources.GetObject("TopToolStripPanel.ShowHelp"))));
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.RightToolStripPanel, ((bool)(resources.GetObject("RightToolStripPanel.ShowHelp"))));
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            this.helpProvider1.SetShowHelp(this.LeftToolStripPanel, ((bool)(resources.GetObject("LeftToolStripPanel.ShowHelp"))));
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.helpProvider1.SetShowHelp(this.ContentPanel, ((bool)(resources.GetObject("ContentPanel.ShowHelp"))));
            // 
            // imageListToolbarLarge
            // 
            this.imageListToolbarLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarLarge.ImageStream")));
            this.imageListToolbarLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbarLarge.Images.SetKeyName(0, "snapshot_Save.ico");
            this.imageListToolbarLarge.Images.SetKeyName(1, "Draw fix face.ico");
            this.imageListToolbarLarge.Images.SetKeyName(2, "Draw interior faces.ico");
            this.imageListToolbarLarge.Images.SetKeyName(3, "maaiveldhoogte.ico");
            this.imageListToolbarLarge.Images.SetKeyName(4, "3D isometric.ico");
            this.imageListToolbarLarge.Images.SetKeyName(5, "Copy.ico");
            this.imageListToolbarLarge.Images.SetKeyName(6, "draw copy.ico");
            this.imageListToolbarLarge.Images.SetKeyName(7, "Draw Section.ico");
            this.imageListToolbarLarge.Images.SetKeyName(8, "2D Floorplan.ico");
            this.imageListToolbarLarge.Images.SetKeyName(9, "Snapshot_floorplan.ico");
            this.imageListToolbarLarge.Images.SetKeyName(10, "Draw axe.ico");
            this.imageListToolbarLarge.Images.SetKeyName(11, "Draw axe reset_remove.ico");
            this.imageListToolbarLarge.Images.SetKeyName(12, "koppelen.ico");
            this.imageListToolbarLarge.Images.SetKeyName(13, "3D perspective.ico");
            this.imageListToolbarLarge.Images.SetKeyName(14, "draw opaque_export.ico");
            this.imageListToolbarLarge.Images.SetKeyName(15, "draw realistic_import.ico");
            this.imageListToolbarLarge.Images.SetKeyName(16, "Draw comfort point.ico");
            this.imageListToolbarLarge.Images.SetKeyName(17, "Draw rotate.ico");
            this.imageListToolbarLarge.Images.SetKeyName(18, "Draw Merge.ico");
            this.imageListToolbarLarge.Images.SetKeyName(19, "Draw Mirror.ico");
            this.imageListToolbarLarge.Images.SetKeyName(20, "Draw Split.ico");
            this.imageListToolbarLarge.Images.SetKeyName(21, "2D back view.ico");
            this.imageListToolbarLarge.Images.SetKeyName(22, "2D front view.ico");
            this.imageListToolbarLarge.Images.SetKeyName(23, "2D left view.ico");
            this.imageListToolbarLarge.Images.SetKeyName(24, "2D right view.ico");
            this.imageListToolbarLarge.Images.SetKeyName(25, "2D top view.ico");
            this.imageListToolbarLarge.Images.SetKeyName(26, "Check Help.ico");
            this.imageListToolbarLarge.Images.SetKeyName(27, "Delete.ico");
            this.imageListToolbarLarge.Images.SetKeyName(28, "Draw Complex room.ico");
            this.imageListToolbarLarge.Images.SetKeyName(29, "Draw Isolate floor.ico");
            this.imageListToolbarLarge.Images.SetKeyName(30, "Draw luifel.ico");
            this.imageListToolbarLarge.Images.SetKeyName(31, "Draw Move.ico");
            this.imageListToolbarLarge.Images.SetKeyName(32, "Draw Orbit.ico");
            this.imageListToolbarLarge.Images.SetKeyName(33, "Draw Orientation.ico");
            this.imageListToolbarLarge.Images.SetKeyName(34, "Draw Pan.ico");
            this.imageListToolbarLarge.Images.SetKeyName(35, "Draw Push pull.ico");
            this.imageListToolbarLarge.Images.SetKeyName(36, "Draw Rectangle room.ico");
            this.imageListToolbarLarge.Images.SetKeyName(37, "Select.ico");
            this.imageListToolbarLarge.Images.SetKeyName(38, "Show Hide.ico");
            this.imageListToolbarLarge.Images.SetKeyName(39, "Show Unhide all.ico");
            this.imageListToolbarLarge.Images.SetKeyName(40, "Split face.ico");
            this.imageListToolbarLarge.Images.SetKeyName(41, "Window.ico");
            this.imageListToolbarLarge.Images.SetKeyName(42, "Zoom extends.ico");
            this.imageListToolbarLarge.Images.SetKeyName(43, "Zoom.ico");
            this.imageListToolbarLarge.Images.SetKeyName(44, "PvPanel.ico");
            // 
            // imageListToolbarSmall
            // 
            this.imageListToolbarSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolbarSmall.ImageStream")));
            this.imageListToolbarSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolbarSmall.Images.SetKeyName(0, "snapshot_Save.ico");
            this.imageListToolbarSmall.Images.SetKeyName(1, "Draw fix face.ico");
            this.imageListToolbarSmall.Images.SetKeyName(2, "Draw interior faces.ico");
            this.imageListToolbarSmall.Images.SetKeyName(3, "maaiveldhoogte.ico");
            this.imageListToolbarSmall.Images.SetKeyName(4, "3D isometric.ico");
            this.imageListToolbarSmall.Images.SetKeyName(5, "Copy.ico");
            this.imageListToolbarSmall.Images.SetKeyName(6, "draw copy.ico");
            this.imageListToolbarSmall.Images.SetKeyName(7, "Draw Section.ico");
            this.imageListToolbarSmall.Images.SetKeyName(8, "2D Floorplan.ico");
            this.imageListToolbarSmall.Images.SetKeyName(9, "Snapshot_floorplan.ico");
            this.imageListToolbarSmall.Images.SetKeyName(10, "Draw axe.ico");
            this.imageListToolbarSmall.Images.SetKeyName(11, "Draw axe reset_remove.ico");
            this.imageListToolbarSmall.Images.SetKeyName(12, "koppelen.ico");
            this.imageListToolbarSmall.Images.SetKeyName(13, "3D perspective.ico");
            this.imageListToolbarSmall.Images.SetKeyName(14, "draw opaque_export.ico");
            this.imageListToolbarSmall.Images.SetKeyName(15, "draw realistic_import.ico");
            this.imageListToolbarSmall.Images.SetKeyName(16, "Draw comfort point.ico");
            this.imageListToolbarSmall.Images.SetKeyName(17, "Draw rotate.ico");
            this.imageListToolbarSmall.Images.SetKeyName(18, "Draw Merge.ico");
            this.imageListToolbarSmall.Images.SetKeyName(19, "Draw Mirror.ico");
            this.imageListToolbarSmall.Images.SetKeyName(20, "Draw Split.ico");
            this.imageListToolbarSmall.Images.SetKeyName(21, "2D back view.ico");
            this.imageListToolbarSmall.Images.SetKeyName(22, "2D front view.ico");
            this.imageListToolbarSmall.Images.SetKeyName(23, "2D left view.ico");
            this.imageListToolbarSmall.Images.SetKeyName(24, "2D right view.ico");
            this.imageListToolbarSmall.Images.SetKeyName(25, "2D top view.ico");
            this.imageListToolbarSmall.Images.SetKeyName(26, "Check Help.ico");
            this.imageListToolbarSmall.Images.SetKeyName(27, "Delete.ico");
            this.imageListToolbarSmall.Images.SetKeyName(28, "Draw Complex room.ico");
            this.imageListToolbarSmall.Images.SetKeyName(29, "Draw Isolate floor.ico");
            this.imageListToolbarSmall.Images.SetKeyName(30, "Draw luifel.ico");
            this.imageListToolbarSmall.Images.SetKeyName(31, "Draw Move.ico");
            this.imageListToolbarSmall.Images.SetKeyName(32, "Draw Orbit.ico");
            this.imageListToolbarSmall.Images.SetKeyName(33, "Draw Orientation.ico");
            this.imageListToolbarSmall.Images.SetKeyName(34, "Draw Pan.ico");
            this.imageListToolbarSmall.Images.SetKeyName(35, "Draw Push pull.ico");
            this.imageListToolbarSmall.Images.SetKeyName(36, "Draw Rectangle room.ico");
            this.imageListToolbarSmall.Images.SetKeyName(37, "Select.ico");
            this.imageListToolbarSmall.Images.SetKeyName(38, "Show Hide.ico");
            this.imageListToolbarSmall.Images.SetKeyName(39, "Show Unhide all.ico");
            this.imageListToolbarSmall.Images.SetKeyName(40, "Split face.ico");
            this.imageListToolbarSmall.Images.SetKeyName(41, "Window.ico");
            this.imageListToolbarSmall.Images.SetKeyName(42, "Zoom extends.ico");
            this.imageListToolbarSmall.Images.SetKeyName(43, "Zoom.ico");
            this.imageListToolbarSmall.Images.SetKeyName(44, "PvPanel.ico");
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // _baseView_Toolbars_Dock_Area_Left
            // 
            this._baseView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._baseView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Left, "_baseView_Toolbars_Dock_Area_Left");
            this._baseView_Toolbars_Dock_Area_Left.Name = "_baseView_Toolbars_Dock_Area_Left";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Left.ToolbarsManager = this.ogreToolbarsManager;
            // 
            // ogreToolbarsManager
            // 
            this.ogreToolbarsManager.DesignerFlags = 1;
            this.ogreToolbarsManager.DockWithinContainer = this;
            this.ogreToolbarsManager.ImageListLarge = this.imageListToolbarLarge;
            this.ogreToolbarsManager.ImageListSmall = this.imageListToolbarSmall;
            this.ogreToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            this.ogreToolbarsManager.ShowFullMenusDelay = 500;
            this.ogreToolbarsManager.ShowShortcutsInToolTips = true;

            // 
            // ultraToolbar1
            // 
            ultraToolbar1.DockedColumn = 1;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(2232, 152);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(107, 50);
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            polygonButtonTool,
            rectangleButtonTool,
            intersectButtonTool});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            // 
            // ultraToolbar2
            // 
            ultraToolbar2.DockedColumn = 3;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.FloatingLocation = new System.Drawing.Point(2523, 357);
            ultraToolbar2.FloatingSize = new System.Drawing.Size(185, 26);
            ultraToolbar2.NonInheritedTools.AddRange(new ToolBase[] {
            pushpullButtonTool,
            moveButtonTool,
            copyroomButtonTool,
            rotateButtonTool,
            mirrorButtonTool,
            fixFaceButtonTool,
            deleteTool});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            // 
            // ultraToolbar3
            // 
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 1;
            ultraToolbar3.NonInheritedTools.AddRange(new ToolBase[] {
            orbitcameraButtonTool,
            pancameraButtonTool,
            zoomcameraButtonTool,
            extendscameraButtonTool});
            ultraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            // 
            // ultraToolbar4
            // 
            ultraToolbar4.DockedColumn = 2;
            ultraToolbar4.DockedRow = 1;
            ultraToolbar4.NonInheritedTools.AddRange(new ToolBase[] {
            perspectiveButtonTool,
            orthographicButtonTool,
            floorPlanButtonTool,
            topviewButtonTool,
            frontviewButtonTool,
            backviewButtonTool,
            leftviewButtonTool,
            rightviewButtonTool});
            ultraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar4, "ultraToolbar4");
            // 
            // ultraToolbar5
            // 
            ultraToolbar5.DockedColumn = 0;
            ultraToolbar5.DockedRow = 0;
            ultraToolbar5.FloatingSize = new System.Drawing.Size(317, 35);
            ultraToolbar5.NonInheritedTools.AddRange(new ToolBase[] {
            selectmodeButtonTool,
            applyModeButtonTool});
            ultraToolbar5.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar5, "ultraToolbar5");
            // 
            // ultraToolbar6
            // 
            ultraToolbar6.DockedColumn = 2;
            ultraToolbar6.DockedRow = 0;
            ultraToolbar6.FloatingSize = new System.Drawing.Size(227, 30);
            ultraToolbar6.NonInheritedTools.AddRange(new ToolBase[] {
            splitroomButtonTool,
            mergeroomButtonTool});
            ultraToolbar6.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar6, "ultraToolbar6");
            // 
            // ultraToolbar7
            // 
            ultraToolbar7.DockedColumn = 1;
            ultraToolbar7.DockedRow = 1;
            ultraToolbar7.FloatingLocation = new System.Drawing.Point(2706, 357);
            ultraToolbar7.FloatingSize = new System.Drawing.Size(107, 24);
            ultraToolbar7.NonInheritedTools.AddRange(new ToolBase[] {
            showallButtonTool,
            hideroomButtonTool,
            crossSectionButtonTool,
            showlevelButtonTool,
            viewDetailComboBoxTool});
            ultraToolbar7.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar7, "ultraToolbar7");
            // 
            // ultraToolbar8
            // 
            ultraToolbar8.DockedColumn = 4;
            ultraToolbar8.DockedRow = 0;
            ultraToolbar8.FloatingLocation = new System.Drawing.Point(2265, -269);
            ultraToolbar8.FloatingSize = new System.Drawing.Size(107, 58);
            addSubfaceButtonTool.InstanceProps.IsFirstInGroup = true;
            ultraToolbar8.NonInheritedTools.AddRange(new ToolBase[] {
            addSubfaceButtonTool,
            addPvPanelButtonTool,
            addShadingFixedButtonTool,
            comfortPointButtonTool});
            ultraToolbar8.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar8, "ultraToolbar8");
            // 
            // ultraToolbar9
            // 
            ultraToolbar9.DockedColumn = 5;
            ultraToolbar9.DockedRow = 0;
            ultraToolbar9.FloatingLocation = new System.Drawing.Point(1964, -230);
            ultraToolbar9.FloatingSize = new System.Drawing.Size(107, 58);
            ultraToolbar9.NonInheritedTools.AddRange(new ToolBase[] {
            groundLevelButtonTool,
            axesButtonTool2,
            resetAxesButtonTool,
            orientationButtonTool});
            ultraToolbar9.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar9, "ultraToolbar9");
            // 
            // ultraToolbar10
            // 
            ultraToolbar10.DockedColumn = 3;
            ultraToolbar10.DockedRow = 1;
            ultraToolbar10.FloatingLocation = new System.Drawing.Point(43, 193);
            ultraToolbar10.FloatingSize = new System.Drawing.Size(141, 34);
            ultraToolbar10.NonInheritedTools.AddRange(new ToolBase[] {
            saveImageButtonTool,
            saveFloorPlansButtonTool});
            ultraToolbar10.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(ultraToolbar10, "ultraToolbar10");
            // 
            // ogreToolbarsManager
            // 
            this.ogreToolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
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
            appearance1.Image = "Zoom extends.ico";
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = "Zoom extends.ico";
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = "3D perspective.ico";
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "3D perspective.ico";
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool28.SharedPropsInternal.Tag = "Perspective";
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = "2D top view.ico";
            buttonTool29.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = "2D top view.ico";
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool29.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool29.SharedPropsInternal.Tag = "Top";
            buttonTool29.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = "2D front view.ico";
            buttonTool30.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = "2D front view.ico";
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool30.SharedPropsInternal.Tag = "Front";
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = "2D right view.ico";
            buttonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = "2D right view.ico";
            buttonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool31.SharedPropsInternal.Tag = "Right";
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = "2D back view.ico";
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = "2D back view.ico";
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool32.SharedPropsInternal.Tag = "Back";
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = "2D left view.ico";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "2D left view.ico";
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            buttonTool34.SharedPropsInternal.Tag = "Left";
            buttonTool34.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = "Show Unhide all.ico";
            buttonTool51.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = "show Unhide all.ico";
            buttonTool51.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool51.SharedPropsInternal, "buttonTool51.SharedPropsInternal");
            buttonTool51.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = "Draw Orientation.ico";
            buttonTool76.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = "Draw Orientation.ico";
            buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            resources.ApplyResources(buttonTool76.SharedPropsInternal, "buttonTool76.SharedPropsInternal");
            buttonTool76.ForceApplyResources = "SharedPropsInternal";
            appearance19.Image = "Window.ico";
            stateButtonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = "Window.ico";
            stateButtonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(stateButtonTool12.SharedPropsInternal, "stateButtonTool12.SharedPropsInternal");
            stateButtonTool12.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool12.ForceApplyResources = "SharedPropsInternal";
            appearance21.Image = "Draw Complex room.ico";
            buttonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance22.Image = "Draw Complex room.ico";
            buttonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            resources.ApplyResources(buttonTool54.SharedPropsInternal, "buttonTool54.SharedPropsInternal");
            buttonTool54.SharedPropsInternal.Enabled = false;
            buttonTool54.SharedPropsInternal.Visible = false;
            buttonTool54.ForceApplyResources = "SharedPropsInternal";
            appearance23.Image = "Draw Complex room.ico";
            stateButtonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
            appearance24.Image = "Draw Complex room.ico";
            stateButtonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(stateButtonTool20.SharedPropsInternal, "stateButtonTool20.SharedPropsInternal");
            stateButtonTool20.ForceApplyResources = "SharedPropsInternal";
            appearance25.Image = "Draw Rectangle room.ico";
            stateButtonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
            appearance26.Image = "Draw Rectangle room.ico";
            stateButtonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(stateButtonTool22.SharedPropsInternal, "stateButtonTool22.SharedPropsInternal");
            stateButtonTool22.ForceApplyResources = "SharedPropsInternal";
            appearance27.Image = "Draw Push pull.ico";
            stateButtonTool31.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            appearance28.Image = "Draw Push pull.ico";
            stateButtonTool31.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            resources.ApplyResources(stateButtonTool31.SharedPropsInternal, "stateButtonTool31.SharedPropsInternal");
            stateButtonTool31.ForceApplyResources = "SharedPropsInternal";
            appearance29.Image = "Draw Move.ico";
            stateButtonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = "Draw Move.ico";
            stateButtonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            resources.ApplyResources(stateButtonTool32.SharedPropsInternal, "stateButtonTool32.SharedPropsInternal");
            stateButtonTool32.ForceApplyResources = "SharedPropsInternal";
            appearance31.Image = "Split face.ico";
            stateButtonTool33.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = "Split face.ico";
            stateButtonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            resources.ApplyResources(stateButtonTool33.SharedPropsInternal, "stateButtonTool33.SharedPropsInternal");
            stateButtonTool33.ForceApplyResources = "SharedPropsInternal";
            appearance33.Image = "Draw Split.ico";
            stateButtonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = "Draw Split.ico";
            stateButtonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(stateButtonTool34.SharedPropsInternal, "stateButtonTool34.SharedPropsInternal");
            stateButtonTool34.ForceApplyResources = "SharedPropsInternal";
            appearance35.Image = "Draw Merge.ico";
            stateButtonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = "Draw Merge.ico";
            stateButtonTool35.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(stateButtonTool35.SharedPropsInternal, "stateButtonTool35.SharedPropsInternal");
            stateButtonTool35.ForceApplyResources = "SharedPropsInternal";
            appearance37.Image = "Select.ico";
            stateButtonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = "Select.ico";
            stateButtonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            resources.ApplyResources(stateButtonTool40.SharedPropsInternal, "stateButtonTool40.SharedPropsInternal");
            stateButtonTool40.ForceApplyResources = "SharedPropsInternal";
            appearance39.Image = "Show Hide.ico";
            stateButtonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            appearance40.Image = "Show Hide.ico";
            stateButtonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            resources.ApplyResources(stateButtonTool42.SharedPropsInternal, "stateButtonTool42.SharedPropsInternal");
            stateButtonTool42.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            stateButtonTool42.ForceApplyResources = "SharedPropsInternal";
            appearance41.Image = "Draw Isolate floor.ico";
            stateButtonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
            appearance42.Image = "Draw Isolate floor.ico";
            stateButtonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
            resources.ApplyResources(stateButtonTool44.SharedPropsInternal, "stateButtonTool44.SharedPropsInternal");
            stateButtonTool44.ForceApplyResources = "SharedPropsInternal";
            appearance43.Image = "Draw Orbit.ico";
            stateButtonTool46.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
            appearance44.Image = "Draw Orbit.ico";
            stateButtonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            resources.ApplyResources(stateButtonTool46.SharedPropsInternal, "stateButtonTool46.SharedPropsInternal");
            stateButtonTool46.ForceApplyResources = "SharedPropsInternal";
            appearance45.Image = "Draw Pan.ico";
            stateButtonTool48.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
            appearance46.Image = "Draw Pan.ico";
            stateButtonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            resources.ApplyResources(stateButtonTool48.SharedPropsInternal, "stateButtonTool48.SharedPropsInternal");
            stateButtonTool48.ForceApplyResources = "SharedPropsInternal";
            appearance47.Image = "Zoom.ico";
            stateButtonTool50.SharedPropsInternal.AppearancesLarge.Appearance = appearance47;
            appearance48.Image = "Zoom.ico";
            stateButtonTool50.SharedPropsInternal.AppearancesSmall.Appearance = appearance48;
            resources.ApplyResources(stateButtonTool50.SharedPropsInternal, "stateButtonTool50.SharedPropsInternal");
            stateButtonTool50.ForceApplyResources = "SharedPropsInternal";
            appearance49.Image = "Draw luifel.ico";
            stateButtonTool54.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
            appearance50.Image = "Draw luifel.ico";
            stateButtonTool54.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            resources.ApplyResources(stateButtonTool54.SharedPropsInternal, "stateButtonTool54.SharedPropsInternal");
            stateButtonTool54.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool54.ForceApplyResources = "SharedPropsInternal";
            appearance51.Image = "Delete.ico";
            stateButtonTool56.SharedPropsInternal.AppearancesLarge.Appearance = appearance51;
            appearance52.Image = "Delete.ico";
            stateButtonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            resources.ApplyResources(stateButtonTool56.SharedPropsInternal, "stateButtonTool56.SharedPropsInternal");
            stateButtonTool56.ForceApplyResources = "SharedPropsInternal";
            appearance53.Image = "Draw fix face.ico";
            stateButtonTool58.SharedPropsInternal.AppearancesLarge.Appearance = appearance53;
            appearance54.Image = "Draw fix face.ico";
            stateButtonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            resources.ApplyResources(stateButtonTool58.SharedPropsInternal, "stateButtonTool58.SharedPropsInternal");
            stateButtonTool58.ForceApplyResources = "SharedPropsInternal";
            appearance55.Image = "Draw interior faces.ico";
            stateButtonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance55;
            appearance56.Image = "Draw interior faces.ico";
            stateButtonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            resources.ApplyResources(stateButtonTool28.SharedPropsInternal, "stateButtonTool28.SharedPropsInternal");
            stateButtonTool28.ForceApplyResources = "SharedPropsInternal";
            appearance57.Image = "snapshot_Save.ico";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance57;
            appearance58.Image = "snapshot_Save.ico";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance59.Image = "maaiveldhoogte.ico";
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance59;
            appearance60.Image = "maaiveldhoogte.ico";
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            appearance61.Image = "3D isometric.ico";
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance61;
            appearance62.Image = "3D isometric.ico";
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.SharedPropsInternal.Tag = "Orthographic";
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance63.Image = "draw copy.ico";
            stateButtonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance63;
            appearance64.Image = "draw copy.ico";
            stateButtonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            resources.ApplyResources(stateButtonTool13.SharedPropsInternal, "stateButtonTool13.SharedPropsInternal");
            stateButtonTool13.ForceApplyResources = "SharedPropsInternal";
            appearance65.Image = "Draw Section.ico";
            stateButtonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance65;
            appearance66.Image = "Draw Section.ico";
            stateButtonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            resources.ApplyResources(stateButtonTool15.SharedPropsInternal, "stateButtonTool15.SharedPropsInternal");
            stateButtonTool15.ForceApplyResources = "SharedPropsInternal";
            appearance67.Image = "2D Floorplan.ico";
            stateButtonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance67;
            appearance68.Image = "2D Floorplan.ico";
            stateButtonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            resources.ApplyResources(stateButtonTool17.SharedPropsInternal, "stateButtonTool17.SharedPropsInternal");
            stateButtonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance69.Image = "Snapshot_floorplan.ico";
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance69;
            appearance70.Image = "Snapshot_floorplan.ico";
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance71.Image = "Draw axe.ico";
            stateButtonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance71;
            appearance72.Image = "Draw axe.ico";
            stateButtonTool25.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
            resources.ApplyResources(stateButtonTool25.SharedPropsInternal, "stateButtonTool25.SharedPropsInternal");
            stateButtonTool25.ForceApplyResources = "SharedPropsInternal";
            appearance73.Image = "Draw axe reset_remove.ico";
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance73;
            appearance74.Image = "Draw axe reset_remove.ico";
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance74;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(comboBoxTool1.SharedPropsInternal, "comboBoxTool1.SharedPropsInternal");
            resources.ApplyResources(comboBoxTool1, "comboBoxTool1");
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayTextAndPicture;
            appearance75.Image = "3D perspective.ico";
            valueListItem1.Appearance = appearance75;
            valueListItem1.DataValue = ViewDetailTransparent;
            resources.ApplyResources(valueListItem1, "valueListItem6");
            valueListItem1.ForceApplyResources = "";
            appearance76.Image = "Draw interior faces.ico";
            valueListItem2.Appearance = appearance76;
            valueListItem2.DataValue = ViewDetailStitchOpaque;
            resources.ApplyResources(valueListItem2, "valueListItem7");
            valueListItem2.ForceApplyResources = "";
            appearance77.Image = "draw opaque_export.ico";
            valueListItem3.Appearance = appearance77;
            valueListItem3.DataValue = ViewDetailOpaque;
            resources.ApplyResources(valueListItem3, "valueListItem8");
            valueListItem3.ForceApplyResources = "";
            appearance78.Image = "draw realistic_import.ico";
            valueListItem4.Appearance = appearance78;
            valueListItem4.DataValue = ViewDetailExpandedTextured;
            resources.ApplyResources(valueListItem4, "valueListItem9");
            valueListItem4.ForceApplyResources = "";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            comboBoxTool1.ValueList = valueList1;
            comboBoxTool1.ForceApplyResources = "SharedPropsInternal|";
            appearance79.Image = "koppelen.ico";
            stateButtonTool37.SharedPropsInternal.AppearancesLarge.Appearance = appearance79;
            appearance80.Image = "koppelen.ico";
            stateButtonTool37.SharedPropsInternal.AppearancesSmall.Appearance = appearance80;
            resources.ApplyResources(stateButtonTool37.SharedPropsInternal, "stateButtonTool37.SharedPropsInternal");
            stateButtonTool37.ForceApplyResources = "SharedPropsInternal";
            appearance81.Image = "Draw comfort point.ico";
            stateButtonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance81;
            appearance82.Image = "Draw comfort point.ico";
            stateButtonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance82;
            resources.ApplyResources(stateButtonTool38.SharedPropsInternal, "stateButtonTool38.SharedPropsInternal");
            stateButtonTool38.ForceApplyResources = "SharedPropsInternal";
            appearance83.Image = "Draw rotate.ico";
            stateButtonTool52.SharedPropsInternal.AppearancesLarge.Appearance = appearance83;
            appearance84.Image = "Draw rotate.ico";
            stateButtonTool52.SharedPropsInternal.AppearancesSmall.Appearance = appearance84;
            resources.ApplyResources(stateButtonTool52.SharedPropsInternal, "stateButtonTool52.SharedPropsInternal");
            stateButtonTool52.ForceApplyResources = "SharedPropsInternal";
            appearance85.Image = "Draw Mirror.ico";
            stateButtonTool59.SharedPropsInternal.AppearancesLarge.Appearance = appearance85;
            appearance86.Image = "Draw Mirror.ico";
            stateButtonTool59.SharedPropsInternal.AppearancesSmall.Appearance = appearance86;
            resources.ApplyResources(stateButtonTool59.SharedPropsInternal, "stateButtonTool59.SharedPropsInternal");
            stateButtonTool59.ForceApplyResources = "SharedPropsInternal";
            appearance87.Image = "PvPanel.ico";
            stateButtonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance87;
            appearance88.Image = "PvPanel.ico";
            stateButtonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance88;
            resources.ApplyResources(stateButtonTool3.SharedPropsInternal, "stateButtonTool3.SharedPropsInternal");
            stateButtonTool3.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            stateButtonTool3.ForceApplyResources = "SharedPropsInternal";
            this.ogreToolbarsManager.Tools.AddRange(new ToolBase[] {
            buttonTool22,
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool34,
            buttonTool51,
            buttonTool76,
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
            buttonTool6,
            buttonTool5,
            stateButtonTool13,
            stateButtonTool15,
            stateButtonTool17,
            buttonTool1,
            stateButtonTool25,
            buttonTool11,
            comboBoxTool1,
            stateButtonTool37,
            stateButtonTool38,
            stateButtonTool52,
            stateButtonTool59,
            stateButtonTool3});
            this.ogreToolbarsManager.UseLargeImagesOnToolbar = true;
            this.ogreToolbarsManager.ToolClick += new ToolClickEventHandler(this.OgreToolbarsManagerToolClick);
            this.ogreToolbarsManager.ToolValueChanged += new ToolEventHandler(this.OgreToolbarsManagerToolValueChanged);

            // 
            // _baseView_Toolbars_Dock_Area_Right
            // 
            this._baseView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._baseView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Right, "_baseView_Toolbars_Dock_Area_Right");
            this._baseView_Toolbars_Dock_Area_Right.Name = "_baseView_Toolbars_Dock_Area_Right";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Right.ToolbarsManager = this.ogreToolbarsManager;
            // 
            // _baseView_Toolbars_Dock_Area_Top
            // 
            this._baseView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._baseView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Top, "_baseView_Toolbars_Dock_Area_Top");
            this._baseView_Toolbars_Dock_Area_Top.Name = "_baseView_Toolbars_Dock_Area_Top";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Top.ToolbarsManager = this.ogreToolbarsManager;
            // 
            // _baseView_Toolbars_Dock_Area_Bottom
            // 
            this._baseView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._baseView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._baseView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._baseView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._baseView_Toolbars_Dock_Area_Bottom, "_baseView_Toolbars_Dock_Area_Bottom");
            this._baseView_Toolbars_Dock_Area_Bottom.Name = "_baseView_Toolbars_Dock_Area_Bottom";
            this.helpProvider1.SetShowHelp(this._baseView_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_baseView_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._baseView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ogreToolbarsManager;
            // 
            // statusBar
            // 
            this.statusBar.Controls.Add(this.txtKeyboardCommand);
            this.statusBar.ImageList = this.imageListToolbarLarge;
            resources.ApplyResources(this.statusBar, "statusBar");
            this.statusBar.Name = "statusBar";
            appearance89.Image = "Check Help.ico";
            ultraStatusPanel1.Appearance = appearance89;
            ultraStatusPanel1.Key = HelpButtonKey;
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel1.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            resources.ApplyResources(ultraStatusPanel1, "ultraStatusPanel1");
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance90.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            ultraStatusPanel2.Appearance = appearance90;
            ultraStatusPanel2.Key = "helpText";
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance91.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
            ultraStatusPanel3.Appearance = appearance91;
            ultraStatusPanel3.Key = InfoTextKey;
            ultraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            resources.ApplyResources(ultraStatusPanel3, "ultraStatusPanel3");
            ultraStatusPanel3.WrapText = Infragistics.Win.DefaultableBoolean.False;
            appearance92.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
            ultraStatusPanel4.Appearance = appearance92;
            ultraStatusPanel4.Checked = true;
            ultraStatusPanel4.Control = this.txtKeyboardCommand;
            ultraStatusPanel4.Key = "keyboardCommandoText";
            ultraStatusPanel4.Padding = new System.Drawing.Size(0, 2);
            ultraStatusPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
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
            this.statusBar.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.UltraStatusBar1ButtonClick);
            // 
            // cadToolStrip
            // 
            this.cadToolStrip.Name = "toolStrip1";
            this.helpProvider1.SetShowHelp(this.cadToolStrip, ((bool)(resources.GetObject("cadToolStrip.ShowHelp"))));
            resources.ApplyResources(this.cadToolStrip, "cadToolStrip");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CausesValidation = false;
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this._baseView_Toolbars_Dock_Area_Top);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "OgreCadPanel";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = OgreCADPanelResources.OgreCADPanel_BuildingsRooms;
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyboardCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ogreToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
