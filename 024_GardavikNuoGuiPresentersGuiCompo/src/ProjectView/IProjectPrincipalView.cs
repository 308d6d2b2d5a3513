namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Definition of the project principal view.
    /// </summary>
    public interface IProjectPrincipalView : IView
    {
        /// <summary>
        /// Sets the project data source.
        /// </summary>
        /// <param name="projectData">The project data source.</param>
        void SetBindingSource(ProjectData projectData);
    }
}
