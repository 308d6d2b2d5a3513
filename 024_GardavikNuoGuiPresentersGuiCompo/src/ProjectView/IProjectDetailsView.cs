namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// An interface for the project details view.
    /// </summary>
    public interface IProjectDetailsView : IView
    {
        /// <summary>
        /// Sets the project.
        /// </summary>
        /// <param name="project">The project.</param>
        void SetProject(Project project);

        /// <summary>
        /// Refreshes the sort order of the multimediaObjects.
        /// </summary>
        void RefreshMultimediaObjectsSort();
    }
}
