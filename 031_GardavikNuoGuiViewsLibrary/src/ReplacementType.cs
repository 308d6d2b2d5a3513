namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// For FullbinationformReplacemnetype, enable/disbale the replacementType TextBox.
    /// </summary>
    public enum ReplacementType
    {
        /// <summary>
        /// For No.
        /// </summary>
        NoReplace,

        /// <summary>
        /// For Optional.
        /// </summary>
        OptionalReplace,

        /// <summary> 
        /// For Force.
        /// </summary>
        ForceReplace
    }
}
