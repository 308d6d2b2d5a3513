/*
 * Presents a template container view and exposes one user preference: whether to hide the
 * use-template warning. The preference lives in a UserSettings object that the service locator
 * resolves on each access, so every read and write goes to whatever instance the container returns
 * at that moment.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView
{
  using Gardavik.Elements.Common;
  using Gardavik.Elements.Config;
  using Gardavik.Elements.Presenters;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;

  using ServiceLocator = Gardavik.Elements.Common.ServiceLocator;
  using PresenterBase = Gardavik.NuoGui.Presenters.Library.BaseClasses.PresenterBase;

  /// <summary>
  /// Presenter voor TemplateContainerView
  /// </summary>
  public class TemplateContainerViewPresenter : PresenterBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TemplateContainerViewPresenter"/> class.
    /// </summary>
    /// <param name="view">The view.</param>
    public TemplateContainerViewPresenter( ITemplateContainerView view )
      : base( view )
    {
    }

    /// <summary>
    /// Reads and writes pass straight through to the resolved settings, and nothing is cached in
    /// the presenter.
    /// </summary>
    public bool HideUseTemplateWarning
    {
      get
      {
        return UserSettings.HideUseTemplateWarningMessage;
      }
      set
      {
        UserSettings.HideUseTemplateWarningMessage = value;
      }
    }

    /// <summary>
    /// Resolved again on every get rather than stored in a field.
    /// </summary>
    protected UserSettings UserSettings
    {
      get
      {
        return ServiceLocator.Container.Resolve<UserSettings>();
      }
    }
  }
}
