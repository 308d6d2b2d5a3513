namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;

    /// <summary>
    /// Base class for a part of a document.
    /// </summary>
    public abstract class DocumentPartBase : ICloneable
    {
        /// <summary>
        /// Gets the text of the document part.
        /// </summary>
        /// <returns>The document text.</returns>
        public abstract byte[] GetDocumentText();

        /// <summary>
        /// Tries to get the position of a page break at the start or at the end of the document part.
        /// </summary>
        /// <param name="atStart">True to look at the start, false to look at the end.</param>
        /// <param name="position">The position of the page break, if found.</param>
        /// <returns>True if a page break was found.</returns>
        public abstract bool TryGetPageBreak(bool atStart, out (int SectionIndex, int BlockIndex, int InlineIndex) position);

        /// <summary>
        /// Removes the page break at the specified position.
        /// </summary>
        /// <param name="position">The position of the page break.</param>
        public abstract void RemovePageBreak((int SectionIndex, int BlockIndex, int InlineIndex) position);

        /// <summary>
        /// Appends the specified document part to this document part.
        /// </summary>
        /// <param name="documentPart">Document part to append.</param>
        public abstract void Append(DocumentPartBase documentPart);

        /// <summary>
        /// Creates a copy of this document part.
        /// </summary>
        /// <returns>The copy.</returns>
        public abstract object Clone();
    }
}
