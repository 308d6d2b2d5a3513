using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BToolPluginFrameworkModel = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;


namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Contains the framework items that correspond to the framework definitions.
  /// </summary>
  public class FrameworkItemFilter : IDisposable
  {
    /// <summary>
    /// Backing store for Items; only this class adds or removes entries, and every entry in it has
    /// had Init called on it.
    /// </summary>
    private readonly ObservableCollection<IFrameworkItem> _frameworkItems;
    private bool _disposed;
    /// <summary>
    /// Each helper field stays null until its matching Init overload runs, and a non-null value
    /// marks that family as already initialized.
    /// </summary>
    private TableDefinitionItemFilterHelper _tableDefinitionHelper;
    private TableConfigurationItemFilterHelper _tableConfigurationHelper;
    private FlowVisualizationDefinitionItemFilterHelper _flowVisualizationDefinitionHelper;
    private AspectTemplatesItemFilterHelper _aspectTemplatesHelper;
    private AppliedAspectItemFilterHelper _appliedAspectHelper;
    private ControlReportItemFilterHelper _controlReportHelper;
    private FormattedReportItemFilterHelper _formattedReportHelper;
    private GroupsItemFilterHelper _groupsHelper;
    private ClusterDefinitionItemFilterHelper _clusterDefinitionHelper;
    private ClusterConfigurationItemFilterHelper _clusterConfigurationHelper;
    private ActionItemFilterHelper _actionHelper;

    /// <summary>
    /// Constructor.
    /// </summary>
    public FrameworkItemFilter()
    {
      _frameworkItems = new ObservableCollection<IFrameworkItem>();
      // The read-only wrapper is built once over the live collection, so consumers see every later
      // Add and Remove through their change notifications without being able to modify it.
      Items = new ReadOnlyObservableCollection<IFrameworkItem>(_frameworkItems);
    }

    #region Init family

    /// <summary>
    /// Initialized this instance with the table definitions defined by the complete plugin framework.
    /// </summary>
    /// <param name="tableDefinitions"> The table definitions defined by the complete plugin framework. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<TableDefinitionBase> tableDefinitions)
    {
      // The helper is created here and owned by this instance, and Dispose releases it through the
      // field.
      var helper = new TableDefinitionItemFilterHelper(this);
      Init(helper, tableDefinitions);
    }

    /// <summary>
    /// Internal overload that takes the helper so a substitute can be injected. The null check and
    /// both state checks run before the field is assigned, so a rejected call leaves the instance
    /// unchanged.
    /// </summary>
    internal virtual void Init(TableDefinitionItemFilterHelper tableDefinitionItemFilterHelper, ReadOnlyObservableCollection<TableDefinitionBase> tableDefinitions)
    {
      if (tableDefinitions == null)
      {
        throw new ArgumentNullException("tableDefinitions");
      }

      ValidateNonDisposedState();
      // A second call for the same family throws instead of replacing the helper, which would
      // orphan the first helper and any items it added.
      if (_tableDefinitionHelper != null)
      {
        throw new InvalidOperationException("Already initialized for table definitions");
      }

      // The field is assigned before the helper's Init runs. If that Init throws, the family still
      // counts as initialized and the helper is still disposed with this instance.
      _tableDefinitionHelper = tableDefinitionItemFilterHelper;
      _tableDefinitionHelper.Init(tableDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the table configurations defined by the module configuration.
    /// </summary>
    /// <param name="tableConfigurations"> The table configurations defined by the module configuration. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<BToolPluginFrameworkModel.TableConfiguration> tableConfigurations)
    {
      var helper = new TableConfigurationItemFilterHelper(this);
      Init(helper, tableConfigurations);
    }

    /// <summary>
    /// Same contract as the table definition overload: it rejects null, a disposed instance and a
    /// second call for table configurations.
    /// </summary>
    internal virtual void Init(TableConfigurationItemFilterHelper tableConfigurationItemFilterHelper, ReadOnlyObservableCollection<BToolPluginFrameworkModel.TableConfiguration> tableConfigurations)
    {
      if (tableConfigurations == null)
      {
        throw new ArgumentNullException("tableConfigurations");
      }

      ValidateNonDisposedState();
      if (_tableConfigurationHelper != null)
      {
        throw new InvalidOperationException("Already initialized for table configurations");
      }

      _tableConfigurationHelper = tableConfigurationItemFilterHelper;
      _tableConfigurationHelper.Init(tableConfigurations);
    }

    /// <summary>
    /// Initialized this instance with the flow-visualization definitions defined by the complete plugin framework.
    /// </summary>
    /// <param name="flowVisualizationDefinitions"> The flow-visualization definitions defined by the complete plugin framework. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<FlowVisualizationDefinitionBase> flowVisualizationDefinitions)
    {
      var helper = new FlowVisualizationDefinitionItemFilterHelper(this);
      Init(helper, flowVisualizationDefinitions);
    }

    internal virtual void Init(FlowVisualizationDefinitionItemFilterHelper flowVisualizationDefinitionItemFilterHelper, ReadOnlyObservableCollection<FlowVisualizationDefinitionBase> flowVisualizationDefinitions)
    {
      if (flowVisualizationDefinitions == null)
      {
        throw new ArgumentNullException("flowVisualizationDefinitions");
      }

      ValidateNonDisposedState();
      if (_flowVisualizationDefinitionHelper != null)
      {
        throw new InvalidOperationException("Already initialized for flow-visualization definitions");
      }

      _flowVisualizationDefinitionHelper = flowVisualizationDefinitionItemFilterHelper;
      _flowVisualizationDefinitionHelper.Init(flowVisualizationDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the aspect definitions defined by the complete plugin framework used for templates.
    /// </summary>
    /// <param name="aspectDefinitions"> The aspect definitions defined by the complete plugin framework used for templates. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void InitForAspectTemplates(ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
    {
      var helper = new AspectTemplatesItemFilterHelper(this);
      InitForAspectTemplates(helper, aspectDefinitions);
    }

    /// <summary>
    /// Template use and applied-aspect use both take aspect definitions but keep separate helpers,
    /// so the same collection may be passed to each once.
    /// </summary>
    internal virtual void InitForAspectTemplates(AspectTemplatesItemFilterHelper aspectTemplateItemFilterHelper, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
    {
      if (aspectDefinitions == null)
      {
        throw new ArgumentNullException("aspectDefinitions");
      }

      ValidateNonDisposedState();
      if (_aspectTemplatesHelper != null)
      {
        throw new InvalidOperationException("Already initialized for aspect definitions for templates");
      }

      _aspectTemplatesHelper = aspectTemplateItemFilterHelper;
      _aspectTemplatesHelper.Init(aspectDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the aspect definitions defined by the complete plugin framework used for applied aspects.
    /// </summary>
    /// <param name="aspectDefinitions"> The aspect definitions defined by the complete plugin framework used for applied aspects. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void InitForAppliedAspect(ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
    {
      var helper = new AppliedAspectItemFilterHelper(this);
      InitForAppliedAspect(helper, aspectDefinitions);
    }

    internal virtual void InitForAppliedAspect(AppliedAspectItemFilterHelper appliedAspectItemFilterHelper, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
    {
      if (aspectDefinitions == null)
      {
        throw new ArgumentNullException("aspectDefinitions");
      }

      ValidateNonDisposedState();
      if (_appliedAspectHelper != null)
      {
        throw new InvalidOperationException("Already initialized for aspect definitions for applied use");
      }

      _appliedAspectHelper = appliedAspectItemFilterHelper;
      _appliedAspectHelper.Init(aspectDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the report definitions defined by the complete plugin framework used for controls.
    /// </summary>
    /// <param name="reportDefinitions"> The report definitions defined by the complete plugin framework used for controls. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void InitForControlReport(ReadOnlyObservableCollection<ReportDefinitionBase> reportDefinitions)
    {
      var helper = new ControlReportItemFilterHelper(this);
      InitForControlReport(helper, reportDefinitions);
    }

    /// <summary>
    /// Control reports and formatted reports also keep separate helpers, although both throw the
    /// same "Already initialized for report definitions" message.
    /// </summary>
    internal virtual void InitForControlReport(ControlReportItemFilterHelper controlReportItemFilterHelper, ReadOnlyObservableCollection<ReportDefinitionBase> reportDefinitions)
    {
      if (reportDefinitions == null)
      {
        throw new ArgumentNullException("reportDefinitions");
      }

      ValidateNonDisposedState();
      if (_controlReportHelper != null)
      {
        throw new InvalidOperationException("Already initialized for report definitions");
      }

      _controlReportHelper = controlReportItemFilterHelper;
      _controlReportHelper.Init(reportDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the report definitions defined by the complete plugin framework used for formatted reports.
    /// </summary>
    /// <param name="reportDefinitions">The report definitions defined by the complete plugin framework used for formatted reports.</param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void InitForFormattedReport(ReadOnlyObservableCollection<ReportDefinitionBase> reportDefinitions)
    {
      var helper = new FormattedReportItemFilterHelper(this);
      InitForFormattedReport(helper, reportDefinitions);
    }

    internal virtual void InitForFormattedReport(FormattedReportItemFilterHelper formattedReportItemFilterHelper, ReadOnlyObservableCollection<ReportDefinitionBase> reportDefinitions)
    {
      if (reportDefinitions == null)
      {
        throw new ArgumentNullException("reportDefinitions");
      }

      ValidateNonDisposedState();
      if (_formattedReportHelper != null)
      {
        throw new InvalidOperationException("Already initialized for report definitions");
      }

      _formattedReportHelper = formattedReportItemFilterHelper;
      _formattedReportHelper.Init(reportDefinitions);
    }


    /// <summary>
    /// Initialized this instance with the group definitions defined by the complete plugin framework.
    /// </summary>
    /// <param name="groupDefinitions">The group definitions defined by the complete plugin framework.</param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions)
    {
      var helper = new GroupsItemFilterHelper(this);
      Init(helper, groupDefinitions);
    }

    internal virtual void Init(GroupsItemFilterHelper groupsItemFilterHelper, ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions)
    {
      if (groupDefinitions == null)
      {
        throw new ArgumentNullException("groupDefinitions");
      }

      ValidateNonDisposedState();
      if (_groupsHelper != null)
      {
        throw new InvalidOperationException("Already initialized for group definitions");
      }

      _groupsHelper = groupsItemFilterHelper;
      _groupsHelper.Init(groupDefinitions);
    }

    /// <summary>
    /// Initializes this instance with the cluster definitions defined by the complete plugin framework.
    /// </summary>
    /// <param name="clusterDefinitions"> The cluster definitions defined by the complete plugin framework. </param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<ClusterDefinitionBase> clusterDefinitions)
    {
      var helper = new ClusterDefinitionItemFilterHelper(this);
      Init(helper, clusterDefinitions);
    }

    internal virtual void Init(ClusterDefinitionItemFilterHelper clusterDefinitionItemFilterHelper, ReadOnlyObservableCollection<ClusterDefinitionBase> clusterDefinitions)
    {
      if (clusterDefinitions == null)
      {
        throw new ArgumentNullException("clusterDefinitions");
      }

      ValidateNonDisposedState();
      if (_clusterDefinitionHelper != null)
      {
        throw new InvalidOperationException("Already initialized for cluster definitions");
      }

      _clusterDefinitionHelper = clusterDefinitionItemFilterHelper;
      _clusterDefinitionHelper.Init(clusterDefinitions);
    }

    /// <summary>
    /// Initialized this instance with the cluster definitions defined by the module configuration.
    /// </summary>
    /// <param name="clusterConfigurations"> The cluster configurations defined by the complete module configuration.</param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<BToolPluginFrameworkModel.ClusterConfiguration> clusterConfigurations)
    {
      var helper = new ClusterConfigurationItemFilterHelper(this);
      Init(helper, clusterConfigurations);
    }

    /// <summary>
    /// Same contract as the other Init overloads, applied here to cluster configurations from the
    /// module configuration.
    /// </summary>
    internal virtual void Init(ClusterConfigurationItemFilterHelper clusterConfigurationItemFilterHelper, ReadOnlyObservableCollection<BToolPluginFrameworkModel.ClusterConfiguration> clusterConfigurations)
    {
      if (clusterConfigurations == null)
      {
        throw new ArgumentNullException("clusterConfigurations");
      }

      ValidateNonDisposedState();
      if (_clusterConfigurationHelper != null)
      {
        throw new InvalidOperationException("Already initialized for cluster configurations");
      }

      _clusterConfigurationHelper = clusterConfigurationItemFilterHelper;
      _clusterConfigurationHelper.Init(clusterConfigurations);
    }

    /// <summary>
    /// Initializes this instance with the action definitions defined by the complete plugin framework.
    /// </summary>
    /// <param name="actionDefinitions"> The action definitions defined by the complete plugin framework.</param>
    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The disposable object is stored in a field and disposed when the FrameworkItemFilter instance is disposed.")]
    public virtual void Init(ReadOnlyObservableCollection<ActionDefinitionBase> actionDefinitions)
    {
      var helper = new ActionItemFilterHelper(this);
      Init(helper, actionDefinitions);
    }

    internal virtual void Init(ActionItemFilterHelper actionItemFilterHelper, ReadOnlyObservableCollection<ActionDefinitionBase> actionDefinitions)
    {
      if (actionDefinitions == null)
      {
        throw new ArgumentNullException("actionDefinitions");
      }

      ValidateNonDisposedState();
      if (_actionHelper != null)
      {
        throw new InvalidOperationException("Already initialized for action definitions");
      }

      _actionHelper = actionItemFilterHelper;
      _actionHelper.Init(actionDefinitions);
    }

    #endregion Init family

    /// <summary>
    /// Gets the accessible framework items.
    /// </summary>
    public virtual ReadOnlyObservableCollection<IFrameworkItem> Items { get; }

    #region Dispose pattern

    /// <summary>
    /// Releases the resources managed by this instance.
    /// </summary>
    public void Dispose()
    {
      // Disposing twice is harmless because Dispose(bool) does its work only while _disposed is
      // false.
      Dispose(true);
      GC.SuppressFinalize(this);
    }



    /// <summary>
    /// Throws an <see cref="ObjectDisposedException"/> if this instance is already disposed.
    /// </summary>
    /// <exception cref="ObjectDisposedException">This instance is already disposed.</exception>
    protected void ValidateNonDisposedState()
    {
      if (_disposed)
      {
        // Every Init overload calls this, so initializing after Dispose throws; Add and Remove do
        // not check it.
        throw new ObjectDisposedException(ToString());
      }
    }

    /// <summary>
    /// Releases the resources managed by this instance.
    /// </summary>
    /// <param name="disposing"> Indicates whether this object might hold references to managed objects.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          // The helpers are released before the remaining items so they stop adding or removing
          // items while those items are being disposed.
          _tableDefinitionHelper?.Dispose();
          _tableConfigurationHelper?.Dispose();
          _flowVisualizationDefinitionHelper?.Dispose();
          _aspectTemplatesHelper?.Dispose();
          _appliedAspectHelper?.Dispose();
          _controlReportHelper?.Dispose();
          _formattedReportHelper?.Dispose();
          _groupsHelper?.Dispose();
          _clusterDefinitionHelper?.Dispose();
          _clusterConfigurationHelper?.Dispose();
          _actionHelper?.Dispose();
          // The items are disposed but left in the collection, so Items still lists them after
          // Dispose.
          DisposeFrameworkItems();
        }

        // Set even when disposing is false, so a later call does nothing.
        _disposed = true;
      }
    }

    #endregion  Dispose pattern

    private void DisposeFrameworkItems()
    {
      foreach (IFrameworkItem item in _frameworkItems)
      {
        DisposeFrameworkItem(item);
      }
    }

    /// <summary>
    /// Adds items to the internal items collection together with initializing them.
    /// </summary>
    /// <param name="frameworkItems">Items to be added.</param>
    internal virtual void Add(IEnumerable<IFrameworkItem> frameworkItems)
    {
      // Each item is initialized before it enters the collection, so collection-changed observers
      // never see an uninitialized item. If Init throws, the earlier items stay added and the rest
      // are skipped.
      foreach (IFrameworkItem item in frameworkItems)
      {
        InitFrameworkItem(item);
        _frameworkItems.Add(item);
      }
    }

    private static void InitFrameworkItem(IFrameworkItem item)
    {
      item.Init();
    }

    /// <summary>
    /// Removes items from the internal items collection together with disposing them.
    /// </summary>
    /// <param name="typeIds">Defining identifiers of the items to be removed.</param>
    internal virtual void Remove(IEnumerable<Guid> typeIds)
    {
      // The matches are copied to an array first because removing while enumerating the
      // ObservableCollection would throw.
      IFrameworkItem[] itemsToRemove = _frameworkItems.Where(x => typeIds.Any(t => Matches(x, t))).ToArray();
      Remove(itemsToRemove);
    }

    private static bool Matches(IFrameworkItem item, Guid typeId)
    {
      return item.TypeId == typeId;
    }

    /// <summary>
    /// Removes items from the internal items collection together with disposing them.
    /// </summary>
    /// <param name="activationType">Activation type of the items to be removed.</param>
    internal virtual void Remove(BToolPluginFrameworkModel.ActivationType activationType)
    {
      IFrameworkItem[] itemsToRemove = _frameworkItems.Where(x => Matches(x, activationType)).ToArray();
      Remove(itemsToRemove);
    }

    private static bool Matches(IFrameworkItem item, BToolPluginFrameworkModel.ActivationType activationType)
    {
      // Equality on the activation type, so one value removes every item with that type, whichever
      // helper added it.
      return item.ActivationType == activationType;
    }

    private void Remove(IFrameworkItem[] items)
    {
      foreach (IFrameworkItem item in items)
      {
        // The item is disposed before it is removed, so observers of the removal receive an item
        // that is already disposed.
        DisposeFrameworkItem(item);
        _frameworkItems.Remove(item);
      }
    }

    private static void DisposeFrameworkItem(IFrameworkItem item)
    {
      (item as IDisposable)?.Dispose();
    }
  }
}
