namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A feature that specifies the general behavior of a module dialog that serves as a plugin parameter dialog.
    /// </summary>
    public interface IModuleDialog
    {
        /// <summary>
        /// Gets the title of the dialog which will be displayed in the middle of the dialog area. Can be <c>null</c>
        /// which will result in a generic title.
        /// </summary>
        string Title { get; }
    }
}
