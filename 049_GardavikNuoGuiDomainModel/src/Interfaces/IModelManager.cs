/*
 * Contracts for the project and central library lifecycle: create a project from INewProjectData,
 * open it by file name, save with or without compression, close, and ask each whether it has
 * unsaved changes. Validators registered through Add receive a Project and report problems as a
 * returned sequence of exceptions.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    public interface IModelManager
    {
        Project CreateProject(INewProjectData newProjectData);
        Project OpenProject(string fileName);
        void CloseProject();
        void SaveProject(Project project, bool useCompression);
        void SaveProjectAs(Project project, string fileName, bool useCompression);

        void Add(IPersistValidator<Project> validator);

        bool ProjectHasChanges { get; }

        void OpenCentralLibrary();
        void CloseCentralLibrary();
        void SaveCentralLibrary(bool useCompression);

        bool CentralLibraryHasChanges { get; }
    }

    public interface INewProjectData
    {
        string Name { get; }
        string ReferenceNumber { get; }
        string Description { get; }
        ICollection<UsedPluginModuleInfo> UsedPluginModules { get; }
        ICollection<HighlightedPluginModuleInfo> HighlightedPluginModules { get; }
    }

    /// <summary>
    /// T is contravariant, so a validator written for DomainObject can be passed where
    /// IPersistValidator&lt;Project&gt; is expected.
    /// </summary>
    public interface IPersistValidator<in T> where T : DomainObject
    {
        IEnumerable<System.Exception> Validate(T instance);
    }
}
