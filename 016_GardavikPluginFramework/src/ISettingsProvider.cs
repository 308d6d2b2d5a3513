namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The plugin should only implement one of these interfaces.
    /// </summary>
    public interface ISettingsProvider
    {
        /// <summary>
        /// Implement this method if the plugin has no UI.
        /// </summary>
        SettingsDefinitionBase SettingsDefinition { get; }

        /// <summary>
        /// Implement this method if the plugin has UI.
        /// </summary>
        bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition);
    }
}
