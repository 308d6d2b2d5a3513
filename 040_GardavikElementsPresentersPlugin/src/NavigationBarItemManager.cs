/*
 * Mirrors a collection of framework items as nodes in a navigation bar tree and turns node actions
 * into activation of those items. After Init, each visible item that has a workflow step becomes a
 * node keyed by activation type and type id, placed in the group for its step. Items with a module
 * go under a parent node shared per step and module type name; the others become top-level nodes.
 * Items with a settings action get a second node whose key carries a "Settings_" prefix.
 * Collection notifications and Caption changes keep the tree in sync. Node actions either run the
 * item's own action or publish DefinitionActivatedEvent, which this class answers with
 * ActivateItemEvent.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Collections.Specialized;
using Gardavik.Plugin.Framework;

// ReSharper disable PrivateFieldCanBeConvertedToLocalVariable

namespace Gardavik.Elements.Presenters.Plugin
{
    public class NavigationBarItemManager : IDisposable
    {
        /// <summary>
        /// Priority values passed to the navigation bar presenter when creating nodes; how they
        /// order nodes is decided by that presenter.
        /// </summary>
        private const int ParentNodePluginPriority = 5000;

        /// <summary>
        /// Child-node priorities, chosen in GetPriority from the item's icon type; items without an
        /// icon type get ChildNodeEmptyPriority.
        /// </summary>
        private const int ChildNodeTablePriority = 1000;
        private const int ChildNodeGraphPriority = 2000;
        private const int ChildNodeReportPriority = 3000;
        private const int ChildNode3DPriority = 4000;
        private const int ChildNodeDashboardPriority = 5000;
        private const int ChildNodeCalculatePriority = 6000;
        private const int ChildNodeEmptyPriority = 7000;

        /// <summary>
        /// Used for both a top-level item node and its settings node.
        /// </summary>
        private const int TopNodePluginPriority = 4500;

        /// <summary>
        /// Joins the two parts of item and parent keys; for example, activation type X and type id
        /// G give "X_G".
        /// </summary>
        private const char Separator = '_';

        /// <summary>
        /// Prefix added by CreateSettingsKey and split off again by GetKeyFromSettingsKey.
        /// </summary>
        private const string SettingsToken = "Settings_";

        private readonly EventAggregator _eventAggregator;

        private readonly FrameworkItemMethodProvider _frameworkItemMethodProvider;

        private readonly Bitmap _bmpCalculate = Resources.calculate.ToBitmap();
        private readonly Bitmap _bmpDashboard = Resources.PerformanceDashboard.ToBitmap();
        private readonly Bitmap _bmp3D = Resources.Select_Rooms.ToBitmap();
        private readonly Bitmap _bmpGraph = Resources.GraphResults.ToBitmap();
        private readonly Bitmap _bmpTable = Resources.table.ToBitmap();
        private readonly Bitmap _bmpEditableTable = Resources.EditIco.ToBitmap();
        private readonly Bitmap _bmpReport = Resources.Report.ToBitmap();
        private readonly Bitmap _bmpSettings = Resources.EditIco.ToBitmap();
        private readonly Bitmap _bmpTemplate = Resources.Template.ToBitmap();
        /// <summary>
        /// Icon for parent nodes of most workflow steps and for child items that have no icon type.
        /// </summary>
        private readonly Bitmap _bmpEmpty = Resources.Empty;

        /// <summary>
        /// Maps the key of every item currently shown to that item; whether an item is in this map
        /// decides if it is added, removed or activated.
        /// </summary>
        private readonly Dictionary<string, IFrameworkItem> _navigationTreeItems;

        private bool _disposed;

        private bool _isViewInitialized;

        /// <summary>
        /// Caches the parent key per workflow step and module type name, so every item of one
        /// module in one step attaches to one parent node. An entry is removed when its parent node
        /// is deleted.
        /// </summary>
        private readonly Dictionary<(WorkflowStep, string parentCaption), string> _parentKeys = new Dictionary<(WorkflowStep, string parentCaption), string>();

        /// <summary>
        /// Holds payload.ForceNewView only while HandleDefinitionActivatedEvent publishes, and is
        /// false otherwise. While it is true, TreeViewNodeAction does nothing, so node actions
        /// raised during that publish do not activate the item again.
        /// </summary>
        private bool _forceNewView;

        public NavigationBarItemManager(ReadOnlyObservableCollection<IFrameworkItem>? frameworkItems, EventAggregator eventAggregator, FrameworkItemMethodProvider frameworkItemMethodProvider)
        {
            FrameworkItems = frameworkItems;
            _eventAggregator = eventAggregator;
            _frameworkItemMethodProvider = frameworkItemMethodProvider;
            _navigationTreeItems = new Dictionary<string, IFrameworkItem>();
        }

        // HINT: This constructor is needed for the mocking framework.
        internal NavigationBarItemManager()
            : this(default, default, default)
        {
        }

        /// <summary>
        /// Set by Init; every member that creates or deletes nodes depends on it.
        /// </summary>
        private INavigationBarPresenter NavigationBarPresenter { get; set; }

        private ReadOnlyObservableCollection<IFrameworkItem>? FrameworkItems { get; }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();

                    _bmpCalculate.Dispose();
                    _bmpDashboard.Dispose();
                    _bmp3D.Dispose();
                    _bmpGraph.Dispose();
                    _bmpTable.Dispose();
                    _bmpReport.Dispose();
                    _bmpSettings.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// May be called only once and not after Dispose. Nodes for the current items are added
        /// before the collection subscription, so the initial pass and later notifications do not
        /// overlap.
        /// </summary>
        public virtual void Init(INavigationBarPresenter navigationBarPresenter)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;

            NavigationBarPresenter = navigationBarPresenter;

            _frameworkItemMethodProvider.Init();

            AddNavigationItems();

            SubscribeToExternalInstanceEvents();
        }

        private void SubscribeToExternalInstanceEvents()
        {
            ((INotifyCollectionChanged)FrameworkItems!).CollectionChanged += FrameworkItemsOnCollectionChanged;
            _eventAggregator.GetEvent<DefinitionActivatedEvent>().Subscribe(HandleDefinitionActivatedEvent);
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            // The null checks let Dispose run on an instance built with null dependencies, such as
            // one made through the parameterless constructor.
            if (FrameworkItems != null)
            {
                ((INotifyCollectionChanged)FrameworkItems).CollectionChanged -= FrameworkItemsOnCollectionChanged;
            }

            _eventAggregator?.GetEvent<DefinitionActivatedEvent>().Unsubscribe(HandleDefinitionActivatedEvent);
        }

        private void FrameworkItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddNavigationItems(e.NewItems!.Cast<IFrameworkItem>());
                    break;

                case NotifyCollectionChangedAction.Remove:
                    RemoveNavigationItems(e.OldItems!.Cast<IFrameworkItem>());
                    break;

                case NotifyCollectionChangedAction.Reset:
                    ResetNavigationItems();
                    break;

                case NotifyCollectionChangedAction.Move:
                    // Nothing to do since the navigation items list does not contain any ordering information.
                    break;

                // Replace is not among the handled actions and ends here with an exception.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action));
            }
        }

        /// <summary>
        /// Reconciles the tree with the visible items, using the items' default equality. Shown
        /// items that are no longer visible or present are removed first, then visible items not
        /// yet shown are added. Example: shown {A, B}, visible {B, C} removes A, adds C and leaves
        /// B untouched.
        /// </summary>
        public virtual void ResetNavigationItems()
        {
            var frameworkItemsOfPlugin = FrameworkItems!.Where(IsVisible).ToArray();
            // Materialized because RemoveNavigationItems removes entries from
            // _navigationTreeItems, which would break a live enumeration of its Values.
            var itemsToRemove = _navigationTreeItems.Values.Except(frameworkItemsOfPlugin).ToArray();
            RemoveNavigationItems(itemsToRemove);
            // Except reads _navigationTreeItems.Values into a set when enumeration starts, so the
            // additions that follow do not disturb it.
            var itemsToAdd = frameworkItemsOfPlugin.Except(_navigationTreeItems.Values);
            AddNavigationItems(itemsToAdd);
        }

        private void HandleDefinitionActivatedEvent(IActivationPayload payload)
        {
            // Only items shown here that have no activation action of their own are answered, with
            // the node key and the payload's deactivate flag.
            if (_navigationTreeItems.Values.Contains(payload.Item) && !_frameworkItemMethodProvider.TryGetActivationAction(payload.Item, out _))
            {
                var message = new ActivateItemInfo(GetKey(payload.Item), payload.Deactivate);
                _forceNewView = payload.ForceNewView;
                _eventAggregator.GetEvent<ActivateItemEvent>().Publish(message);
                _forceNewView = false;
            }
        }

        private static string GetKey(IFrameworkItem item)
        {
            // Two items with the same activation type and type id share a key, so only the first
            // of them gets a node.
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", item.ActivationType, Separator, item.TypeId);
        }

        private static string GetCaption(IFrameworkItem item)
        {
            return item.Caption;
        }

        private bool TryGetWorkflowStep(IFrameworkItem item, out WorkflowStep workflowStep)
        {
            return _frameworkItemMethodProvider.TryGetWorkflowStep(item, out workflowStep);
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "1#", Justification = "This method is according to the TryGet pattern, where the out parameter is by design.")]
        private bool TryGetParentKey(IFrameworkItem item, out WorkflowStep workflowStep, out string parentKey, out string parentCaption)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            // Assigned up front because the && short-circuits and skips TryGetWorkflowStep when
            // TryGetModule fails.
            workflowStep = WorkflowStep.None;
            bool hasParent = _frameworkItemMethodProvider.TryGetModule(item, out ModuleBase? pluginModule)
                             && TryGetWorkflowStep(item, out workflowStep);
            if (hasParent)
            {
                parentCaption = pluginModule.TypeName;
                if (!_parentKeys.TryGetValue((workflowStep, parentCaption), out parentKey))
                {
                    parentKey = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", workflowStep, Separator, pluginModule.TypeId);
                    _parentKeys.Add((workflowStep, parentCaption), parentKey);
                }
            }
            else
            {
                parentCaption = default;
                parentKey = default;
            }

            return hasParent;
        }

        private void AddNavigationItems(IEnumerable<IFrameworkItem> items)
        {
            foreach (var item in items)
            {
                AddNavigationItem(item);
            }
        }

        /// <summary>
        /// Skips items that are invisible, already shown under the same key, or without a workflow
        /// step.
        /// </summary>
        private void AddNavigationItem(IFrameworkItem item)
        {
            if (!IsVisible(item))
            {
                return;
            }

            string key = GetKey(item);
            if (_navigationTreeItems.ContainsKey(key) || !TryGetWorkflowStep(item, out WorkflowStep workflowStep))
            {
                return;
            }

            AddNavigationItem(item, key, workflowStep);
        }

        /// <summary>
        /// Item and settings nodes are created first. The item is registered and its property
        /// changes are subscribed last, which lets RemoveNavigationItem find everything it needs to
        /// undo.
        /// </summary>
        private void AddNavigationItem(IFrameworkItem item, string key, WorkflowStep workflowStep)
        {
            var caption = GetCaption(item);
            var groupKey = GetGroupKey(workflowStep);
            var settingsKey = CreateSettingsKey(key);
            if (TryGetParentKey(item, out WorkflowStep parenWorkflowStep, out string parentKey, out string parentCaption))
            {
                // The parent is created before the child, so CreateTreeViewChildNode can attach to
                // an existing parent key.
                CreateParentNodeIfNotPresent(workflowStep, parentKey, parentCaption);
                var icon = GetIcon(item, true);
                var priority = GetPriority(item);
                NavigationBarPresenter.CreateTreeViewChildNode(groupKey, parentKey, key, caption, icon, TreeViewNodeAction, priority);
                if (TryGetSettingsActivationAction(item, out _))
                {
                    // The settings node shares the item node's group, parent and priority; its
                    // caption is formatted from the item's caption.
                    NavigationBarPresenter.CreateTreeViewChildNode(
                        groupKey,
                        parentKey,
                        settingsKey,
                        string.Format(CultureInfo.CurrentCulture, Resources.NavigationBarItemManager_SettingsCaptionFormat, caption),
                        _bmpSettings,
                        TreeViewSettingsNodeAction,
                        priority);
                }
            }
            else
            {
                var icon = GetIcon(item, false);
                NavigationBarPresenter.CreateTreeViewNode(groupKey, key, caption, icon, TreeViewNodeAction, TopNodePluginPriority);
                if (TryGetSettingsActivationAction(item, out _))
                {
                    NavigationBarPresenter.CreateTreeViewNode(
                        groupKey,
                        settingsKey,
                        string.Format(CultureInfo.CurrentCulture, Resources.NavigationBarItemManager_SettingsCaptionFormat, caption),
                        _bmpSettings,
                        TreeViewSettingsNodeAction,
                        TopNodePluginPriority);
                }
            }

            item.SubscribeToPropertyChanged(FrameworkItemOnPropertyChanged);
            _navigationTreeItems.Add(key, item);
        }

        private static string CreateSettingsKey(string key)
        {
            return SettingsToken + key;
        }

        private static string GetKeyFromSettingsKey(string settingsKey)
        {
            // For "Settings_A_G", the split leaves an empty leading entry that RemoveEmptyEntries
            // drops, so index 0 is "A_G".
            return settingsKey.Split(new[] { SettingsToken }, StringSplitOptions.RemoveEmptyEntries)[0];
        }

        private Bitmap GetIcon(IFrameworkItem item, bool hasParentNode)
        {
            if (!_frameworkItemMethodProvider.TryGetIconType(item, out IconType iconType))
            {
                return GetDefaultIcon(hasParentNode);
            }

            return GetIcon(iconType);
        }

        /// <summary>
        /// Unlisted icon types throw; GetPriority handles the same set of types.
        /// </summary>
        private Bitmap GetIcon(IconType iconType)
        {
            switch (iconType)
            {
                case IconType.Table:
                    return _bmpTable;

                case IconType.EditableTable:
                    return _bmpEditableTable;

                case IconType.Chart:
                    return _bmpGraph;

                case IconType.Report:
                    return _bmpReport;

                case IconType.Performance:
                    return _bmpDashboard;

                case IconType.Visualization3D:
                    return _bmp3D;

                case IconType.Calculation:
                    return _bmpCalculate;

                default:
                    throw new ArgumentOutOfRangeException(nameof(iconType), iconType, default);
            }
        }

        private Bitmap GetDefaultIcon(bool hasParentNode)
        {
            return hasParentNode ? _bmpEmpty : _bmpTemplate;
        }

        /// <summary>
        /// Used only for child nodes; top-level nodes always get TopNodePluginPriority.
        /// </summary>
        private int GetPriority(IFrameworkItem item)
        {
            if (!_frameworkItemMethodProvider.TryGetIconType(item, out IconType iconType))
            {
                return ChildNodeEmptyPriority;
            }

            switch (iconType)
            {
                case IconType.Table: //// 1000
                case IconType.EditableTable:
                    return ChildNodeTablePriority;

                case IconType.Chart: //// 2000
                    return ChildNodeGraphPriority;

                case IconType.Report: //// 3000
                    return ChildNodeReportPriority;

                case IconType.Performance: //// 5000
                    return ChildNodeDashboardPriority;

                case IconType.Visualization3D: //// 4000
                    return ChildNode3DPriority;

                case IconType.Calculation:
                    return ChildNodeCalculatePriority;

                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, iconType));
            }
        }

        /// <summary>
        /// Parent nodes are created without a node action. The existence check lets every child of
        /// one module share a single parent node.
        /// </summary>
        private void CreateParentNodeIfNotPresent(WorkflowStep workflowStep, string parentKey, string parentCaption)
        {
            if (!NavigationBarPresenter.IsExistingNode(parentKey))
            {
                Image parentImage = GetParentImage(workflowStep);
                string groupKey = GetGroupKey(workflowStep);
                NavigationBarPresenter.CreateTreeViewNode(groupKey, parentKey, parentCaption, parentImage, default, ParentNodePluginPriority);
            }
        }

        /// <summary>
        /// Only Properties maps to the table icon. None is accepted here, but GetGroupKey rejects
        /// it.
        /// </summary>
        private Image GetParentImage(WorkflowStep workflowStep)
        {
            switch (workflowStep)
            {
                case WorkflowStep.None:
                case WorkflowStep.ProjectData:
                case WorkflowStep.Resources:
                case WorkflowStep.Templates:
                case WorkflowStep.Geometry:
                case WorkflowStep.Results:
                    return _bmpEmpty;

                case WorkflowStep.Properties:
                    return _bmpTable;

                default:
                    throw new ArgumentOutOfRangeException(nameof(workflowStep), workflowStep, default);
            }
        }

        /// <summary>
        /// Invoked by the navigation bar with the node key. It is ignored while _forceNewView is
        /// set or when the key belongs to no shown item.
        /// </summary>
        internal void TreeViewNodeAction(string key)
        {
            if (_forceNewView || !TryGetFrameworkItem(key, out IFrameworkItem item))
            {
                return;
            }

            ActivateFrameworkItem(item);
        }

        /// <summary>
        /// Runs the item's settings action, then publishes ActivateItemEvent for the settings node
        /// key with the flag that HandleDefinitionActivatedEvent fills from payload.Deactivate set
        /// to true.
        /// </summary>
        internal void TreeViewSettingsNodeAction(string settingsKey)
        {
            string key = GetKeyFromSettingsKey(settingsKey);
            if (!TryGetFrameworkItem(key, out IFrameworkItem item))
            {
                return;
            }

            ActivateSettingsForFrameworkItem(item);
            _eventAggregator.GetEvent<ActivateItemEvent>().Publish(new ActivateItemInfo(settingsKey, true));
        }

        /// <summary>
        /// WorkflowStep.None and any unlisted step throw, so no item with those steps can be added.
        /// </summary>
        private static string GetGroupKey(WorkflowStep workflowStep)
        {
            switch (workflowStep)
            {
                case WorkflowStep.ProjectData:
                    return "ProjectData";

                case WorkflowStep.Resources:
                    return "Tools";

                case WorkflowStep.Templates:
                    return "Templates";

                case WorkflowStep.Geometry:
                    return "Geometry";

                case WorkflowStep.Properties:
                    return "Properties";

                case WorkflowStep.Results:
                    return "Results";

                default:
                    throw new ArgumentOutOfRangeException(nameof(workflowStep), workflowStep, Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Only Caption changes touch the tree. The node is found by recomputing the key, so
        /// ActivationType and TypeId must stay unchanged while the item is shown.
        /// </summary>
        private void FrameworkItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IFrameworkItem.Caption))
            {
                var item = (IFrameworkItem)sender;
                string key = GetKey(item);
                NavigationBarPresenter.SetNodeName(key, item.Caption);
            }
        }

        private bool IsVisible(IFrameworkItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return _frameworkItemMethodProvider.IsVisible(item);
        }

        private bool TryGetSettingsActivationAction(IFrameworkItem item, out Action action)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return _frameworkItemMethodProvider.TryGetSettingsActivationAction(item, out action);
        }

        private void AddNavigationItems()
        {
            if (FrameworkItems != null)
            {
                AddNavigationItems(FrameworkItems);
            }
        }

        private void RemoveNavigationItems(IEnumerable<IFrameworkItem> items)
        {
            foreach (var item in items)
            {
                RemoveNavigationItem(item);
            }
        }

        /// <summary>
        /// Does nothing for items that are not shown. Otherwise it deletes the item node, the
        /// settings node if the item has a settings action, the registration and a parent node left
        /// empty, then unsubscribes from the item.
        /// </summary>
        protected void RemoveNavigationItem(IFrameworkItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            string key = GetKey(item);
            if (_navigationTreeItems.ContainsKey(key))
            {
                NavigationBarPresenter.DeleteNode(key);
                if (TryGetSettingsActivationAction(item, out _))
                {
                    string settingsKey = CreateSettingsKey(key);
                    NavigationBarPresenter.DeleteNode(settingsKey);
                }

                _navigationTreeItems.Remove(key);
                // Runs after the child node is deleted, so NodeHasChildren already reflects the
                // removal.
                RemoveParentNodeIfPresentAndEmpty(item);
                item.UnsubscribeFromPropertyChanged(FrameworkItemOnPropertyChanged);
            }
        }

        private void RemoveParentNodeIfPresentAndEmpty(IFrameworkItem item)
        {
            if (TryGetParentKey(item, out WorkflowStep workflowStep, out string parentKey, out string parentCaption) && !NavigationBarPresenter.NodeHasChildren(parentKey))
            {
                NavigationBarPresenter.DeleteNode(parentKey);
                // Dropping the cached key lets a later item of the same module recreate the parent
                // node.
                _parentKeys.Remove((workflowStep, parentCaption));
            }
        }

        private bool TryGetFrameworkItem(string key, out IFrameworkItem item)
        {
            bool containsKey = _navigationTreeItems.ContainsKey(key);
            // The key check comes first. First then searches FrameworkItems by recomputed key and
            // throws InvalidOperationException if no item there matches.
            item = containsKey ? FrameworkItems!.First(def => GetKey(def) == key) : null;
            return item != null;
        }

        private void ActivateFrameworkItem(IFrameworkItem item)
        {
            // Items with their own action run it directly. The others publish
            // DefinitionActivatedEvent, which HandleDefinitionActivatedEvent turns into
            // ActivateItemEvent.
            if (_frameworkItemMethodProvider.TryGetActivationAction(item, out Action action))
            {
                action.Invoke();
            }
            else
            {
                _eventAggregator.GetEvent<DefinitionActivatedEvent>().Publish(new ActivationPayload(item));
            }
        }

        private void ActivateSettingsForFrameworkItem(IFrameworkItem item)
        {
            // Settings nodes exist only for items that have a settings action, so this throws only
            // if such an action is no longer provided.
            if (!TryGetSettingsActivationAction(item, out var action))
            {
                throw new InvalidOperationException("Invalid call to the settings activation action, since settings button is not present");
            }

            action.Invoke();
        }
    }
}
