namespace Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Gardavik.Elements.Presenters;

    /// <summary>
    /// Implementation of <see cref="Presenter{TView}"/> for checkboxtreeview.
    /// </summary>
    /// <seealso cref="Gardavik.Elements.Presenters.Presenter{Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView.ICheckBoxTreeView}" />
    public class CheckBoxTreeViewPresenter : Presenter<ICheckBoxTreeView>
    {
        private bool _disposed;
        private bool _isViewInitialized;

        /// <summary>
        /// This holds at most one callback per key, and nodes created without an action have no
        /// entry.
        /// </summary>
        private IDictionary<string, Action<string, bool>> NodeActionDictionary { get; } = new Dictionary<string, Action<string, bool>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckBoxTreeViewPresenter"/> class.
        /// </summary>
        /// <param name="view">view object.</param>
        public CheckBoxTreeViewPresenter(ICheckBoxTreeView view)
            : base(view)
        {
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or
        /// resetting unmanaged resources.
        /// </summary>
        /// <param name="disposing">disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // The guard unsubscribes the view only once, even if Dispose runs repeatedly, while
            // still passing every call on to the base class.
            if (!this._disposed)
            {
                if (disposing)
                {
                    this.UnsubscribeFromExternalEvents();
                }

                this._disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initiate the presenter to initial view.
        /// </summary>
        public override void InitView()
        {
            this.ValidateNonDisposedState();
            // The view is subscribed before the re-initialization check, so a second InitView adds
            // a second handler before it throws, and each callback then runs twice per check.
            this.SubscribeToExternalEvents();

            if (this._isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            this._isViewInitialized = true;
        }

        /// <summary>
        /// Creating a root node for a treeview.
        /// </summary>
        /// <param name="key">Unique key for the node.</param>
        /// <param name="name">Name of these the node.</param>
        /// <param name="isChecked">Status of the checkbox, checked or not.</param>
        /// <param name="textColor">Color of the node text.</param>
        /// <param name="action">Action to be done when the node is checked.</param>
        public virtual void CreateNode(string key, string name, bool isChecked, Color textColor, Action<string, bool> action)
        {
            this.View.CreateNode(key, name, isChecked, textColor);
            if (action != null)
            {
                // Dictionary.Add throws on a duplicate key, so a key that already has a callback
                // must first be cleared with RemoveAllNodes. The view node is created before this
                // call, so it exists even if Add throws.
                this.NodeActionDictionary.Add(key, action);
            }
        }

        /// <summary>
        /// Creating a child node for a treeview.
        /// </summary>
        /// <param name="parentKey">Key of the parent node when will be attached with this child.</param>
        /// <param name="childKey">Unique key for the child node.</param>
        /// <param name="name">Name of these the child node.</param>
        /// <param name="isChecked">Status of the checkbox, checked or not.</param>
        /// <param name="textColor">Color of the node text.</param>
        /// <param name="action">Action to be done when the node is checked.</param>
        public virtual void CreateChildNode(string parentKey, string childKey, string name, bool isChecked, Color textColor, Action<string, bool> action)
        {
            this.View.CreateChildNode(parentKey, childKey, name, isChecked, textColor);
            if (action != null)
            {
                this.NodeActionDictionary.Add(childKey, action);
            }
        }

        /// <summary>
        /// Remove all the nodes.
        /// </summary>
        public void RemoveAllNodes()
        {
            this.View.DeleteAllNodes();
            // The callbacks are cleared together with the nodes, so a key can be reused after a
            // rebuild.
            this.NodeActionDictionary.Clear();
        }

        /// <summary>
        /// Sets Text color.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        /// <param name="textColor">Text Color.</param>
        public void SetTextColor(string key, Color textColor)
        {
            this.View.SetTextColor(key, textColor);
        }

        /// <summary>
        /// Expanding a specific node.
        /// </summary>
        /// <param name="key">Key of the node.</param>
        public void ExpandNode(string key)
        {
            this.View.ExpandNode(key);
        }

        private void ViewAfterCheckRequested(object sender, CheckTreeNodeEventArgs e)
        {
            // Checks on nodes created without a callback, or on unknown keys, are ignored
            // silently.
            if (this.NodeActionDictionary.ContainsKey(e.Key))
            {
                this.NodeActionDictionary[e.Key].Invoke(e.Key, e.CheckBoxSelected);
            }
        }

        private void SubscribeToExternalEvents()
        {
            this.View.Checked += this.ViewAfterCheckRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            this.View.Checked -= this.ViewAfterCheckRequested;
        }
    }
}
