/*
 * Declares operations for building and editing a tree of named nodes with images, identified by
 * string keys and grouped under group keys. Each node carries an Action<string> callback, child
 * nodes attach to a parent key, and overloads add an integer priority.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface INavigationBarPresenter
    {
        void CreateTreeViewNode(string groupKey, string key, string name, Image image, Action<string> action);
        void CreateTreeViewNode(string groupKey, string key, string name, Image image, Action<string> action, int priority);
        void CreateTreeViewChildNode(string groupKey, string parentKey, string key, string name, Image image, Action<string> action);
        void CreateTreeViewChildNode(string groupKey, string parentKey, string key, string name, Image image, Action<string> action, int priority);
        void DeleteNode(string key);
        void SetNodeName(string key, string name);
        bool IsExistingNode(string key);
        bool NodeHasChildren(string key);
    }
}
