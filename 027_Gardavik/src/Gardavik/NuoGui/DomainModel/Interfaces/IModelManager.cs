using System;
using System.Linq;
using System.Windows;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel.Serializing;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    /// <summary>
    /// Project and central library lifecycle plus autosave control used by the shell.
    /// </summary>
    public interface IModelManager
    {
        ProjectManager ProjectManager { get; }

        ProjectVersion CreateProject(INewProjectData newProjectData);

        ProjectVersion OpenProject(string fileName);

        void CloseProject();

        /// <summary>
        /// useCompression selects whether the saved file is compressed.
        /// </summary>
        void SaveProject(Project project, bool useCompression);

        void SaveProjectAs(Project project, string fileName, bool useCompression);

        /// <summary>
        /// True when the open project holds changes that have not been saved.
        /// </summary>
        bool ProjectHasChanges { get; }

        #region ICentralLibraryHandler Members

        void OpenCentralLibrary();

        void CloseCentralLibrary();

        void SaveCentralLibrary(bool useCompression);

        bool CentralLibraryHasChanges { get; }

        #endregion

        /// <summary>
        /// Restores the autosave configuration to its defaults.
        /// </summary>
        void ResetAutosaveSettings();

        /// <summary>
        /// Pauses or resumes the autosave functionality.
        ///
        /// When called with true, temporary stops the autosave from happening.
        /// When called with false, resumes the autosave.
        /// </summary>
        /// <param name="pause"></param>
        void AutosavePaused(bool pause);

        /// <summary>
        /// Triggered when there is an autosave error.
        /// Becuase auto saving happens in a separate thread,
        /// it wont be able to display a message box to the user.
        /// This means that the autosave error needs to be trapped
        /// and handled by someone else. The one who is able to handle
        /// it is the main thread, through the shell.
        ///
        /// Use this event to subscribe and handle autosave errors.
        /// </summary>
        event EventHandler<ErrorEventArgs> AutoSaveError;
    }
}
