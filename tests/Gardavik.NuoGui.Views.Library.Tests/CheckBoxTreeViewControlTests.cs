/*
 * Builds a tree through its presenter and checks the nodes it shows: order, parent, colour and
 * initial check state. It then checks each node in code and verifies that the node's callback
 * receives the key and the new state.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Gardavik.NuoGui.Views.Library.CheckBoxTreeView;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the tree is shown in a form with its presenter.</summary>
    public class CheckBoxTreeViewControlTests
    {
        [Fact]
        public void TreeShowsNodesAndReportsEachCheckToTheNodesAction()
        {
            var modules = new Dictionary<string, bool>();
            using (var form = new Form())
            using (var view = new CheckBoxTreeViewControl { Dock = DockStyle.Fill })
            {
                var presenter = new CheckBoxTreeViewPresenter(view);
                presenter.InitView();
                form.Controls.Add(view);
                form.Show();
                // Each node gets its own callback. Heating and Radiators record into the
                // dictionary, while Cooling has none.
                presenter.CreateNode("Heating", "Heating", true, Color.Black, (key, isChecked) => modules[key] = isChecked);
                presenter.CreateChildNode("Heating", "Radiators", "Radiators", false, Color.Blue, (key, isChecked) => modules[key] = isChecked);
                presenter.CreateNode("Cooling", "Cooling", false, Color.Black, null);
                Application.DoEvents();

                UltraTree tree = view.Controls.OfType<UltraTree>().Single();
                // Only top-level nodes are listed here, because Radiators was created under the
                // key Heating.
                Assert.Equal(new[] { "Heating", "Cooling" }, tree.Nodes.Select(x => x.Text));
                UltraTreeNode radiators = tree.GetNodeByKey("Radiators");
                Assert.Equal("Heating", radiators.Parent.Key);
                Assert.Equal(Color.Blue, radiators.ForeColor);
                Assert.True(tree.GetNodeByKey("Heating").Checked);

                radiators.CheckedState = CheckState.Checked;
                tree.GetNodeByKey("Heating").CheckedState = CheckState.Unchecked;
                tree.GetNodeByKey("Cooling").CheckedState = CheckState.Checked;
                // Radiators records true and Heating records false. Cooling has a null action, so
                // its check leaves no entry.
                Assert.Equal(new Dictionary<string, bool> { { "Radiators", true }, { "Heating", false } }, modules);

                presenter.RemoveAllNodes();
                // RemoveAllNodes empties the tree on the view as well.
                Assert.Empty(tree.Nodes);
            }
        }
    }
}
