namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A feature that supports the identification of results as being calculated or set by the end user.
    /// </summary>
    public interface ICalculated
    {
        /// <summary>
        /// Gets a value indicating whether this result is calculated or set by the user.
        /// </summary>
        bool Calculated { get; }

        /// <summary>
        /// Determines if a result is calculated or set by the user using the pluginModule's results.
        /// </summary>
        bool CalculatedResolved(ModuleBase pluginModule);
    }
}
