using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Class containing the Key and UserControlInNewTab fields.
    /// </summary>
    public class LaunchItemInformation
    {
        /// <summary>
        /// Shorthand for opening in the current tab with no library item attached.
        /// </summary>
        public LaunchItemInformation(string key)
            : this(key, false, null)
        {
        }

        /// <summary>
        /// The key is stored as given, null included; currentLibraryItem may be null.
        /// </summary>
        public LaunchItemInformation(string key, bool userControlInNewTab, DomainObject currentLibraryItem)
        {
            Key = key;
            UserControlInNewTab = userControlInNewTab;
            CurrentLibraryItem = currentLibraryItem;
        }

        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// user control in new tab
        /// </summary>
        public bool UserControlInNewTab { get; }

        public DomainObject CurrentLibraryItem { get; }
    }
}
