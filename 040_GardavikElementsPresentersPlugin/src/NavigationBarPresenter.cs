/*
 * Keeps a list of navigation tree items in step with an observable collection of definitions, and
 * turns item selection in the view into definition activation. Subclasses map each definition to a
 * key, caption and workflow step. Items are added once per distinct key and only when a step
 * exists. InitView must be called once to build the initial items and subscribe to collection
 * changes and view selection, and Dispose removes those handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Presenters.Plugin.Properties;

namespace Gardavik.Elements.Presenters.Plugin
{
  public abstract class NavigationBarPresenter<TDefinition> : Presenter<INavigationBarView>
    where TDefinition : class
  {
    private readonly ReadOnlyObservableCollection<TDefinition> _definitions;
    private readonly ReadOnlyObservableCollection<NavigationTreeItem> _readOnlyNavigationTreeItems;
    /// <summary>
    /// Mutable backing list that callers only see through the read-only wrapper in
    /// NavigationTreeItems, so all changes go through the add and remove helpers here.
    /// </summary>
    private readonly ObservableCollection<NavigationTreeItem> _navigationTreeItems;
    private bool _isViewInitialized;
    private bool _disposed;

    protected internal NavigationBarPresenter(INavigationBarView view, ReadOnlyObservableCollection<TDefinition> definitions)
      : base(view)
    {
      _definitions = definitions;
      _navigationTreeItems = new ObservableCollection<NavigationTreeItem>();
      _readOnlyNavigationTreeItems = new ReadOnlyObservableCollection<NavigationTreeItem>(_navigationTreeItems);
    }

    public override void InitView()
    {
      ValidateNonDisposedState();

      // A second call throws, which keeps handlers from being attached twice.
      if (_isViewInitialized) 
      {
        throw new InvalidOperationException("This object is already initialized.");
      }

      AddNavigationItems();

      SubscribeToExternalInstanceEvents();
      _isViewInitialized = true;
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
      if (_definitions != null)
      {
        ((INotifyCollectionChanged)_definitions).CollectionChanged += DefinitionsOnCollectionChanged;
      }

      View.ItemSelected += ViewOnItemSelected;
    }

    private void UnsubscribeFromExternalInstanceEvents()
    {
      View.ItemSelected -= ViewOnItemSelected;

      if (_definitions != null)
      {
        ((INotifyCollectionChanged)_definitions).CollectionChanged -= DefinitionsOnCollectionChanged;
      }
    }

    /// <summary>
    /// Added definitions get items, and removed ones drop any item whose key no other definition
    /// still produces. Reset rebuilds the list from scratch. Any other action, such as Replace,
    /// throws.
    /// </summary>
    private void DefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          AddNavigationItems(e.NewItems.Cast<TDefinition>());
          break;
        case NotifyCollectionChangedAction.Move:
          // No navigation items are added so nothing to do here.
          break;
        case NotifyCollectionChangedAction.Remove:
          RemoveNavigationItems(e.OldItems.Cast<TDefinition>());
          break;
        case NotifyCollectionChangedAction.Reset:
          RemoveNavigationItems();
          AddNavigationItems(_definitions);
          break;
        default:
          string message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action);
          throw new InvalidOperationException(message);
      }
    }

    protected ReadOnlyObservableCollection<TDefinition> Definitions
    {
      get
      {
        return _definitions;
      }
    }

    public ReadOnlyObservableCollection<NavigationTreeItem> NavigationTreeItems
    {
      get
      {
        return _readOnlyNavigationTreeItems;
      }
    }

    private void AddNavigationItems(IEnumerable<TDefinition> definitions)
    {
      foreach (TDefinition definition in definitions)
      {
        AddNavigationItem(definition);
      }
    }

    /// <summary>
    /// An item is added only when a key is obtained, no existing item has that key, and a workflow
    /// step exists. The step query runs only after both key checks pass. For example, two
    /// definitions yielding the key AspectTemplates_7 produce one item.
    /// </summary>
    protected internal virtual void AddNavigationItem(TDefinition definition)
    {
      string key;
      bool isValidDefinition = TryGetKey(definition, out key);

      WorkflowStep workflowStep;
      if (isValidDefinition && 
          _navigationTreeItems.All(item => item.Key != key) && 
          TryGetWorkflowStep(definition, out workflowStep))
      {
        string caption = GetCaption(definition);

        // Indented items get no icons; a level of 0 or less gives a top-level item with the 32 and
        // 16 pixel template icons.
        if (IndentLevel > 0)
        {
          _navigationTreeItems.Add(new NavigationTreeItem(key, caption, workflowStep, IndentLevel, null, null));
        }
        else
        {
          _navigationTreeItems.Add(new NavigationTreeItem(key, caption, workflowStep, 0, Resources.Template_32x32_32, Resources.Template_16x16_32));
        }
      }
    }

    protected virtual int IndentLevel
    {
      get
      {
        return 0;
      }
    }

    protected internal abstract bool TryGetKey(TDefinition definition, out string key);

    protected internal abstract string GetCaption(TDefinition definition);
    
    protected internal abstract bool TryGetWorkflowStep(TDefinition definition, out WorkflowStep workflowStep);

    protected internal abstract void ActivateDefinition(TDefinition definition);

    private void AddNavigationItems()
    {
      if (_definitions != null)
      {
        AddNavigationItems(_definitions);
      }
    }

    private void RemoveNavigationItems(IEnumerable<TDefinition> definitions)
    {
      foreach (TDefinition definition in definitions)
      {
        RemoveNavigationItem(definition);
      }
    }

    /// <summary>
    /// Keys can be shared, so the item stays while any remaining definition still maps to the same
    /// key. The collection notification arrives after the removal, so the removed definition is no
    /// longer in the collection.
    /// </summary>
    protected virtual void RemoveNavigationItem(TDefinition definition)
    {
      string key;
      bool isValidDefinition = TryGetKey(definition, out key);

      if (isValidDefinition &&
          (_definitions == null || !_definitions.Any(def =>
                                                     {
                                                       string defKey;
                                                       return TryGetKey(def, out defKey) && defKey == key;
                                                     })))
      {
        // ToArray takes a snapshot so that removing items does not alter the sequence being
        // enumerated.
        foreach (NavigationTreeItem item in _navigationTreeItems.Where(item => item.Key == key).ToArray())
        {
          _navigationTreeItems.Remove(item);
        }
      }
    }

    private void RemoveNavigationItems()
    {
      // Removing items one by one raises a Remove notification for each item rather than a single
      // Reset.
      foreach (NavigationTreeItem item in _navigationTreeItems.ToArray())
      {
        _navigationTreeItems.Remove(item);
      }
    }

    private void ViewOnItemSelected(object sender, NavigationTreeEventArgs navigationTreeEventArgs)
    {
      TDefinition definition;

      if (TryGetDefinition(navigationTreeEventArgs.Key, out definition))
      {
        ActivateDefinition(definition);
      }
    }

    /// <summary>
    /// Only keys present in the tree are looked up. The first definition whose recomputed key
    /// matches is returned, and First throws if no current definition produces that key.
    /// </summary>
    private bool TryGetDefinition(string key, out TDefinition definition)
    {
      definition = _navigationTreeItems.Any(item => item.Key == key) ? 
        _definitions.First(def =>
                           {
                             string defKey;
                             return TryGetKey(def, out defKey) && defKey == key;
                           }) : 
        null;

      return definition != null;
    }
  }
}
