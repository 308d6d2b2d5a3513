/*
 * Checks DocumentPartFactory's headings, plain text, formatted text and Concatenate by reading the
 * produced docx bytes back. GemBox Document is used to count page breaks, collect paragraph text
 * and read heading style names, and TX Text Control is used for HeadingEnumerator.
 */
using System.IO;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using GemBox.Document;
using Xunit;

namespace Gardavik.Elements.Views.Plugin.Tests
{
    public class ReportDocumentTests
    {
        /// <summary>
        /// Parses a part's document bytes as a docx.
        /// </summary>
        private static DocumentModel Load(DocumentPartBase part) =>
            DocumentModel.Load(new MemoryStream(part.GetDocumentText()), LoadOptions.DocxDefault);

        /// <summary>
        /// Counts page-break special characters in every paragraph of every section.
        /// </summary>
        private static int PageBreaks(DocumentModel document) =>
            document.Sections.SelectMany(s => s.Blocks.OfType<Paragraph>()).SelectMany(p => p.Inlines.OfType<SpecialCharacter>())
                .Count(c => c.CharacterType == SpecialCharacterType.PageBreak);

        /// <summary>
        /// Joins each paragraph's run text with "|", skipping empty paragraphs so those holding
        /// only a break leave no gap in the result.
        /// </summary>
        private static string Text(DocumentModel document) =>
            string.Join("|", document.Sections.SelectMany(s => s.Blocks.OfType<Paragraph>()).Select(p => string.Concat(p.Inlines.OfType<Run>().Select(r => r.Text))).Where(t => t.Length > 0));

        [Fact]
        public void ReportPartsAreJoinedInOrderWithoutABlankPageBetweenTwoPageBreaks()
        {
            var factory = new DocumentPartFactory(new ImageSupport());
            var kitchen = Load(factory.CreatePlainText("Kitchen 20 m2"));
            // A paragraph holding only a page break is appended and the document saved back to
            // docx bytes, so the formatted-text part ends with a break.
            var pageBreak = new Paragraph(kitchen);
            pageBreak.Inlines.Add(new SpecialCharacter(kitchen, SpecialCharacterType.PageBreak));
            kitchen.Sections[0].Blocks.Add(pageBreak);
            var bytes = new MemoryStream();
            kitchen.Save(bytes, SaveOptions.DocxDefault);
            var endsWithBreak = factory.CreateFormattedText(bytes.ToArray());
            var report = factory.Concatenate(new[] { factory.CreateHeading("Rooms", 1, true), endsWithBreak, factory.CreateHeading("Walls", 1, true) });

            var document = Load(report);
            Assert.Equal("Rooms|Kitchen 20 m2|Walls", Text(document));
            // The joined report must hold exactly two page breaks, one of which comes from the
            // kitchen part's trailing break.
            Assert.Equal(2, PageBreaks(document));
            // Only paragraphs with non-empty runs and a "heading" style count, so both headings
            // must keep their level-1 style after joining.
            Assert.Equal(new[] { "heading 1", "heading 1" }, document.Sections.SelectMany(s => s.Blocks.OfType<Paragraph>())
                .Where(p => p.Inlines.OfType<Run>().Any(r => r.Text.Length > 0) && p.ParagraphFormat.Style != null && p.ParagraphFormat.Style.Name.StartsWith("heading"))
                .Select(p => p.ParagraphFormat.Style.Name));
        }

        [Fact]
        public void HeadingLevelsAboveEightAreCappedAndLevelsBelowOneRefused()
        {
            var factory = new DocumentPartFactory(new ImageSupport());
            var document = Load(factory.CreateHeading("Appendix", 12, false));

            // Level 12 comes back as "heading 8"; the part holds exactly one paragraph with runs,
            // otherwise Single throws.
            Assert.Equal("heading 8", document.Sections.SelectMany(s => s.Blocks.OfType<Paragraph>()).Single(p => p.Inlines.OfType<Run>().Any()).ParagraphFormat.Style.Name);
            Assert.Throws<System.ArgumentOutOfRangeException>(() => factory.CreateHeading("None", 0, false));
        }

        [Fact]
        public void TheReportsHeadingsAreFoundForItsNavigationByTheirStyles()
        {
            var factory = new DocumentPartFactory(new ImageSupport());
            var report = factory.Concatenate(new[] { factory.CreateHeading("Rooms", 1, true), factory.CreatePlainText("Kitchen 20 m2"), factory.CreateHeading("Walls", 2, false) });
            using (var text = new TXTextControl.TextControl())
            {
                // The part's bytes are loaded into a TextControl as WordprocessingML, and
                // HeadingEnumerator walks them with MoveNext and Current.
                text.Load(report.GetDocumentText(), TXTextControl.BinaryStreamType.WordprocessingML);
                var headings = new HeadingEnumerator(text);
                var found = new System.Collections.Generic.List<string>();
                while (headings.MoveNext()) found.Add(headings.Current.Level + " " + headings.Current.Text);

                // Only the two headings are listed, with their levels; the plain text paragraph is
                // not.
                Assert.Equal(new[] { "1 Rooms", "2 Walls" }, found);
            }
        }
    }
}
