/*
 * Hosts a CopyLibraryUserControl set up to copy from the central library into a project. The
 * constructor opens the central library if none is loaded yet. OnLoad then hands the current
 * project version and the library to that child. DeInit asks the user whether to save unsaved
 * central-library changes before base teardown runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Views.Library.CentralLibrary;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DataAccess.Helpers;

namespace Gardavik.NuoGui.Views.GuiComponents.CentralLibraryView
{
	public class CentralLibraryUserControl : ViewBase
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(CentralLibraryUserControl));
		private IContainer components;
		private CopyLibraryUserControl UctrlCopyCentralLibraryToProject;

		public CentralLibraryUserControl()
		{
			InitializeComponent();
			// A DiagnosticException is reported as it is, and any other failure is reported under
			// CouldNotOpenCentralLibrary, so construction still finishes with the library possibly
			// null.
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
					Logger.NotifyUser(ErrorKey.CouldNotOpenCentralLibrary, ex);
				}
			}
		}

		private void ShowMessage(string message)
		{
			ShowMessage(message, string.Empty);
		}

		private void ShowMessage(string message, string caption)
		{
			MessageBox.Show(this, message, caption, MessageBoxButtons.OK);
		}

		public override void DeInit()
		{
			// Unsaved changes are settled first, then base teardown runs.
			HandleCentralLibraryChanges();
			base.DeInit();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			UctrlCopyCentralLibraryToProject.CurrentProject = ProjectManager.CurrentProjectVersion;
			Title = CentralLibraryUserControlResources.CopyToProject;
			// The child's Init runs only when a library exists; otherwise the child holds just the
			// project set above.
			if (ProjectManager.CentralLibrary != null)
			{
				UctrlCopyCentralLibraryToProject.CentralLibrary = ProjectManager.CentralLibrary;
				UctrlCopyCentralLibraryToProject.Init();
			}
		}

		private void HandleCentralLibraryChanges()
		{
			// There is no prompt when no library is loaded or nothing has changed.
			if (ProjectManager.CentralLibrary == null || !ModelManager.CentralLibraryHasChanges)
			{
				return;
			}

			DialogResult answer = MessageBox.Show(
				CentralLibraryUserControlResources.SaveLibraryChanges,
				CentralLibraryUserControlResources.AskForSaving,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation);

			if (answer == DialogResult.Yes)
			{
				try
				{
					ModelManager.SaveCentralLibrary(false);
				}
				catch (ProjectSaveException)
				{
					// A failed save is only reported, and the library stays open with its changes.
					ShowMessage(CentralLibraryUserControlResources.CouldNotSaveCentralLibrary);
				}
			}
			else if (answer == DialogResult.No)
			{
				// With no open project, declining undoes every recorded step and clears the
				// history, leaving the library open; with a project, the library is closed without
				// undoing.
				if (ProjectManager.CurrentProject == null)
				{
					UndoRedoArea undoRedoArea = UndoRedoArea;
					while (undoRedoArea.CanUndo)
					{
						undoRedoArea.Undo();
					}
					undoRedoArea.ClearHistory();
					return;
				}
				ModelManager.CloseCentralLibrary();
			}
		}

		private static IProjectManager ProjectManager
		{
			// Each access resolves the service again rather than caching it.
			get { return ServiceLocator.Container.Resolve<IProjectManager>(); }
		}

		private static IModelManager ModelManager
		{
			get { return ServiceLocator.Container.Resolve<IModelManager>(); }
		}

		private static UndoRedoArea UndoRedoArea
		{
			get { return ServiceLocator.Container.Resolve<UndoRedoArea>(); }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CentralLibraryUserControl));
			this.UctrlCopyCentralLibraryToProject = new CopyLibraryUserControl();
			this.SuspendLayout();
			// 
			// UctrlCopyCentralLibraryToProject
			// 
			resources.ApplyResources(this.UctrlCopyCentralLibraryToProject, "UctrlCopyCentralLibraryToProject");
			this.UctrlCopyCentralLibraryToProject.BindingSourceSelection = null;
			this.UctrlCopyCentralLibraryToProject.CentralLibrary = null;
			this.UctrlCopyCentralLibraryToProject.CurrentProject = null;
			this.UctrlCopyCentralLibraryToProject.Name = "UctrlCopyCentralLibraryToProject";
			this.UctrlCopyCentralLibraryToProject.TreeHeaderRight = "Project library";
			this.UctrlCopyCentralLibraryToProject.Type = CopyLibraryUserControlType.FromLibraryToProject;
			// 
			// CentralLibraryUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.UctrlCopyCentralLibraryToProject);
			this.Name = "CentralLibraryUserControl";
			this.Title = "Bibliotheek uitwissel";
			this.ResumeLayout(false);
		}
	}
}
