namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Defines the interface for the variants list view.
    /// </summary>
    public interface IVariantsListView : IView
    {
        /// <summary>
        /// Sets the variants.
        /// </summary>
        /// <param name="variants">The variants.</param>
        void SetVariants(IAssociationCollection<Variant> variants);
    }
}
