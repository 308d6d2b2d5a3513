/*
 * Builds and edits GemBox documents for report parts. A document is loaded from bytes in one of
 * four text formats, can get a leading page break and a mail merge, then grows by paragraphs and
 * pictures added to its last section, and is finally saved back to bytes. Paragraph text is split
 * into runs and special characters on line-break, tab and page-break characters. Merging attaches
 * per-field handlers to the document's FieldMerging event for one Execute call only, so the
 * null-display, format and image-width maps apply to that merge alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using GemBox.Document;
using GemBox.Document.MailMerging;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    internal static class DocumentModelExtensions
    {
        /// <summary>
        /// Loads the embedded empty Docx template, so a document made this way starts from that
        /// template's content and page setup.
        /// </summary>
        public static DocumentModel CreateDocument(bool insertPageBreak = false)
        {
            return CreateDocument(TextType.Docx, Properties.ResourcesReportTemplate.EmptyTemplate, insertPageBreak);
        }

        /// <summary>
        /// Loads the bytes in the given format, then optionally prepends a page break and
        /// mail-merges mergeData. The formats, nullDisplayTexts and imageWidths maps are used only
        /// when mergeData is non-null. The memory stream only serves Load and is disposed on
        /// return.
        /// </summary>
        public static DocumentModel CreateDocument(
            TextType textType, byte[] text, bool insertPageBreak = false, object mergeData = null, IDictionary<string, string> formats = null,
            IDictionary<string, string> nullDisplayTexts = null, IDictionary<string, double> imageWidths = null)
        {
            ComponentInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");

            using (MemoryStream textStream = new MemoryStream(text))
            {
                DocumentModel document = DocumentModel.Load(textStream, GetLoadOptions(textType));

                // The break goes into a paragraph of its own, whose content is inserted at the
                // very start of the first block. That is where DocumentPart.TryGetPageBreak looks
                // when atStart is true. Sections[0].Blocks[0] must exist, and if that block is not
                // a Paragraph, no break is added.
                if (insertPageBreak)
                {
                    Paragraph paragraph = new Paragraph(document);
                    paragraph.Inlines.Add(new SpecialCharacter(document, SpecialCharacterType.PageBreak));

                    (document.Sections[0].Blocks[0] as Paragraph)?.Content.Start.InsertRange(paragraph.Content);
                }

                if (mergeData != null)
                {
                    document.MergeData(new MergeItem(mergeData, formats, nullDisplayTexts, imageWidths));
                }

                return document;
            }
        }

        /// <summary>
        /// Maps a TextType to GemBox's default load options; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static LoadOptions GetLoadOptions(TextType textType)
        {
            switch (textType)
            {
                case TextType.Doc:
                    return LoadOptions.DocDefault;
                case TextType.Docx:
                    return LoadOptions.DocxDefault;
                case TextType.Html:
                    return LoadOptions.HtmlDefault;
                case TextType.Txt:
                    return LoadOptions.TxtDefault;
                default:
                    throw new ArgumentOutOfRangeException(nameof(textType), textType, null);
            }
        }

        public static byte[] GetText(this DocumentModel document, TextType textType)
        {
            using (MemoryStream output = new MemoryStream())
            {
                document.Save(output, GetSaveOptions(textType));
                return output.ToArray();
            }
        }

        /// <summary>
        /// Only Docx, Html and Txt can be saved. Doc is accepted by GetLoadOptions, but here it
        /// falls to the default branch and throws.
        /// </summary>
        private static SaveOptions GetSaveOptions(TextType textType)
        {
            switch (textType)
            {
                case TextType.Docx:
                    return SaveOptions.DocxDefault;
                case TextType.Html:
                    return SaveOptions.HtmlDefault;
                case TextType.Txt:
                    return SaveOptions.TxtDefault;
                default:
                    throw new ArgumentOutOfRangeException(nameof(textType), textType, null);
            }
        }

        /// <summary>
        /// Width is the page width minus the left and right margins of the last section; for
        /// example, a 612-wide page with 72 on each side gives 468. With no sections, a new
        /// unattached Section supplies the default page setup.
        /// </summary>
        public static double GetTextBodyWidth(this DocumentModel document)
        {
            Section section = document.Sections.LastOrDefault() ?? new Section(document);
            PageSetup pageSetup = section.PageSetup;
            return pageSetup.PageWidth - pageSetup.PageMargins.Left - pageSetup.PageMargins.Right;
        }

        /// <summary>
        /// Builds a paragraph without adding it to the document; callers pass it to AddBlock. The
        /// text comes first, then each pair in order: its field (skipped when null), followed by
        /// its text. The paragraph's format is replaced only when format is non-null.
        /// </summary>
        public static Paragraph AddParagraph(
            this DocumentModel document, string text, ParagraphFormat format, params (Field field, string text)[] fieldTextPairs)
        {
            Paragraph paragraph = new Paragraph(document);

            AddParagraphText(document, paragraph, text);

            foreach (var (field, fieldText) in fieldTextPairs)
            {
                if (field != null)
                    paragraph.Inlines.Add(field);

                AddParagraphText(document, paragraph, fieldText);
            }

            if (format != null)
                paragraph.ParagraphFormat = format;

            return paragraph;
        }

        /// <summary>
        /// Groups are applied in list order: line breaks, then tabs, then page breaks.
        /// Environment.NewLine is listed before \r and \n because Split takes the first listed
        /// separator that matches at a position. Where Environment.NewLine is \r\n, the pair
        /// therefore becomes one line break rather than two.
        /// </summary>
        private static void AddParagraphText(DocumentModel document, Paragraph paragraph, string text)
        {
            List<(string[] Pattern, SpecialCharacterType SpecialCharacterType)> separators =
                             new List<(string[] Pattern, SpecialCharacterType SpecialCharacterType)>
                               {
                                 (new string[] {Environment.NewLine, "\r", "\n"}, SpecialCharacterType.LineBreak),
                                 (new string[] {"\t"}, SpecialCharacterType.Tab),
                                 (new string[] {"\f"}, SpecialCharacterType.PageBreak)
                             };

            AddParagraphText(document, paragraph, text, separators);
        }

        /// <summary>
        /// Splits the text on the first separator group and emits one SpecialCharacter between
        /// neighbouring pieces. Each piece is then handled recursively with the remaining groups,
        /// and once no groups are left it becomes a Run. Example: "a\tb\nc" splits on line breaks
        /// into "a\tb" and "c", giving Run a, Tab, Run b, LineBreak, Run c.
        /// </summary>
        private static void AddParagraphText(
            DocumentModel document,
            Paragraph paragraph, string text, List<(string[] Pattern,
                SpecialCharacterType SpecialCharacterType)> separators)
        {
            // An empty piece adds nothing, but the separators around it are still emitted, so
            // "a\n\nb" yields two line breaks between a and b.
            if (string.IsNullOrEmpty(text))
                return;

            if (separators == null || separators.Count == 0)
            {
                paragraph.Inlines.Add(new Run(document, text));
            }
            else
            {
                var (pattern, specialCharacterType) = separators[0];

                string[] parts = text.Split(pattern, StringSplitOptions.None);

                bool first = true;
                foreach (string part in parts)
                {
                    if (!first)
                        paragraph.Inlines.Add(new SpecialCharacter(document, specialCharacterType));
                    else
                        first = false;

                    // Each piece sees only the later groups, so a tab inside a line is handled one
                    // level down and never re-split on line breaks.
                    List<(string[] Pattern, SpecialCharacterType SpecialCharacterType)> innerSeparators = separators.Skip(1).ToList();
                    AddParagraphText(document, paragraph, part, innerSeparators);
                }
            }
        }

        /// <summary>
        /// Appends to the last section, first creating and adding a section when the document has
        /// none.
        /// </summary>
        public static void AddBlock(this DocumentModel document, Block block)
        {
            Section section = document.Sections.LastOrDefault();
            if (section == null)
            {
                section = new Section(document);
                document.Sections.Add(section);
            }

            section.Blocks.Add(block);
        }

        public static void MergeData(this DocumentModel document, MergeItem mergeItem)
        {
            ItemMergeSupport support = new ItemMergeSupport(document, mergeItem);
            support.Merge();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the memory stream is taken over by the Picture object")]
        public static Picture CreatePicture(this DocumentModel document, Image image, double widthInPoint, double heightInPoint)
        {
            MemoryStream imageStream = new MemoryStream();
            image.Save(imageStream, ImageFormat.Png);

            return new Picture(document, imageStream, PictureFormat.Png, widthInPoint, heightInPoint);
        }

        /// <summary>
        /// Holds one document and one merge item. The three properties read the item's maps, and a
        /// null map means its handler is never attached.
        /// </summary>
        private class ItemMergeSupport
        {
            private readonly DocumentModel _document;
            private readonly MergeItem _mergeItem;

            public ItemMergeSupport(DocumentModel document, MergeItem mergeItem)
            {
                _document = document;
                _mergeItem = mergeItem;
            }

            private IDictionary<string, double> ImageWidths => _mergeItem?.ImageWidths;
            private IDictionary<string, string> NullDisplayTexts => _mergeItem?.NullDisplayTexts;
            private IDictionary<string, string> Formats => _mergeItem?.Formats;

            public void Merge()
            {
                if (_mergeItem == null)
                {
                    return;
                }

                // Handlers are attached in this order, and .NET invokes event handlers in
                // subscription order. So for a field listed in both ImageWidths and Formats, the
                // format handler runs last and its Run replaces the picture.
                if (ImageWidths != null)
                {
                    _document.MailMerge.FieldMerging += MailMergeOnFieldMergingForImageWidth;
                }

                if (NullDisplayTexts != null)
                {
                    _document.MailMerge.FieldMerging += MailMergeOnFieldMergingForNullDisplayText;
                }

                if (Formats != null)
                {
                    _document.MailMerge.FieldMerging += MailMergeOnFieldMergingForFormat;
                }

                _document.MailMerge.ClearOptions = MailMergeClearOptions.Text | MailMergeClearOptions.Images;
                _document.MailMerge.Execute(_mergeItem.Item);

                // Each handler is detached under the same condition it was attached, so later
                // merges on this document do not reuse this item's maps.
                if (ImageWidths != null)
                {
                    _document.MailMerge.FieldMerging -= MailMergeOnFieldMergingForImageWidth;
                }

                if (NullDisplayTexts != null)
                {
                    _document.MailMerge.FieldMerging -= MailMergeOnFieldMergingForNullDisplayText;
                }

                if (Formats != null)
                {
                    _document.MailMerge.FieldMerging -= MailMergeOnFieldMergingForFormat;
                }
            }

            /// <summary>
            /// Acts only on fields that resolved to a non-null value and have an entry in
            /// ImageWidths.
            /// </summary>
            private void MailMergeOnFieldMergingForImageWidth(object sender, FieldMergingEventArgs e)
            {
                if (!(e.IsValueFound && e.Value != null))
                {
                    return;
                }

                string fieldName = e.FieldName;

                if (ImageWidths.ContainsKey(fieldName))
                {
                    ProcessImage(e, ImageWidths[fieldName]);
                }
            }

            /// <summary>
            /// Scales the height to keep the image's aspect ratio; for example, a width of 200
            /// points for an 800 by 400 pixel image gives 200 * 400 / 800 = 100 points. The value
            /// must be a System.Drawing.Image, otherwise the cast throws.
            /// </summary>
            private static void ProcessImage(FieldMergingEventArgs e, double widthInPoint)
            {
                Image image = (Image)e.Value;
                double heightInPoint = widthInPoint * image.Height / image.Width;
                e.Inline = e.Document.CreatePicture(image, widthInPoint, heightInPoint);
            }

            /// <summary>
            /// This is the reverse test of the other two handlers. It acts only when the field was
            /// found but its value is null, and puts the configured text in place of the empty
            /// result.
            /// </summary>
            private void MailMergeOnFieldMergingForNullDisplayText(object sender, FieldMergingEventArgs e)
            {
                if (!e.IsValueFound || e.Value != null)
                {
                    return;
                }

                string fieldName = e.FieldName;

                if (NullDisplayTexts.ContainsKey(fieldName))
                {
                    ProcessNullValue(e, NullDisplayTexts[fieldName]);
                }
            }

            private void ProcessNullValue(FieldMergingEventArgs e, string nullDisplayText)
            {
                e.Inline = new Run(_document, nullDisplayText);
            }

            private void MailMergeOnFieldMergingForFormat(object sender, FieldMergingEventArgs e)
            {
                if (!(e.IsValueFound && e.Value != null))
                {
                    return;
                }

                string fieldName = e.FieldName;

                if (Formats.ContainsKey(fieldName))
                {
                    ProcessFormat(e, Formats[fieldName]);
                }
            }

            /// <summary>
            /// The format is a composite format string with the value as argument {0}, applied in
            /// the current culture; for example, "{0:N2}" turns 3.14159 into 3.14 under en-US.
            /// </summary>
            private void ProcessFormat(FieldMergingEventArgs e, string format)
            {
                string text = string.Format(System.Globalization.CultureInfo.CurrentCulture, format, e.Value);
                e.Inline = new Run(_document, text);
            }
        }
    }
}
