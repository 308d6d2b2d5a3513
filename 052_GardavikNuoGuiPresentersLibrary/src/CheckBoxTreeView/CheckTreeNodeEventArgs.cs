namespace Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView
{
    using System;

    /// <summary>
    /// Checking Tree node event args class.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class CheckTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckTreeNodeEventArgs"/> class.
        /// </summary>
        /// <param name="key">Key value which was checked.</param>
        /// <param name="selected">Bool Value indicating if CheckBox is selected.</param>
        public CheckTreeNodeEventArgs(string key, bool selected)
        {
            // The key is stored unchanged and may be null; the presenter uses it for a dictionary
            // lookup, which throws on a null key.
            this.Key = key;
            this.CheckBoxSelected = selected;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is check box selected.
        /// </summary>
        public bool CheckBoxSelected { get; }
    }
}
