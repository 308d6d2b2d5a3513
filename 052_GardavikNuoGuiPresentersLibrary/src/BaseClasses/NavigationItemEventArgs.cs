namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    using System;

    /// <summary>
    /// Class contains Navigation item event args.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class NavigationItemEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationItemEventArgs"/> class.
        /// </summary>
        /// <param name="key">Key of the Navigation item.</param>
        public NavigationItemEventArgs(string key)
        {
            // The key is stored as given without validation, and it cannot be changed after
            // construction.
            Key = key;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        public string Key
        {
            get;
            private set;
        }
    }
}
