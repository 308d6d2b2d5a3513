/*
 * Mirrors the presenter's observable collection of navigation tree items as items in an explorer
 * bar, each placed in the group for its root workflow step. Collection change events add, remove
 * or rebuild bar items. A dictionary of item keys and their root steps is kept alongside. When the
 * user activates one of these items, ItemSelected is raised with its key. Callers must call
 * Initialize with the presenter before the collection changes, and Dispose detaches both event
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Infragistics.Win.UltraWinExplorerBar;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;

namespace Gardavik.Elements.Views.Plugin
{
    public class NavigationBarComponent<TDefinition> : ComponentBase, INavigationBarView
        where TDefinition : class
    {
        private const string ExplorerGroupKeyProjectData = "ProjectData";
        private const string ExplorerGroupKeyResources = "Tools";
        private const string ExplorerGroupKeyTemplates = "Templates";
        private const string ExplorerGroupKeyGeometry = "Geometry";
        private const string ExplorerGroupKeyProperties = "Properties";
        private const string ExplorerGroupKeyResults = "Results";

        private readonly UltraExplorerBar _explorerBar;
        /// <summary>
        /// Maps each item key this component added to the workflow step whose group holds it. It
        /// lets Reset find and clear the right group without the original items, and it filters
        /// activation events down to items added here.
        /// </summary>
        private readonly Dictionary<string, WorkflowStep> _navigationItemIdsWithParentItem = new Dictionary<string, WorkflowStep>();

        private IContainer components;

        public NavigationBarComponent(UltraExplorerBar explorerBar)
        {
            _explorerBar = explorerBar;

            InitializeComponent();
        }

        /// <summary>
        /// Casts the base presenter, so a presenter of another type fails with
        /// InvalidCastException.
        /// </summary>
        protected NavigationBarPresenter<TDefinition> Presenter
        { get { return (NavigationBarPresenter<TDefinition>)base.Presenter; } }

        public void Initialize(NavigationBarPresenter<TDefinition> navigationBarPresenter)
        {
            // In design mode no presenter is assigned, and the feature switch is not checked.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Outside design mode, initialization fails unless the framework feature is
                // enabled.
                if (!FeatureSwitch.IsFrameworkEnabled)
                    throw new FeatureNotSupportedException("framework");

                base.Presenter = navigationBarPresenter;
            }

            Initialize();
        }

        /// <summary>
        /// Subscribes to the presenter's collection, which must implement INotifyCollectionChanged,
        /// or the cast throws.
        /// </summary>
        public override void Initialize()
        {
            ((INotifyCollectionChanged)Presenter.NavigationTreeItems).CollectionChanged += NavigationTreeItemsOnCollectionChanged;

            base.Initialize();

            // A null explorer bar is tolerated here, but Activate and the item helpers dereference
            // it.
            if (_explorerBar != null)
                _explorerBar.ActiveItemChanged += ExplorerBarOnActiveItemChanged;
        }

        public event EventHandler<NavigationTreeEventArgs> ItemSelected;

        protected virtual void OnItemSelected(NavigationTreeEventArgs eventArgs)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            var handler = ItemSelected;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// Looks up the bar item by its navigation key and activates it in the bar.
        /// </summary>
        public void Activate(string navigationTreeItemKey)
        {
            var item = _explorerBar.GetItemByKey(navigationTreeItemKey);
            SelectItem(item);
        }

        private void SelectItem(UltraExplorerBarItem item)
        {
            // Does nothing if the item is already active or its group is disabled. Otherwise it
            // sets the active group and the selected group before the item, so the item's group is
            // open when it becomes active.
            if (_explorerBar.ActiveItem != item && item.Group.Enabled)
            {
                _explorerBar.ActiveGroup = item.Group;
                _explorerBar.SelectedGroup = item.Group;
                _explorerBar.ActiveItem = item;
            }

        }

        private void ExplorerBarOnActiveItemChanged(object sender, ItemEventArgs itemEventArgs)
        {
            // Items not in the dictionary, such as ones placed in the bar by other code, raise no
            // ItemSelected.
            if (itemEventArgs.Item != null && _navigationItemIdsWithParentItem.ContainsKey(itemEventArgs.Item.Key))
            {
                var key = itemEventArgs.Item.Key;
                OnItemSelected(new NavigationTreeEventArgs(key));
            }
        }

        private void NavigationTreeItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove apply only the changed items. Reset rebuilds everything from the
            // presenter's current collection. Move changes nothing, because items are not
            // reordered in the bar. Replace or any other action throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddExplorerBarItems(e.NewItems.Cast<NavigationTreeItem>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveExplorerBarItems(e.OldItems.Cast<NavigationTreeItem>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // ToArray takes a snapshot first, because RemoveExplorerBarItem removes
                    // entries from the dictionary, and removing them while enumerating it directly
                    // would throw.
                    foreach (var pair in _navigationItemIdsWithParentItem.ToArray())
                    {
                        RemoveExplorerBarItem(pair.Key, pair.Value);
                    }
                    AddExplorerBarItems(Presenter.NavigationTreeItems);
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    var message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action);
                    throw new InvalidOperationException(message);
            }
        }

        private void AddExplorerBarItems(IEnumerable<NavigationTreeItem> navigationTreeItems)
        {
            foreach (var navigationTreeItem in navigationTreeItems)
            {
                AddExplorerBarItem(navigationTreeItem);
            }
        }

        private void AddExplorerBarItem(NavigationTreeItem navigationTreeItem)
        {
            var group = GetParentGroup(navigationTreeItem.RootItem);

            // Indentation is done with leading spaces. For example, IndentLevel 2 prefixes 8
            // spaces to the caption.
            const int indentPerLevel = 4;
            var item = group.Items.Add(navigationTreeItem.Key);
            item.Text = string.Empty.PadLeft(navigationTreeItem.IndentLevel * indentPerLevel) + navigationTreeItem.Caption;
            // Only LargeImage is tested. When it is set, SmallImage is assigned as well, even if
            // null. When it is null, the default image is turned off, so no image is shown.
            if (navigationTreeItem.LargeImage != null)
            {
                item.Settings.AppearancesSmall.Appearance.Image = navigationTreeItem.SmallImage;
                item.Settings.AppearancesLarge.Appearance.Image = navigationTreeItem.LargeImage;
            }
            else
                item.Settings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;

            // The indexer overwrites any earlier entry with the same key, keeping the last root
            // step.
            _navigationItemIdsWithParentItem[navigationTreeItem.Key] = navigationTreeItem.RootItem;
        }

        private void RemoveExplorerBarItems(IEnumerable<NavigationTreeItem> navigationTreeItems)
        {
            foreach (var navigationTreeItem in navigationTreeItems)
            {
                RemoveExplorerBarItem(navigationTreeItem.Key, navigationTreeItem.RootItem);
            }
        }

        /// <summary>
        /// The parent step picks the group to search, so it must be the step the item was added
        /// under.
        /// </summary>
        private void RemoveExplorerBarItem(string navigationTreeItemKey, WorkflowStep parentStep)
        {
            var group = GetParentGroup(parentStep);

            var itemToRemove = group.Items[navigationTreeItemKey];
            // When the group has no item with this key, only the dictionary entry is dropped.
            if (itemToRemove != null)
                group.Items.Remove(itemToRemove);

            _navigationItemIdsWithParentItem.Remove(navigationTreeItemKey);
        }

        /// <summary>
        /// Maps each of the six workflow steps to the key of its explorer bar group. Note that
        /// Resources maps to the group keyed "Tools".
        /// </summary>
        private UltraExplorerBarGroup GetParentGroup(WorkflowStep workflowStep)
        {
            switch (workflowStep)
            {
                case WorkflowStep.ProjectData:
                    return _explorerBar.Groups[ExplorerGroupKeyProjectData];
                case WorkflowStep.Resources:
                    return _explorerBar.Groups[ExplorerGroupKeyResources];
                case WorkflowStep.Templates:
                    return _explorerBar.Groups[ExplorerGroupKeyTemplates];
                case WorkflowStep.Geometry:
                    return _explorerBar.Groups[ExplorerGroupKeyGeometry];
                case WorkflowStep.Properties:
                    return _explorerBar.Groups[ExplorerGroupKeyProperties];
                case WorkflowStep.Results:
                    return _explorerBar.Groups[ExplorerGroupKeyResults];

                default:
                    // Any other step value throws ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException("workflowStep", workflowStep, Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both handlers are removed, because the explorer bar and the collection would
                // otherwise keep references to this component through their events.
                if (_explorerBar != null)
                    _explorerBar.ActiveItemChanged -= ExplorerBarOnActiveItemChanged;

                // Presenter is null here when it was never assigned, as in design mode, so the
                // unsubscribe is skipped.
                if (Presenter != null) ((INotifyCollectionChanged)Presenter.NavigationTreeItems).CollectionChanged -= NavigationTreeItemsOnCollectionChanged;

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
