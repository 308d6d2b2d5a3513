/*
 * Runs the main MDI window as a presenter: it opens, creates, saves, reopens and closes projects,
 * starts the geometry wizards and the import and export flows, and reacts to licence, calculation,
 * variant and error-log events. Most flows follow one path: a licence check through
 * CheckActivityAllowance, then closing any previous project through CloseProject, then a call into
 * IModelManager, then the side config file (ReadProjectConfig or WriteProjectConfig), then binding
 * the view and refreshing the title. The Project property, CurrentFileName and the three
 * project-licence fields are shared state. CloseProjectInternal resets all of them together, and
 * CreateProject and OpenProject fill them again. Init must run before any event arrives, because
 * it builds the errors-log and save-reminder presenters that the handlers use. DeInit disposes the
 * presenter, which silently closes the open project and detaches every subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinEditors;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.ExportAutoCad;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Gui.ActivationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.AddLayerObject;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.Image3DList;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.OgreCadDialogs.Image3DList;
using Gardavik.NuoGui.Wizards.CADImport;
using Gardavik.NuoGui.Wizards.House;
using Gardavik.NuoGui.Wizards.IFCImport;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.Utility;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using LicenseProvider = Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider;
using LicenseTypeException = Gardavik.NuoGui.DomainModel.Interfaces.LicenseTypeException;
using ProjectActivity = Gardavik.NuoGui.DomainModel.Interfaces.ProjectActivity;
using INewProjectData = Gardavik.NuoGui.DomainModel.Interfaces.INewProjectData;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView
{
    /// <summary>
    /// Class responsible for manipulating mdi parent view.
    /// </summary>
    public partial class MdiParentViewPresenter : PresenterBase, IDisposable
    {
        #region Static Members

        /// <summary>
        /// Shared by the static DeleteFile as well as the instance code; the NotifyUser and
        /// NotifyUserFormat calls pair a failure with an ErrorKey and the affected file.
        /// </summary>
        static readonly ILog Logger = LogManager.GetLogger(typeof(MdiParentViewPresenter));

        #endregion

        #region Fields

        private readonly IMdiParentView _view;

        private readonly ApplicationSettings _applicationSettings;
        private readonly UserSettings _userSettings;
        private readonly EventAggregator _eventAggregator;
        private readonly UserLoggingAppender _userLoggingAppender;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly IModelManager _modelManager;
        private readonly ModuleCalculationHandler _moduleCalculationHandler;
        private readonly IIdpLicenseServer _idpLicenseServer;

        /// <summary>
        /// Null before any project exists, and an empty string for a project that was created but
        /// never saved or after a close. Save sends both cases to SaveAs, while ReopenProject does
        /// nothing on null but asks for a file name on an empty string.
        /// </summary>
        private string _currentFileName;
        /// <summary>
        /// Created in Init and never replaced. The subscribe and unsubscribe methods attach to its
        /// ErrorLogAdded event, so Init has to create it before it subscribes.
        /// </summary>
        private ErrorsLogPresenter _errorsLogPresenter;

        /// <summary>
        /// These element names are used both by ReadProjectConfig and by WriteProjectConfig, so a
        /// config file written on save can be read back on open.
        /// </summary>
        private const string KpiDashboardXmlElementName = "kpidashboard";
        private const string LastSelectedLayoutXmlElementName = "lastselectedlayout";
        // ReSharper disable once InconsistentNaming
        private const string ViewDetailXmlElementName = "viewDetail";
        /// <summary>
        /// Created in Init. Its TimerActionIsPostponed flag is switched by calculation events and
        /// by the postponed-timer event, and its SaveProjectRequest event saves under
        /// CurrentFileName.
        /// </summary>
        private SaveReminderDialogViewPresenter _saveReminderDialogViewPresenter;

        private Project _project;
        /// <summary>
        /// Set once by Dispose(bool). Init checks it and refuses to run again after DeInit.
        /// </summary>
        private bool _disposed;

        #endregion

        #region Properties

        /// <summary>
        /// Gets if a project is active.
        /// </summary>
        public virtual bool ProjectIsActive => Project != null;

        /// <summary>
        /// Gets whether the active project has changes
        /// </summary>
        internal virtual bool ProjectHasChanges => Project != null && _modelManager.ProjectHasChanges;

        /// <summary>
        /// Gets or sets the current file name.
        /// </summary>
        public string CurrentFileName
        {
            get { return _currentFileName; }
            // Every assignment through this setter makes the view refresh its title.
            // CloseProjectInternal writes the backing field directly and calls UpdateViewTitle
            // itself instead.
            private set
            {
                _currentFileName = value;
                _view.UpdateTitle();
            }
        }

        private Project Project
        {
            get { return _project; }
            // Moves the ModelChanged subscription from the old project to the new one, so only the
            // active project can trigger title updates. Assigning null leaves nothing subscribed.
            set
            {
                if (_project != null)
                {
                    _project.ModelChanged -= SettingsModelChanged;
                }

                _project = value;

                if (_project != null)
                {
                    _project.ModelChanged += SettingsModelChanged;
                }
            }
        }

        private void SettingsModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Only a change to the project's Name changes the window title; every other model
            // change is ignored here.
            if (e.PropertyName == "Name")
            {
                UpdateViewTitle();
            }
        }

        /// <summary>
        /// Gets the <see cref="ActivationView.DisclaimerType"/> that should be shown to the user.
        /// </summary>
        public DisclaimerType DisclaimerType
        {
            get
            {
                // Checks are ordered. A Demo licence wins over everything else, then any trial
                // module gives Trial, and only then do Educational and Check map to their own
                // disclaimer. For example, an Educational licence with one trial module yields
                // Trial rather than Educational.
                DisclaimerType disclaimerType;

                if (LicenseProvider.LicenseType == LicenseType.Demo)
                {
                    disclaimerType = DisclaimerType.Demo;
                }
                else if (LicenseProvider.TrialModules.Any())
                {
                    disclaimerType = DisclaimerType.Trial;
                }
                else
                {
                    switch (LicenseProvider.LicenseType)
                    {
                        case LicenseType.Educational:
                            disclaimerType = DisclaimerType.Educational;
                            break;
                        case LicenseType.Check:
                            disclaimerType = DisclaimerType.Check;
                            break;
                        default:
                            disclaimerType = DisclaimerType.None;
                            break;
                    }
                }

                return disclaimerType;
            }
        }

        /// <summary>
        /// Gets whether modules are calculating.
        /// </summary>
        public bool CalculationsAreRunning => _moduleCalculationHandler.IsCalculationRunning();

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MdiParentViewPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="applicationSettings"></param>
        /// <param name="userSettings">The user settings, needed to be able to use just one constructor.</param>
        /// <param name="eventAggregator"></param>
        /// <param name="userLoggingAppender"></param>
        /// <param name="undoRedoArea"></param>
        /// <param name="modelManager"></param>
        /// <param name="moduleCalculationHandler"></param>
        /// <param name="projectManager"></param>
        /// <param name="moduleInfoContainer"></param>
        /// <param name="licenseProvider"></param>
        /// <param name="idpLicenseServer"></param>
        public MdiParentViewPresenter(IMdiParentView view, ApplicationSettings applicationSettings, UserSettings userSettings, 
            EventAggregator eventAggregator, UserLoggingAppender userLoggingAppender, UndoRedoArea undoRedoArea, IModelManager modelManager, 
            ModuleCalculationHandler moduleCalculationHandler, IProjectManager projectManager, PluginModuleInfoContainer moduleInfoContainer, 
            LicenseProvider licenseProvider, IIdpLicenseServer idpLicenseServer)
            : base(view, projectManager, moduleInfoContainer, licenseProvider)
        {
            // The constructor only stores its dependencies. No events are subscribed and no child
            // presenters exist until Init is called.
            _view = view;
            _applicationSettings = applicationSettings;
            _userSettings = userSettings;
            _eventAggregator = eventAggregator;
            _userLoggingAppender = userLoggingAppender;
            _undoRedoArea = undoRedoArea;
            _modelManager = modelManager;
            _moduleCalculationHandler = moduleCalculationHandler;
            _idpLicenseServer = idpLicenseServer;
        }

        #endregion

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Init()
        {
            // Throws ObjectDisposedException if DeInit has already run, so a disposed presenter
            // cannot be brought back to life.
            ValidateNonDisposedState();

            base.Init();

            // The errors-log presenter must exist before SubscribeToExternalEvents runs, because
            // that method attaches ErrorsLogPresenterOnErrorLogAdded to it.
            _errorsLogPresenter = new ErrorsLogPresenter(_view.ErrorsLogView, _userLoggingAppender);
            _errorsLogPresenter.InitView();

            // register to external events
            SubscribeToExternalEvents();

            // The save reminder is built after the subscriptions. Its own SaveProjectRequest
            // handler is attached here, but it is detached in UnsubscribeFromExternalEvents.
            InitSaveReminderDialogViewPresenter();

            // Shows the licence-deactivation command according to the current licence source.
            // CheckActivityAllowance repeats this after the licence form may have changed that
            // source.
            ShowDeactivateLicenses();
        }

        private void ShowDeactivateLicenses()
        {
            // The command is offered only when the licence loader obtained the licence through the
            // IDP path. DeactivateLicenses later logs out of that server.
            var canLogout = LicenseProvider.LicenseLoader.LicenseThroughIdp;
            _view.ShowDeactivateLicenses(canLogout);
        }

        private void InitSaveReminderDialogViewPresenter()
        {
            // Goes through the virtual factory so that a derived presenter can supply its own
            // reminder presenter.
            _saveReminderDialogViewPresenter = CreateSaveReminderDialogViewPresenter();
            _saveReminderDialogViewPresenter.InitView();
            _saveReminderDialogViewPresenter.SaveProjectRequest +=
                SaveReminderDialogViewPresenterOnSaveProjectRequest;
        }

        /// <summary>
        /// Creates the <see cref="SaveReminderDialogViewPresenter"/>.
        /// </summary>
        /// <returns>A <see cref="SaveReminderDialogViewPresenter"/> instance.</returns>
        protected virtual SaveReminderDialogViewPresenter CreateSaveReminderDialogViewPresenter()
        {
            // Protected and virtual so that a subclass can replace the reminder. The default one
            // shares the undo area and user settings with this presenter.
            return new SaveReminderDialogViewPresenter(_view.SaveReminderDialogView, _undoRedoArea, _userSettings);
        }

        /// <summary>
        /// Undo's the Init() that was performed earlier.
        /// </summary>
        public override void DeInit()
        {
            // Dispose runs first, so the open project is closed silently and the external events
            // are detached before the base class undoes its own Init.
            Dispose();
            base.DeInit();
        }

        /// <summary>
        /// Check whether this project activity is allowed. If the license doesn't allow this activity and the 
        /// boolean <paramref name="tryToUpdateLicenses"/> = true, then the license form is shown to update the licenses.
        /// </summary>
        /// <param name="projectActivity">The project activity to check.</param>
        /// <param name="tryToUpdateLicenses">Indicates if an attempt should be made to update the licenses.</param>
        /// <returns>True is allowed, false otherwise.</returns>
        public bool CheckActivityAllowance(ProjectActivity projectActivity, bool tryToUpdateLicenses)
        {
            // The licence provider gives the first answer. Only when the activity is denied and
            // the caller allows an update is the licence form shown and the same activity checked
            // again, so the returned value reflects any licence the user just entered.
            var activityAllowed = LicenseProvider.CheckActivityAllowance(projectActivity);

            if (!activityAllowed && tryToUpdateLicenses)
            {
                _view.ShowDisclaimerLicenseForm();
                activityAllowed = LicenseProvider.CheckActivityAllowance(projectActivity);
                // The licence source may have changed in the form, so the visibility of the
                // deactivate command is refreshed.
                ShowDeactivateLicenses();
            }

            return activityAllowed;
        }

        /// <summary>
        /// Uses a <see cref="FileDialog"/> to ask the user for a file name for the project file to open
        /// and opens the project.
        /// </summary>
        public void Open()
        {
            string filename;

            // A cancelled file dialog does nothing at all; the overload that opens the file is
            // called only when the user picked one.
            if (_view.TryAskForOpenFileName(out filename))
            {
                Open(filename);
            }
        }

        /// <summary>
        /// Opens the specified file.
        /// </summary>
        /// <param name="fileName">The file name of the file to open.</param>
        /// <returns>True if the project is loaded.</returns>
        public bool Open(string fileName)
        {
            // A null name is rejected before any project is closed.
            if (fileName == null) throw new ArgumentNullException("fileName");

            var result = false;
            // Passing false means the previous project is closed with the usual save prompt, and
            // the user can cancel that.
            OpenProject(fileName, false);

            // The result depends on whether any project is active after the attempt, not on how
            // OpenProject ended. When a project is active, the view is re-bound and the default
            // form is opened.
            if (Project != null)
            {
                // Opening the process steps goes together with a bound project;
                // CloseProjectInternal sets this back to true.
                _view.ProcessStepsClosed = false;

                result = true;
                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                {
                    _view.BindProject();
                }
                _view.OpenDefaultForm();
            }

            return result;
        }

        /// <summary>
        /// Saves the project. If the project has not been saved yet, ask for a filename first.
        /// </summary>
        /// <param name="useCompression">Indicates whether data should be serialized and
        /// compressed to attain a smaller project file.</param>
        /// <returns></returns>
        public bool Save(bool useCompression)
        {
            // A file name that is null or empty means the project has never been saved, so SaveAs
            // asks for a name instead.
            if (!string.IsNullOrEmpty(CurrentFileName))
                return SaveProject(useCompression);

            return SaveAs(useCompression);
        }

        /// <summary>
        /// Saves the project, always asking for a filename.
        /// </summary>
        /// <returns></returns>
        /// <param name="useCompression">Indicates whether data should be serialized and
        ///  compressed to attain a smaller project file.</param>
        public bool SaveAs(bool useCompression)
        {
            var result = false;
            // The dialog is seeded with the current name after forcing the project extension. For
            // example, a current name of "plan.vpbim" is offered as "plan.vp".
            var fileName = AssureCorrectFileExtension(CurrentFileName);
            string actualFileName;

            if (_view.TryAskForSaveFileName(fileName, out actualFileName))
            {
                result = SaveProjectAs(actualFileName, useCompression);

                // The stored name changes only after a successful write, so a failed save keeps
                // the previous file name.
                if (result)
                    CurrentFileName = actualFileName;
            }

            return result;
        }

        /// <summary>
        /// Call the Undo method of the undo stack
        /// </summary>
        public void Undo()
        {
            _undoRedoArea.Undo();
        }

        /// <summary>
        /// Call the Undo method of the undo stack  amount of times
        /// </summary>
        public void Undo(int amount)
        {
            // Each step goes through the single-step Undo. An amount of zero or less does nothing.
            for (var i = 0; i < amount; i++)
            {
                Undo();
            }
        }

        /// <summary>
        /// Call the Redo method of the redo stack
        /// </summary>
        public void Redo()
        {
            _undoRedoArea.Redo();
        }

        /// <summary>
        /// Call the Redo method of the redo stack amount of times
        /// </summary>
        public void Redo(int amount)
        {
            // Mirrors Undo(int). Each step calls Redo once, and a non-positive amount does
            // nothing.
            for (var i = 0; i < amount; i++)
            {
                Redo();
            }
        }

        /// <summary>
        /// Shows the start page.
        /// </summary>
        public void ShowStartPage()
        {
            // The start page is shown through the same path as a LaunchNativeItemEvent, by handing
            // a UserControlInformation to the view.
            HandlePerformItemEvent(new UserControlInformation("StartUserControl", MdiParentViewPresenterResources.Start));
        }

        /// <summary>
        /// Shows the wizard for creating the geometry.
        /// </summary>
        public void ShowHouseWizard()
        {
            // The guard is built from the PostponedTimerRequestEvent that OnPostponedTimerEvent
            // listens to. It wraps the whole modal wizard, and child forms are closed before the
            // wizard touches the geometry.
            using (CreatePostponedTimerGuard())
            {
                _view.CloseChildForms();
                // If the project already has rooms, the user may cancel here. In that case nothing
                // is shown and the navigation bar is not changed.
                if (StartUpWizard())
                {
                    using (var form = new GeometryWizardHouseForm(Project.CurrentProjectVersion.Geometry, _view))
                    {
                        new FormWizardFacade(form).ShowDialog();
                    }

                    // After the wizard closes, the "BuildingsRooms" navigation item is both
                    // activated and launched, so the new geometry is shown.
                    ViewRequestActivateNavigationBarItem(this, new NavigationItemEventArgs("BuildingsRooms"));
                }
            }
        }

        /// <summary>
        /// Shows the wizard for creating utility buildings.
        /// </summary>
        public void ShowUtilityWizard()
        {
            // Same flow as ShowHouseWizard, but it runs the utility-building wizard on the same
            // geometry.
            using (CreatePostponedTimerGuard())
            {
                _view.CloseChildForms();
                if (StartUpWizard())
                {
                    using (var form = new GeometryWizardUtilityForm(Project.CurrentProjectVersion.Geometry, _view))
                    {
                        new FormWizardFacade(form).ShowDialog();
                    }

                    ViewRequestActivateNavigationBarItem(this, new NavigationItemEventArgs("BuildingsRooms"));
                }
            }
        }

        private bool StartUpWizard()
        {
            // A project without rooms needs no warning. Only an explicit Cancel in the OK/Cancel
            // box stops the wizard.
            if (!Project.CurrentProjectVersion.Rooms.Any()) return true;

            return MessageBox.Show(_view as Form,
                    MdiParentViewPresenterResources.MdiParentViewPresenter_StartUpWizard_StartWizardMessageText,
                    MdiParentViewPresenterResources.MdiParentViewPresenter_StartUpWizard_StartWizardMessageCaption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.Cancel;
        }

        private bool AskUserClearGeometry()
        {
            // With no rooms the method returns true without asking.
            if (Project.CurrentProjectVersion.Rooms.Any())
            {
                var result = MessageBox.Show(_view as Form,
                    Properties.Resources.AskUserClearGeometry_Text,
                    Properties.Resources.AskUserClearGeometry_Caption,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                // Cancel aborts the caller's import. No keeps the existing geometry and still
                // returns true, so the import runs on top of it.
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                if (result == DialogResult.Yes)
                {
                    // Clearing happens inside a named undo step and is committed, so the user can
                    // undo the clear.
                    using (_undoRedoArea.Start(MdiParentViewPresenterResources.UndoRedo_Clear_Geometry))
                    {
                        Project.CurrentProjectVersion.Geometry.ClearGeometryModel();
                        _undoRedoArea.Commit();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Shows the OGRE image3D add dialog.
        /// </summary>
        public void ShowImage3DAddForm()
        {
            // The guard stays in force while the file dialog and any add dialog are open.
            using (CreatePostponedTimerGuard())
            {
                var dialog = new OpenFileDialog
                {
                    Filter = MdiParentViewPresenterResources.Underlayer_Supported_FileExtensions
                };

                using (var openFileDialog = dialog)
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        var loaded = false;
                        var extension = Path.GetExtension(openFileDialog.FileName);

                        // Two loaders are tried by extension. The Image3DAdd presenter needs a
                        // confirmation dialog before it saves, while the plain Presenter loads
                        // straight into the project version under a wait cursor.
                        if (Image3DAddViewPresenter.IsKnownExtension(extension))
                        {
                            using (var addForm = new Image3DAddForm())
                            {
                                var presenter = new Image3DAddViewPresenter(addForm, Project.CurrentProjectVersion);

                                // When loading fails, the add dialog is never shown, and the flag
                                // reports the failure below.
                                loaded = presenter.Load(openFileDialog.FileName);

                                if (loaded)
                                {
                                    presenter.InitView();

                                    // A cancelled add dialog still counts as loaded, so no error
                                    // is reported, but nothing is saved.
                                    if (addForm.ShowDialog(_view as IWin32Window) == DialogResult.OK)
                                    {
                                        presenter.Save();
                                    }
                                }
                            }
                        }
                        else if (Presenter.IsKnownExtension(extension))
                        {
                            var presenter = new Presenter(Project.CurrentProjectVersion);

                            using (CursorExtension.AsCurrent(Cursors.WaitCursor))
                            {
                                loaded = presenter.Load(openFileDialog.FileName);
                            }
                        }

                        // An extension that neither loader knows leaves loaded false, so the user
                        // gets the same "file was not loaded" notice as for a failed load.
                        if (!loaded)
                        {
                            Logger.NotifyUserFormat(ErrorKey.Presenters_Gui_FileWasNotLoaded, openFileDialog.FileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the wizard for importing from CAD.
        /// </summary>
        public void ShowCadImportWizard()
        {
            using (CreatePostponedTimerGuard())
            {
                // Child forms are closed before the clear prompt. If the user cancels that prompt,
                // the CAD wizard is not shown.
                _view.CloseChildForms();
                if (AskUserClearGeometry())
                {
                    // The world builder for this geometry is fetched or created, set to the
                    // current variant, and synchronised in the ToWorldBuilder direction before the
                    // import wizard starts.
                    var wb = Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.FirstOrCreate(
                        Project.CurrentProjectVersion.Geometry);
                    wb.SetVariant(Project.CurrentProjectVersion.CurrentVariant);
                    wb.Synchronise(Gardavik.Elements.ExternalSystems.WorldBuilder.SyncType.ToWorldBuilder);
                    using (var form = new WizardCADImportForm(_view))
                    {
                        new FormWizardFacade(form).ShowDialog();
                        ViewRequestActivateNavigationBarItem(this, new NavigationItemEventArgs("BuildingsRooms"));
                    }
                }
            }
        }
        /// <summary>
        /// Shows the wizard for importing from IFC.
        /// </summary>
        public void ShowIfcImportWizard()
        {
            using (CreatePostponedTimerGuard())
            {
                // Same sequence as the CAD import. The IFC wizard additionally receives the
                // project geometry directly.
                _view.CloseChildForms();
                if (AskUserClearGeometry())
                {
                    var wb = Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.FirstOrCreate(
                        Project.CurrentProjectVersion.Geometry);
                    wb.SetVariant(Project.CurrentProjectVersion.CurrentVariant);
                    wb.Synchronise(Gardavik.Elements.ExternalSystems.WorldBuilder.SyncType.ToWorldBuilder);
                    using (var form = new WizardIFCImportForm(Project.CurrentProjectVersion.Geometry, _view))
                    {
                        new FormWizardFacade(form).ShowDialog();
                        ViewRequestActivateNavigationBarItem(this, new NavigationItemEventArgs("BuildingsRooms"));
                    }
                }
            }
        }

        /// <summary>
        /// Exports the project to ACAD.
        /// </summary>
        public void ExportTo3DCad()
        {
            // The export runs under the postponed-timer guard, like every other long dialog-driven
            // action here.
            using (CreatePostponedTimerGuard())
            {
                var agent = new Agent();
                agent.Export();
            }
        }

        /// <summary>
        /// Imports the geometry from or exports it to a SketchUp file.
        /// </summary>
        public void ShowSketchUpWizard(bool import)
        {
            using (CreatePostponedTimerGuard())
            {
                FileDialog fileDialog;

                // One dialog variable serves both directions. Import uses an open dialog and
                // export uses a save dialog, and neither adds an extension automatically.
                if(import)
                    fileDialog  = new OpenFileDialog{AddExtension = false};
                else
                    fileDialog = new SaveFileDialog{AddExtension = false};

                fileDialog.Filter = MdiParentViewPresenterResources.SketchUp_FileExtensions;

                // Nothing happens on a cancelled dialog apart from disposing the dialog at the
                // end.
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (CursorExtension.AsCurrent(Cursors.WaitCursor))
                    {
                        // Both directions synchronise the current variant towards the world
                        // builder first, so the exporter or importer works on up-to-date
                        // world-builder data.
                        var wb = Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.FirstOrCreate(
                        Project.CurrentProjectVersion.Geometry);
                        wb.SetVariant(Project.CurrentProjectVersion.CurrentVariant);
                        wb.Synchronise(Gardavik.Elements.ExternalSystems.WorldBuilder.SyncType.ToWorldBuilder);

                        if (import)
                        {
                            // On import, child forms are closed and the clear-geometry question is
                            // asked only after a file has been chosen. Cancelling that question
                            // skips the import.
                            _view.CloseChildForms();

                            if (AskUserClearGeometry())
                            {
                                var importer = new DataExchangeClr.Importer();

                                // A file the importer cannot open shows an error box and leaves
                                // the geometry untouched. The navigation item is activated only
                                // after a successful import.
                                if (importer.open(fileDialog.FileName))
                                {
                                    wb.Importer(importer);

                                    ViewRequestActivateNavigationBarItem(this, new NavigationItemEventArgs("BuildingsRooms"));
                                }
                                else
                                {
                                    MessageBox.Show(_view as Form,
                                        MdiParentViewPresenterResources.SketchUpWizard_Import_error_text,
                                        MdiParentViewPresenterResources.SketchUpWizard_Import_error_caption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            // The exporter is filled from the world builder and then written. A
                            // false return from save is the only failure reported to the user.
                            var exporter = new DataExchangeClr.Exporter();
                            wb.Exporter(exporter);

                            if (!exporter.save(fileDialog.FileName))
                            {
                                MessageBox.Show(_view as Form,
                                    MdiParentViewPresenterResources.SketchUpWizard_Export_error_text,
                                    MdiParentViewPresenterResources.SketchUpWizard_Export_error_caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                // The dialog is disposed explicitly because it was not created in a using block.
                fileDialog.Dispose();
            }
        }

        /// <summary>
        /// A true result lets the caller go on closing. Cancel in the save prompt returns false,
        /// while No keeps the initial true and closes without saving. Yes returns whatever Save
        /// reports, so a failed or cancelled save keeps the project open.
        /// </summary>
        internal virtual bool RequestProjectChangeHandling()
        {
            var changeCancelled = true;

            // While an error is being handled, nobody is asked and true is returned, so the close
            // goes ahead without saving.
            if (!OperationInfo.IsHandlingError)
            {
                // The licence check is done without trying to update licences. When saving is not
                // licensed, the user can only confirm or refuse closing with the changes lost.
                if (CheckActivityAllowance(ProjectActivity.SaveProject, false))
                {
                    switch (_view.AskForSaveProjectBecauseOfChanges())
                    {
                        case DialogAnswer.Yes:
                            changeCancelled = Save(false);
                            break;
                        case DialogAnswer.Cancel:
                            changeCancelled = false;
                            break;
                    }
                }
                else
                {
                    changeCancelled = _view.AskForConfirmation(MdiParentViewPresenterResources.ProjectCloseConfirmation);
                }
            }

            return changeCancelled;
        }

        /// <summary>
        /// Starts the wizard to create a new project.
        /// </summary>
        public void StartNewProject()
        {
            // Because && short-circuits, the central library is opened only when the licence
            // allows a new project.
            if (CheckActivityAllowance(ProjectActivity.CreateNewProject, true) && GardavikLibraryIsValid)
            {
                _view.StartNewProjectWizard();
            }
        }

        /// <summary>
        /// Opens the central library on demand the first time it is needed. A failure is reported
        /// and yields false, so the new-project wizard is not started.
        /// </summary>
        private bool GardavikLibraryIsValid
        {
            get
            {
                if (ProjectManager.CentralLibrary == null)
                {
                    try
                    {
                        _modelManager.OpenCentralLibrary();
                    }
                    catch (DiagnosticException exception)
                    {
                        // A DiagnosticException carries its own message; any other exception is
                        // reported under the generic "no access to central library" key.
                        Logger.NotifyUser(exception);

                        return false;
                    }
                    catch (Exception exception)
                    {
                        Logger.NotifyUser(ErrorKey.Config_Common_NoAccessToCentralLibrary, exception);

                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Starts a project without pre-defined settings.
        /// </summary>
        public void StartEmptyProject()
        {
            // If the user cancels the save prompt for the current project, no empty project is
            // created.
            if (!CloseProject())
                return;

            // History is cleared before the creation scope starts. CreateProject clears it again
            // afterwards, so creating the project itself cannot be undone.
            _undoRedoArea.ClearHistory();
            using (_undoRedoArea.Start("Create empty project"))
            {
                CreateEmptyProject();
            }
        }

        private void CreateEmptyProject()
        {
            // Asks for a licence update if needed. When creation is still not allowed, the empty
            // project is not created and the default form is not opened.
            if (CheckActivityAllowance(ProjectActivity.CreateNewProject, true))
            {
                _view.ProcessStepsClosed = false;

                // SetDefaultValues fills the data that a wizard would otherwise collect, so
                // CreateProject can run without user input.
                var emptyNewProjectData = new NewProjectData();
                emptyNewProjectData.SetDefaultValues();

                CreateProject(emptyNewProjectData);

                _view.OpenDefaultForm();
            }
        }

        /// <summary>
        /// Creates a new project with the specified project settings.
        /// </summary>
        /// <param name="newProjectData">The new project data.</param>
        public Project CreateProject(INewProjectData newProjectData)
        {
            // No filename is defined, so User will be asked to define one when saving.
            CurrentFileName = "";

            Project createdProject;

            // The project is created and assigned inside a committed undo step, which is then
            // erased by ClearHistory below.
            using (_undoRedoArea.Start("Create Project"))
            {
                createdProject = _modelManager.CreateProject(newProjectData);
                Project = createdProject;
                _undoRedoArea.Commit();
            }

            _undoRedoArea.ClearHistory();

            // ReadProjectConfig loads the licence state from the host first and then from any
            // config file at _userSettings.ProjectConfig. The check below can throw
            // LicenseTypeException, and this method does not catch it.
            ReadProjectConfig();
            CheckProjectLicensesForOpening();

            UpdateViewTitle();

            // The view is bound only when the model manager actually returned a project.
            if (createdProject != null)
            {
                _view.BindProject();
            }

            return createdProject;
        }

        private void OpenProject(string fileName, bool silentCloseOfPreviousProject)
        {
            // The licence check runs first, so an unlicensed open never disturbs the current
            // project. Closing the previous project may prompt the user, and cancelling leaves
            // everything as it was.
            if (CheckActivityAllowance(ProjectActivity.OpenProject, true) &&
                CloseProject(silentCloseOfPreviousProject))
            {
                // ReSharper disable once LocalizableElement
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // Every failure below is reported to the user rather than rethrown, except an
                    // unexpected ComparisonResult. The wait cursor is reset in finally in every
                    // case.
                    Project = _modelManager.OpenProject(fileName);

                    if (Project != null)
                    {
                        ReadProjectConfig();
                        CheckProjectLicensesForOpening();
                    }
                    else
                    {
                        Logger.NotifyUserFormat(new FileInfo(fileName), ErrorKey.Presenter_ModelManager_NoProject, fileName);
                    }
                }
                catch (DiagnosticException exception)
                {
                    Logger.NotifyUser(exception);
                }
                catch (ProjectVersionException projectVersionException)
                {
                    // A ProjectVersionException is reported as older or newer using the stored
                    // database version. NoMisMatch is silently ignored, and any other value throws
                    // out of the catch block.
                    switch (projectVersionException.ComparisonResult)
                    {
                        case VersionValidationResult.NoMisMatch:
                            break;
                        case VersionValidationResult.NoLongerSupported:
                            Logger.NotifyUserFormat(projectVersionException, new FileInfo(fileName), ErrorKey.Presenter_ModelManager_ProjectIsOlder, fileName, projectVersionException.DatabaseVersion);
                            break;
                        case VersionValidationResult.NewerThanCurrent:
                            Logger.NotifyUserFormat(projectVersionException, new FileInfo(fileName), ErrorKey.Presenter_ModelManager_ProjectIsNewer, fileName, projectVersionException.DatabaseVersion);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                catch (ProjectUpgradeException projectUpgradeException)
                {
                    Logger.NotifyUserFormat(projectUpgradeException, new FileInfo(fileName), ErrorKey.Presenter_ModelManager_ProjectCannotBeUpgraded, fileName);
                }
                catch (ProjectSaveException projectSaveException)
                {
                    Logger.NotifyUserFormat(projectSaveException, new FileInfo(fileName), ErrorKey.Presenter_ModelManager_ProjectSaveException, fileName);
                }
                catch (LicenseTypeException lte)
                {
                    // The project did load but its licence type is not acceptable, so after the
                    // message it is closed silently without any save prompt.
                    ShowLicenseMessage(fileName, lte);
                    CloseProject(true);
                }
                catch (Exception exception)
                {
                    Logger.NotifyUserFormat(exception, new FileInfo(fileName), ErrorKey.Presenters_GuiMdiParent_ProjectOpenError, fileName);
                }
                finally
                {
                    // ReSharper disable once LocalizableElement
                    Cursor.Current = Cursors.Default;
                }

                // Still null here means nothing was opened. The file is then neither added to the
                // recent list nor stored as the current name.
                if (Project != null)
                {
                    _view.MruProjects.AddFile(fileName);
                    CurrentFileName = fileName;

                    // When parallel loading is enabled, the thickness, area info and perimeter
                    // info of every face of every room are evaluated in parallel. The tuple is
                    // thrown away; only computing the values matters.
                    if (_applicationSettings.UseProjectParallelLoading)
                    {
                        // wake up ogre
                        using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                        {
                            Project.CurrentProjectVersion.Rooms.AsParallel()
                                .SelectMany(room => room.Cell.Faces, (room, face) =>
                                {
                                    Tuple.Create(face.BuildingPart.Thickness(Project.CurrentProjectVersion.CurrentVariant), face.BuildingPart.AreaInfo, face.BuildingPart.PerimeterInfo);
                                    return face;
                                })
                                .ToList(); // ToList to force enumeration
                        }
                    }

                    // Unlike the import paths, opening synchronises in the FromWorldBuilder
                    // direction for the current variant.
                    var wb = Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.FirstOrCreate(
                        Project.CurrentProjectVersion.Geometry);
                    wb.SetVariant(Project.CurrentProjectVersion.CurrentVariant);
                    wb.Synchronise(Gardavik.Elements.ExternalSystems.WorldBuilder.SyncType.FromWorldBuilder);
                }

                // Title refresh and history clearing run even when opening failed, so the view
                // matches whatever project, if any, is active now.
                UpdateViewTitle();
                _undoRedoArea.ClearHistory();
            }
        }

        private void ShowLicenseMessage(string fileName, LicenseTypeException lte)
        {
            // If the overall licence caused the rejection, the project's licence type is shown.
            // Otherwise the display name of the Full module licence type is shown, next to the
            // application's licence type.
            var moduleLicenseTypeString =
                lte.CausedByOverallLicense ? lte.ProjectLicenseType.GetDisplayName() : ModuleLicenseType.Full.GetDisplayName();

            Logger.NotifyUserFormat(lte, new FileInfo(fileName), ErrorKey.Presenter_ModelManager_ProjectHasInvalidLicenseType,
                fileName, lte.ApplicationLicenseType.GetDisplayName(), moduleLicenseTypeString);
        }

        /// <summary>
        /// Saves under CurrentFileName without a dialog. With an empty name, SaveProjectAs only
        /// reports that no file name was given.
        /// </summary>
        private bool SaveProject(bool useCompression)
        {
            return SaveProjectAs(CurrentFileName, useCompression);
        }

        private bool SaveProjectAs(string fileName, bool useCompression)
        {
            bool result;

            // An unlicensed save returns false after offering the licence form. An empty name also
            // returns false without writing anything.
            if (CheckActivityAllowance(ProjectActivity.SaveProject, true))
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    Logger.NotifyUser(ErrorKey.Presenters_GuiMdiParent_NoFileNameGivenForSaving);
                    result = false;
                }
                else
                {
                    using (CursorExtension.AsCurrent(Cursors.WaitCursor))
                    {
                        using (_view.GetActivityIndicator(MdiParentViewPresenterResources.ProjectIsSaved))
                        {
                            // The name is forced to the project extension. When that changes the
                            // name, for example "plan.vpbim" to "plan.vp", the file is written
                            // under the new name and the old name is then deleted.
                            var assuredFileName = AssureCorrectFileExtension(fileName);

                            // The config file is written before the try block, so it is updated
                            // even when the project save below fails.
                            WriteProjectConfig();

                            try
                            {
                                using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                                {
                                    // The modification date is set inside non-responsive mode, so
                                    // this one model change does not cause the usual reactions of
                                    // active components.
                                    Project.CurrentProjectVersion.ProjectVersionData.LastModifiedDate = DateTime.Now;
                                }

                                // ProjectIsSaving stays true for the duration of the model-manager
                                // call and is reset in finally, whatever exception escapes.
                                OperationInfo.ProjectIsSaving = true;
                                _modelManager.SaveProjectAs(Project, assuredFileName, useCompression);

                                _view.MruProjects.AddFile(assuredFileName);

                                if (assuredFileName != fileName)
                                {
                                    CurrentFileName = assuredFileName;
                                    Logger.NotifyUserFormat(ErrorKey.Presenters_GuiMdiParent_FileExtensionIsSaved, fileName, assuredFileName);
                                    DeleteFile(fileName);
                                }

                                result = true;
                            }
                            catch (ProjectSaveException projectSaveException)
                            {
                                // A ProjectSaveException without an inner exception returns false
                                // without telling the user. Exceptions of other types are not
                                // caught here and leave the method after finally has run.
                                if (projectSaveException.InnerException != null)
                                {
                                    Logger.NotifyUserFormat(projectSaveException, new FileInfo(assuredFileName), ErrorKey.Presenters_GuiMdiParent_ProjectSaveError, assuredFileName,
                                        projectSaveException.InnerException.Message);
                                }
                                result = false;
                            }
                            catch (ProjectDatabaseSaveException projectDatabaseSaveException)
                            {
                                Logger.NotifyUserFormat(projectDatabaseSaveException, new FileInfo(assuredFileName), ErrorKey.Presenters_GuiMdiParent_ProjectDatabaseSaveError, 
                                    assuredFileName, projectDatabaseSaveException.InnerException?.Message);
                                result = false;
                            }
                            finally
                            {
                                OperationInfo.ProjectIsSaving = false;
                            }
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A failure to delete the old file is only reported; the save that came before it still
        /// counts as a success.
        /// </summary>
        private static void DeleteFile(string fileName)
        {
            try
            {
                File.Delete(fileName);
            }
            catch (Exception ex)
            {
                Logger.NotifyUserFormat(ex, new FileInfo(fileName), ErrorKey.Presenters_GuiMdiParent_OldFileNameIsDeleted, fileName);
            }
        }

        /// <summary>
        /// The comparison is case-insensitive, but the returned name keeps the caller's casing.
        /// "plan.VP" stays unchanged, "plan.vpbim" and "plan.txt" both become "plan.vp", and a name
        /// without an extension gets ".vp" added.
        /// </summary>
        private string AssureCorrectFileExtension(string fileName)
        {
            var lwrFileName = fileName.ToLower();

            if ((Path.GetExtension(lwrFileName) == ".vpbim"))
            {
                fileName = Path.ChangeExtension(fileName, ProjectFileExtension);
                lwrFileName = fileName.ToLower();
            }

            if (Path.GetExtension(lwrFileName) != ProjectFileExtension.ToLower())
            {
                fileName = Path.ChangeExtension(fileName, ProjectFileExtension);
            }

            return fileName;
        }

        /// <summary>
        /// Reopens the current project.
        /// </summary>
        public void ReopenProject()
        {
            // Null means no project has ever been set, so there is nothing to reopen.
            if (CurrentFileName == null)
                return;

            // An unsaved project (empty name) must be saved with compression first. Cancelling or
            // failing that save aborts the reopen.
            if (string.IsNullOrEmpty(CurrentFileName) && !SaveAs(true))
                return;

            // Open closes the current project with the normal prompt before loading the same file
            // from disk again.
            Open(CurrentFileName);
        }

        /// <summary>
        /// Closes the project.
        /// If the project has unsaved changes, a dialog is shown to ask if they should be saved.
        /// </summary>        
        /// <returns>True if the project was closed correctly.</returns>
        public virtual bool CloseProject()
        {
            return CloseProject(false);
        }

        /// <summary>
        /// Closes the project.
        /// </summary>
        /// <param name="silentClose">If true, the normal option to ask for closing the project is bypassed.</param>
        /// <returns>True if the project was closed correctly.</returns>
        public bool CloseProject(bool silentClose)
        {
            // No active project counts as a successful close, so callers such as StartEmptyProject
            // can continue.
            if (!ProjectIsActive)
            {
                return true;
            }

            // ProjectIsSaving is raised while changes are checked and the user may be asked to
            // save, and lowered before the actual close.
            OperationInfo.ProjectIsSaving = true;

            bool hasChanges;
            using (_view.GetActivityIndicator(MdiParentViewPresenterResources.InformUserCheckingForChanges))
            {
                hasChanges = ProjectHasChanges;
            }

            // A silent close and an unchanged project close without asking. Otherwise
            // RequestProjectChangeHandling decides, and may save first.
            var toClose = silentClose || !hasChanges || RequestProjectChangeHandling();

            OperationInfo.ProjectIsSaving = false;

            if (toClose)
            {
                CloseProjectInternal();

                return true;
            }
            return false;
        }

        private void CloseProjectInternal()
        {
            // Child forms are closed in non-responsive mode before the model is closed, so no form
            // keeps working on a project that is going away.
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                _view.CloseChildForms();
            }

            // The world builder is looked up while Project is still set, because the lookup needs
            // its geometry. It is destroyed only after the model manager has closed the project.
            var worldBuilder = Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.Find(Project.CurrentProjectVersion.Geometry);

            Logger.Debug("MdiParentViewPresenter.CloseProjectInternal.ModelManager.CloseProject begin");
            _modelManager.CloseProject();
            Logger.Debug("MdiParentViewPresenter.CloseProjectInternal.ModelManager.CloseProject end");

            Gardavik.Elements.ExternalSystems.WorldBuilder.WorldBuilderManager.Instance.Destroy(worldBuilder);
            Project = null;

            // The backing field is written directly. UpdateViewTitle below clears the title,
            // because ProjectIsActive is now false.
            _currentFileName = string.Empty;

            // The project licence state goes back to Demo with empty module lists, so nothing from
            // this project carries over to the next one.
            ClearProjectLicenses();

            _undoRedoArea.ClearHistory();

            _errorsLogPresenter.RemoveItemsByProjectAreas();

            UpdateViewTitle();
            // The opposite of the ProcessStepsClosed = false set when a project is opened or
            // created.
            _view.ProcessStepsClosed = true;
        }

        #region File extensions
        /// <summary>
        /// Saves always use this extension; AssureCorrectFileExtension forces it onto every save
        /// name.
        /// </summary>
        private string ProjectFileExtension
        {
            get { return ".vp"; }
        }

        /// <summary>
        /// Gets the supported extensions for the open project filters.
        /// </summary>
        public string OpenProjectFileExtensionFilters
        {
            // Both extensions can be opened, but SaveProjectFileExtensionFilters offers only
            // ".vp", so a ".vpbim" project is saved back as ".vp".
            get { return "*.vp;*.vpbim"; }
        }

        /// <summary>
        /// Gets the supported extensions for the save project filters.
        /// </summary>
        public string SaveProjectFileExtensionFilters { get; }  = "*.vp";
        #endregion

        #region Project configuration
        private void ReadProjectConfig()
        {
            // Camera positions and view detail are reset before reading, so a missing file or
            // element leaves them empty. The last selected dashboard layout is not reset and keeps
            // its previous value.
            _userSettings.CameraPositions.Clear();
            _userSettings.ViewDetail = string.Empty;

            // Licence state starts from the host's current licences. A "licenses" element in the
            // file then overwrites it.
            LoadProjectLicensesFromHost();

            if (File.Exists(_userSettings.ProjectConfig))
            {
                // A malformed file throws from XElement.Load, and that exception reaches the
                // caller. In OpenProject the general catch reports it.
                var doc = XElement.Load(_userSettings.ProjectConfig);

                //kpi dashboard
                var kpiDashboard = doc.Element(KpiDashboardXmlElementName);
                if (kpiDashboard != null)
                {
                    var lastSelectedLayout = kpiDashboard.Element(LastSelectedLayoutXmlElementName);

                    // int.Parse throws on a non-numeric value, and the exception reaches the
                    // caller just like a load failure.
                    if (lastSelectedLayout != null)
                        _userSettings.LastSelectedKpiDashboardLayout = int.Parse(lastSelectedLayout.Value);
                }

                // 3D Camera
                var cameras = doc.Element("cameras");
                if (cameras != null)
                {
                    // Positions are kept as raw strings, in document order.
                    foreach (var position in cameras.Elements("position"))
                    {
                        _userSettings.CameraPositions.Add(position.Value);
                    }
                }

                // View detail
                var viewDetail = doc.Element(ViewDetailXmlElementName);
                if (viewDetail != null)
                {
                    _userSettings.ViewDetail = viewDetail.Value;
                }

                // License Info
                var xmlLicenses = doc.Element("licenses");
                // Without this element, the host licence values loaded above stay as the project's
                // licence state.
                if (xmlLicenses != null)
                {
                    LoadProjectLicensesFromXElement(xmlLicenses);
                }
            }
        }

        private static string CalculateHashKey(int licenseType, IEnumerable<Guid> fullLicenses, IEnumerable<Guid> trialLicenses, bool isBimProject)
        {
            // The input string is the two-digit type, then each full-module GUID in list order,
            // then the decoded BLicense bytes, then each trial GUID, then "1" or "0". Because the
            // order is part of the input, the same modules in a different order give a different
            // hash.
            var preString = new StringBuilder();

            preString.AppendFormat("{0:00}", licenseType); // make sure the length of the license type is always 2, therefore prepend 0 + license type

            foreach (var moduleId in fullLicenses)
            {
                // Append uses Guid.ToString(), the default hyphenated lowercase form, so the hash
                // depends on that formatting too.
                preString.Append(moduleId);
            }

            preString.Append(LicenseHelper.Decode(BLicense));

            foreach (var moduleId in trialLicenses)
            {
                preString.Append(moduleId);
            }

            preString.AppendFormat("{0:0}", isBimProject ? 1 : 0);

            // The MD5 text from LicenseHelper is what gets stored in, and compared against, the
            // "lc" element.
            return LicenseHelper.Md5(preString.ToString());
        }

        private void WriteProjectConfig()
        {
            // The whole file is rebuilt from the user settings and the licence state on every
            // save. Elements of an older file that are not written here are lost.
            var doc = new XElement("settings");

            var kpiDashboard = new XElement(KpiDashboardXmlElementName);
            var lastSelectedLayout = new XElement(LastSelectedLayoutXmlElementName, _userSettings.LastSelectedKpiDashboardLayout);
            kpiDashboard.Add(lastSelectedLayout);
            doc.Add(kpiDashboard);

            var cameras = new XElement("cameras");
            foreach (var cameraLocation in _userSettings.CameraPositions)
            {
                cameras.Add(new XElement("position", cameraLocation));
            }
            doc.Add(cameras);

            var viewDetail = new XElement(ViewDetailXmlElementName)
            {
                Value = _userSettings.ViewDetail
            };

            doc.Add(viewDetail);

            // Licence information is always written, either from the project values or from the
            // host, depending on settings and licence rights.
            var xmlLicense = StoreProjectLicensesInXElement();

            doc.Add(xmlLicense);

            // The file goes to the path in _userSettings.ProjectConfig, the same path
            // ReadProjectConfig reads on open.
            doc.Save(_userSettings.ProjectConfig);
        }
        #endregion

        #region License
        private const string XmlLicenses = "licenses";
        private const string XmlLicenseType = "licensetype";
        private const string XmlFullyLicensedModules = "fullylicensedmodules";
        private const string XmlTrialModules = "trialmodules";
        private const string XmlLicenseCheck = "lc";
        private const string XmlUseModuleIds = "usemoduleids"; // if this attribute is given, the storing is in the new style
        private const string XmlModule = "module";

        /// <summary>
        /// Decoded by LicenseHelper and mixed into every licence hash. Changing these bytes makes
        /// the "lc" value of every existing config fail, which then resets those projects to Demo.
        /// </summary>
        private static readonly byte[] BLicense = Encoding.ASCII.GetBytes("LICENSE_KEY_PLACEHOLDER");

        /// <summary>
        /// Licence state of the open project, stored as the integer code from GetLicenseTypeAsInt.
        /// It is filled from the host and then from the config, written back on save when allowed,
        /// and reset to Demo on close.
        /// </summary>
        private int _projectLicenseType;
        private readonly List<Guid> _projectFullyLicensedModules = new List<Guid>();
        private readonly List<Guid> _projectTrialModules = new List<Guid>();

        /// <summary>
        /// Try to load the project license info from XML.
        /// </summary>
        /// <param name="xmlLicenses"></param>
        private void LoadProjectLicensesFromXElement(XElement xmlLicenses)
        {
            // The type is read before the module lists for both file styles. An old-style file can
            // therefore change the type while the module lists stay as loaded from the host.
            var licenseTypeXml = xmlLicenses.Element(XmlLicenseType);
            if (licenseTypeXml != null)
            {
                _projectLicenseType = int.Parse(licenseTypeXml.Value);
            }
            // Any attribute on the "licenses" element selects the new style.
            // StoreProjectLicensesInXElement always writes the usemoduleids attribute.
            if (xmlLicenses.HasAttributes)
            {
                LoadProjectModuleLicensesNewStyle(xmlLicenses);
            }
            else
            {
                LoadProjectModuleLicensesOldStyle();
            }
        }

        /// <summary>
        /// Does nothing on purpose, so the module lists keep the values ReadProjectConfig loaded
        /// from the host.
        /// </summary>
        private static void LoadProjectModuleLicensesOldStyle()
        {
            // no load at all, preloaded values are ignored
        }

        private void LoadProjectModuleLicensesNewStyle(XContainer xmlLicenses)
        {
            LoadModuleLicensesFromXElement(xmlLicenses, XmlFullyLicensedModules, _projectFullyLicensedModules);

            LoadModuleLicensesFromXElement(xmlLicenses, XmlTrialModules, _projectTrialModules);

            // A missing "lc" element compares as an empty string, which never equals an MD5
            // result. The lists are kept only when the stored hash matches for either value of the
            // BIM flag; otherwise the type goes back to Demo and both lists are cleared.
            var licenseCheck = xmlLicenses.Element(XmlLicenseCheck)?.Value ?? string.Empty;

            // check the module lists when the project license is full, or when the project License is demo or education
            if (CalculateHashKey(_projectLicenseType, _projectFullyLicensedModules, _projectTrialModules, true) !=
                licenseCheck &&
                CalculateHashKey(_projectLicenseType, _projectFullyLicensedModules, _projectTrialModules, false) !=
                licenseCheck)
            {
                // no match found: so element was the result of tamparing. Clear the lists
                ClearProjectLicenses();
            }
        }

        /// <summary>
        /// The target list is always cleared first, so a missing element leaves it empty rather
        /// than keeping host values.
        /// </summary>
        private static void LoadModuleLicensesFromXElement(XContainer xmlLicenses, string xElementName, ICollection<Guid> licensedModules)
        {
            licensedModules.Clear();

            var element = xmlLicenses.Element(xElementName);
            if (element != null)
            {
                // Guid.Parse throws FormatException on a malformed module value, and the exception
                // reaches the caller of ReadProjectConfig.
                foreach (var moduleId in element.Elements(XmlModule).Select((XElement module) => Guid.Parse(module.Value)))
                {
                    licensedModules.Add(moduleId);
                }
            }
        }

        /// <summary>
        /// Clearing first prevents duplicates when the host lists are appended.
        /// </summary>
        private void LoadProjectLicensesFromHost()
        {
            ClearProjectLicenses();

            // The host licence type is stored as its integer code; an unmapped type throws
            // ArgumentOutOfRangeException.
            _projectLicenseType = GetLicenseTypeAsInt(LicenseProvider.LicenseType);
            _projectFullyLicensedModules.AddRange(LicenseProvider.FullyLicensedModules);
            _projectTrialModules.AddRange(LicenseProvider.TrialModules);
        }

        private XElement StoreProjectLicensesInXElement()
        {
            var xmlLicenses = new XElement(XmlLicenses);
            // The attribute marks the element as new style, so LoadProjectLicensesFromXElement
            // reads the module lists back on the next open.
            xmlLicenses.SetAttributeValue(XmlUseModuleIds, "1");

            var useLicenseInfoFromProject = _applicationSettings.UseProjectLicensesForSaving;

            int licenseTypeNr;
            var fullyLicensedModuleIndexes = new List<Guid>();
            var trialModuleIndexes = new List<Guid>();
            // The non-short-circuit & evaluates both operands. Project licence data is written
            // only when the licence allows using project licences and the setting asks for it;
            // otherwise the host's licence type for saving and its current module lists are
            // written.
            if (LicenseProvider.CheckActivityAllowance(ProjectActivity.UseProjectLicense) & useLicenseInfoFromProject)
            {
                licenseTypeNr = _projectLicenseType;
                fullyLicensedModuleIndexes.AddRange(_projectFullyLicensedModules);
                trialModuleIndexes.AddRange(_projectTrialModules);
            }
            else
            {
                licenseTypeNr = GetLicenseTypeAsInt(LicenseProvider.LicenseTypeForSaving);
                fullyLicensedModuleIndexes.AddRange(LicenseProvider.FullyLicensedModules);
                trialModuleIndexes.AddRange(LicenseProvider.TrialModules);
            }

            xmlLicenses.Add(new XElement(XmlLicenseType, licenseTypeNr));

            StoreModuleLicensesInXElement(xmlLicenses, XmlFullyLicensedModules, fullyLicensedModuleIndexes);

            StoreModuleLicensesInXElement(xmlLicenses, XmlTrialModules, trialModuleIndexes);

            // The hash is always computed with the BIM flag false. Loading accepts either flag
            // value, so files from both variants verify.
            xmlLicenses.Add(new XElement(XmlLicenseCheck, CalculateHashKey(licenseTypeNr, fullyLicensedModuleIndexes,
                trialModuleIndexes, false)));

            return xmlLicenses;
        }

        /// <summary>
        /// An empty list still writes an empty container element. On load, that element yields an
        /// empty list.
        /// </summary>
        private void StoreModuleLicensesInXElement(XContainer xmlLicenses, string xElementName, IEnumerable<Guid> licensedModules)
        {
            var xmlRemoteModulesInfo = new XElement(xElementName);
            xmlLicenses.Add(xmlRemoteModulesInfo);
            foreach (var m in licensedModules)
            {
                xmlRemoteModulesInfo.Add(new XElement(XmlModule, m.ToString()));
            }
        }

        /// <summary>
        /// Demo, stored as code 2, is the fallback project licence whenever licence data is
        /// missing, fails the hash check, or the project is closed.
        /// </summary>
        private void ClearProjectLicenses()
        {
            _projectLicenseType = GetLicenseTypeAsInt(LicenseType.Demo);
            _projectFullyLicensedModules.Clear();
            _projectTrialModules.Clear();
        }

        private void CheckProjectLicensesForOpening()
        {
            // The stored integer must be a known code; an unknown value throws
            // ArgumentOutOfRangeException. Only the trial list is passed on, not the fully
            // licensed modules.
            var projectLicenseType = GetLicenseTypeFromInt(_projectLicenseType);

            // can throw - don't catch
            LicenseProvider.CheckProjectLicensesForOpening(projectLicenseType, _projectTrialModules);
        }

        private static int GetLicenseTypeAsInt(LicenseType licenseType)
        {
            int result;

            // These codes are written to project config files and must stay paired with
            // GetLicenseTypeFromInt. For example, Standard ↔ 3 and Check ↔ 6.
            switch (licenseType)
            {
                case LicenseType.Gardavik:
                    result = 1; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case LicenseType.Demo:
                    result = 2;  // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case LicenseType.Standard:
                    result = 3;  // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case LicenseType.Educational:
                    result = 4;  // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case LicenseType.Student:
                    result = 5;  // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case LicenseType.Check:
                    result = 6;  // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                default:
                    throw new ArgumentOutOfRangeException("licenseType");
            }

            return result;
        }

        private static LicenseType GetLicenseTypeFromInt(int licenseType)
        {
            LicenseType result;

            // The exact inverse of GetLicenseTypeAsInt. A code from a config file outside 1 to 6
            // throws rather than falling back to a default.
            switch (licenseType)
            {
                case 1:
                    result = LicenseType.Gardavik; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case 2:
                    result = LicenseType.Demo; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case 3:
                    result = LicenseType.Standard; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case 4:
                    result = LicenseType.Educational; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case 5:
                    result = LicenseType.Student; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                case 6:
                    result = LicenseType.Check; // keep index - changing will/can break compatibility with earlier versions. 
                    break;
                default:
                    throw new ArgumentOutOfRangeException("licenseType");
            }

            return result;
        }

        #endregion

        private void UpdateViewTitle()
        {
            // Without an active project the title is cleared; otherwise it is the project's Name,
            // which SettingsModelChanged keeps current.
            _view.Title = ProjectIsActive ? Project.Name : string.Empty;
        }

        private void ErrorsLogPresenterOnErrorLogAdded(object sender, ErrorLogEventArgs e)
        {
            // Only Notify and Unknown attention levels affect the view. An Error shows the log
            // view, a Warning only focuses it, and an Info does nothing. Other attention levels
            // are ignored, and an unlisted problem level throws.
            switch (e.ErrorLogItemBase.AttentionLevel)
            {
                case AttentionLevel.Notify:
                case AttentionLevel.Unknown:
                    switch (e.ErrorLogItemBase.ProblemLevel)
                    {
                        case ProblemLevel.Error:
                            _view.ShowView(_errorsLogPresenter.View);
                            break;
                        case ProblemLevel.Warning:
                            _view.FocusView(_errorsLogPresenter.View);
                            break;
                        case ProblemLevel.Info:
                            break;
                        default:
                            throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.Exception_EnumNotHandledFormat, e.ErrorLogItemBase.ProblemLevel));
                    }
                    break;
            }
        }

        private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e)
        {
            // When the licensed modules change, the open project is checked again. If it is no
            // longer allowed, it is closed silently and unsaved changes are dropped. Exceptions of
            // other types are not caught.
            if (ProjectIsActive)
            {
                try
                {
                    CheckProjectLicensesForOpening();
                }
                catch (LicenseTypeException)
                {
                    CloseProject(true);
                }
            }
            // Controls are refreshed whether or not a project is open.
            _view.UpdateControls();
        }

        private void HandleCalculationChangedEvent(CalculationChange calculationChange)
        {
            // Null means "leave the reminder timer as it is". True postpones it while a
            // calculation runs, and false releases it when the calculation ends.
            bool? timerValue;
            timerValue = null;
            switch (calculationChange.ChangeState)
            {
                // A locally started calculation closes every child form except the calculation
                // panel and postpones the save reminder.
                case CalculationChangeState.Started:
                    _view.CloseChildFormsExceptCalculationPanel();
                    timerValue = true;
                    break;
                case CalculationChangeState.StartByMaster:
                    // A start by the master may first offer to save unsaved changes, with
                    // compression. It closes forms but leaves the reminder timer unchanged.
                    bool hasChanges;
                    using (_view.GetActivityIndicator(MdiParentViewPresenterResources.InformUserCheckingForChanges))
                    {
                        hasChanges = ProjectHasChanges;
                    }

                    if (hasChanges)
                    {
                        if (_view.AskUserForProjectSaveWhenCalculationsStart())
                        {
                            Save(true);
                        }
                    }
                    _view.CloseChildFormsExceptCalculationPanel();
                    break;
                // Cancelled, successful and failed calculations all release the reminder timer.
                case CalculationChangeState.Canceled:
                case CalculationChangeState.Success:
                case CalculationChangeState.Error:
                    timerValue = false;
                    break;
                default:
                    // An unhandled state throws before the controls are refreshed.
                    throw new InvalidOperationException(string.Format(MdiParentViewPresenterResources.ValueNotHandled,
                        calculationChange.ChangeState));
            }

            _view.UpdateControls();

            if (timerValue.HasValue) 
                _saveReminderDialogViewPresenter.TimerActionIsPostponed = timerValue.Value;

        }

        private void HandlePerformItemEvent(UserControlInformation item)
        {
            _view.HandleShowForm(item);
        }

        private void HandleVariantChangedEvent(VariantChange obj)
        {
            var names = new[]
                {
                    "Rooms", "Buildings", "BuildingParts", "RoomThermostat"
                }; // form names. These forms should be reloaded when current variant is changing.
            // After a variant change, the named forms are reopened so they show the new variant,
            // and forms of the Cad activation type are closed. No reset callback is needed.
            IEnumerable<ActivationType> types = new[]
                {
                    ActivationType.Cad
                }; // activation types. These activation types should be closed when current variant is changing.

            _view.CloseAndOpenChildForms(names, types, null);
        }

        private void HandleOpenCentralLibraryRequestEvent(Type objectType)
        {
            _view.ShowCentralLibrary(objectType);
        }

        /// <summary>
        /// The user clicked to show geometry support view, show the location of it (when possible).
        /// </summary>
        /// <param name="sender">Who send it?</param>
        /// <param name="e">What?</param>
        private void ViewRequestShowGeometrySupportView(object sender, EventArgs e)
        {
            // Only publishes the request with a null payload; whoever subscribes to
            // ShowGeometrySupportViewRequestEvent decides what to show.
            _eventAggregator.GetEvent<ShowGeometrySupportViewRequestEvent>().Publish(null);
        }

        private void ViewRequestActivateNavigationBarItem(object sender, NavigationItemEventArgs e)
        {
            // The same key is published twice, first as an activation of the navigation item and
            // then as a launch request. The wizards use this to jump to "BuildingsRooms".
            var item = new ActivateItemInfo(e.Key);

            _eventAggregator.GetEvent<ActivateItemEvent>().Publish(item);
            _eventAggregator.GetEvent<LaunchItemEvent>().Publish(new LaunchItemInformation(e.Key));
        }

        private void SaveReminderDialogViewPresenterOnSaveProjectRequest(object sender, EventArgs eventArgs)
        {
            // Saves without compression and without a dialog. For a project that was never saved,
            // this ends in the "no file name given" notice.
            SaveProject(false);
        }
        #region Other methods

        /// <summary>
        /// Save all user settings.
        /// </summary>
        public void SaveUserSettings()
        {
            _userSettings.Save();
        }

        /// <summary>
        /// Executes control.Cut() on the control.
        /// </summary>
        /// <param name="control">The control.</param>
        public void Cut(Control control)
        {
            // A null control is ignored. Text boxes are tried before the Infragistics masked
            // editors, and any other control type is left alone.
            if (control == null)
                return;

            var textBox = control as TextBoxBase;
            if (textBox != null)
            {
                textBox.Cut();
                return;
            }
    
            // Reached only when the control is not a TextBoxBase, so at most one Cut runs.
            var maskedControl = control as UltraWinEditorMaskedControlBase;
            // ReSharper disable once RedundantCheckBeforeAssignment
            if (maskedControl != null)
            {
                maskedControl.Cut();
            }
        }

        /// <summary>
        /// Executes control.Copy() on the control.
        /// </summary>
        /// <param name="control">The control.</param>
        public void Copy(Control control)
        {
            if (control == null)
                return;

            var textBox = control as TextBoxBase;
            if (textBox != null)
            {
                textBox.Copy();
                return;
            }
      
            // Same order as Cut: a TextBoxBase has already returned, so only a masked editor can
            // still be copied from here.
            var maskedControl = control as UltraWinEditorMaskedControlBase;
            // ReSharper disable once RedundantCheckBeforeAssignment
            if (maskedControl != null)
            {
                maskedControl.Copy();
            }
        }

        /// <summary>
        /// Executes control.Paste() on the control.
        /// </summary>
        /// <param name="control">The control.</param>
        public void Paste(Control control)
        {
            // A null control is ignored; Paste is called on each cast that succeeds.
            if (control == null)
                return;

            (control as TextBoxBase)?.Paste();
            (control as UltraWinEditorMaskedControlBase)?.Paste();
        }

        /// <summary>
        /// Copy items from selected profiles to the current project (default).
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="data">The data.</param>
        public void CopyItemsFromProfiles(Project project, NewProjectData data)
        {
            // With a custom selection, nothing is copied from the profiles.
            if (data.CustomSelection)
                return;

            // Copying runs in an invisible undo step that is committed in one go, so every
            // profile's items arrive together.
            using (_undoRedoArea.StartInvisible("CopyItemsFromProfiles"))
            {
                foreach (var profile in data.Profiles)
                {
                    profile.CopyAllItems(project.CurrentProjectVersion, false);
                }
                _undoRedoArea.Commit();
            }
        }

        /// <summary>
        /// Check for the project to be restored because of a crash.
        /// </summary>
        /// <param name="project">Project to be opened at the startup.</param>
        /// <returns>If project is null, a previous project should be restored, else the project should be opened.</returns>
        public string CheckForProjectRestore(string project)
        {
            // Restoring is offered only when no project is active and the settings still name the
            // project that was open before. Otherwise the project argument is returned untouched.
            if (CanRestoreProject)
            {
                bool setAllUserSettingsToDefault = true;

                // If the user accepts, the method always returns null, even when the restore
                // fails, so the caller does not also open the startup project.
                if (_view.AskUserForProjectRestore())
                {
                    //The user is asked for the project to be restored.
                    //First we try to restore the previous project.

                    if (RestoreProject())
                    {
                        //The restore has been successful.
                        //Second, the user is asked for a place to restore the previous project to.
                        if (_view.AskUserForProjectRestoreSave())
                        {
                            // A successful restore may be saved elsewhere at once, without
                            // compression.
                            SaveAs(false);
                        }
                        setAllUserSettingsToDefault = false;
                    }
                    project = null;
                }

                // The remembered project and its config path are cleared unless a restore
                // succeeded. This covers a declined restore as well as a failed one.
                if (setAllUserSettingsToDefault)
                {
                    _userSettings.CurrentProject = string.Empty;
                    _userSettings.ProjectConfig = string.Empty;
                }
            }

            return project;
        }

        /// <summary>
        /// Restore a previous project (after crash).
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        private bool RestoreProject()
        {
            bool success = false;
            try
            {
                // Open closes nothing here, because CanRestoreProject required that no project be
                // active. Any exception it throws is reported and turns into false.
                success = Open(_userSettings.CurrentProject);
            }
            catch (DiagnosticException exception)
            {
                Logger.NotifyUser(exception);
            }
            catch (Exception exception)
            {
                Logger.NotifyUserFormat(ErrorKey.Presenters_GuiMdiParent_ProjectRestoreError, exception, _userSettings.CurrentProject);
            }
            return success;
        }

        /// <summary>
        /// Gets true when a project can be restored but none is active.
        /// </summary>
        private bool CanRestoreProject
        {
            // Compares with String.Empty, so a null CurrentProject also passes. Open then throws
            // ArgumentNullException, which RestoreProject reports as a restore error.
            get { return !ProjectIsActive && _userSettings.CurrentProject != String.Empty; }
        }


        #endregion

        /// <summary>
        /// Check if a new version is available.
        /// </summary>
        public void CheckForNewVersion()
        {
            // Passes false to the version box and shows it without an owner window.
            var checkVersionBox = new CheckVersionBox(false);
            checkVersionBox.ShowDialog();
        }

        #region IDisposable Members

        /// <summary>
        /// Activate the calculation panel.
        /// </summary>
        public void ActivateCalculationPanel()
        {
            // Both activations go through HandlePerformItemEvent, the same path a
            // LaunchNativeItemEvent takes.
            HandlePerformItemEvent(new UserControlInformation("CalculationControlPanel"));
        }

        /// <summary>
        /// Activate the variant management.
        /// </summary>
        public void ActivateVariantManagement()
        {
            HandlePerformItemEvent(new UserControlInformation("Variants"));
        }

        /// <summary>
        /// Dispose the presenter.
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize is called because Dispose(true) has already done all the cleanup
            // this class performs.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose all managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// If true, the Managed objects are disposed.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_errorsLogPresenter", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_saveReminderDialogViewPresenter", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose does nothing. Dispose(false) only marks the instance as disposed
            // and does no other cleanup.
            if (!_disposed)
            {
                // The silent close drops unsaved changes without a prompt. The unsubscribe step
                // uses both child presenters, so it depends on Init having run before.
                if (disposing)
                {
                    // Dispose our Managed resources

                    // Make sure any opened project is closed.
                    CloseProject(true);

                    // Disconnect from external events
                    UnsubscribeFromExternalEvents();

                    // The child presenters are disposed only after they have been detached from
                    // the events.
                    _errorsLogPresenter?.Dispose();
                    _saveReminderDialogViewPresenter?.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Validates that the object hasn't been disposed yet.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">Thrown when the object has been disposed.</exception>
        private void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                // The presenter's ToString() is used as the object name in the exception.
                throw new ObjectDisposedException(ToString());
            }
        }

        /// <summary>
        /// Subscribes this presenter to external events
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            // Every subscription here has a matching removal in UnsubscribeFromExternalEvents. A
            // handler added here without one stays attached to the shared aggregator after DeInit.
            LicenseProvider.LicensedModulesChanged += LicenseProviderOnLicensedModulesChanged;

            _eventAggregator.GetEvent<LaunchNativeItemEvent>().Subscribe(HandlePerformItemEvent);
            _eventAggregator.GetEvent<CalculationChangedEvent>().Subscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(HandleVariantChangedEvent);
            _eventAggregator.GetEvent<OpenCentralLibraryRequestEvent>().Subscribe(HandleOpenCentralLibraryRequestEvent);
            _eventAggregator.GetEvent<PostponedTimerRequestEvent>().Subscribe(OnPostponedTimerEvent);
            _errorsLogPresenter.ErrorLogAdded += ErrorsLogPresenterOnErrorLogAdded;

            _view.RequestShowGeometrySupportView += ViewRequestShowGeometrySupportView;
            _view.RequestActivateNavigationBarItem += ViewRequestActivateNavigationBarItem;
        }

        /// <summary>
        /// Unsubscribes this presenter from external events
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            LicenseProvider.LicensedModulesChanged -= LicenseProviderOnLicensedModulesChanged;

            _eventAggregator.GetEvent<LaunchNativeItemEvent>().Unsubscribe(HandlePerformItemEvent);
            _eventAggregator.GetEvent<CalculationChangedEvent>().Unsubscribe(HandleCalculationChangedEvent);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(HandleVariantChangedEvent);
            _eventAggregator.GetEvent<OpenCentralLibraryRequestEvent>().Unsubscribe(HandleOpenCentralLibraryRequestEvent);
            _eventAggregator.GetEvent<PostponedTimerRequestEvent>().Unsubscribe(OnPostponedTimerEvent);
            _errorsLogPresenter.ErrorLogAdded -= ErrorsLogPresenterOnErrorLogAdded;
            // This detaches the SaveProjectRequest handler attached in
            // InitSaveReminderDialogViewPresenter, not in SubscribeToExternalEvents.
            _saveReminderDialogViewPresenter.SaveProjectRequest -= SaveReminderDialogViewPresenterOnSaveProjectRequest;

            _view.RequestShowGeometrySupportView -= ViewRequestShowGeometrySupportView;
            _view.RequestActivateNavigationBarItem -= ViewRequestActivateNavigationBarItem;
        }

        public void SubscribeToNewsletter()
        {
            // Process.Start hands the configured address to the shell, so the user's default
            // handler opens it.
            Process.Start(_applicationSettings.GardavikWebsiteSubscribeToNewsletter);
        }

        private void OnPostponedTimerEvent(bool value)
        {
            // Receives the values published on PostponedTimerRequestEvent, the event the guards
            // from CreatePostponedTimerGuard are built from.
            _saveReminderDialogViewPresenter.TimerActionIsPostponed = value;
        }

        public IDisposable CreatePostponedTimerGuard()
        {
            // Meant to be used in a using block around modal dialogs and wizards; the guard is
            // locked on the shared PostponedTimerRequestEvent.
            return PostponedTimerGuard.Lock(_eventAggregator.GetEvent<PostponedTimerRequestEvent>());
        }
        /// <summary>
        /// Reset the size and position to default value. (!)
        /// </summary>
        public void ResetMainWindow()
        {
            // The reset flag is set even if the user declines the restart, so it takes effect at
            // the next normal start.
            _userSettings.UISettings.FormSettingsMain.ResetRequested = true;

            if (_view.AskForConfirmation(Gardavik.NuoGui.Presenters.Gui.Properties.Resources.RestartApplication))
            {
                _view.Restart();
            }
        }

        /// <summary>
        /// Reset the Layout of the Central Library Window when reopened.
        /// </summary>
        public void ResetCentralLibraryWindow()
        {
            _userSettings.UISettings.FormSettingsCentralLibrary.ResetRequested = true;
        }

        /// <summary>
        /// Reset the Layout of the Table Configurator Window when reopened.
        /// </summary>
        public void ResetTableConfiguratorWindow()
        {
            _userSettings.UISettings.ResetTableConfiguratorSettings();
            _userSettings.UISettings.FormSettingsTableConfigurator.ResetRequested = true;
        }

        /// <summary>
        /// Reset the Layout of the Report Configurator Window when reopened.
        /// </summary>
        public void ResetReportConfiguratorWindow()
        {
            _userSettings.UISettings.ResetReportConfiguratorSettings();
            _userSettings.UISettings.FormSettingsReportConfigurator.ResetRequested = true;
        }

        /// <summary>
        /// Reset the position of the Aspect windows (architect, building required, emmission, ventilation, requirement, building control, emissionDHW).
        /// </summary>
        public void ResetAspectOperationWindows()
        {
            var names = new[]
            {
                "Architectural",
                "BuildingControl",
                "BuildingRequirements",
                "Emission",
                "EmissionDhw",
                "Organisation", 
                "RoomRequirements",
                "Ventilation",
            }; // form names. Forms to close when this method is called, and that should also be restored after the reset.

            // The empty type list means only the named forms are closed and reopened; the reset
            // itself comes from the callback.
            IEnumerable<ActivationType> types = new ActivationType[] { }; // activation types. Forms of these types will also be closed and restored.

            // The reset of the aspect settings is handed to the view as the callback of
            // CloseAndOpenChildForms instead of being called directly.
            _view.CloseAndOpenChildForms(names, types, ResetAspectsOperationsSettings);
        }

        internal void ResetAspectsOperationsSettings()
        {
            _userSettings.UISettings.ResetAspectsOperationsSettings();
        }

        /// <summary>
        /// Reset the position of the Resource windows.
        /// </summary>
        public void ResetResourceWindows()
        {
            var names = new[]
            {
                "AirHandling",
                "Constructions",
                "Distribution",
                "DistributionDhw",
                "Generation",
                "IhgEquipment",
                "IhgLighting",
                "IhgPersons",
                "Materials",
                "PhotoVoltaic",
                "SolarCollector",
                "TimeScheduleHourCount",
                "TimeScheduleInstallation",
                "TimeScheduleOrganisation",
            }; // form names. Forms to close when this method is called, and that should also be restored after the reset.

            // As with the aspect windows, only the listed resource forms are cycled, and the view
            // receives the settings reset as the callback.
            IEnumerable<ActivationType> types = new ActivationType[] { }; // activation types. Forms of these types will also be closed and restored.

            _view.CloseAndOpenChildForms(names, types, ResetResourceSettings);
        }

        internal void ResetResourceSettings()
        {
            _userSettings.UISettings.ResetResourceSettings();
        }

        internal void ResetTableSettings()
        {
            _userSettings.UISettings.ResetAllTableSettings();
        }

        /// <summary>
        /// Reset the position of the table windows.
        /// </summary>
        public void ResetTableWindows()
        {
            // Table windows are selected by activation type only, so the list of form names is
            // empty.
            IEnumerable<ActivationType> types = new[] { ActivationType.TableDefinition, ActivationType.EditableTableDefinition, ActivationType.TableConfiguration };

            _view.CloseAndOpenChildForms(new string[] { }, types, ResetTableSettings);
        }

        /// <summary>
        /// Reset Window position to its default value
        /// </summary>
        public void ResetAllWindows()
        {
            // ResetMainWindow runs last because it may restart the application after confirmation.
            // All the other resets are applied before that can happen.
            ResetCentralLibraryWindow();
            ResetTableConfiguratorWindow();
            ResetReportConfiguratorWindow();
            ResetAspectOperationWindows();
            ResetResourceWindows();
            ResetTableWindows();
            ResetMainWindow();
        }

        /// <summary>
        /// Deactivates (logs off) the persistent IDP license and closes the application.
        /// </summary>
        public void DeactivateLicenses()
        {
            // Nothing happens unless the user confirms. Cancelling the save prompt of CloseProject
            // also aborts, so the licence is logged out only when the project is closed.
            if (_view.AskForConfirmation(Gardavik.NuoGui.Presenters.Gui.Properties.Resources.CloseApplication))
            {
                if (CloseProject())
                {
                    _idpLicenseServer.Logout();
                    _view.Close();
                }
            }
        }
        #endregion
    }
}
