/*
 * Enumerates the headings of a formatted text by walking its paragraphs. It keeps only paragraphs
 * whose style maps to a heading level from 1 to 8 and whose text contains at least one ASCII
 * letter or digit. Each match becomes a Heading with its level, text and start line. Current is
 * null before the first MoveNext, after Reset, and once the paragraphs run out.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using TXTextControl;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.Elements.Views.Plugin
{
    public class HeadingEnumerator : IHeadingEnumerator
    {
        /// <summary>
        /// Taken once in the constructor; MoveNext advances it and Reset rewinds it.
        /// </summary>
        private readonly ParagraphCollection.ParagraphEnumerator _enumerator;

        public HeadingEnumerator([NotNull] IFormattedText formattedText)
        {
            if (formattedText == null) throw new ArgumentNullException(nameof(formattedText));
            _enumerator = formattedText.Paragraphs.GetEnumerator();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing; subclasses may override it to free their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public bool MoveNext()
        {
            // Skips non-heading paragraphs by looping until a heading or the end is reached.
            while (_enumerator.MoveNext())
            {
                var paragraph = (Paragraph)_enumerator.Current;

                // Both checks must pass, so a heading-styled paragraph holding only punctuation or
                // spaces is skipped.
                if (TryGetHeadingLevel(paragraph.FormattingStyle, out var level) && HasText(paragraph.Text))
                {
                    Current = new Heading(level, paragraph.Text, paragraph.StartLine);
                    return true;
                }
            }

            Current = null;
            return false;
        }

        /// <summary>
        /// Rewinds the paragraph enumerator and clears Current, so the next MoveNext starts again
        /// from the first paragraph.
        /// </summary>
        public void Reset()
        {
            _enumerator.Reset();
            Current = null;
        }

        public Heading Current { get; private set; }

        object IEnumerator.Current => Current;

        /// <summary>
        /// Lower-cases the style name, compares it with the heading style resources in order and
        /// returns the first matching level. Any other style gives level 0 and false. A null style
        /// throws when it is lower-cased.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase",
            Justification = "The resources to compare style with are all lower case")]
        private static bool TryGetHeadingLevel(string style, out int level)
        {
            var styleLower = style.ToLowerInvariant();
            if (styleLower == ResourcesReportTemplate.StyleHeading1)
            {
                level = 1;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading2)
            {
                level = 2;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading3)
            {
                level = 3;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading4)
            {
                level = 4;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading5)
            {
                level = 5;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading6)
            {
                level = 6;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading7)
            {
                level = 7;
                return true;
            }

            if (styleLower == ResourcesReportTemplate.StyleHeading8)
            {
                level = 8;
                return true;
            }

            level = 0;
            return false;
        }

        /// <summary>
        /// True when the text contains any ASCII letter or digit. Text made only of other
        /// characters, such as a lone accented letter, counts as having no text.
        /// </summary>
        private static bool HasText(string text)
        {
            return Regex.IsMatch(text, "[A-Za-z0-9]");
        }
    }
}
