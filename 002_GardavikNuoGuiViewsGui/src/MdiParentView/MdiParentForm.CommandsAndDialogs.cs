/*
 * Routes the MDI parent window's toolbar commands, implements the prompts and file dialogs the
 * presenter asks the view for, and opens and reopens child tabs. A toolbar click enters
 * ToolbarsManagerMainToolClick, which first retracts flown-out dock panes, dispatches on the tool
 * key to the presenter or to a local helper, and then refreshes the toolbar through
 * UpdateControls; only Exit and LogOff return before that refresh. The support commands write a
 * .eml draft plus an id.xml attachment under the roaming AppData folder and open the draft with
 * the shell. CloseAndOpenChildForms closes matching tabs, runs an action, and rebuilds those tabs
 * when its nested disposables unwind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Shared;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using Gardavik.NuoGui.Presenters.Library.SaveReminder;
using Gardavik.NuoGui.Views.Gui.ActivationView;
using Gardavik.NuoGui.Views.Gui.MdiChildView;
using Gardavik.NuoGui.Views.Gui.PreferencesView;
using Gardavik.NuoGui.Views.GuiCentralLibraries;
using Gardavik.NuoGui.Views.GuiComponents.BuildingView;
using Gardavik.NuoGui.Views.GuiComponents.MainView;
using Gardavik.NuoGui.Views.GuiComponents.RoomView;
using Gardavik.NuoGui.Views.GuiComponents.ZoneView;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.UndoRedo;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Wizards.NewProject;

namespace Gardavik.NuoGui.Views.Gui.MdiParentView
{
	public partial class MdiParentForm : Form, IMdiParentView
	{
		/// <summary>
		/// Asks the presenter to show the start page, then looks up its child form by the
		/// "StartUserControl" identifier to hook its OpenProject event and give it the MRU list; if
		/// no such form is found, nothing is wired.
		/// </summary>
		private void HandleStartPage()
		{
			Presenter.ShowStartPage();
			var startPageUserControlForm = FindForm("StartUserControl");
			if (startPageUserControlForm != null)
			{
				var startPageUserControl = (StartPageUserControl) startPageUserControlForm.UserControl;
				startPageUserControl.OpenProject += MdiParentFormOpenProject;
				startPageUserControl.MruProjects = MruProjects;
			}
		}

		/// <summary>
		/// Keys are the tool keys of the toolbar manager; a key with no case does nothing but still
		/// reaches UpdateControls. FlyIn runs first so an expanded unpinned pane is retracted
		/// before any command or dialog starts.
		/// </summary>
		private void ToolbarsManagerMainToolClick(object sender, ToolClickEventArgs e)
		{
			dockManagerMain.FlyIn();

			var key = e.Tool.Key;
			switch (key)
			{
				case "New project":
					Presenter.StartNewProject();
					break;
				case "New empty project":
					// Both the wait cursor and the activity indicator are disposed when
					// StartEmptyProject returns or throws.
					using (Cursors.WaitCursor.AsCurrent())
					using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectIsCreated))
						Presenter.StartEmptyProject();
					break;
				case "Open project":
					Presenter.Open();
					break;
				case "Save":
					Presenter.Save(true);
					break;
				case "Save As...":
					Presenter.SaveAs(true);
					break;
				case "Close":
					Presenter.CloseProject();
					break;
				case "Exit":
					// Exit skips UpdateControls; Close raises OnFormClosing, where the presenter
					// can still cancel the close.
					Close();
					return;
				case "MRUList":
					// The clicked list item's key is the full project path. Opening is tried only
					// when MruProjects.FileExists accepts it; otherwise the click only refreshes
					// the controls.
					var fullFileName = e.ListToolItem.Key;
					if (MruProjects.FileExists(fullFileName))
						using (Cursors.WaitCursor.AsCurrent())
						using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectOpensFormat))
							Presenter.Open(fullFileName);
					break;
				case "Undo":
					Presenter.Undo();
					break;
				case "Redo":
					Presenter.Redo();
					break;
				case "House wizard":
					Presenter.ShowHouseWizard();
					break;
				case "Utility wizard":
					Presenter.ShowUtilityWizard();
					break;
				case "CADImportWizard":
					Presenter.ShowCadImportWizard();
					break;
				case "Plaats2DOnderlegger":
					Presenter.ShowImage3DAddForm();
					break;
				case "IFCImportWizard":
					Presenter.ShowIfcImportWizard();
					break;
				case "Export_3D_CAD":
					Presenter.ExportTo3DCad();
					break;
				case "Import_3D_Sketchup":
					Presenter.ShowSketchUpWizard(true);
					break;
				case "Export_3D_Sketchup":
					Presenter.ShowSketchUpWizard(false);
					break;
				case "Show start page":
					HandleStartPage();
					break;
				case "Show hidden panes":
					ShowHiddenPanes();
					break;
				case ProcessStepsKey:
					ShowProcessSteps();
					break;
				case "Errors":
					ShowErrors();
					break;
				case "GeometrySupportPanes":
					OnRequestShowGeometrySupportView();
					break;
				case "Preferences":
					ShowPreferences();
					break;
				case "Show central library":
					// A null type opens the central library without a preselected type.
					ShowCentralLibrary(null);
					break;
				case "Copy to project":
					ShowCentralLibraryCopy();
					break;
				case "Cut":
					// Cut, Copy and Paste get the innermost focused control, not the container
					// that holds focus.
					Presenter.Cut(GetTopActiveControl());
					break;
				case "Copy":
					Presenter.Copy(GetTopActiveControl());
					break;
				case "Paste":
					Presenter.Paste(GetTopActiveControl());
					break;
				case "Activation":
					ShowActivationForm();
					break;
				case "LogOff":
					// Returns before UpdateControls, like Exit.
					DeactivateLicenses();
					return;
				case "About...":
					ShowSplashScreen();
					break;
				case "Content":
					ShowHelp();
					break;
				case "Change log":
					ShowChangeLog();
					break;
				case "Send_remark":
					SendRemark();
					break;
				case "Send_project":
					SendProject();
					break;
				case "Download Teamviewer":
					DownloadTeamviewer();
					break;
				case "SoftwareAgreement":
					ShowSoftwareAgreement();
					break;
				case "Newsletter":
					Presenter.SubscribeToNewsletter();
					break;
				case "Check_version":
					Presenter.CheckForNewVersion();
					break;
				case "CalculationControlPanel":
					Presenter.ActivateCalculationPanel();
					break;
				case "ManageVariants":
					Presenter.ActivateVariantManagement();
					break;
				case "ResetMainWindow":
					Presenter.ResetMainWindow();
					break;
				case "ResetCentralLibraryWindow":
					Presenter.ResetCentralLibraryWindow();
					break;
				case "ResetTableConfiguratorWindow":
					Presenter.ResetTableConfiguratorWindow();
					break;
				case "ResetReportConfiguratorWindow":
					Presenter.ResetReportConfiguratorWindow();
					break;
				case "ResetAspectOperationWindows":
					Presenter.ResetAspectOperationWindows();
					break;
				case "ResetResourceWindows":
					Presenter.ResetResourceWindows();
					break;
				case "ResetTableWindows":
					Presenter.ResetTableWindows();
					break;
				case "ResetAllWindows":
					Presenter.ResetAllWindows();
					break;
			}
			UpdateControls();
		}

		private static void DownloadTeamviewer()
		{
			Process.Start(ApplicationSettings.GardavikTeamviewerDownload);
		}

		private static void ShowSoftwareAgreement()
		{
			Process.Start(ApplicationSettings.GardavikWebsiteGeneralConditions);
		}

		/// <summary>
		/// Builds a support mail with id.xml and the current project file attached, writes it to
		/// project.eml and opens that file with its associated program. It requires a project path
		/// that exists on disk; otherwise the user is told to open a project. Any exception while
		/// building or writing the mail is reported as MailWasNotCreated.
		/// </summary>
		private void SendProject()
		{
			try
			{
				if (Presenter.CurrentFileName != null && File.Exists(Presenter.CurrentFileName))
				{
					using (var message = new MailMessage())
					{
						message.To.Add(new MailAddress(MdiParentFormResources.Recipient));
						message.Subject = string.Format(MdiParentFormResources.ElementsProjectFormat, UserSettings.ClientNumber);
						message.IsBodyHtml = false;
						message.Body = MdiParentFormResources.DescribeActions;
						message.Attachments.Add(new Attachment(CreateXmlId()));
						message.Attachments.Add(new Attachment(Presenter.CurrentFileName));
						// The path is fixed, so each send replaces the previous project draft.
						var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gardavik\\Elements\\project.eml";
						if (File.Exists(fileName))
							File.Delete(fileName);
						// The draft is opened only when CreateEmlFile reports success.
						if (message.CreateEmlFile(fileName, true))
						{
							Process.Start(fileName);
						}
					}
				}
				else
					Logger.NotifyUser(ErrorKey.ProjectShouldBeOpened);
			}
			catch (Exception ex)
			{
				Logger.NotifyUser(ErrorKey.MailWasNotCreated, ex);
			}
		}

		/// <summary>
		/// Same as SendProject, but only id.xml is attached, the draft goes to comment.eml, and no
		/// open project is needed.
		/// </summary>
		private void SendRemark()
		{
			try
			{
				using (var message = new MailMessage())
				{
					message.To.Add(new MailAddress(MdiParentFormResources.Recipient));
					message.Subject = string.Format(MdiParentFormResources.ElementsRemarksFormat, UserSettings.ClientNumber);
					message.IsBodyHtml = false;
					message.Body = MdiParentFormResources.DescribeActions;
					message.Attachments.Add(new Attachment(CreateXmlId()));
					var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gardavik\\Elements\\comment.eml";
					if (File.Exists(fileName))
						File.Delete(fileName);
					if (message.CreateEmlFile(fileName, true))
					{
						Process.Start(fileName);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.NotifyUser(ErrorKey.MailWasNotCreated, ex);
			}
		}

		/// <summary>
		/// Writes id.xml with the client number, the lower-cased Windows user name and the client
		/// e-mail, then returns its path. If an old id.xml exists but deleting it throws
		/// IOException, the old file's path is returned unchanged, so the attachment carries its
		/// earlier content.
		/// </summary>
		private string CreateXmlId()
		{
			var fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gardavik\\Elements\\id.xml";
			if (File.Exists(fileName))
			{
				try
				{
					File.Delete(fileName);
				}
				catch (IOException)
				{
					return fileName;
				}
			}
			// A client number of 1234 gives <KN>1234</KN>; a null client number gives an empty KN
			// element.
			var document = new XElement("user_id",
				new XElement("KN", UserSettings.ClientNumber?.ToString(CultureInfo.InvariantCulture) ?? ""),
				new XElement("user", Environment.UserName.ToLower()),
				new XElement("e-mail", UserSettings.ClientEmail));
			document.Save(fileName);
			return fileName;
		}

		/// <summary>
		/// Starts at this form's ActiveControl and keeps following ActiveControl through Form,
		/// UserControl and SplitContainer levels until it reaches any other control. Example: Form
		/// → UserControl → SplitContainer → TextBox returns the TextBox. Returns null when a
		/// container on the path has no active control.
		/// </summary>
		private Control GetTopActiveControl()
		{
			var control = ActiveControl;
			while (control != null && (control is Form || control is UserControl || control is SplitContainer))
			{
				if (control is Form form)
					control = form.ActiveControl;
				else if (control is UserControl userControl)
					control = userControl.ActiveControl;
				else
					control = ((SplitContainer) control).ActiveControl;
			}
			return control;
		}

		/// <summary>
		/// Closes the undo dropdown, then undoes e.Amount commands with one presenter call.
		/// </summary>
		private void UctrlUndoListCommandSelected(object sender, CommandSelectedArgs e)
		{
			_undoTool.ClosePopup();
			Presenter.Undo(e.Amount);
		}

		/// <summary>
		/// Redo counterpart of the undo list handler.
		/// </summary>
		private void UctrlRedoListCommandSelected(object sender, CommandSelectedArgs e)
		{
			_redoTool.ClosePopup();
			Presenter.Redo(e.Amount);
		}

		/// <summary>
		/// Closing is cancelled when CloseProject returns false. SaveUserSettings runs whether or
		/// not the close is cancelled.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			dockManagerMain.FlyIn();
			e.Cancel = !Presenter.CloseProject();
			Presenter.SaveUserSettings();
		}

		/// <summary>
		/// Publishes the activated tab's UserControlInformation unless the child container
		/// component is suppressing activations. Tabs whose form is not an MdiChildForm are
		/// ignored.
		/// </summary>
		private void TabMdiTabActivated(object sender, MdiTabEventArgs e)
		{
			if (!_childContainerComponent.SuppressTabActivation)
			{
				var form = e.Tab.Form as MdiChildForm;
				if (form != null)
				{
					EventAggregator.GetEvent<MdiTabActivatedEvent>()
						.Publish(form.UserControlInformation);
				}
			}
		}

		/// <summary>
		/// Only announces the closing tab and never sets e.Cancel, so subscribers cannot veto the
		/// close here.
		/// </summary>
		private void TabMdiTabClosing(object sender, CancelableMdiTabEventArgs e)
		{
			var mdiTab = e.Tab.Form as MdiChildForm;
			if (mdiTab != null)
			{
				var form = mdiTab;
				EventAggregator.GetEvent<MdiTabClosingEvent>()
					.Publish(form.UserControlInformation);
			}
		}

		public ISaveReminderDialogView SaveReminderDialogView { get; }

		/// <summary>
		/// The second button (No) is the default, so pressing Enter does not confirm.
		/// </summary>
		public bool AskForConfirmation(string confirmationQuestion)
		{
			return MessageBox.Show(this, confirmationQuestion, MdiParentFormResources.ConfirmQuestion,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
		}

		/// <summary>
		/// Any result other than Yes or No, including closing the box, maps to Cancel.
		/// </summary>
		public DialogAnswer AskForSaveProjectBecauseOfChanges()
		{
			switch (MessageBox.Show(this, MdiParentFormResources.SaveProjectChanges, MdiParentFormResources.AskForSaving,
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
			{
				case DialogResult.Yes:
					return DialogAnswer.Yes;
				case DialogResult.No:
					return DialogAnswer.No;
				default:
					return DialogAnswer.Cancel;
			}
		}

		/// <summary>
		/// Closes the splash screen before the question is shown.
		/// </summary>
		public bool AskUserForProjectRestore()
		{
			CloseSplashScreen();

			return MessageBox.Show(this, MdiParentFormResources.AskUserForProjectRestore,
				MdiParentFormResources.AskUserForProjectRestoreCaption, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}

		public bool AskUserForProjectRestoreSave()
		{
			return MessageBox.Show(this, MdiParentFormResources.AskUserForProjectRestoreSave,
				MdiParentFormResources.AskUserForProjectRestoreSaveCaption, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}

		/// <summary>
		/// Same text as AskForSaveProjectBecauseOfChanges, but offers no Cancel.
		/// </summary>
		public bool AskUserForProjectSaveWhenCalculationsStart()
		{
			return MessageBox.Show(this, MdiParentFormResources.SaveProjectChanges, MdiParentFormResources.AskForSaving,
				MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
		}

		/// <summary>
		/// The filter is assembled from resource format strings, and the presenter's extension
		/// pattern is used both in the label and as the pattern. Cancelling sets fileName to null
		/// and returns false.
		/// </summary>
		public bool TryAskForOpenFileName(out string fileName)
		{
			string customExtensions = Presenter.OpenProjectFileExtensionFilters;
			string filterFileFormat = String.Format(MdiParentFormResources.GardavikProjectFiles, customExtensions);
			string allFilesFilter = MdiParentFormResources.AllFilesFilter;
			string allFiles = String.Format(MdiParentFormResources.AllFiles, allFilesFilter);
			var dialog = new OpenFileDialog
			{
				Filter = String.Format(Properties.Resources.OpenFileDialogFilterFormat, filterFileFormat,
					customExtensions, allFiles, allFilesFilter),
				Title = MdiParentFormResources.OpenGardavikProjectFile,
				RestoreDirectory = true
			};
			fileName = dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			return fileName != null;
		}

		/// <summary>
		/// Only the file name part of the suggestion is kept, so "C:\Projects\House" becomes
		/// "House" and the dialog's own folder handling applies. Cancelling yields null and false.
		/// </summary>
		public bool TryAskForSaveFileName(string suggestedFileName, out string fileName)
		{
			string customExtensions = Presenter.SaveProjectFileExtensionFilters;
			string filterFileFormat = String.Format(MdiParentFormResources.GardavikProjectFiles, customExtensions);

			var dialog = new SaveFileDialog
			{
				Filter = String.Format(Properties.Resources.SaveFileDialogFilterFormat, filterFileFormat,
					customExtensions),
				Title = LicenseDisclaimerFormResources.SaveGardavikProject,
				RestoreDirectory = true,
				FileName = Path.GetFileName(suggestedFileName)
			};
			fileName = dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			return fileName != null;
		}

		/// <summary>
		/// "DrawRooms" selects the BuildingsRooms navigation item, "Rooms" selects Rooms, and any
		/// other value, including null, selects ProjectData.
		/// </summary>
		public void OpenDefaultForm()
		{
			OnRequestActivateNavigationBarItem(UserSettings.FormAfterOpenProject == "DrawRooms"
				? "BuildingsRooms"
				: (UserSettings.FormAfterOpenProject == "Rooms" ? "Rooms" : "ProjectData"));
		}

		/// <summary>
		/// The presenter's postponed-timer guard stays active while the dialog is open. A restart
		/// requested by the preferences happens only after both the guard and the form are
		/// disposed.
		/// </summary>
		private void ShowPreferences()
		{
			bool restartProgram;
			using (Presenter.CreatePostponedTimerGuard())
			using (var form = new PreferencesForm())
			{
				form.ShowDialog();
				restartProgram = form.RestartProgram;
			}
			if (restartProgram)
				Restart();
		}

		/// <summary>
		/// Closes the project through the presenter, then restarts the application.
		/// </summary>
		public void Restart()
		{
			Presenter.CloseProject();
			Application.Restart();
		}

		/// <summary>
		/// Only toggles the LogOff tool's visibility; no licenses change here.
		/// </summary>
		public void ShowDeactivateLicenses(bool isVisible)
		{
			tlbrsmngrMain.Tools["LogOff"].SharedProps.Visible = isVisible;
		}

		/// <summary>
		/// Returns at once if the current project cannot be closed. While the wizard runs, its
		/// NewProject event reaches FormNewProject, which creates the project and hands it back. On
		/// OK, profile items are copied into that project and the chosen geometry input is started;
		/// an unknown GeometryInput throws. On Cancel, the project is closed with
		/// CloseProject(true); any other dialog result does nothing. The handler is detached before
		/// the wizard is disposed.
		/// </summary>
		public void StartNewProjectWizard()
		{
			if (!Presenter.CloseProject())
				return;
			using (var wizardForm = new WizardNewProjectForm(this))
			{
				wizardForm.NewProject += FormNewProject;
				DialogResult result = wizardForm.ShowDialog();
				switch (result)
				{
					case DialogResult.OK:
						// Reopens the process steps pane for the new project.
						ProcessStepsClosed = false;
						NewProjectData wizardData;
						using (Cursors.WaitCursor.AsCurrent())
						using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectIsCreated))
						{
							wizardData = (NewProjectData) wizardForm.WizardDataObject;
							Presenter.CopyItemsFromProfiles(wizardForm.Project, wizardData);
						}
						// None goes to the default form; each other value starts the matching
						// wizard or import.
						switch (wizardData.GeometryInput)
						{
							case GeometryInput.None:
								OpenDefaultForm();
								break;
							case GeometryInput.HouseWizard:
								Presenter.ShowHouseWizard();
								break;
							case GeometryInput.UtilityWizard:
								Presenter.ShowUtilityWizard();
								break;
							case GeometryInput.AutoCADImport:
								Presenter.ShowCadImportWizard();
								break;
							case GeometryInput.IFCImport:
								Presenter.ShowIfcImportWizard();
								break;
							default:
								throw new ArgumentOutOfRangeException();
						}
						break;
					case DialogResult.Cancel:
						Presenter.CloseProject(true);
						break;
				}
				wizardForm.NewProject -= FormNewProject;
			}
		}

		/// <summary>
		/// Creates the project from the wizard's data and stores it on the wizard; a null project
		/// leaves the wizard unchanged. The central library is opened only if none is loaded yet,
		/// and failures are reported to the user. The wizard receives a central library only if one
		/// is available afterwards.
		/// </summary>
		private void FormNewProject(object sender, NewProjectEventArgs e)
		{
			var wizardForm = (WizardNewProjectForm) sender;
			Project project;
			using (Cursors.WaitCursor.AsCurrent())
			using (ActivityIndicatorHelper.Show(MdiParentFormResources.ProjectIsCreated,
				sender == this ? null : (Control) sender))
				project = Presenter.CreateProject(e.NewProjectData);
			if (project == null)
				return;
			wizardForm.Project = project;
			if (ProjectManager.CentralLibrary == null)
			{
				try
				{
					ModelManager.OpenCentralLibrary();
				}
				catch (DiagnosticException ex)
				{
					Logger.NotifyUser(ex);
				}
				catch (Exception ex)
				{
					Logger.NotifyUser(ErrorKey.CentralLibraryWasNotOpened, ex);
				}
			}
			if (ProjectManager.CentralLibrary != null)
				wizardForm.CentralLibrary = ProjectManager.CentralLibrary;
		}

		/// <summary>
		/// Binding a project only refreshes the controls.
		/// </summary>
		public void BindProject()
		{
			UpdateControls();
		}

		/// <summary>
		/// When ShowForm returns a form, the room is set on its RoomUserControl and the tab caption
		/// is built from RoomFormat and the room name.
		/// </summary>
		public void ShowRoomTab(Room room)
		{
			MdiChildForm form = ShowForm(new UserControlInformation("Room", typeof(Room), true));
			if (form != null)
			{
				((RoomUserControl) form.UserControl).SetRoom(room);
				form.Text = string.Format(MdiParentFormResources.RoomFormat, room.Name);
			}
		}

		public void ShowBuildingTab(Building building)
		{
			MdiChildForm form = ShowForm(new UserControlInformation("Building", typeof(Building), true));
			// Unlike the room, zone and group variants, this also skips setup when building is
			// null.
			if (form != null && building != null)
			{
				((BuildingUserControl) form.UserControl).SetBuilding(building);
				form.Text = string.Format(MdiParentFormResources.BuildingFormat, building.Name);
			}
		}

		public void ShowZoneTab(EpgSpace zone)
		{
			MdiChildForm form = ShowForm(new UserControlInformation("Zone", typeof (System.Security.Policy.Zone), true));
			if (form != null)
			{
				((ZoneUserControl) form.UserControl).SetZone(zone);
				form.Text = string.Format(MdiParentFormResources.ZoneFormat, zone.Name);
			}
		}

		public void ShowGroupTab(Group group, string groupDefinitionCaption)
		{
			MdiChildForm form = ShowForm(new UserControlInformation("Group", typeof(Group), true));
			if (form != null)
			{
				((GroupUserControl) form.UserControl).SetGroup(group);
				// The caption combines the group definition's caption with the group's name.
				form.Text = string.Format(MdiParentFormResources.GroupFormat, groupDefinitionCaption, group.Name);
			}
		}

		/// <summary>
		/// Refuses to open while a central-library copy is running. Otherwise it shows a modal
		/// MainForm registered with the resolved IFormSizeContext, under the postponed-timer guard.
		/// Only DiagnosticException is caught; other exceptions propagate.
		/// </summary>
		public void ShowCentralLibrary(Type type)
		{
			using (Presenter.CreatePostponedTimerGuard())
			{
				if (!CentralLibraryCopyIsOpened())
				{
					try
					{
						var formSizeContext = ServiceLocator.Container.Resolve<IFormSizeContext>();
						using (Cursors.WaitCursor.AsCurrent())
						using (var form = formSizeContext.AddForm(new MainForm(type)))
							form.ShowDialog();
					}
					catch (DiagnosticException exception)
					{
						Logger.NotifyUser(exception);
					}
				}
				else
					Logger.NotifyUser(ErrorKey.CentralLibraryCannotBeOpenedWhenCopyIsRunning);
			}
		}

		/// <summary>
		/// The usings unwind in reverse order. The private overload's finalizer reopens the tabs
		/// first, then the child container component's scope ends, then the wait cursor and
		/// non-responsive mode. So the tabs are closed before action runs and rebuilt after it,
		/// while still non-responsive. A null component or a null action is allowed; with a null
		/// action the tabs are still closed and reopened.
		/// </summary>
		public void CloseAndOpenChildForms(IEnumerable<string> childFormIdentifiers, IEnumerable<ActivationType> moduleChildFormActivationTypes, Action action)
		{
			using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
			using (Cursors.WaitCursor.AsCurrent())
			using (_childContainerComponent?.CloseAndOpenChildForms(moduleChildFormActivationTypes))
			using (CloseAndOpenChildForms(childFormIdentifiers))
				action?.Invoke();
		}

		/// <summary>
		/// Remembers the active tab's information, closes every child form found by identifier
		/// (unknown identifiers are skipped), and returns a Finalizer that opens new MdiChildForms
		/// for the same information, in the same order.
		/// </summary>
		private IDisposable CloseAndOpenChildForms(IEnumerable<string> childFormIdentifiers)
		{
			UserControlInformation activeFormInformation = (tabMdi.ActiveTab?.Form as MdiChildForm)?.UserControlInformation;
			IEnumerable<MdiChildForm> foundChildForms = childFormIdentifiers.Select(FindForm).Where(x => x != null);
			// The lookup is lazy, so it must be materialized before closing; run after the forms
			// close, it could find nothing.
			var foundChildFormsArray = foundChildForms as MdiChildForm[] ?? foundChildForms.ToArray();
			IEnumerable<UserControlInformation> informationObjects = foundChildFormsArray.Select(x => x.UserControlInformation);

			foreach (MdiChildForm childForm in foundChildFormsArray)
			{
				childForm.Close();
			}

			return new Finalizer(() =>
			{
				MdiChildForm mdiChildFormToActivate = null;
				foreach (var information in informationObjects)
				{
					var mdiChildForm = new MdiChildForm(this, information);
					mdiChildForm.Show();
					// Compared with ==; only the new form whose information matches the previously
					// active tab is activated, and if none matches, none is activated.
					if (activeFormInformation == information)
						mdiChildFormToActivate = mdiChildForm;
				}
				mdiChildFormToActivate?.Activate();
			});
		}

		/// <summary>
		/// Reads and writes the Closed flag of the dock pane registered under ProcessStepsKey.
		/// </summary>
		public bool ProcessStepsClosed
		{
			get => dockManagerMain.ControlPanes[ProcessStepsKey].Closed;
			set => dockManagerMain.ControlPanes[ProcessStepsKey].Closed = value;
		}
	}
}
