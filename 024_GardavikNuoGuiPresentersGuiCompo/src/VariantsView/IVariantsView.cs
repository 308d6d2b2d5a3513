/*
 * View contract the presenter drives with two calls: one supplies the variant collection to list,
 * and the other marks which variant is current.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
  using Gardavik.Elements.Presenters;
  using Gardavik.NuoGui.DomainModel.Library.Collections;
  using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

  /// <summary>
  /// The Variants View.
  /// </summary>
  public interface IVariantsView : IView
  {
    void SetVariants( IAssociationCollection<Variant> variants );

    void SetCurrentVariant( Variant variant );
  }
}
