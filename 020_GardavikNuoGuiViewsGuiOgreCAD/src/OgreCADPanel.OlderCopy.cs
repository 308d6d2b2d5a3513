/*
 * Hosts an interactive 3D geometry editor inside a view. Toolbar clicks are turned into presenter
 * interaction modes, select-filter flags, camera view modes or one-off commands. The presenter in
 * turn calls back to refresh toolbar states, status texts and logging. The constructor builds the
 * designer UI, adds the render panel, then creates a presenter for the current project's geometry
 * and binds it to that panel's window handle. Init applies default modes and saved user settings,
 * and DeInit saves them and releases the presenter. FullyInitialised gates most members, and the
 * static _changeStateSentinel stops the toolbar handlers from re-acting while ClearStateButtons
 * rewrites button check states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using log4net;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using OgreCAD;
using OgreCAD.View;

using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiOgreCAD
{
    [ComVisible(true)]
    public partial class OgreCADPanel : ViewBase, IOgreCADView
    {
        /// <summary>
        /// Used only by log(), which forwards presenter messages at error, warn or info level.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (OgreCADPanel));

        /// <summary>
        /// Each key must equal the key passed to the matching UltraToolbar constructor in
        /// InitializeComponent, because UpdateShorcutKeys, Init and SetViewOnlyToolbars look
        /// toolbars up by these strings.
        /// </summary>
        private const String DrawingToolbarKey = "drawingToolbar";
        private const String ModificationToolbarKey = "modificationToolbar";
        private const String RoomToolbarKey = "roomToolbar";
        private const String WallToolbarKey = "wallToolbar";
        private const String CameraToolbarKey = "cameraToolbar";
        private const String ViewToolbarKey = "viewToolbar";
        private const String SelectToolbarKey = "selectToolbar";
        private const String FilterToolbarKey = "filterToolbar";
        private const String SettingsToolbarKey = "settingsToolbar";
        private const String MiscToolbarKey = "miscToolbar";

        /// <summary>
        /// Tool key to interaction mode map, read in both directions: by key in ToolClick and by
        /// value in resetToolbarMenu.
        /// </summary>
        private static readonly IDictionary<String, OgreCADPresenter.InteractionModeType> ToolButtonNameWithInteractionMode = CreateToolButtonNameWithInteractionMode();
        private OgreCADPresenter _presenter;
        /// <summary>
        /// Static, so every panel instance shares it. True means ToolClick and ClearStateButtons
        /// may act; ClearStateButtons sets it false while it changes Checked values and back to
        /// true afterwards.
        /// </summary>
        private static bool _changeStateSentinel = true;

        bool _allowContextMenu = true;
        public bool AllowContextMenu
        {
            get { return _allowContextMenu; }
            set
            {
                _allowContextMenu = value;
            }
        }

        /// <summary>
        /// Starts true, so Init assigns the full shortcut set.
        /// </summary>
        bool _allowShortcutKeys = true;
        public bool AllowShortcutKeys
        {
            get { return _allowShortcutKeys; }
            set
            {
                // The new value takes effect at once, because UpdateShorcutKeys either reassigns
                // every shortcut or clears them on all toolbars.
                _allowShortcutKeys = value;
                UpdateShorcutKeys();
            }
        }

        /// <summary>
        /// Set true only at the very end of a constructor that did not throw. Init, DeInit,
        /// SetInteractionMode, resetToolbarMenu, ClearStateButtons and ToolClick all do nothing
        /// while it is false.
        /// </summary>
        public bool FullyInitialised { get; set; }

        /// <summary>
        /// Enum.Parse matches names case-sensitively and throws on an unknown name, so callers
        /// check IsEnumDefined first.
        /// </summary>
        public static T ToEnum<T>(String str)
        {
            return (T)Enum.Parse(typeof(T), str);
        }

        /// <summary>
        /// Matches a single member name exactly. For a flags enum, a combined text such as "Vertex,
        /// Edge" is not reported as defined.
        /// </summary>
        public static bool IsEnumDefined<T>(String str)
        {
            return Enum.IsDefined(typeof(T), str);
        }

        /// <summary>
        /// Null in design mode, because InitializeOgreViewContentPanel skips creating the panel
        /// there.
        /// </summary>
        public OgreViewContentPanel OgreContentPanel
        {
            get { return ogreViewContentPanel; }
        }

        public OgreCADPresenter Presenter
        {
            get { return _presenter; }
            // Assigning a presenter tears down the previous one first and then initialises the new
            // one. Assigning null, as DeInit does, only tears down and detaches the render panel.
            // Re-assigning the same instance runs DeInit and then Init on it.
            set
            {
                if (_presenter != null)
                {
                    _presenter.DeInit();
                }

                _presenter = value;

                if (_presenter != null)
                {
                    _presenter.Init();
                }

                // The render panel always receives the current presenter, including null, so it
                // never keeps a deinitialised one.
                ogreViewContentPanel.Presenter = _presenter;
            }
        }

        public bool ReturnFocusEnabled
        {
            // Reports true when no render panel exists, and writes are ignored in that case.
            get { return (ogreViewContentPanel == null ? true : ogreViewContentPanel.ReturnFocusEnabled); }
            set {
                if (ogreViewContentPanel != null)
                {
                    ogreViewContentPanel.ReturnFocusEnabled = value;
                }
            }
        }

        /// <summary>
        /// Keys must match the tool keys created in InitializeComponent. For example, clicking
        /// "pushpullButtonTool" falls to the default branch of ToolClick and sets InteractionMode
        /// to Extrude. Select filters, view buttons and pure command buttons are deliberately
        /// absent, because ToolClick handles them by key.
        /// </summary>
        private static IDictionary<String, OgreCADPresenter.InteractionModeType> CreateToolButtonNameWithInteractionMode()
        {
            var result = new Dictionary<String, OgreCADPresenter.InteractionModeType>
                             {
                                {"polygonButtonTool", OgreCADPresenter.InteractionModeType.DrawPolygon},
                                { "rectangleButtonTool", OgreCADPresenter.InteractionModeType.DrawRectangle},
                                { "pushpullButtonTool", OgreCADPresenter.InteractionModeType.Extrude },
                                { "moveButtonTool", OgreCADPresenter.InteractionModeType.Move },
                                { "intersectButtonTool", OgreCADPresenter.InteractionModeType.Intersect },
                                { "deleteTool", OgreCADPresenter.InteractionModeType.Delete },
                                { "fixFaceButtonTool", OgreCADPresenter.InteractionModeType.FixFace },
                                { "shadingPolygonButtonTool", OgreCADPresenter.InteractionModeType.DrawShading },
                                { "orbitcameraButtonTool", OgreCADPresenter.InteractionModeType.OrbitCamera },
                                { "pancameraButtonTool", OgreCADPresenter.InteractionModeType.PanCamera },
                                { "zoomcameraButtonTool", OgreCADPresenter.InteractionModeType.ZoomCamera },
                                { "selectmodeButtonTool", OgreCADPresenter.InteractionModeType.SelectMode },
                                { "copyroomButtonTool", OgreCADPresenter.InteractionModeType.CopyRoom },
                                { "splitroomButtonTool", OgreCADPresenter.InteractionModeType.SplitCell},
                                { "mergeroomButtonTool", OgreCADPresenter.InteractionModeType.MergeCell},
                                { "hideroomButtonTool", OgreCADPresenter.InteractionModeType.HideCell},
                                { "showlevelButtonTool", OgreCADPresenter.InteractionModeType.ShowLevel},
                                { "addSubfaceButtonTool", OgreCADPresenter.InteractionModeType.AddSubface },
                                { "addShadingFixedButtonTool", OgreCADPresenter.InteractionModeType.DrawShadingFixed},
                             };

            return result;
        }

        /// <summary>
        /// Reverse lookup by value. It returns null for modes that have no button, such as
        /// SnapToLine or CopyWall. SingleOrDefault would throw if two keys mapped to the same mode,
        /// so each mode must appear only once in the map.
        /// </summary>
        private static String GetToolnameFromInteractionMode(OgreCADPresenter.InteractionModeType mode)
        {
            return ToolButtonNameWithInteractionMode.Where(pair => pair.Value == mode).Select(pair => pair.Key).SingleOrDefault();
        }

        /// <summary>
        /// ToolClick checks ContainsKey before calling, so the exception is only reached by other
        /// callers passing an unmapped key.
        /// </summary>
        private static OgreCADPresenter.InteractionModeType GetInteractionModeFromToolname(String toolname)
        {
            if (ToolButtonNameWithInteractionMode.ContainsKey(toolname))
            {
                return ToolButtonNameWithInteractionMode[toolname];
            }

            throw new NotSupportedException("Unknown toolname!");
        }

        /// <summary>
        /// Maps a presenter help state to a resource name in OgreCADPanelResources. A state without
        /// an entry produces an empty help panel in SetHelpAndInfoText.
        /// </summary>
        private static IDictionary<OgreCADPresenter.HelpTextStateType, String> CreateHelpTextResourceNames()
        {
            var result = new Dictionary<OgreCADPresenter.HelpTextStateType, String>
                                {
                                    {OgreCADPresenter.HelpTextStateType.SelectStart, "SelectHelp"},
                                    {OgreCADPresenter.HelpTextStateType.MoveStart, "MoveHelp"},
                                    {OgreCADPresenter.HelpTextStateType.CameraOrbit, "CameraOrbitHelp"},
                                    {OgreCADPresenter.HelpTextStateType.CameraPan, "CameraPanHelp"},
                                    {OgreCADPresenter.HelpTextStateType.CameraZoom, "CameraZoomHelp"},
                                    {OgreCADPresenter.HelpTextStateType.PolygonStart, "PolygonHelp"},
                                    {OgreCADPresenter.HelpTextStateType.RectangleStart, "RectangleHelp"},
                                    {OgreCADPresenter.HelpTextStateType.ExtrudeStart, "ExtrudeHelp"},
                                    {OgreCADPresenter.HelpTextStateType.IntersectStart, "IntersectHelp"},
                                    {OgreCADPresenter.HelpTextStateType.FixFaceStart, "FixFaceHelp"},
                                    {OgreCADPresenter.HelpTextStateType.SplitCellStart, "SplitCellHelp"},
                                    {OgreCADPresenter.HelpTextStateType.MergeCellStart, "MergeCellHelp"},
                                    {OgreCADPresenter.HelpTextStateType.HideCellStart, "HideCellHelp"},
                                    {OgreCADPresenter.HelpTextStateType.ShowLevelStart, "ShowLevelCellHelp"},
                                    {OgreCADPresenter.HelpTextStateType.DeleteStart, "DeleteHelp"},
                                    {OgreCADPresenter.HelpTextStateType.DrawShadingStart, "AddShadingHelp"},
                                    {OgreCADPresenter.HelpTextStateType.AddSubfaceStart, "AddSubfaceHelp"},
                                    {OgreCADPresenter.HelpTextStateType.HelpStart, "HelpHelp"},
                                };

            return result;
        }

        /// <summary>
        /// Only these five states have an info text. A non-empty info text is also what enables the
        /// keyboard command box, in SetStatusInfoText.
        /// </summary>
        private static IDictionary<OgreCADPresenter.HelpTextStateType, String> CreateInfoTextResourceNames()
        {
            var result = new Dictionary<OgreCADPresenter.HelpTextStateType, String>
                                {
                                    {OgreCADPresenter.HelpTextStateType.MoveStart, "MoveInfo"},
                                    {OgreCADPresenter.HelpTextStateType.PolygonStart, "PolygonInfo"},
                                    {OgreCADPresenter.HelpTextStateType.RectangleStart, "RectangleInfo"},
                                    {OgreCADPresenter.HelpTextStateType.ExtrudeStart, "ExtrudeInfo"},
                                    {OgreCADPresenter.HelpTextStateType.IntersectStart, "IntersectInfo"},
                                };

            return result;
        }

        /// <summary>
        /// Static initialisers run in declaration order, so both tables exist before any instance
        /// is created.
        /// </summary>
        private static readonly IDictionary<OgreCADPresenter.HelpTextStateType, String> HelpTextResourceNames = CreateHelpTextResourceNames();
        private static readonly IDictionary<OgreCADPresenter.HelpTextStateType, String> InfoTextResourceNames = CreateInfoTextResourceNames();


        public OgreCADPanel()
        {
            // A wait cursor is shown while the render engine starts, and the finally block
            // restores it whether or not construction fails.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The render panel is created after InitializeComponent, because that method
                // creates helpProvider1, which the panel setup uses.
                InitializeComponent();
                InitializeOgreViewContentPanel();

                // Kept false while the presenter is created and loaded, so that any call reaching
                // the guarded methods during setup does nothing.
                FullyInitialised = false;

                // In the designer no presenter is created and no render panel exists; only the
                // toolbars and status bar are shown.
                if (!OperationInfoBase.IsInDesignMode)
                {
                    // The world builder is looked up by the current geometry, or created for it if
                    // none exists.
                    WorldBuilder worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(CurrentProjectVersion.Geometry);
                    Presenter = worldBuilder.CreatePresenter(this);
                    Presenter.LoadGeometry(CurrentProjectVersion.Geometry);
                    // Reading Handle creates the render panel's window if needed. The presenter
                    // renders into that native window, and the same handle is passed later to
                    // SetViewMode, ZoomExtends and SaveImage.
                    Presenter.SetActiveView(ogreViewContentPanel.Handle);
                }

                BorderStyle = BorderStyle.Fixed3D;
                SetStyle(ControlStyles.Selectable, true);
                TabStop = true;

                // Passing false makes the toolbars and status bar visible.
                HideAllBars(false);

                // Reached only when every step above succeeded. After a failure the panel stays
                // inert, because Init and DeInit both check this flag.
                FullyInitialised = true;

            }
            catch (Exception ex)
            {
                // Walks the inner-exception chain, prefixing each message with a separator line.
                // For an outer exception "A" wrapping "B", the text is separator, newline, "A",
                // separator, newline, "B". No newline follows a message, so the next separator
                // follows it directly.
                String exceptionMessage = String.Empty;
                for (Exception exception = ex; exception != null; exception = exception.InnerException)
                {
                    exceptionMessage += "----------------------------------------------------" + Environment.NewLine;
                    exceptionMessage += exception.Message;
                }
                // The error box uses the application's first open form as its owner and formats
                // the collected messages into the DirectXOpenError resource.
                MessageBox.Show((Form) Application.OpenForms[0], string.Format(OgreCADPanelResources.DirectXOpenError, exceptionMessage));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// DeInit runs whatever the value of disposing is, and does its save work only while
        /// FullyInitialised is still true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            DeInit();

            base.Dispose(disposing);
        }

        public override void Init()
        {
            // Skipped when construction failed or in design mode, because no presenter exists
            // then.
            if (FullyInitialised && Presenter != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // Defaults are all selection filters and plain select mode. SetInteractionMode
                    // also refreshes the cursor, the filter button enablement and the status
                    // texts.
                    Presenter.SelectMode = OgreCADPresenter.SelectModeFlags.All;
                    SetInteractionMode(OgreCADPresenter.InteractionModeType.SelectMode);
                    UpdateShorcutKeys();
                    // The camera view-direction toolbar is hidden in the editing layout;
                    // SetViewOnlyToolbars shows it again.
                    ogreToolbarsManager.Toolbars[ViewToolbarKey].Visible = false;
                    // The stitch display is restored from user settings on both the presenter and
                    // its button, so the two agree. ClearStateButtons later re-reads this value
                    // from the presenter.
                    Presenter.SetShowStitch(UserSettings.ShowStitch);
                    ((StateButtonTool)ogreToolbarsManager.Tools["showStitchButtonTool"]).Checked = UserSettings.ShowStitch;
                    // Restores camera positions saved in user settings.
                    Presenter.SetCameraSettings(UserSettings.CameraPositions);
                }
                catch (Exception ex)
                {
                    String exceptionMessage = String.Empty;
                    for (Exception exception = ex; exception != null; exception = exception.InnerException)
                    {
                        exceptionMessage += "----------------------------------------------------" + Environment.NewLine;
                        exceptionMessage += exception.Message;
                    }
                    // Same exception-chain formatting as the constructor, with the
                    // InitialisationError resource. The panel stays FullyInitialised, so it
                    // remains usable with whatever state was reached.
                    MessageBox.Show((Form)Application.OpenForms[0], string.Format(OgreCADPanelResources.InitialisationError, exceptionMessage));
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Each lookup goes through a specific toolbar's Tools collection, so the tool must sit on
        /// that toolbar. Casting Keys to Shortcut works because Shortcut values are Keys
        /// combinations; for example, (Keys.Shift | Keys.S) becomes Shift+S.
        /// </summary>
        public void UpdateShorcutKeys()
        {
            if (_allowShortcutKeys)
            {
                // Single-letter shortcuts with no modifier, while the delete tool uses Ctrl+D.
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools["polygonButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.P;
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools["rectangleButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.R;
                // A shortcut is also assigned to the circle tool, which InitializeComponent sets
                // hidden and disabled.
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools["circleButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.C;
                ogreToolbarsManager.Toolbars[DrawingToolbarKey].Tools["intersectButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.L;

                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools["pushpullButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.U;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools["moveButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.M;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools["fixFaceButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.F;
                ogreToolbarsManager.Toolbars[ModificationToolbarKey].Tools["deleteTool"].SharedProps.Shortcut = Shortcut.CtrlD;

                // Shift plus a letter is used where the plain letter already belongs to another
                // tool; for example, plain C is the circle tool and Shift+C is copy room.
                ogreToolbarsManager.Toolbars[RoomToolbarKey].Tools["splitroomButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.S);
                ogreToolbarsManager.Toolbars[RoomToolbarKey].Tools["mergeroomButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.J);
                ogreToolbarsManager.Toolbars[RoomToolbarKey].Tools["copyroomButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.C);

                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools["copySubfaceButtonTool"].SharedProps.Shortcut = Shortcut.CtrlShiftC;
                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools["addSubfaceButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.W;
                ogreToolbarsManager.Toolbars[WallToolbarKey].Tools["addShadingFixedButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.B;

                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools["extendscameraButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.Z);
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools["orbitcameraButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.O;
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools["pancameraButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.H;
                ogreToolbarsManager.Toolbars[CameraToolbarKey].Tools["zoomcameraButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.Z;

                // Ctrl+1 to Ctrl+6 select the view directions. They are assigned even while the
                // view toolbar is hidden by Init.
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["perspectiveButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl1;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["topviewButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl2;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["frontviewButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl3;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["rightviewButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl4;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["backviewButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl5;
                ogreToolbarsManager.Toolbars[ViewToolbarKey].Tools["leftviewButtonTool"].SharedProps.Shortcut = Shortcut.Ctrl6;

                // Space switches back to plain select mode. Shift+1 to Shift+5 toggle the five
                // selection filters in toolbar order.
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectmodeButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.Space;
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectfilterVertexButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.D1);
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectfilterEdgeButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.D2);
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectfilterFaceButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.D3);
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectfilterSubfaceButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.D4);
                ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools["selectfilterCellButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.D5);

                // V hides a room, while Shift+V shows everything again.
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools["showallButtonTool"].SharedProps.Shortcut = (Shortcut)(Keys.Shift | Keys.V);
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools["hideroomButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.V;
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools["showlevelButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.I;
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools["crosssectionButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.E;
                // OemQuestion is the key that carries '/' and '?' on common layouts.
                ogreToolbarsManager.Toolbars[FilterToolbarKey].Tools["showStitchButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.OemQuestion;

                ogreToolbarsManager.Toolbars[SettingsToolbarKey].Tools["orientationButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.N;
                ogreToolbarsManager.Toolbars[SettingsToolbarKey].Tools["groundLevelButtonTool"].SharedProps.Shortcut = (Shortcut)Keys.Q;
            }
            else
            {
                // Shortcuts are cleared on every tool of every toolbar, including tools that never
                // had a shortcut.
                foreach (UltraToolbar toolbar in ogreToolbarsManager.Toolbars)
                {
                    foreach (ToolBase tool in toolbar.Tools)
                    {
                        tool.SharedProps.Shortcut = Shortcut.None;
                    }
                }
            }
        }

        public override void DeInit()
        {
            // Only a fully initialised panel saves settings. Because the flag is reset below, a
            // second call, for example from Dispose after an explicit DeInit, skips the save.
            if (FullyInitialised)
            {
                // The stitch button's current state is what gets persisted; Init reads it back on
                // the next start.
                UserSettings.ShowStitch = ((StateButtonTool)ogreToolbarsManager.Tools["showStitchButtonTool"]).Checked;
                UserSettings.Save();

                // Through the Presenter setter, this deinitialises the presenter and detaches it
                // from the render panel.
                Presenter = null;
                FullyInitialised = false;
            }

            base.DeInit();
        }

        /// <summary>
        /// Switches to a view-only layout. The editing toolbars are hidden, the view and misc
        /// toolbars are shown, small images are used, and the remaining toolbars are packed into
        /// row 0, columns 0 to 4. Their floating positions are spaced 100 pixels apart in the same
        /// order.
        /// </summary>
        public void SetViewOnlyToolbars()
        {
            ogreToolbarsManager.Toolbars[DrawingToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[ModificationToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[RoomToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[WallToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[SettingsToolbarKey].Visible = false;
            ogreToolbarsManager.Toolbars[MiscToolbarKey].Visible = true;
            ogreToolbarsManager.Toolbars[ViewToolbarKey].Visible = true;

            // The stitch toggle is hidden on its own, because it sits on the filter toolbar, which
            // stays visible.
            ogreToolbarsManager.Tools["showStitchButtonTool"].SharedProps.Visible = false;

            ogreToolbarsManager.UseLargeImagesOnToolbar = false;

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
        }

        /// <summary>
        /// Does nothing until the panel is fully initialised. The mode is written to the presenter,
        /// and the cursor and filter enablement are then chosen from the value read back from it.
        /// </summary>
        public void SetInteractionMode(OgreCADPresenter.InteractionModeType mode)
        {
            if (FullyInitialised && Presenter != null)
            {
                Presenter.InteractionMode = mode;

                // Selection filters stay enabled only in modes that pick geometry using them.
                // Modes that act on whole rooms or on a fixed target disable them.
                bool selectFilterButtonsEnabled = true;
                switch (Presenter.InteractionMode)
                {
                    case OgreCADPresenter.InteractionModeType.SelectMode:
                        Cursor = Cursors.Arrow;
                        break;
                    case OgreCADPresenter.InteractionModeType.Delete:
                        Cursor = Cursors.Arrow;
                        selectFilterButtonsEnabled = false;
                        break;
                    case OgreCADPresenter.InteractionModeType.DrawPolygon:
                    case OgreCADPresenter.InteractionModeType.DrawRectangle:
                    case OgreCADPresenter.InteractionModeType.DrawShading:
                        Cursor = Cursors.Cross;
                        break;
                    case OgreCADPresenter.InteractionModeType.CopyRoom:
                    case OgreCADPresenter.InteractionModeType.CopyWall:
                    case OgreCADPresenter.InteractionModeType.SplitCell:
                    case OgreCADPresenter.InteractionModeType.MergeCell:
                    case OgreCADPresenter.InteractionModeType.HideCell:
                    case OgreCADPresenter.InteractionModeType.ShowLevel:
                        Cursor = Cursors.Arrow;
                        selectFilterButtonsEnabled = false;
                        break;
                    case OgreCADPresenter.InteractionModeType.Extrude:
                    case OgreCADPresenter.InteractionModeType.Intersect:
                        selectFilterButtonsEnabled = false;
                        Cursor = Cursors.UpArrow;
                        break;
                    case OgreCADPresenter.InteractionModeType.Move:
                        Cursor = Cursors.SizeAll;
                        break;
                    // SnapToLine and CopyWall have cursors here but no toolbar button in the
                    // tool-key map.
                    case OgreCADPresenter.InteractionModeType.SnapToLine:
                        Cursor = Cursors.NoMoveVert;
                        break;
                    case OgreCADPresenter.InteractionModeType.OrbitCamera:
                        Cursor = Cursors.NoMove2D;
                        break;
                    case OgreCADPresenter.InteractionModeType.AddSubface:
                        Cursor = Cursors.Arrow;
                        selectFilterButtonsEnabled = false;
                        break;
                    case OgreCADPresenter.InteractionModeType.DrawShadingFixed:
                        Cursor = Cursors.Arrow;
                        selectFilterButtonsEnabled = false;
                        break;
                    // For example, PanCamera and ZoomCamera have no case of their own and get the
                    // default cursor.
                    default:
                        Cursor = Cursors.Default;
                        break;
                }

                // Only tools whose Tag names a SelectModeFlags member are affected, that is the
                // filter buttons tagged "Vertex", "Edge" and so on. The untagged select-mode
                // button is never disabled here.
                foreach (ToolBase tool in ogreToolbarsManager.Toolbars[SelectToolbarKey].Tools)
                {
                    if (tool.SharedProps.Tag != null && IsEnumDefined<OgreCADPresenter.SelectModeFlags>(tool.SharedProps.Tag.ToString()))
                    {
                        tool.SharedProps.Enabled = selectFilterButtonsEnabled;
                    }
                }

                // The status texts follow the presenter's help state for the new mode, which may
                // also enable or disable the command box.
                SetHelpAndInfoText(Presenter.GetHelpTextState());
            }
        }

        /// <summary>
        /// Brings the toolbar back in line with the presenter's current state. The button for the
        /// active interaction mode becomes the only checked mode button, and the filter buttons
        /// mirror the select-mode bits.
        /// </summary>
        public void resetToolbarMenu()
        {
            if (FullyInitialised && Presenter != null)
            {
                // Update interaction toolbar
                OgreCADPresenter.InteractionModeType mode = Presenter.InteractionMode;
                // Null when the active mode has no button, for example SnapToLine. In that case
                // the mode buttons keep their current check states.
                String toolName = GetToolnameFromInteractionMode(mode);
                if (toolName != null)
                {
                    // Only the filter buttons for vertex, edge, face and cell are synchronised
                    // below; the subface filter button keeps its own state.
                    ClearStateButtons(ogreToolbarsManager.Tools[toolName]);

                }

                // Update select filter toolbar
                OgreCADPresenter.SelectModeFlags selectMode = Presenter.SelectMode;
                ((StateButtonTool)ogreToolbarsManager.Tools["selectfilterVertexButtonTool"]).Checked = (selectMode & OgreCADPresenter.SelectModeFlags.Vertex) != 0;
                ((StateButtonTool)ogreToolbarsManager.Tools["selectfilterEdgeButtonTool"]).Checked = (selectMode & OgreCADPresenter.SelectModeFlags.Edge) != 0;
                ((StateButtonTool)ogreToolbarsManager.Tools["selectfilterFaceButtonTool"]).Checked = (selectMode & OgreCADPresenter.SelectModeFlags.Face) != 0;
                ((StateButtonTool)ogreToolbarsManager.Tools["selectfilterCellButtonTool"]).Checked = (selectMode & OgreCADPresenter.SelectModeFlags.Cell) != 0;
            }
        }

        /// <summary>
        /// Used to drop any mouse interaction the render panel is tracking. It does nothing in
        /// design mode, where the panel does not exist.
        /// </summary>
        public void resetMouseHandling()
        {
            if (ogreViewContentPanel != null)
            {
                ogreViewContentPanel.Reset();
            }
        }

        /// <summary>
        /// The message is passed as a format string with this panel as argument {0}. Message types
        /// other than the three handled are not logged.
        /// </summary>
        public void log(string message, OgreCAD.LogMessageType type)
        {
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

        /// <summary>
        /// Tells the user about an engine failure and closes the hosting form, if there is one, so
        /// editing cannot continue.
        /// </summary>
        public void NotifyGeometricEngineFailure()
        {
            MessageBox.Show(OgreCADPanelResources.UnexpectedError, OgreCADPanelResources.UnexpectedErrorTitle);

            if (ParentForm != null)
            {
                ParentForm.Close();
            }
        }

        public IntPtr getHandle()
        {
            return Handle;
        }

        /// <summary>
        /// Precedence is first open form, then parent control, then this control. For example, with
        /// a parent and one open form, the open form's handle is returned.
        /// </summary>
        public IntPtr getApplicationHandle()
        {
            IntPtr handle = Handle;

            if (Parent != null)
            {
                handle = Parent.Handle;
            }

            if (Application.OpenForms.Count > 0)
            {
                handle = Application.OpenForms[0].Handle;
            }

            return handle;
        }

        #region Event handlers

        /// <summary>
        /// Handles every toolbar click. When the toolbar cursor is the help cursor, the click opens
        /// the tool's help page instead of running the tool.
        /// </summary>
        private void ogreToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (FullyInitialised && Presenter != null)
            {
                // False only while ClearStateButtons is changing Checked values, so clicks raised
                // during that work are ignored.
                if (_changeStateSentinel)
                {
                    UltraToolbarsManager utm = (UltraToolbarsManager) sender;
                    // The status bar help button sets this cursor, so exactly one tool click is
                    // consumed as a help request.
                    if ( utm.Cursor == Cursors.Help )
                    {
                        ContentHelp(e.Tool.Key);
                        utm.Cursor = Cursors.Default;
                        // Leaves help mode and restores the status texts of the presenter's
                        // current state.
                        SetHelpAndInfoText(Presenter.GetHelpTextState());

                        // The help click may have changed a button's check state. If a tool was
                        // used before, its check state is restored through ClearStateButtons;
                        // otherwise a clicked state button is toggled back.
                        if ( lasttoolkey.Length > 0 ) 
                        {
                            ClearStateButtons(ogreToolbarsManager.Tools[lasttoolkey]);
                        }
                        else if (e.Tool is StateButtonTool)
                        {
                            ((StateButtonTool)e.Tool).Checked = !((StateButtonTool)e.Tool).Checked;
                        }
                    }
                    else
                    {
                        // Dispatches by tool key. View buttons, filter buttons and command buttons
                        // have explicit cases; interaction-mode buttons fall to the default
                        // branch.
                        switch (e.Tool.Key)
                        {
                            case "perspectiveButtonTool":
                            case "topviewButtonTool":
                            case "frontviewButtonTool":
                            case "backviewButtonTool":
                            case "rightviewButtonTool":
                            case "leftviewButtonTool":
                                // The view buttons carry their direction in Tag, for example
                                // "Top", which is parsed into ViewModeType. An unknown tag is
                                // ignored.
                                if (IsEnumDefined<OgreCADPresenter.ViewModeType>(e.Tool.SharedProps.Tag.ToString()))
                                {
                                    Presenter.SetViewMode(ogreViewContentPanel.Handle, ToEnum<OgreCADPresenter.ViewModeType>(e.Tool.SharedProps.Tag.ToString()));
                                }
                                break;
                            case "selectfilterVertexButtonTool":
                            case "selectfilterEdgeButtonTool":
                            case "selectfilterFaceButtonTool":
                            case "selectfilterSubfaceButtonTool":
                            case "selectfilterCellButtonTool":
                                StateButtonTool stateButtonTool = e.Tool as StateButtonTool;
                                if (stateButtonTool != null)
                                {
                                    // Checked is read as the button's state after the click, and
                                    // the tagged flag is added to or removed from the presenter's
                                    // select mode.
                                    if (IsEnumDefined<OgreCADPresenter.SelectModeFlags>(stateButtonTool.SharedProps.Tag.ToString()))
                                    {
                                        OgreCADPresenter.SelectModeFlags selectModeFlag = ToEnum<OgreCADPresenter.SelectModeFlags>(stateButtonTool.SharedProps.Tag.ToString());

                                        if (stateButtonTool.Checked)
                                        {
                                            Presenter.SelectMode |= selectModeFlag;
                                        }
                                        else
                                        {
                                            Presenter.SelectMode &= ~selectModeFlag;

                                            // At least one filter must stay on. For example, if
                                            // only Vertex is set and the user unchecks it, the
                                            // mode becomes None, so Vertex is added back and its
                                            // button is re-checked.
                                            if (Presenter.SelectMode == OgreCADPresenter.SelectModeFlags.None)
                                            {
                                                Presenter.SelectMode |= selectModeFlag;
                                                stateButtonTool.Checked = true;
                                            }
                                        }
                                    }
                                }
                                break;
                            // The stitch display simply follows the button's state.
                            case "showStitchButtonTool":
                                StateButtonTool button = (StateButtonTool)e.Tool;
                                Presenter.SetShowStitch(button.Checked);
                                break;
                            case "showallButtonTool":
                                Presenter.ShowAll();
                                break;
                            case "orientationButtonTool":
                                // Both settings dialogs are shown modally, and the click handler
                                // resumes only after they close.
                                OgreCADOrientationDialogForm ocoForm = new OgreCADOrientationDialogForm();
                                ocoForm.ShowDialog();
                                break;
                            case "groundLevelButtonTool":
                                OgreCADGroundLevelDialogForm oclForm = new OgreCADGroundLevelDialogForm();
                                oclForm.ShowDialog();
                                break;
                            case "saveImageButtonTool":
                                SaveImage();
                                break;
                            case "addSubfaceButtonTool":
                                // Makes the subface button the only checked mode button before
                                // switching the presenter into AddSubface mode.
                                ClearStateButtons(ogreToolbarsManager.Tools[e.Tool.Key]);
                                SetInteractionMode(OgreCADPresenter.InteractionModeType.AddSubface);
                                break;
                            case "extendscameraButtonTool":
                                if (Presenter != null)
                                {
                                    Presenter.ZoomExtends(ogreViewContentPanel.Handle, true);
                                }
                                break;
                            // Keys without a case and without a map entry, such as the circle,
                            // cross-section or copy-subface tools, do nothing here.
                            default:
                                if (ToolButtonNameWithInteractionMode.ContainsKey(e.Tool.Key))
                                {
                                    SetInteractionMode(GetInteractionModeFromToolname(e.Tool.Key));
                                }
                                break;
                        }

                        // Remembered only for normal clicks, so that a later help click can
                        // restore this tool's check state.
                        lasttoolkey = e.Tool.Key;
                    }
                }
            }
        }

        /// <summary>
        /// Empty until the first normal tool click; the help branch of ToolClick tests its length.
        /// </summary>
        String lasttoolkey = String.Empty;
        /// <summary>
        /// Opens the application's help file next to the executable. The topic is chosen by tool
        /// key, and an unlisted key opens the file at its default page.
        /// </summary>
        private void ContentHelp(String label)
        {
            String path = Application.StartupPath + @"\" + OgreCADPanelResources.HelpFile;
            String topic = String.Empty;

            switch (label)
            {
                case "polygonButtonTool":
                    topic = "Documents/geometrie.polygoon.htm";
                    break;
                case "rectangleButtonTool":
                    topic = "Documents/geometrie.rechthoek.htm";
                    break;
                case "pushpullButtonTool":
                    topic = "Documents/geometrie.duwentrekken.htm";
                    break;
                case "moveButtonTool":
                    topic = "Documents/geometrie.verplaatsen.htm";
                    break;
                case "intersectButtonTool":
                    topic = "Documents/geometrie.vlakkensplitsen.htm";
                    break;
                case "deleteTool":
                    topic = "Documents/geometrie.verwijderen.htm";
                    break;
                case "fixFaceButtonTool":
                    topic = "Documents/geometrie.repareervlak.htm";
                    break;
                case "shadingPolygonButtonTool":
                    topic = "Documents/geometrie.beschaduwingpolygoon.htm";
                    break;
                case "orbitcameraButtonTool":
                    topic = "Documents/geometrie.beelddraaien.htm";
                    break;
                case "pancameraButtonTool":
                    topic = "Documents/geometrie.schuiven.htm";
                    break;
                case "zoomcameraButtonTool":
                    topic = "Documents/geometrie.zoomen.htm";
                    break;
                case "perspectiveButtonTool":
                    topic = "Documents/geometrie.3dperspectief.htm";
                    break;
                case "topviewButtonTool":
                    topic = "Documents/geometrie.2dbovenaanzicht.htm";
                    break;
                case "frontviewButtonTool":
                    topic = "Documents/geometrie.2dvooraanzicht.htm";
                    break;
                case "backviewButtonTool":
                    topic = "Documents/geometrie.2dachteraanzicht.htm";
                    break;
                case "rightviewButtonTool":
                    topic = "Documents/geometrie.2drechteraanzicht.htm";
                    break;
                case "leftviewButtonTool":
                    topic = "Documents/geometrie.2dlinkeraanzicht.htm";
                    break;
                case "selectmodeButtonTool":
                    topic = "Documents/geometrie.selecteren.htm";
                    break;
                case "selectfilterVertexButtonTool":
                    topic = "Documents/geometrie.selecteerhoekpunten.htm";
                    break;
                case "selectfilterEdgeButtonTool":
                    topic = "Documents/geometrie.selecteerranden.htm";
                    break;
                case "selectfilterFaceButtonTool":
                    topic = "Documents/geometrie.selecteervlakken.htm";
                    break;
                case "selectfilterSubfaceButtonTool":
                    topic = "Documents/geometrie.selecteerdeelvlakken.htm";
                    break;
                case "selectfilterCellButtonTool":
                    topic = "Documents/geometrie.selecteerruimten.htm";
                    break;
                case "copyroomButtonTool":
                    topic = "Documents/geometrie.ruimtekopieren.htm";
                    break;
                case "splitroomButtonTool":
                    topic = "Documents/geometrie.ruimtesplitsen.htm";
                    break;
                case "mergeroomButtonTool":
                    topic = "Documents/geometrie.ruimtensamenvoegen.htm";
                    break;
                case "hideroomButtonTool":
                    topic = "Documents/geometrie.verbergruimte.htm";
                    break;
                case "showlevelButtonTool":
                    topic = "Documents/geometrie.isoleerbouwlaag.htm";
                    break;
                case "showallButtonTool":
                    topic = "Documents/geometrie.allesweergeven.htm";
                    break;
                case "orientationButtonTool":
                    topic = "Documents/geometrie.orientatie.htm";
                    break;
                case "addSubfaceButtonTool":
                    topic = "Documents/geometrie.deelvlakkentoevoegen.htm";
                    break;
                case "copySubfaceButtonTool":
                    topic = "Documents/geometrie.deelvlakkopieren.htm";
                    break;
                case "addShadingFixedButtonTool":
                    topic = "Documents/geometrie.luifels.htm";
                    break;
                case "extendscameraButtonTool":
                    topic = "Documents/geometrie.zoombeeldvullend.htm";
                    break;
            }

            // Passes a topic only when one was chosen.
            if ( topic.Length > 0 )
            {
                Help.ShowHelp( this, path, HelpNavigator.Topic, topic );
            }
            else
            {
                Help.ShowHelp( this, path, HelpNavigator.Topic );
            }
        }

        /// <summary>
        /// Gives the interaction-mode state buttons radio behaviour across all toolbars.
        /// excludeTool ends up the only checked mode button, the stitch button is reset from the
        /// presenter, and the selection filter buttons are left alone.
        /// </summary>
        private void ClearStateButtons(ToolBase excludeTool)
        {
            if (FullyInitialised && Presenter != null)
            {
                if (_changeStateSentinel)
                {
                    // A selection filter is not an interaction mode, so clicking one must not
                    // uncheck the mode buttons.
                    if (excludeTool.SharedProps.Tag != null && IsEnumDefined<OgreCADPresenter.SelectModeFlags>(excludeTool.SharedProps.Tag.ToString()))
                    {
                        return;
                    }

                    // Changing Checked below could otherwise re-enter ToolClick and this method.
                    // The shared flag makes both return at once until it is set back to true.
                    _changeStateSentinel = false;

                    // For a plain ButtonTool, such as copy room, no check states change.
                    if (excludeTool is StateButtonTool)
                    {
                        foreach (UltraToolbar toolbar in ogreToolbarsManager.Toolbars)
                        {
                            foreach (ToolBase tool in toolbar.Tools)
                            {
                                if (tool is StateButtonTool)
                                {
                                    // The stitch toggle is independent of the mode buttons, so it
                                    // mirrors the presenter instead of being unchecked.
                                    if (tool.Key == "showStitchButtonTool")
                                    {
                                        ((StateButtonTool)tool).Checked = Presenter.GetShowStitch();
                                    }
                                    else if (tool.SharedProps.Tag == null || !IsEnumDefined<OgreCADPresenter.SelectModeFlags>(tool.SharedProps.Tag.ToString()))
                                    {
                                        ((StateButtonTool)tool).Checked = (tool.Key == excludeTool.Key);
                                    }
                                }
                            }
                        }
                    }

                    _changeStateSentinel = true;
                }
            }
        }

        /// <summary>
        /// Used when a key is typed while a command can be entered. The box is seeded with the
        /// typed character, focused, and the caret is placed after it, so typing continues. It does
        /// nothing while the box is disabled.
        /// </summary>
        public void SetTextboxFocus(KeyPressEventArgs args)
        {
            if (txtKeyboardCommand.Enabled)
            {
                txtKeyboardCommand.Text = args.KeyChar.ToString(CultureInfo.InvariantCulture);
                txtKeyboardCommand.Focus();
                txtKeyboardCommand.SelectionStart = txtKeyboardCommand.Text.Length;
            }
        }

        /// <summary>
        /// Writes the panel keyed "helpText" in the status bar.
        /// </summary>
        public void SetStatusHelpText(String helpText)
        {
            statusBar.Panels["helpText"].Text = helpText;
        }

        /// <summary>
        /// A non-empty info text means the current state accepts a typed command, so the command
        /// box is enabled only then. infoText must not be null.
        /// </summary>
        public void SetStatusInfoText(String infoText)
        {
            statusBar.Panels["infoText"].Text = infoText;
            txtKeyboardCommand.Enabled = (infoText.Length != 0);
        }

        /// <summary>
        /// Both panels are always written; a state with no table entry clears its panel. This is
        /// where the command box enablement is decided.
        /// </summary>
        private void SetHelpAndInfoText(OgreCADPresenter.HelpTextStateType stateType)
        {
            if (HelpTextResourceNames.ContainsKey(stateType))
            {
                SetStatusHelpText(OgreCADPanelResources.ResourceManager.GetString(HelpTextResourceNames[stateType]));
            }
            else
            {
                SetStatusHelpText("");
            }

            if (InfoTextResourceNames.ContainsKey(stateType))
            {
                SetStatusInfoText(OgreCADPanelResources.ResourceManager.GetString(InfoTextResourceNames[stateType]));
            }
            else
            {
                SetStatusInfoText("");
            }
        }

        /// <summary>
        /// FilterIndex is one-based, so the third entry of the SaveImageExtensions filter is
        /// preselected. RestoreDirectory puts the process's current directory back after the
        /// dialog. On cancel nothing is saved.
        /// </summary>
        private void SaveImage()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog
                                                 {
                                                     Filter = OgreCADPanelResources.SaveImageExtensions,
                                                     Title = OgreCADPanelResources.SaveImageTitle,
                                                     FilterIndex = 3,
                                                     RestoreDirectory = true
                                                 };

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The presenter renders the image from the render panel's window to the chosen
                // path.
                Presenter.SaveImage(ogreViewContentPanel.Handle, saveFileDialog1.FileName);
            }
        }
        #endregion

        /// <summary>
        /// The render panel is built in code, and never in design mode, so the designer never
        /// creates the render window. Its layout resources are still read under the name
        /// "ogreViewContentPanel".
        /// </summary>
        private void InitializeOgreViewContentPanel()
        {
            if (!OperationInfoBase.IsInDesignMode)
            {
                ComponentResourceManager resources = new ComponentResourceManager(typeof(OgreCADPanel));

                ogreViewContentPanel = new OgreViewContentPanel
                {
                    BorderStyle = BorderStyle.Fixed3D
                };
                resources.ApplyResources(ogreViewContentPanel, "ogreViewContentPanel");
                ogreViewContentPanel.MinimumSize = new Size(10, 10);
                ogreViewContentPanel.Name = "ogreViewContentPanel";
                // The presenter is attached later, by the Presenter setter in the constructor.
                ogreViewContentPanel.Presenter = null;
                ogreViewContentPanel.ReturnFocusEnabled = true;
                helpProvider1.SetShowHelp(ogreViewContentPanel, true);
                // The panel fills the area left over by the toolbar dock areas and the status bar.
                ogreViewContentPanel.Dock = DockStyle.Fill;
                Controls.Add(ogreViewContentPanel);
            }
        }

        /// <summary>
        /// Enter submits the typed command to the presenter, unless the box is empty, and returns
        /// focus to the render panel in both cases. The text is not cleared here.
        /// </summary>
        private void txtKeyboardCommand_KeyDown(object sender, KeyEventArgs e)
        {
            // check for "Enter" - then process command
            if (e.KeyCode == Keys.Enter)
            {
                if (!String.IsNullOrEmpty(txtKeyboardCommand.Text))
                {
                    Presenter.ProcessCommandoString(txtKeyboardCommand.Text);
                }

                ogreViewContentPanel.Focus();
            }
        }

        /// <summary>
        /// The help button puts the toolbar into help mode. The next tool click is handled by the
        /// help branch of ToolClick, and the status bar shows the help-mode text meanwhile.
        /// </summary>
        private void ultraStatusBar1_ButtonClick(object sender, Infragistics.Win.UltraWinStatusBar.PanelEventArgs e)
        {
            if (e.Panel.Key == "helpButton")
            {
                ogreToolbarsManager.Cursor = Cursors.Help;
                SetHelpAndInfoText(OgreCADPresenter.HelpTextStateType.HelpStart);
            }
        }

        /// <summary>
        /// Hides or shows the whole toolbar manager and the status bar together.
        /// </summary>
        public void HideAllBars(bool hide)
        {
            ogreToolbarsManager.Visible = !hide;
            statusBar.Visible = !hide;
        }

        protected ProjectVersion CurrentProjectVersion
        {
            // Resolved from the service locator on every access, so the project version that is
            // current at the time of the call is used.
            get { return ServiceLocator.Container.Resolve<ProjectManager>().CurrentProjectVersion; }
        }

        protected UserSettings UserSettings
        {
            // Also resolved on each access. Init reads from it and DeInit writes and saves through
            // it.
            get { return ServiceLocator.Container.Resolve<UserSettings>(); }
        }

        protected Building SelectedBuilding { get; set; }

    }
}
