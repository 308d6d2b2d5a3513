namespace Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView
{
  using Gardavik.Elements.Config;
  using Gardavik.Elements.Presenters;
  using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

  using ServiceLocator = Gardavik.Elements.Common.ServiceLocator;

  /// <summary>
  /// Presenter voor TemplateContainerBaseView
  /// </summary>
  public class TemplateContainerBaseViewPresenter : BasePresenter
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TemplateContainerBaseViewPresenter"/> class.
    /// </summary>
    /// <param name="view">
    /// The view.
    /// </param>
    public TemplateContainerBaseViewPresenter( ITemplateContainerBaseView view )
      : base( view )
    {
    }
  }
}
