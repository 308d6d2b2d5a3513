namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Defines the interface for the variant activation view.
    /// </summary>
    public interface IVariantActivationView : IView
    {
        /// <summary>
        /// Sets the variants.
        /// </summary>
        /// <param name="variants">The variants.</param>
        void SetVariants(IAssociationCollection<Variant> variants);

        /// <summary>
        /// Sets the current variant.
        /// </summary>
        /// <param name="variant">The variant.</param>
        void SetCurrentVariant(Variant variant);
    }
}
