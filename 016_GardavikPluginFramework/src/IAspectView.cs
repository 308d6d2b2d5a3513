/*
 * Declares a contract for views that expose one untyped data item, which callers can read or
 * replace.
 */
namespace Gardavik.Plugin.Framework
{
    public interface IAspectView
    {        
        /// <summary>
        /// An existing data item to bind the control to, or a new data item if no data is being edited.
        /// </summary>
        object DataItem { get; set; }
    }
}
