/*
 * Drives the checkbox tree presenter through a view that records node keys in memory and raises
 * Checked when Check is called. The test checks that each node's own action runs and that clearing
 * the tree frees its keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class CheckBoxTreeViewPresenterTests
    {
        /// <summary>
        /// Top-level nodes are recorded by key and child nodes as "parent/child"; SetTextColor and
        /// ExpandNode do nothing.
        /// </summary>
        private class TreeView : ICheckBoxTreeView
        {
            public event EventHandler Disposed;
            public event EventHandler<CheckTreeNodeEventArgs> Checked;
            public event EventHandler<CheckTreeNodeEventArgs> Activated;
            public readonly List<string> Nodes = new List<string>();
            public void CreateNode(string key, string name, bool isChecked, Color textColor) => Nodes.Add(key);
            public void CreateChildNode(string parentKey, string childKey, string name, bool isChecked, Color textColor) => Nodes.Add(parentKey + "/" + childKey);
            public void DeleteAllNodes() => Nodes.Clear();
            public void SetTextColor(string key, Color textColor) { }
            public void ExpandNode(string key) { }
            public void Check(string key, bool selected) => Checked?.Invoke(this, new CheckTreeNodeEventArgs(key, selected));
        }

        [Fact]
        public void Checking_a_node_runs_its_own_action_and_a_rebuilt_tree_may_reuse_keys()
        {
            var view = new TreeView();
            var presenter = new CheckBoxTreeViewPresenter(view);
            presenter.InitView();
            var checkedKeys = new List<string>();
            // Created with a null action, so checking "rooms" must run nothing and must not throw.
            presenter.CreateNode("rooms", "Rooms", false, Color.Black, null);
            presenter.CreateChildNode("rooms", "r1", "Room 1", false, Color.Black, (key, on) => checkedKeys.Add(key + on));

            view.Check("rooms", true);
            view.Check("r1", true);
            // Only the child's action ran, and it got its key and the new state.
            Assert.Equal(new[] { "r1True" }, checkedKeys);

            presenter.RemoveAllNodes();
            // "r1" is reused at the top level after RemoveAllNodes, and only the new action may
            // run when it is checked.
            presenter.CreateNode("r1", "Room 1", true, Color.Black, (key, on) => checkedKeys.Add("again"));
            view.Check("r1", false);
            Assert.Equal(new[] { "r1True", "again" }, checkedKeys);
            // RemoveAllNodes also cleared the view, so only the new node is left.
            Assert.Equal(new[] { "r1" }, view.Nodes);
        }
    }
}
