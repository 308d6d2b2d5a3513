/*
 * Presents aspect definitions as navigation bar items, keyed by child view type and definition
 * TypeId. Selecting an item publishes AspectTemplatesActivatedEvent with the chosen definition. A
 * ModuleChildViewActivatedEvent for aspect templates raised elsewhere highlights the matching item
 * in the view. The aggregator subscription is made in InitView after the base has built the items
 * and attached its own handlers, and it is removed in Dispose before the base cleans up. The
 * coupling level and template flag decide which definitions appear and under which workflow step.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
  public class AspectTemplatesNavigationBarPresenter : NavigationBarPresenter<AspectDefinitionBase>
  {
    private readonly EventAggregator _eventAggregator;
    private bool _disposed;

    public AspectTemplatesNavigationBarPresenter(INavigationBarView view, EventAggregator eventAggregator, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions)
      : base(view, aspectDefinitions)
    {
      _eventAggregator = eventAggregator;
    }

    /// <summary>
    /// Base InitView throws on a second call, so this subscription is only reached once the base
    /// initialization has succeeded.
    /// </summary>
    public override void InitView()
    {
      base.InitView();
      SubscribeToExternalInstanceEvents();
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          UnsubscribeFromExternalInstanceEvents();
        }

        _disposed = true;
      }

      base.Dispose(disposing);
    }

    private void SubscribeToExternalInstanceEvents()
    {
      if (_eventAggregator != null)
      {
        _eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Subscribe(HandleChildViewActivatedEvent);
      }
    }

    private void UnsubscribeFromExternalInstanceEvents()
    {
      if (_eventAggregator != null)
      {
        _eventAggregator.GetEvent<ModuleChildViewActivatedEvent>().Unsubscribe(HandleChildViewActivatedEvent);
      }
    }

    /// <summary>
    /// Other child view types are ignored. The first definition whose TypeId equals the event's
    /// DefinitionId is found, and its key is passed to View.Activate, for example
    /// AspectTemplates_42 for TypeId 42. If no definition matches, nothing happens.
    /// </summary>
    internal void HandleChildViewActivatedEvent(ModuleChildViewEventArgs moduleChildViewEventArgs)
    {
      if (moduleChildViewEventArgs.ChildViewType == ChildViewType.AspectTemplates)
      {
        AspectDefinitionBase aspectDefinition = Definitions.FirstOrDefault(def => def.TypeId == moduleChildViewEventArgs.DefinitionId);

        if (aspectDefinition != null)
        {
          string key;
          if (TryGetKey(aspectDefinition, out key))
          {
            View.Activate(key);
          }
        }
      }
    }

    protected internal override bool TryGetKey(AspectDefinitionBase definition, out string key)
    {      
      if (definition == null)
      {
        throw new ArgumentNullException("definition");
      }

      // This always succeeds, so definitions with equal TypeId share one key and the base adds
      // only one navigation item for them.
      key = string.Format(CultureInfo.InvariantCulture, "{0}_{1}", ChildViewType.AspectTemplates, definition.TypeId);
      
      return true;
    }

    protected internal override string GetCaption(AspectDefinitionBase definition)
    {
      if (definition == null)
      {
        throw new ArgumentNullException("definition");
      }

      return definition.Caption;
    }

    protected internal override bool TryGetWorkflowStep(AspectDefinitionBase definition, out WorkflowStep workflowStep)
    {
      if (definition == null)
      {
        throw new ArgumentNullException("definition");
      }

      bool result;
      // A false result makes the base skip the definition. Only template definitions qualify: Room
      // through ConstructionLayer map to the Templates step and Project maps to Resources. None
      // and Group never appear, and any other level throws.
      switch (definition.CouplingSpecification.CouplingLevel)
      {
        case CouplingLevel.None:
        case CouplingLevel.Group:
          {
            result = false;
            workflowStep = WorkflowStep.None;
          }
          break;
        case CouplingLevel.Room:
        case CouplingLevel.BuildingPart:
        case CouplingLevel.Construction:
        case CouplingLevel.ConstructionLayer:
          {
            // Any value other than true counts as not a template.
            if (definition.IsTemplate == true)
            {
              result = true;
              workflowStep = WorkflowStep.Templates;
            }
            else
            {
              result = false;
              workflowStep = WorkflowStep.None;
            }
          }
          break;
        case CouplingLevel.Project:
          {
            if (definition.IsTemplate == true)
            {
              result = true;
              workflowStep = WorkflowStep.Resources;
            }
            else
            {
              result = false;
              workflowStep = WorkflowStep.None;
            }
          }
          break;
        default:
          {
            string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, definition.CouplingSpecification.CouplingLevel);
            throw new InvalidOperationException(message);
          }
      }

      return result;
    }

    protected internal override void ActivateDefinition(AspectDefinitionBase definition)
    {
      if (definition == null)
      {
        throw new ArgumentNullException("definition");
      }

      // The payload carries only the definition, so subscribers see a null ActiveTemplate and a
      // false ShowAsNew.
      _eventAggregator.GetEvent<AspectTemplatesActivatedEvent>().Publish(new AspectTemplatesPayload(definition));
    }
  }
}
