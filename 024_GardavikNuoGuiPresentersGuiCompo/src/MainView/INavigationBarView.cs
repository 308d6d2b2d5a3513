using System;
using System.Drawing;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    /// <summary>
    /// Specifications of the NavigationBarView.
    /// </summary>
    public interface INavigationBarView : IView
    {
        /// <summary>
        /// Gets Or sets the ActiveGroup in the NavigationBar
        /// </summary>
        /// <value>The active group.</value>
        string ActiveGroup { get; set; }

        /// <summary>
        /// Sets if the ExplorerBarGroups are enabled or not.
        /// </summary>
        /// <value>true</value>
        /// <value>false</value>
        bool EnabledExplorerBarGroups { set; }

        /// <summary>
        /// Creates the explorer tree view group.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="text">The text.</param>
        /// <param name="largeImage">The large image.</param>
        /// <param name="smallImage">The small image.</param>
        IExplorerTreeView CreateExplorerTreeViewGroup(string id, string text, Image largeImage, Image smallImage);

        /// <summary>
        ///  Occurs when [active group changed].
        /// </summary>
        event EventHandler<NavigationGroupEventArgs> ActiveGroupChanged;
    }
}
