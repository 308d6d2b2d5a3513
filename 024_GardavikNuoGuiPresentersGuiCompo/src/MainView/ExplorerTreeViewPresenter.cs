namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using JetBrains.Annotations;

    using Gardavik.Elements.Presenters;

    /// <summary>
    /// Represent the explorer tree view presenter.
    /// </summary>
    public class ExplorerTreeViewPresenter : Presenter<IExplorerTreeView>
    {
        private bool _disposed;
        private bool _isViewInitialized;
        /// <summary>
        /// Select actions by node key; a key may appear once, so Add throws on a duplicate.
        /// </summary>
        [NotNull] internal IDictionary<string, System.Action<string>> NodeActionDictionary { get; } = new Dictionary<string, System.Action<string>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerTreeViewPresenter"/> class.
        /// </summary>
        /// <param name="view">Instance of the view.</param>
        public ExplorerTreeViewPresenter(IExplorerTreeView view)
            : base(view)
        {
        }

        /// <summary>
        /// Sets the enabled state of the tree view.
        /// </summary>
        public bool EnabledTreeView
        {
            set { View.EnabledTreeView = value; }
        }

        /// <summary>
        /// Get or set a selected node.
        /// </summary>
        public string SelectedNode
        {
            get { return View.SelectedNode; }
            set { View.SelectedNode = value; }
        }

        /// <summary>
        /// Deselects specific node.
        /// </summary>
        public string DeselectNode
        {
            set { View.DeselectNode = value; }
        }

        /// <summary>
        /// Dispose this presenter and unsubscribes from external events.
        /// </summary>
        /// <param name="disposing">A value indicating whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize a current view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            // Subscribing happens before the initialised check, so a second InitView call adds the
            // handler again before it throws.
            SubscribeToExternalEvents();

            if (_isViewInitialized)
            {
                throw new System.InvalidOperationException("This object is already initialized.");
            }

            _isViewInitialized = true;
        }
        
        /// <summary>
        /// Execute request handling tree after select node event.
        /// </summary>
        [UsedImplicitly]
        private void ViewAfterSelectRequested(object sender, TreeNodeEventArgs e)
        {
            // Nodes created without an action are absent here, and selecting them does nothing.
            if (NodeActionDictionary.ContainsKey(e.Key))
            {
                NodeActionDictionary[e.Key](e.Key);
            }
        }

        /// <summary>
        /// Create a first node in the tree. There is no test for an existing node because it needs to throw an exception 
        /// anyway if trying to add a second node.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        public virtual void CreateNode(string key, string name, Image image, [CanBeNull] System.Action<string> action)
        {
            // int.MaxValue is the priority used when none is given.
            CreateNode(key, name, image, action, int.MaxValue, null);
        }

        /// <summary>
        /// Create a first node in the tree. There is no test for an existing node because it needs to throw an exception 
        /// anyway if trying to add a second node.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="priority">The priority.</param>
        public virtual void CreateNode(string key, string name, Image image, [CanBeNull] System.Action<string> action, int priority)
        {
            CreateNode(key, name, image, action, priority, null);
        }

        /// <summary>
        /// Create a first node in the tree. There is no test for an existing node because it needs to throw an exception 
        /// anyway if trying to add a second node.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="toolStripMenuItems">The tool strip menu item.</param>
        public virtual void CreateNode(
            string key,
            string name,
            Image image,
            [CanBeNull] System.Action<string> action,
            [CanBeNull] IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            CreateNode(key, name, image, action, int.MaxValue, toolStripMenuItems);
        }

        /// <summary>
        /// Create a first node in the tree. There is no test for an existing node because it needs to throw an exception 
        /// anyway if trying to add a second node.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="toolStripMenuItems">The tool strip menu item.</param>
        public virtual void CreateNode(
            string key,
            string name,
            Image image,
            [CanBeNull] System.Action<string> action,
            int priority,
            [CanBeNull] IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            // The view node is created first; if the key is already in the dictionary, Add then
            // throws with the node already created.
            View.CreateNode(key, name, image, priority, toolStripMenuItems);

            // A null action leaves the node without a select handler.
            if (action != null)
            {
                NodeActionDictionary.Add(key, action);
            }
        }

        /// <summary>
        /// Create a child node in the tree; throws an exception if the child node already exists.
        /// </summary>
        /// <param name="parentKey">Key of the parent node.</param>
        /// <param name="childKey">Key of the child node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        public virtual void CreateChildNode(string parentKey, string childKey, string name, Image image, [CanBeNull] System.Action<string> action)
        {
            CreateChildNode(parentKey, childKey, name, image, action, int.MaxValue, null);
        }

        /// <summary>
        /// Create a child node in the tree; throws an exception if the child node already exists.
        /// </summary>
        /// <param name="parentKey">Key of the parent node.</param>
        /// <param name="childKey">Key of the child node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="priority">The priority.</param>
        public virtual void CreateChildNode(string parentKey, string childKey, string name, Image image, [CanBeNull] System.Action<string> action, int priority)
        {
            CreateChildNode(parentKey, childKey, name, image, action, priority, null);
        }

        /// <summary>
        /// Create a child node in the tree; throws an exception if the child node already exists.
        /// </summary>
        /// <param name="parentKey">Key of the parent node.</param>
        /// <param name="childKey">Key of the child node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="toolStripMenuItems">The tool strip menu item.</param>
        public virtual void CreateChildNode(
            string parentKey,
            string childKey,
            string name,
            Image image,
            [CanBeNull] System.Action<string> action,
            [CanBeNull] IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            CreateChildNode(parentKey, childKey, name, image, action, int.MaxValue, toolStripMenuItems);
        }
        
        /// <summary>
        /// Create a child node in the tree; throws an exception if the child node already exists.
        /// </summary>
        /// <param name="parentKey">Key of the parent node.</param>
        /// <param name="childKey">Key of the child node.</param>
        /// <param name="name">Name of the node.</param>
        /// <param name="image">Image of the node.</param>
        /// <param name="action">Action to be taken after select of the node.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="toolStripMenuItems">The tool strip menu item.</param>
        public virtual void CreateChildNode(
            string parentKey,
            string childKey,
            string name,
            Image image,
            [CanBeNull] System.Action<string> action,
            int priority,
            [CanBeNull] IEnumerable<ToolStripMenuItem> toolStripMenuItems)
        {
            // Same order as CreateNode: the node is created in the view before its action is
            // registered.
            View.CreateChildNode(parentKey, childKey, name, image, priority, toolStripMenuItems);

            if (action != null)
            {
                NodeActionDictionary.Add(childKey, action);
            }
        }

        /// <summary>
        /// Delete the node. Throws an exception if the node key does not exist.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        public void DeleteNode(string key)
        {
            // Children are deleted depth-first so their actions are removed from the dictionary
            // before the parent goes.
            var children = View.GetChildNodes(key);
            // A null child list is treated as no children.
            if (children != null)
            {
                foreach (var child in children)
                {
                    DeleteNode(child);
                }
            }

            View.DeleteNode(key);
            if (NodeActionDictionary.ContainsKey(key))
            {
                NodeActionDictionary.Remove(key);
            }
        }
        
        /// <summary>
        /// Set the visibility of the node. 
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="visible">True if the node should be visible.</param>
        public virtual void SetNodeVisibility(string key, bool visible)
        {
            View.SetNodeVisibility(key, visible);
        }
        
        /// <summary>
        /// Check if an node key exist.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        public virtual bool ExistKeyNode(string key)
        {
            return View.ExistKeyNode(key);
        }

        /// <summary>
        /// Returns whether this node has children.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <returns>True if there is at least one, false otherwise.</returns>
        public virtual bool NodeHasChildren(string key)
        {
            // Unlike DeleteNode, this does not guard against a null child list.
            return View.GetChildNodes(key).Any();
        }

        /// <summary>
        /// Select the first node.
        /// </summary>
        public void SelectFirstNode()
        {
            View.SelectFirstNode();
        }

        /// <summary>
        /// Set a new name of node.
        /// </summary>
        /// <param name="key">Key of node.</param>
        /// <param name="name">Name of node.</param>
        public void SetNodeName(string key, string name)
        {
            View.SetNodeName(key, name);
        }

        /// <summary>
        /// Subscribes the external events.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            View.AfterSelectRequested += ViewAfterSelectRequested;
        }

        /// <summary>
        /// Unsubscribes the external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            View.AfterSelectRequested -= ViewAfterSelectRequested;
        }
    }
}
