using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    /// <summary>
    /// Specifications of the GenerationGridListView.
    /// </summary>
    public interface IGeneratorGridListView : IGridListViewBase<Generator>, IView
    {
        /// <summary>
        /// Gets the generation data.
        /// </summary>
        /// <value>The generation data.</value>
        GenerationData GenerationData { get; }

    }
}
