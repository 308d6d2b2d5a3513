using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Base class for Gardavik plain text definitions.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "PlainText",
        Justification = "Intended as two words, like FormattedText")]
    public abstract class PlainTextDefinitionBase : DefinitionBase
    {
        /// <summary>
        /// Returns the text of this plain text definition.
        /// </summary>
        /// <remarks>
        /// The value might change between different calls.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "The return value might change between different calls")]
        public abstract string GetText();
    }
}
