/*
 * Runs the application's main MDI window: it loads the visual style, builds the toolbars and dock
 * panes, creates an MdiParentViewPresenter over services from ServiceLocator, and then wires the
 * most-recently-used list and the plugin-module components. The constructor's order matters: the
 * style loads before InitializeComponent, the presenter is created and Init is called before the
 * MRU list, license details and plugin components are set up, and those plugin components are only
 * initialized later, in OnLoad. Toolbar and navigation state is recomputed from the presenter's
 * flags (ProjectIsActive, CalculationsAreRunning, activity allowances) and the undo/redo area.
 * Child windows are looked up by their UserControlInformation.Id, so an already open view is
 * reused instead of opened twice.
 */
namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Infragistics.Win;

    using Infragistics.Win.AppStyling;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinToolbars;

    using Microsoft.VisualBasic.ApplicationServices;

    using NuoGui.DomainModel.Library.UndoRedo;
    using NuoGui.Presenters.Gui.MdiParentView;
    using NuoGui.Presenters.GuiComponents.MainView;
    using NuoGui.Presenters.Library;
    using NuoGui.Presenters.Library.BaseClasses;
    using NuoGui.Views.Gui.ActivationView;
    using NuoGui.Views.Gui.MdiChildView;
    using NuoGui.Views.GuiComponents.CentralLibraryView;
    using NuoGui.Views.GuiComponents.MainView;
    using NuoGui.Views.Library;
    using NuoGui.Views.Library.Diagnostics;
    using NuoGui.Views.Library.SaveReminder;
    using NuoGui.Views.Library.UndoRedo;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Presenters;
    using Gardavik.Elements.Views.Forms;
    using Gardavik.Elements.Views.Plugin;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
    using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.Presenters.Gui.ActivationView;
    using Gardavik.NuoGui.Presenters.Library.Navigation;
    using Gardavik.NuoGui.Presenters.GuiComponents.VariantsView;
    using Gardavik.NuoGui.Views.GuiComponents.VariantsView;

    public partial class MdiParentForm : Form, IMdiParentView, IViewBase, IMessageFilter
    {
        /// <summary>
        /// Key of the process-steps pane in dockManagerMain.ControlPanes; ShowProcessSteps looks
        /// the pane up by this exact string.
        /// </summary>
        private const string ProcessStepsKey = "Process steps";

        /// <summary>
        /// Key of the error-list pane; ShowView, FocusView and ShowErrors all index ControlPanes
        /// with it, so it must match the pane's key.
        /// </summary>
        private const string ErrorListKey = "Error list";

        /// <summary>
        /// Set in the constructor only outside design mode, so it is null in the designer; OnLoad
        /// therefore reaches it through the null-conditional operator.
        /// </summary>
        private readonly ModuleDialogView _moduleDialogView;

        /// <summary>
        /// Hosts the child forms in tabMdi; created after HandleStartPage and null in design mode.
        /// </summary>
        private readonly ChildContainerComponent _childContainerComponent;

        private string _title;

        /// <summary>
        /// Looked up from tlbrsmngrMain by the keys "Undo" and "Redo"; the explicit casts throw if
        /// either tool is not a PopupToolBase. UpdateUndoRedoControls toggles their Enabled state.
        /// </summary>
        private readonly PopupToolBase _undoTool;
        private readonly PopupToolBase _redoTool;

        /// <summary>
        /// Receives tlbrsmngrMain when created; like the other plugin components it stays null in
        /// design mode.
        /// </summary>
        private readonly ModuleToolsComponent _moduleToolsComponent;

        private NavigationBarUserControl UctrlNavigationBar;
        private UltraDockManager dockManagerMain;
        private UnpinnedTabArea _StartFormUnpinnedTabAreaLeft;
        private UnpinnedTabArea _StartFormUnpinnedTabAreaRight;
        private UnpinnedTabArea _StartFormUnpinnedTabAreaTop;
        private UnpinnedTabArea _StartFormUnpinnedTabAreaBottom;
        private AutoHideControl _StartFormAutoHideControl;
        private UltraToolbarsDockArea _StartForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager tlbrsmngrMain;
        private UltraToolbarsDockArea _StartForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _StartForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _StartForm_Toolbars_Dock_Area_Bottom;
        private ImageList imageListToolbarsSmall;
        private UltraTabbedMdiManager tabMdi;
        private WindowDockingArea windowDockingArea2;
        private UndoRedoListUserControl UctrlRedoList;
        private UndoRedoListUserControl UctrlUndoList;
        private ErrorsLogControl errorsLogControl1;
        private DockableWindow dockableWindow4;
        private WindowDockingArea windowDockingArea6;
        private WindowDockingArea windowDockingArea7;
        private WindowDockingArea windowDockingArea4;
        private Timer tmrProgressBar;
        private ImageList imageListToolbarsLarge;
        private DockableWindow dockableWindow3;
        private VariantActivationUserControl variantActivationUserControl;

        /// <summary>
        /// These properties resolve from the container on every access and never cache the
        /// instance.
        /// </summary>
        private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();

        private EventAggregator EventAggregator => ServiceLocator.Container.Resolve<EventAggregator>();

        /// <summary>
        /// Typed view of ViewPresenter; the getter's cast fails if anything other than an
        /// MdiParentViewPresenter was assigned.
        /// </summary>
        private MdiParentViewPresenter Presenter
        {
            get => (MdiParentViewPresenter)ViewPresenter;
            set => ViewPresenter = value;
        }

        /// <summary>
        /// Seeded from UserSettings.MruFiles in the constructor; MruProjectsFilesChanged writes
        /// changes back to the settings.
        /// </summary>
        public MruFiles MruProjects { get; }

        /// <summary>
        /// The controller is kept so that CloseSplashScreen can reach its splash screen later.
        /// </summary>
        public MdiParentForm(WindowsFormsApplicationBase singleInstanceController)
        {
            // Runs before InitializeComponent, so the style file is loaded before any control on
            // this form is created.
            LoadGardavikElementsStyle();
            WindowsFormsApplicationBase = singleInstanceController;

            InitializeComponent();

            // In the designer the constructor stops here, leaving the readonly fields null and
            // creating no presenter.
            if (OperationInfoBase.IsInDesignMode)
            {
                return;
            }

            _undoTool = (PopupToolBase)tlbrsmngrMain.Tools["Undo"];
            _redoTool = (PopupToolBase)tlbrsmngrMain.Tools["Redo"];

            // Registers this form as an application-wide message filter. Every message in the
            // application's loop then passes through this form. It forwards the wheel through user32, which
            // only Windows has; Mono gives the wheel to the window under the pointer itself (through the
            // filter, its first wheel message ended the program).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Application.AddMessageFilter(this);
            }

            // Only the "nl" GUI culture replaces the toolbar and dock-manager built-in strings;
            // every other culture keeps the library defaults.
            if (UserSettings.GuiCulture == "nl")
            {
                Infragistics.Win.UltraWinToolbars.Resources.Customizer.SetCustomizedString("MdiCommandCloseWindows", "S&luit vensters");

                var resourceCustomizer = Infragistics.Win.UltraWinDock.Resources.Customizer;

                resourceCustomizer.SetCustomizedString("ContextMenuAutoHide", "&Automatisch verbergen");
                resourceCustomizer.SetCustomizedString("ContextMenuDockable", "&Koppelen");
                resourceCustomizer.SetCustomizedString("ContextMenuFloating", "&Zweven");
                resourceCustomizer.SetCustomizedString("ContextMenuHide", "&Verbergen");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipClose", "Sluiten");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipMaximize", "Maximaliseren");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipMinimize", "Minimaliseren");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipPin", "Koppelen");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipRestoreDown", "Herstellen");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipRestoreUp", "Herstellen");
                resourceCustomizer.SetCustomizedString("PaneButtonToolTipUnpin", "Automatisch verbergen");
            }

            tlbrsmngrMain.Tools["CalculationControlPanel"].SharedProps.Visible = true;

            // Starts with an empty title; the Title setter decides how that is shown.
            Title = string.Empty;

            // Added to the components container so it is disposed together with that container.
            SaveReminderDialogView = new SaveReminderDialogView(this);
            components.Add((SaveReminderDialogView)SaveReminderDialogView);

            var userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            var modelManager = ServiceLocator.Container.Resolve<IModelManager>();
            var calculationHandler = ServiceLocator.Container.Resolve<ModuleCalculationHandler>();
            var idpLicenseServer = ServiceLocator.Container.Resolve<IIdpLicenseServer>();

            // The presenter gets this form as its view together with the services resolved above;
            // Init must run before any other presenter call in this constructor.
            Presenter = new MdiParentViewPresenter(
                this,
                ApplicationSettings,
                userSettings,
                EventAggregator,
                ServiceLocator.Container.Resolve<UserLoggingAppender>(),
                undoRedoArea,
                modelManager,
                calculationHandler,
                ProjectManager,
                ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(),
                LicenseProvider,
                idpLicenseServer);

            Presenter.Init();

            // The MRU toolbar list is filled right away from the saved settings.
            MruProjects = new MruFiles(UserSettings.MruFiles);
            UpdateMru();

            // Created here but initialized only in OnLoad.
            _moduleToolsComponent = CreatePluginModuleToolsView(tlbrsmngrMain);
            _moduleDialogView = CreatePluginModuleDialogView(this);

            Presenter.CheckActivityAllowance(ProjectActivity.Calculate, true);

            // Copies the license client details into the user settings.
            UserSettings.ClientNumber = LicenseProvider.ClientNumber;
            UserSettings.ClientEmail = LicenseProvider.ClientEmail;

            ProcessStepsClosed = true;

            SetDockableWindowTexts();

            HandleStartPage();

            // Created after HandleStartPage, with tabMdi as the tabbed MDI manager.
            _childContainerComponent = CreatePluginModuleChildContainer(tabMdi);

            // Sets the initial enabled state of the toolbar tools; see UpdateControls.
            UpdateControls();

            SubscribeToExternalEvents();

            tlbrsmngrMain.ShowQuickCustomizeButton = false;
        }

        /// <summary>
        /// CheckForProjectRestore may return a different path; a null or empty result means nothing
        /// is opened. While the project opens, the form is kept TopMost and a wait cursor and
        /// activity indicator are shown.
        /// </summary>
        public void OpenProject(string project)
        {
            project = Presenter.CheckForProjectRestore(project);

            if (!string.IsNullOrEmpty(project))
            {
                TopMost = true;

                using (Cursors.WaitCursor.AsCurrent())
                using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectOpensFormat, null))
                {
                    Presenter.Open(project);
                }

                TopMost = false;
            }
        }

        /// <summary>
        /// After the base load, an optional version check runs synchronously; a null result from
        /// CheckForLatestVersion counts as "no new version", so the dialog appears only on true.
        /// The plugin components are initialized last, once the form is loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (UserSettings.CheckVersion)
            {
                bool? newVersionAvailable = CheckVersionBox.CheckForLatestVersion(out _);
                if (newVersionAvailable ?? false)
                {
                    using (var checkVersionBox = new CheckVersionBox(true))
                    {
                        checkVersionBox.ShowDialog(this);
                    }
                }
            }

            _moduleDialogView?.Initialize();
            _childContainerComponent?.Initialize();
            _moduleToolsComponent?.Initialize();
        }

        /// <summary>
        /// Closes the splash screen first so the disclaimer dialog is not hidden behind it, then
        /// returns at once when the presenter reports DisclaimerType.None.
        /// </summary>
        public void ShowDisclaimerLicenseForm()
        {
            CloseSplashScreen();

            DisclaimerType disclaimerType = Presenter.DisclaimerType;

            if (disclaimerType == DisclaimerType.None)
            {
                return;
            }

            LaunchActivationType launchActivation;
            using (var disclaimer = new LicenseDisclaimerForm())
            {
                disclaimer.Disclaimer = disclaimerType;
                disclaimer.ShowDialog(this);
                launchActivation = disclaimer.LaunchActivation;
            }

            // The user's choice in the disclaimer decides the next step; LaunchActivation may come
            // back here.
            LaunchActivation(launchActivation);
        }

        /// <summary>
        /// Activation and disclaimer call each other in a loop. Example: OldStyleActivation runs
        /// ForceOldStyleLoginActivation with ShowActivationForm as its callback; on true it goes on
        /// to NewStyleActivation, which forces the IDP login and shows the disclaimer again, and on
        /// false the disclaimer is shown again directly. The loop ends only when DisclaimerType
        /// becomes None or the user picks NoActivation. Any other enum value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void LaunchActivation(LaunchActivationType launchActivation)
        {
            switch (launchActivation)
            {
                case LaunchActivationType.OldStyleActivation:
                    if (LicenseProvider.LicenseLoader.ForceOldStyleLoginActivation(ShowActivationForm))
                    {
                        LaunchActivation(LaunchActivationType.NewStyleActivation);
                    }
                    else
                    {
                        ShowDisclaimerLicenseForm();
                    }

                    break;
                case LaunchActivationType.NewStyleActivation:
                    LicenseProvider.LicenseLoader.ForceIdpLogin();
                    ShowDisclaimerLicenseForm();
                    break;
                case LaunchActivationType.NoActivation:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Passed as the callback to ForceOldStyleLoginActivation; it returns true only when the
        /// modal activation form ends with DialogResult.Yes.
        /// </summary>
        private bool ShowActivationForm()
        {
            using (var license = new ModulesActivationForm())
            {
                return license.ShowDialog(this) == DialogResult.Yes;
            }
        }

        private void DeactivateLicenses()
        {
            Presenter.DeactivateLicenses();
        }

        /// <summary>
        /// All three Create helpers follow the same rule: null in design mode, otherwise a new
        /// component that is also registered in the components container.
        /// </summary>
        private ChildContainerComponent CreatePluginModuleChildContainer(UltraTabbedMdiManager tabbedMdiManager)
        {
            ChildContainerComponent childContainerComponent = null;
            if (!OperationInfoBase.IsInDesignMode)
            {
                childContainerComponent = new ChildContainerComponent(this, tabbedMdiManager);
                components.Add(childContainerComponent);
            }

            return childContainerComponent;
        }

        private ModuleToolsComponent CreatePluginModuleToolsView(UltraToolbarsManager toolbarsManager)
        {
            ModuleToolsComponent moduleToolsComponent = null;
            if (!OperationInfoBase.IsInDesignMode)
            {
                moduleToolsComponent = new ModuleToolsComponent(toolbarsManager);
                components.Add(moduleToolsComponent);
            }

            return moduleToolsComponent;
        }

        private ModuleDialogView CreatePluginModuleDialogView(IWin32Window owner)
        {
            ModuleDialogView moduleDialogView = null;
            if (!OperationInfoBase.IsInDesignMode)
            {
                moduleDialogView = new ModuleDialogView(owner);
                components.Add(moduleDialogView);
            }

            return moduleDialogView;
        }

        private WindowsFormsApplicationBase WindowsFormsApplicationBase { get; }

        /// <summary>
        /// WindowsFormsApplicationBase shows its splash screen on a separate thread, so Close and
        /// Dispose are marshalled to that form's thread with Invoke. Nothing happens if there is no
        /// controller, no splash screen, or it is already disposed.
        /// </summary>
        private void CloseSplashScreen()
        {
            Form splashScreen = WindowsFormsApplicationBase?.SplashScreen;

            if (splashScreen != null && !splashScreen.IsDisposed)
            {
                splashScreen.Invoke(new MethodInvoker(() =>
                {
                    splashScreen.Close();
                    splashScreen.Dispose();
                }));
            }
        }

        /// <summary>
        /// Captions are set only when a control is actually hosted in a DockableWindow; the
        /// messages pane also gets its tab text.
        /// </summary>
        private void SetDockableWindowTexts()
        {
            if (UctrlNavigationBar.Parent is DockableWindow dockWindowNavigation)
            {
                dockWindowNavigation.Pane.Text = MdiParentFormResources.Navigation;
            }

            if (errorsLogControl1.Parent is DockableWindow dockWindowMessages)
            {
                dockWindowMessages.Pane.Text = MdiParentFormResources.Messages;
                dockWindowMessages.Pane.TextTab = MdiParentFormResources.Messages;
            }
        }

        private void UndoRedoManagerHistoryChanged(object sender, EventArgs e)
        {
            UpdateUndoRedoControls();
        }

        /// <summary>
        /// Saves the changed list to the user settings immediately, then rebuilds the toolbar MRU
        /// list.
        /// </summary>
        private void MruProjectsFilesChanged(object sender, EventArgs e)
        {
            UserSettings.MruFiles = MruProjects.GetFileStringCollection();
            UserSettings.Save();

            UpdateMru();
        }

        private void UndoRedoManagerCommandDone(object sender, CommandEventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Opens the file from the event directly, without the restore check and TopMost handling
        /// that OpenProject uses.
        /// </summary>
        private void MdiParentFormOpenProject(object sender, ProjectEventHandlerArgs e)
        {
            using (Cursors.WaitCursor.AsCurrent())
            using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectOpensFormat, null))
            {
                Presenter.Open(e.File);
            }
        }

        /// <summary>
        /// The configured style file name is turned into an absolute path; if no file exists there,
        /// the default look is kept.
        /// </summary>
        private void LoadGardavikElementsStyle()
        {
            string fileName = ApplicationSettings.ApplicationStyleFileName;
            fileName = OperationInfoBase.GetAbsolutePath(fileName);

            if (File.Exists(fileName))
            {
                StyleManager.Load(fileName);
            }
        }

        /// <summary>
        /// Runs UpdateControlsCore through BeginInvokeSafely instead of inline; the constructor and
        /// the undo/redo CommandDone handler both come through here.
        /// </summary>
        public void UpdateControls()
        {
            this.BeginInvokeSafely(_ => UpdateControlsCore());
        }

        /// <summary>
        /// Tool states follow three inputs: the activity allowances, whether a project is active,
        /// and whether calculations are running. Example: with a project active and calculations
        /// running, Save is disabled even when saving is allowed, while CalculationControlPanel
        /// stays enabled because it depends only on projectIsActive. "Show central library" is
        /// always enabled, and Export_Gardavik_Viewer is always hidden and disabled. The
        /// navigation-bar groups receive the same projectIsActive &amp;&amp;
        /// !calculationsAreRunning flag through the event aggregator.
        /// </summary>
        private void UpdateControlsCore()
        {
            UpdateUndoRedoControls();

            bool allowNew = Presenter.CheckActivityAllowance(ProjectActivity.CreateNewProject, false);
            bool allowOpen = Presenter.CheckActivityAllowance(ProjectActivity.OpenProject, false);
            bool allowSave = Presenter.CheckActivityAllowance(ProjectActivity.SaveProject, false);

            bool projectIsActive = Presenter.ProjectIsActive;
            bool calculationsAreRunning = Presenter.CalculationsAreRunning;

            tlbrsmngrMain.Tools["New project"].SharedProps.Enabled = allowNew && !calculationsAreRunning;
            tlbrsmngrMain.Tools["New empty project"].SharedProps.Enabled = allowNew && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Open project"].SharedProps.Enabled = allowOpen && !calculationsAreRunning;

            tlbrsmngrMain.Tools["Show central library"].SharedProps.Enabled = true;

            tlbrsmngrMain.Tools["House wizard"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Utility wizard"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Plaats2DOnderlegger"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["CADImportWizard"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Import_3D_Sketchup"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["IFCImportWizard"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Export_3D_CAD"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Export_3D_Sketchup"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Export_Gardavik_Viewer"].SharedProps.Visible = false;
            tlbrsmngrMain.Tools["Export_Gardavik_Viewer"].SharedProps.Enabled = false;

            tlbrsmngrMain.Tools["Close"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;

            tlbrsmngrMain.Tools["Save"].SharedProps.Enabled = allowSave && projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["Save As..."].SharedProps.Enabled = allowSave && projectIsActive && !calculationsAreRunning;

            tlbrsmngrMain.Tools["Copy to project"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;

            tlbrsmngrMain.Tools["Send_Project"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;

            tlbrsmngrMain.Tools["CalculationControlPanel"].SharedProps.Enabled = projectIsActive;
            tlbrsmngrMain.Tools["ControlContainerToolVariants"].Control.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["ManageVariants"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;
            tlbrsmngrMain.Tools["MRUList"].SharedProps.Enabled = !calculationsAreRunning;
            tlbrsmngrMain.Tools["Show start page"].SharedProps.Enabled = !calculationsAreRunning;

            tlbrsmngrMain.Tools["GeometrySupportPanes"].SharedProps.Enabled = projectIsActive && !calculationsAreRunning;

            EventAggregator.GetEvent<EnabledNavigationBarGroupsEvent>().Publish(projectIsActive && !calculationsAreRunning);
        }

        /// <summary>
        /// Only the errors-log view is handled; any other view passed in is ignored.
        /// </summary>
        public void ShowView(IView view)
        {
            if (view == ErrorsLogView)
            {
                this.BeginInvokeSafely(f =>
                {
                    DockableControlPane pane = dockManagerMain.ControlPanes[ErrorListKey];
                    pane.Show();

                    // In case we are in "flyout" mode, then also simulate a brief
                    // flyin/flyout, in order to show the errors log pane.
                    if (!pane.Pinned && !pane.IsFlyoutPaneDisplayed)
                    {
                        pane.Flyout(true, false);
                    }
                });
            }
        }

        /// <summary>
        /// Like ShowView, but it also activates the error-list pane so it takes focus; other views
        /// are ignored.
        /// </summary>
        public void FocusView(IView view)
        {
            if (view == ErrorsLogView)
            {
                this.BeginInvokeSafely(f =>
                {
                    DockableControlPane pane = dockManagerMain.ControlPanes[ErrorListKey];
                    pane.Show();
                    pane.Activate();
                });
            }
        }

        /// <summary>
        /// Refreshes both history lists, then enables each tool only when a project is active, no
        /// calculation runs and the undo area reports something to undo or redo.
        /// </summary>
        private void UpdateUndoRedoControls()
        {
            UctrlUndoList.Commands = UndoRedoArea.GetUndoCommands();
            UctrlRedoList.Commands = UndoRedoArea.GetRedoCommands();

            bool projectIsActive = Presenter.ProjectIsActive;
            bool calculationsAreRunning = Presenter.CalculationsAreRunning;

            _undoTool.SharedProps.Enabled = projectIsActive && !calculationsAreRunning && UndoRedoArea.CanUndo;
            _redoTool.SharedProps.Enabled = projectIsActive && !calculationsAreRunning && UndoRedoArea.CanRedo;
        }

        /// <summary>
        /// Brings back the process-steps and error-list panes by their keys.
        /// </summary>
        private void ShowHiddenPanes()
        {
            ShowProcessSteps();
            ShowErrors();
        }

        private void ShowErrors()
        {
            dockManagerMain.ControlPanes[ErrorListKey].Show();
        }

        private void ShowProcessSteps()
        {
            dockManagerMain.ControlPanes[ProcessStepsKey].Show();
        }

        public event EventHandler RequestShowGeometrySupportView;

        private void OnRequestShowGeometrySupportView()
        {
            RequestShowGeometrySupportView?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<NavigationItemEventArgs> RequestActivateNavigationBarItem;

        /// <summary>
        /// The caller ends the indicator by disposing the returned object, as the using blocks in
        /// this form do.
        /// </summary>
        public virtual IDisposable GetActivityIndicator(string text)
        {
            return ActivityIndicatorHelper.Show(text, null);
        }

        private void OnRequestActivateNavigationBarItem(string key)
        {
            RequestActivateNavigationBarItem?.Invoke(this, new NavigationItemEventArgs(key));
        }

        /// <summary>
        /// Opens or reuses the child form with id "CentralLibrary". If it hosts a
        /// CentralLibraryUserControl but ProjectManager has no central library, the form is closed
        /// again.
        /// </summary>
        private void ShowCentralLibraryCopy()
        {
            MdiChildForm mdiChildForm = ShowForm(new UserControlInformation("CentralLibrary"));

            if (mdiChildForm?.UserControl is CentralLibraryUserControl)
            {
                // The central library could not be retrieved and could not open.
                if (ProjectManager.CentralLibrary == null)
                {
                    mdiChildForm.Close();
                }
            }
        }

        /// <summary>
        /// True when any MDI child has the id "CentralLibrary".
        /// </summary>
        private bool CentralLibraryCopyIsOpened()
        {
            return FindForm("CentralLibrary") != null;
        }

        /// <summary>
        /// Builds a splash form labelled with the version from ApplicationSettings and shows it
        /// modally with a fixed tool-window border.
        /// </summary>
        private static void ShowSplashScreen()
        {
            var splashScreen = new SplashScreen
            {
                VersionText = ApplicationSettings.AppVersion,
                FormBorderStyle = FormBorderStyle.FixedToolWindow
            };

            splashScreen.ShowDialog();
            splashScreen.Refresh();
            splashScreen.Focus();
        }

        /// <summary>
        /// Both help methods open a URL from the form resources as a help topic.
        /// </summary>
        private void ShowHelp()
        {
            Help.ShowHelp(this, MdiParentFormResources.HelpUrl, HelpNavigator.Topic);
        }

        private void ShowChangeLog()
        {
            Help.ShowHelp(this, MdiParentFormResources.ReleaseNotesUrl, HelpNavigator.Topic);
        }

        /// <summary>
        /// Rebuilds the MRU list from scratch each time. The full path is the item key and the file
        /// name is the display text. Example: "C:\Projects\a.prj" is listed as "a.prj".
        /// </summary>
        private void UpdateMru()
        {
            ListToolItemsCollection mru = ((ListTool)tlbrsmngrMain.Tools["MRUList"]).ListToolItems;

            mru.Clear();

            foreach (string file in MruProjects.GetFileList())
            {
                mru.Add(file, Path.GetFileName(file));
            }
        }

        /// <summary>
        /// An unpinned pane that is flown out is flown back in when it loses activation, unless its
        /// control is still the form's active control.
        /// </summary>
        private void DockManagerMainOnPaneDeactivate(object sender, ControlPaneEventArgs e)
        {
            // In case a pane is in the flyout mode, then flyin that pane
            // when it gets deactivated.
            if (e.Pane.IsFlyoutPaneDisplayed && e.Pane.Control != ActiveControl)
            {
                dockManagerMain.FlyIn();
            }
        }

        /// <summary>
        /// Public entry point that opens or activates a form and discards the returned form.
        /// </summary>
        public void HandleShowForm(UserControlInformation item)
        {
            ShowForm(item);
        }

        /// <summary>
        /// Both usings hold while the form is found or created. An existing form with the same Id
        /// is activated only if it is not already the active tab. Otherwise the current tab is
        /// closed first, unless the item asks for a new tab or Ctrl is held. A form disposed during
        /// construction is not shown, and a construction failure disposes the form and rethrows.
        /// Finally the requested library item, if any, is selected in the form's user control.
        /// </summary>
        private MdiChildForm ShowForm(UserControlInformation item)
        {
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            using (Cursors.WaitCursor.AsCurrent())
            {
                DomainObject findThis = item.CurrentLibraryItem;

                MdiChildForm mdiChildForm = FindForm(item.Id);

                if (mdiChildForm != null)
                {
                    if (tabMdi.ActiveTab.Form != mdiChildForm)
                    {
                        mdiChildForm.Activate();
                    }
                }
                else
                {
                    // if item should not be currentTab, close the current tab before opening new.
                    if (!item.UserControlInNewTab && ModifierKeys != Keys.Control)
                    {
                        tabMdi.ActiveTab?.Form.Close();
                    }

                    try
                    {
                        mdiChildForm = new MdiChildForm(this, item);

                        if (!mdiChildForm.IsDisposed)
                        {
                            mdiChildForm.Show();
                        }
                    }
                    catch (Exception)
                    {
                        mdiChildForm?.Dispose();
                        throw;
                    }
                }

                if (findThis != null)
                {
                    SetCurrentItem(mdiChildForm.UserControl, findThis);
                }

                return mdiChildForm;
            }
        }

        /// <summary>
        /// Compares ids with ordinal string equality and returns the first matching MDI child, or
        /// null when none matches.
        /// </summary>
        private MdiChildForm FindForm(string id)
        {
            return MdiChildren.OfType<MdiChildForm>().FirstOrDefault(childForm => id == childForm.UserControlInformation.Id);
        }
    }
}
