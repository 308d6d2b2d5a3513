namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Definition of the variant management view.
    /// </summary>
    public interface IVariantManagementView : IView
    {
        /// <summary>
        /// Gets the variants grid view.
        /// </summary>
        /// <value>
        /// The variants grid view.
        /// </value>
        IVariantGridListView VariantsGridView { get; }

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="variants">The variants.</param>
        void SetDataSource(IAssociationCollection<Variant> variants);
    }
}
