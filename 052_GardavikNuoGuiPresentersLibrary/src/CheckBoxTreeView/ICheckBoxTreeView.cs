/*
 * Contract for a tree of checkable nodes addressed by string keys: the presenter builds top nodes
 * and child nodes under a parent key, recolours or expands them by key, and hears back through the
 * Checked and Activated events.
 */
using System;
using System.Drawing;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView
{
    public interface ICheckBoxTreeView : IView
    {
        void CreateNode(
            string key,
            string name,
            bool isChecked,
            Color textColor
        );

        void CreateChildNode(
            string parentKey,
            string childKey,
            string name,
            bool isChecked,
            Color textColor
        );

        void DeleteAllNodes();

        void SetTextColor(
            string key,
            Color textColor
        );

        void ExpandNode(string key);

        event EventHandler<CheckTreeNodeEventArgs> Checked;
        event EventHandler<CheckTreeNodeEventArgs> Activated;
    }
}
