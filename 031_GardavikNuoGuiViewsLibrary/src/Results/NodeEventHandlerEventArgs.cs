using System;

using Infragistics.Win.UltraWinTree;

namespace Gardavik.NuoGui.Views.Library.Results
{
    /// <summary>
    /// Event args class for <see cref="OpenStorageLocationWithResultsType.OpenNode"/> and <see cref="OpenStorageLocation.OpenNode"/> event.
    /// </summary>
    public class NodeEventHandlerEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the node to open event.
        /// </summary>
        public UltraTreeNode Node { get; set; }

        /// <summary>
        /// Gets or sets <see cref="ResultsViewType"/>.
        /// </summary>
        public ResultsViewType ResultsViewType { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeEventHandlerEventArgs"/> class.
        /// </summary>
        /// <param name="node">The selected node to open.</param>
        /// <param name="resultsViewType">The openable results visual type.</param>
        public NodeEventHandlerEventArgs(UltraTreeNode node, ResultsViewType resultsViewType)
        {
            // Both values are stored as given; a null node is not rejected here.
            Node = node;
            ResultsViewType = resultsViewType;
        }
    }
}
