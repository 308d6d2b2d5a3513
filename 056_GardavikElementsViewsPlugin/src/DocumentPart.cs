/*
 * Wraps a GemBox document as a report part that can be cloned, saved as Docx and joined with
 * another part. Append first uses TryGetPageBreak on both parts. If this part ends with a page
 * break and the other begins with one, the other part's leading break is removed. Its blocks are
 * then imported into this document's last section.
 */
using System;
using GemBox.Document;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    internal class DocumentPart : DocumentPartBase
    {
        public DocumentPart([NotNull] DocumentModel documentModel)
        {
            DocumentModel = documentModel ?? throw new ArgumentNullException(nameof(documentModel));
        }

        public DocumentModel DocumentModel { get; }

        /// <summary>
        /// Deep-clones the document, so the copy can change without touching this part.
        /// </summary>
        public override object Clone()
        {
            return new DocumentPart(DocumentModel.Clone(true));
        }

        public override byte[] GetDocumentText()
        {
            return DocumentModel.GetText(TextType.Docx);
        }

        /// <summary>
        /// When atStart is true, checks the first inline of the first block of the first section;
        /// otherwise, the last inline of the last block of the last section. An empty level or a
        /// non-paragraph block returns false. The position keeps 0 for any level that was not
        /// moved.
        /// </summary>
        public override bool TryGetPageBreak(bool atStart, out (int SectionIndex, int BlockIndex, int InlineIndex) position)
        {
            position = (0, 0, 0);
            int sectionCount = DocumentModel.Sections.Count;
            if (sectionCount == 0)
                return false;

            if (!atStart)
                position.SectionIndex = sectionCount - 1;

            Section section = DocumentModel.Sections[position.SectionIndex];

            int blockCount = section.Blocks.Count;
            if (blockCount == 0)
                return false;

            if (!atStart)
                position.BlockIndex = blockCount - 1;

            Paragraph paragraph = section.Blocks[position.BlockIndex] as Paragraph;
            if (paragraph == null)
                return false;

            int inlineCount = paragraph.Inlines.Count;
            if (inlineCount == 0)
                return false;

            if (!atStart)
                position.InlineIndex = inlineCount - 1;

            if (!(paragraph.Inlines[position.InlineIndex] is SpecialCharacter specialCharacter))
                return false;

            if (specialCharacter.CharacterType != SpecialCharacterType.PageBreak)
                return false;

            return true;
        }

        /// <summary>
        /// Expects a position from TryGetPageBreak; the block there must be a Paragraph, otherwise
        /// the cast throws.
        /// </summary>
        public override void RemovePageBreak((int SectionIndex, int BlockIndex,
            int InlineIndex) position)
        {
            Section section = DocumentModel.Sections[position.SectionIndex];
            ((Paragraph)section.Blocks[position.BlockIndex]).Inlines.RemoveAt(position.InlineIndex);
        }

        public override void Append([NotNull] DocumentPartBase documentPart)
        {
            if (documentPart == null ) throw new ArgumentNullException(nameof(documentPart));

            // The argument part is changed in place when its leading break is removed, so the
            // joined result has one break there instead of two in a row.
            if (TryGetPageBreak(false, out (int SectionIndex, int BlockIndex, int InlineIndex) pos) &&
                documentPart.TryGetPageBreak(true, out (int SectionIndex, int BlockIndex, int InlineIndex) pos2))
            {
                documentPart.RemovePageBreak(pos2);
            }

            // Only DocumentPart is accepted; any other DocumentPartBase type fails at this cast.
            var source = (DocumentPart)documentPart;
            DocumentModel sourceDocument = source.DocumentModel;

            AddDocument(sourceDocument);
        }

        private void AddDocument(DocumentModel sourceDocument)
        {
            foreach (Section section in sourceDocument.Sections)
            {
                // Every block of every source section lands in this document's last section, so
                // source section boundaries and page setups are not carried over. Each kept block
                // is added as a further clone.
                Section clonedSection = DocumentModel.Import(section, true, true);

                foreach (Block block in clonedSection.Blocks)
                {
                    // Do not add empty document paragraphs when importing
                    if ( !(block is Paragraph paragraph) || paragraph.Inlines.Count != 0 ) 
                        DocumentModel.AddBlock(block.Clone(true));
                }
            }
        }
    }
}
