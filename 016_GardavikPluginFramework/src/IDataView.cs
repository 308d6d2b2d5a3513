namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The feature that defines a view which handles instances of a specific <see cref="DefinitionBase"/>.
    /// </summary>
    public interface IDataView
    {
        /// <summary>
        /// Gets or sets the data item value which can be any instance of a <see cref="DefinitionBase"/>.
        /// </summary>
        object DataItem { get; set; }
    }
}
