/*
 * Tree node whose key joins a style name and a line number with a pipe, so the same style on
 * different lines gives distinct keys. StyleInKeyName compares the part before the first pipe.
 * StyleOccursInParentTree walks up the ancestors and returns the nearest match, or null.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    using System;
    using System.Runtime.Serialization;
    using Infragistics.Win.UltraWinTree;

    [Serializable]
    public class NavigationTreeNode : UltraTreeNode
    {
        /// <summary>
        /// Not serialized, so a node built by the serialization constructor reports 0.
        /// </summary>
        [NonSerialized]
        private readonly int _lineNumber;

        public int LineNumber
        {
            get { return _lineNumber; }
        }
        public NavigationTreeNode(string key, string text, int lineNumber)
			: base(key + @"|" + Convert.ToString(lineNumber), text)
        {
            this._lineNumber = lineNumber;
        }

        protected NavigationTreeNode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public bool StyleInKeyName(string style)
        {
            var keyNames = Key.Split('|');
            return keyNames[0] == style;
        }

        public NavigationTreeNode StyleOccursInParentTree(string style)
        {
            // Every ancestor must be a NavigationTreeNode, or the cast throws.
            var nav = (NavigationTreeNode)Parent;
            while (nav != null)
            {
                if (nav.StyleInKeyName(style))
                    return nav;

                nav = (NavigationTreeNode)nav.Parent;
            }
            return null;
        }
    }
}
