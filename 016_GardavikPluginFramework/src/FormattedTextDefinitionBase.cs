using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for a formatted text definition.
    /// </summary>
    public abstract class FormattedTextDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Protected constructor that can be used by derived classes.
        /// </summary>
        protected FormattedTextDefinitionBase()
        {
        }

        /// <summary>
        /// Returns dictionary for specifying the expression required to be displayed
        /// if the logical value of the definition is <c>null</c>.
        /// </summary>
        public virtual IDictionary<string, string?> NullDisplayTexts { get; } = new Dictionary<string, string?>();

        /// <summary>
        /// Returns a dictionary of custom format strings.
        /// </summary>
        public virtual IDictionary<string, string?> Formats { get; } = new Dictionary<string, string?>();

        /// <summary>
        /// Returns text of this formatted text definition.
        /// </summary>
        /// <param name="dataContainerContext">Containing all child data containers and their data definitions.</param>
        /// <returns>The text for the formatted text definition as a byte array.</returns>
        /// <remarks>The value might change between different calls.</remarks>
        public abstract byte[] GetText(DataContainerContext dataContainerContext);

        /// <summary>
        /// Gets the return type of this formatted text definition.
        /// </summary>
        public abstract TextType TextType { get; }

        /// <summary>
        /// Returns text of this formatted text definition.
        /// </summary>
        /// <param name="dataContainerContext">Containing all child data containers and their data definitions.</param>
        /// <returns>The data for the formatted text definition, possibly <c>null</c>.</returns>
        /// <remarks>The value might change between different calls.</remarks>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "The return value might change between different calls")]
        public abstract object? GetData(DataContainerContext dataContainerContext);
    }
}
