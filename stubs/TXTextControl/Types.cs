// Stand-in for TX Text Control's document types: stream types, modes, paragraphs, lines, pages, sections, images and page measures.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace TXTextControl
{
    public enum StreamType
    {
        InternalUnicodeFormat,
        PlainText,
        RichTextFormat,
        MSWord,
        WordprocessingML,
        AdobePDF,
        AdobePDFFormat
    }

    public enum BinaryStreamType
    {
        WordprocessingML
    }

    public enum StringStreamType
    {
        RichTextFormat
    }

    public enum EditMode
    {
        Edit,
        ReadOnly
    }

    public enum ViewMode
    {
        PageView,
        NormalView,
        Draft,
        Preview
    }

    public enum FindOptions
    {
        SearchAll
    }

    public enum MeasuringUnit
    {
        HundredthsOfAnInch,
        Inch,
        Twips
    }

    public enum ImageSaveMode
    {
        SaveAsData
    }

    public interface IFormattedText
    {
        ParagraphCollection Paragraphs { get; }
    }

    public class Paragraph
    {
        internal Paragraph(string formattingStyle, string text, int startLine)
        {
            FormattingStyle = formattingStyle;
            Text = text;
            StartLine = startLine;
        }

        public string FormattingStyle { get; }

        public string Text { get; }

        /// <summary>
        /// The 1-based number of the paragraph's first line.
        /// </summary>
        public int StartLine { get; }
    }

    public class ParagraphCollection : IEnumerable
    {
        private readonly List<Paragraph> _paragraphs;

        internal ParagraphCollection(List<Paragraph> paragraphs)
        {
            _paragraphs = paragraphs;
        }

        public ParagraphEnumerator GetEnumerator() => new ParagraphEnumerator(_paragraphs);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public class ParagraphEnumerator : IEnumerator
        {
            private readonly List<Paragraph> _paragraphs;
            private int _index = -1;

            internal ParagraphEnumerator(List<Paragraph> paragraphs)
            {
                _paragraphs = paragraphs;
            }

            public object Current => _paragraphs[_index];

            public bool MoveNext() => ++_index < _paragraphs.Count;

            public void Reset() => _index = -1;
        }
    }

    public class Line
    {
        internal Line(Rectangle textBounds, int page)
        {
            TextBounds = textBounds;
            Page = page;
        }

        public Rectangle TextBounds { get; }

        public int Page { get; }
    }

    public class LineCollection
    {
        private readonly TextControl _control;

        internal LineCollection(TextControl control)
        {
            _control = control;
        }

        /// <summary>
        /// The line with this 1-based number.
        /// </summary>
        public Line this[int number] => _control.LineAt(number - 1);

        public Line GetItem(Point location) => _control.LineAt(_control.GetLineFromCharIndex(_control.GetCharIndexFromPosition(location)));
    }

    public class Page
    {
        internal Page(Rectangle bounds)
        {
            Bounds = bounds;
        }

        public Rectangle Bounds { get; }
    }

    public class PageCollection
    {
        private readonly TextControl _control;

        internal PageCollection(TextControl control)
        {
            _control = control;
        }

        /// <summary>
        /// The page with this 1-based number.
        /// </summary>
        public Page this[int number] => _control.PageAt(number);
    }

    public class InputPosition
    {
        public InputPosition(int page, int line, int column)
        {
            Page = page;
            Line = line;
            Column = column;
        }

        internal int Page { get; }
        internal int Line { get; }
        internal int Column { get; }
    }

    /// <summary>
    /// This stub holds no tables, only the GridLines flag, unlike TX Text Control's collection of
    /// the document's tables.
    /// </summary>
    public class TableCollection
    {
        public bool GridLines { get; set; } = true;
    }

    public class Image
    {
        public ImageSaveMode SaveMode { get; set; }

        /// <summary>
        /// FileName has no setter, so it is always null in this stub, unlike TX Text Control, which
        /// gives the image's file name.
        /// </summary>
        public string FileName { get; }
    }

    public class HeaderFooter
    {
        public IEnumerable Images { get; } = new List<Image>();
    }

    public class SectionFormat
    {
        internal SectionFormat(PageSize pageSize)
        {
            PageSize = pageSize;
        }

        public PageSize PageSize { get; }
    }

    public class Section
    {
        internal Section(PageSize pageSize)
        {
            Format = new SectionFormat(pageSize);
        }

        public IEnumerable HeadersAndFooters { get; } = new List<HeaderFooter>();

        public SectionFormat Format { get; }
    }

    public class SectionCollection : IEnumerable
    {
        private readonly Section _section;

        internal SectionCollection(Section section)
        {
            _section = section;
        }

        /// <summary>
        /// The section at the input position; the document holds one section.
        /// </summary>
        public Section GetItem() => _section;

        /// <summary>
        /// The enumeration always yields exactly the one section from the constructor, and this
        /// stub never adds another.
        /// </summary>
        public IEnumerator GetEnumerator() => new[] { _section }.GetEnumerator();
    }

    /// <summary>
    /// In the control's page unit; an A4 page to begin with.
    /// </summary>
    public class PageSize
    {
        public double Width { get; set; } = 827;

        public double Height { get; set; } = 1169;
    }

    public class PageMargins
    {
        public double Top { get; set; } = 79;

        public double Bottom { get; set; } = 79;

        public double Left { get; set; } = 79;

        public double Right { get; set; } = 79;
    }
}
