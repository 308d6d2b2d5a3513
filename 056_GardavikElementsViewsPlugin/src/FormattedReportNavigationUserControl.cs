/*
 * Shows report headings as a navigation tree driven by a presenter. StartFill clears the tree,
 * AddHeading is called once per heading with its parent, and EndFill expands every node. Nodes are
 * keyed by the heading's line number, so a parent must be added before its children. Selecting a
 * node hands its heading back to the presenter.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class FormattedReportNavigationUserControl : UserControl, IFormattedReportNavigationView, IView
    {
        private FormattedReportNavigationPresenter _presenter;

        public FormattedReportNavigationUserControl()
        {
            InitializeComponent();
        }

        #region IFormattedReportNavigationView
        public void SetPresenter(FormattedReportNavigationPresenter formattedReportNavigationPresenter)
        {
            _presenter = formattedReportNavigationPresenter;
        }

        public void StartFill()
        {
            ultraTreeNavigation.Nodes.Clear();
        }

        /// <summary>
        /// A null parent makes a root node. Otherwise the node goes under the node whose key is the
        /// parent's line number.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The node is added to the navigation tree, and this tree is responsible for proper disposal")]
        public void AddHeading([NotNull] Heading heading, Heading parent)
        {
            if (heading == null) throw new ArgumentNullException(nameof(heading));

            // The heading is kept in Tag so that selection can return it to the presenter.
            var node = new UltraTreeNode(GetNodeKey(heading), heading.Text) { Tag = heading };

            if (parent == null)
            {
                ultraTreeNavigation.Nodes.Add(node);
            }
            else
            {
                ultraTreeNavigation.GetNodeByKey(GetNodeKey(parent)).Nodes.Add(node);
            }
        }

        public void EndFill()
        {
            ultraTreeNavigation.ExpandAll();
        }

        private static string GetNodeKey(Heading heading)
        {
            return heading.LineNumber.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// Only the first newly selected node is used; SetPresenter must have been called before
        /// any selection.
        /// </summary>
        private void UltraTreeNavigationOnAfterSelect(object sender, SelectEventArgs e)
        {
            if (e.NewSelections.Count > 0)
            {
                var heading = (Heading)((UltraTreeNode)e.NewSelections.GetItem(0)).Tag;
                _presenter.SelectHeading(heading);
            }
        }
    }
}
