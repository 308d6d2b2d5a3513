/*
 * Cluster view for cluster definitions. Outside design mode, the constructor resolves services
 * from the service locator and builds a method provider, then a configuration facade and a
 * configuration factory. From these it installs a ClusterDefinitionPresenter wired to the
 * definition-activated event. SetPayload accepts only payloads whose item has the
 * cluster-definition activation type, stores that item and passes its definition to the presenter.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
  public class ClusterDefinitionControl : ClusterControlBase
  {
    private ClusterDefinitionItem _item;

    /// <summary>
    /// In design mode no presenter is set, so members that use Presenter work only in a running
    /// host.
    /// </summary>
    public ClusterDefinitionControl()
    {
      if (!OperationInfoBase.IsInDesignMode)
      {
        FrameworkItemFilter frameworkItemFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
        UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
        IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
        ClusterDefinitionFilter definitionFilter = ServiceLocator.Container.Resolve<ClusterDefinitionFilter>();
        FlowVisualizationDefinitionFilter flowVisDefinitionType = ServiceLocator.Container.Resolve<FlowVisualizationDefinitionFilter>();
        ReportDefinitionFilter reportDefinitionType = ServiceLocator.Container.Resolve<ReportDefinitionFilter>();
        // The two factories are constructed here rather than resolved. The report settings dialog
        // factory receives this view.
        IReportSettingsDialogFactory reportSettingsDialogFactory = new ReportSettingsDialogFactory(this);
        TableDefinitionFilter tabDefinitionType = ServiceLocator.Container.Resolve<TableDefinitionFilter>();
        ActionDefinitionFilter actionDefinitionType = ServiceLocator.Container.Resolve<ActionDefinitionFilter>();
        TableConfigurationFactory tableConfigFactory = new TableConfigurationFactory(undoRedoArea);

        // Built before the facade, which needs it as its method provider.
        FrameworkItemMethodProvider methodProvider = new FrameworkItemMethodProvider(
          definitionFilter,
          flowVisDefinitionType,
          reportDefinitionType,
          reportSettingsDialogFactory,
          tabDefinitionType,
          actionDefinitionType,
          undoRedoArea,
          projectManager,
          frameworkItemFilter.Items,
          tableConfigFactory);

        // Bound to the project version that is current when this control is constructed.
        ClusterConfigurationFacade configurationFacade = new ClusterConfigurationFacade(
          projectManager.CurrentProjectVersion,
          undoRedoArea,
          frameworkItemFilter.Items,
          methodProvider);

        EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();

        var clusterConfigFactory = new ClusterConfigurationFactory(undoRedoArea, frameworkItemFilter);

        // Assigned through the base setter because the Presenter property below is read-only.
        base.Presenter = new ClusterDefinitionPresenter(this, frameworkItemFilter.Items, configurationFacade,
          eventAggregator.GetEvent<DefinitionActivatedEvent>(), clusterConfigFactory);
      }
    }

    /// <summary>
    /// The cast throws if the base presenter is of another type.
    /// </summary>
    protected ClusterDefinitionPresenter Presenter { get { return (ClusterDefinitionPresenter)base.Presenter; } }

    public override ActivationType ActivationType { get { return ActivationType.ClusterDefinition; } }

    public override IFrameworkItem FrameworkItem { get { return _item; } }

    /// <summary>
    /// Both a null payload and a wrong activation type throw ArgumentOutOfRangeException. The type
    /// check is what makes the cast to ClusterDefinitionItem valid.
    /// </summary>
    public override void SetPayload(IActivationPayload payload)
    {
      if (payload == null || payload.Item.ActivationType != ActivationType)
      {
        throw new System.ArgumentOutOfRangeException("payload");
      }
      _item = (ClusterDefinitionItem)payload.Item;
      SetData();
    }

    /// <summary>
    /// Requires the presenter to be set, which rules out design mode.
    /// </summary>
    private void SetData()
    {
      Presenter.Definition = _item.Definition;
    }
  }
}
