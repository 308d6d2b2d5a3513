namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Switches for features that are off in a normal run.
    /// </summary>
    public static class FeatureSwitch
    {
        /// <summary>
        /// Whether the user ID of the license may be changed by hand.
        /// </summary>
        public static bool IsTweakUserIdEnabled { get; }

        /// <summary>
        /// Whether the program runs its extra diagnostic checks.
        /// </summary>
        public static bool IsDiagnosticModeEnabled { get; set; }

        /// <summary>
        /// Whether the plug-in framework's views (modules, aspects, groups) may be used; on by default.
        /// </summary>
        public static bool IsFrameworkEnabled { get; set; } = true;
    }
}
