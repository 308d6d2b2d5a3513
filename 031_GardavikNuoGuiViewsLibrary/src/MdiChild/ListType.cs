namespace Gardavik.NuoGui.Views.Library.MdiChild
{
    /// <summary>
    /// Use this for specifying which <see cref="ListType"/> associated with mdiChild.
    /// </summary>
    public enum ListType
    {
        /// <summary>
        /// Parameter has no value.
        /// </summary>
        None,

        /// <summary>
        /// Parameter value for library.
        /// </summary>
        Library,

        /// <summary>
        /// Parameter value for template.
        /// </summary>
        Template,

        /// <summary>
        /// Parameter value for results.
        /// </summary>
        Result
    }
}
