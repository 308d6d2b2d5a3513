using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    /// <summary>
    /// Provides the contract for the ExplorerTreeView.
    /// </summary>
    public interface IExplorerTreeView : IView
    {
        /// <summary>
        /// Sets if the treeview is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        bool EnabledTreeView { set; }

        /// <summary>
        /// Gets or sets the selected node.
        /// </summary>
        /// <value>The selected node.</value>
        string SelectedNode { get; set; }

        /// <summary>
        /// Sets the node to deselect.
        /// </summary>
        /// <value>The node to deselect.</value>
        string DeselectNode { set; }

        /// <summary>
        /// Creates a node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        void CreateNode(string key, string name, Image image);

        /// <summary>
        /// Creates the node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="priority">The priority.</param>
        void CreateNode(string key, string name, Image image, int priority);

        /// <summary>
        /// Creates the node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="toolStripMenuItems">The tool strip menu items.</param>
        void CreateNode(string key, string name, Image image, IEnumerable<ToolStripMenuItem> toolStripMenuItems);

        /// <summary>
        /// Creates the node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="toolStripMenuItems">The tool strip menu items.</param>
        void CreateNode(string key, string name, Image image, int priority, IEnumerable<ToolStripMenuItem> toolStripMenuItems);

        /// <summary>
        /// Creates the child node.
        /// </summary>
        /// <param name="parentKey">The parent key.</param>
        /// <param name="childKey">The child key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        void CreateChildNode(string parentKey, string childKey, string name, Image image);

        /// <summary>
        /// Creates the child node.
        /// </summary>
        /// <param name="parentKey">The parent key.</param>
        /// <param name="childKey">The child key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="priority">The priority.</param>
        void CreateChildNode(string parentKey, string childKey, string name, Image image, int priority);

        /// <summary>
        /// Creates the child node.
        /// </summary>
        /// <param name="parentKey">The parent key.</param>
        /// <param name="childKey">The child key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="toolStripMenuItems">The tool strip menu items.</param>
        void CreateChildNode(string parentKey, string childKey, string name, Image image, IEnumerable<ToolStripMenuItem> toolStripMenuItems);
        
        /// <summary>
        /// Creates the child node.
        /// </summary>
        /// <param name="parentKey">The parent key.</param>
        /// <param name="childKey">The child key.</param>
        /// <param name="name">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="toolStripMenuItems">The tool strip menu items.</param>
        void CreateChildNode(string parentKey, string childKey, string name, Image image, int priority, IEnumerable<ToolStripMenuItem> toolStripMenuItems);

        /// <summary>
        /// Deletes the node.
        /// </summary>
        /// <param name="key">The key.</param>
        void DeleteNode(string key);

        /// <summary>
        /// Sets the visibility of the node
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        void SetNodeVisibility(string key, bool visible);

        /// <summary>
        /// Check if exist key node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>bool</returns>
        bool ExistKeyNode(string key);

        /// <summary>
        /// Selects the first node.
        /// </summary>
        void SelectFirstNode();

        /// <summary>
        /// Sets the name of the node.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        void SetNodeName(string key, string name);

        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>child nodes of a given key</returns>
        IEnumerable<string> GetChildNodes(string key);

        /// <summary>
        /// Occurs after select, currentTreeViewNodeKey will give the uire node key.
        /// </summary>
        event EventHandler<TreeNodeEventArgs> AfterSelectRequested;
    }
}
