// Stand-in for TX Text Control's TextControl: a RichTextBox that shows a document as paragraphs of text, reads and writes .docx, RTF, text and PDF plainly, and pages it by its page size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    public class TextControl : RichTextBox, IFormattedText
    {
        private const string NormalStyle = "Normal";
        private List<string> _paragraphStyles = new List<string>();
        private MeasuringUnit _pageUnit = MeasuringUnit.HundredthsOfAnInch;
        private int _zoomFactor = 100;
        private EditMode _editMode;
        private Point _scrollLocation;

        public TextControl()
        {
            Sections = new SectionCollection(new Section(PageSize));
        }

        public static string DefaultFormattingPrinter
        {
            // The value is thrown away in this stub, unlike TX Text Control, which formats
            // documents for the printer named here.
            set { }
        }

        public string FormattingPrinter { get; set; }

        public bool AllowUndo { get; set; } = true;

        public string[] UserNames { get; set; }

        public EditMode EditMode
        {
            get => _editMode;
            set
            {
                _editMode = value;
                ReadOnly = value == EditMode.ReadOnly;
            }
        }

        public ViewMode ViewMode { get; set; } = ViewMode.PageView;

        public new int ZoomFactor
        {
            get => _zoomFactor;
            set
            {
                _zoomFactor = Math.Max(10, Math.Min(400, value));
                base.ZoomFactor = _zoomFactor / 100f;
            }
        }

        public TableCollection Tables { get; } = new TableCollection();

        public IEnumerable<Image> Images { get; } = new List<Image>();

        public SectionCollection Sections { get; }

        public IEnumerable<HeaderFooter> HeadersAndFooters { get; } = new List<HeaderFooter>();

        public PageSize PageSize { get; } = new PageSize();

        public PageMargins PageMargins { get; } = new PageMargins();

        /// <summary>
        /// Changing the unit converts the page size and margins to it.
        /// </summary>
        public MeasuringUnit PageUnit
        {
            get => _pageUnit;
            set
            {
                var factor = Inches(_pageUnit) / Inches(value);
                PageSize.Width *= factor;
                PageSize.Height *= factor;
                PageMargins.Top *= factor;
                PageMargins.Bottom *= factor;
                PageMargins.Left *= factor;
                PageMargins.Right *= factor;
                _pageUnit = value;
            }
        }

        public new LineCollection Lines => new LineCollection(this);

        public ParagraphCollection Paragraphs
        {
            get
            {
                var paragraphs = new List<Paragraph>();
                var start = 0;
                var texts = Text.Replace("\r\n", "\n").Split('\n');
                for (var i = 0; i < texts.Length; i++)
                {
                    var style = i < _paragraphStyles.Count ? _paragraphStyles[i] : NormalStyle;
                    paragraphs.Add(new Paragraph(style, texts[i], GetLineFromCharIndex(Math.Min(start, TextLength)) + 1));
                    start += texts[i].Length + 1;
                }
                return paragraphs.Count == 1 && texts[0].Length == 0 ? new ParagraphCollection(new List<Paragraph>()) : new ParagraphCollection(paragraphs);
            }
        }

        public int Pages => Math.Max(1, (LineCount + LinesPerPage - 1) / LinesPerPage);

        public Point ScrollLocation
        {
            get => _scrollLocation;
            set
            {
                _scrollLocation = value;
                ShowLine(value.Y / LineHeight, 0);
            }
        }

        public InputPosition InputPosition
        {
            set => ShowLine((value.Page - 1) * LinesPerPage + value.Line - 1, Math.Max(0, value.Column));
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                _paragraphStyles = new List<string>();
                base.Text = value;
            }
        }

        public PageCollection GetPages() => new PageCollection(this);

        public int Find(string text, int start, FindOptions options)
        {
            var from = start < 0 ? SelectionStart + SelectionLength : start;
            // The options argument is ignored in this stub. The search always runs forward with
            // RichTextBox's case-insensitive match, whereas TX Text Control applies the
            // FindOptions it is given.
            return from > TextLength ? -1 : Find(text, from, RichTextBoxFinds.None);
        }

        public void Load(byte[] data, BinaryStreamType streamType)
        {
            // The streamType argument is ignored in this stub. The bytes are always read as a
            // .docx that keeps only each paragraph's text and style, whereas TX Text Control loads
            // the format named and keeps its formatting.
            var paragraphs = PlainDocx.Read(data);
            base.Text = string.Join("\n", paragraphs.Select(p => p.Text));
            _paragraphStyles = paragraphs.Select(p => p.Style ?? NormalStyle).ToList();
        }

        public void Load(string text, StringStreamType streamType)
        {
            _paragraphStyles = new List<string>();
            Rtf = text;
        }

        public void Save(string path, StreamType streamType)
        {
            switch (streamType)
            {
                case StreamType.WordprocessingML:
                    File.WriteAllBytes(path, PlainDocx.Write(Paragraphs.Cast<Paragraph>().Select(p => (p.FormattingStyle, p.Text))));
                    break;
                // MSWord writes RTF text here, not the binary Word document that TX Text Control
                // writes for this type.
                case StreamType.MSWord:
                case StreamType.RichTextFormat:
                    File.WriteAllText(path, Rtf, Encoding.ASCII);
                    break;
                case StreamType.AdobePDF:
                case StreamType.AdobePDFFormat:
                    // PlainPdf gets only the text lines, the font size and the lines per page, so
                    // no formatting reaches the PDF.
                    File.WriteAllBytes(path, PlainPdf.Write(TextLines(), Font.SizeInPoints, LinesPerPage));
                    break;
                case StreamType.InternalUnicodeFormat:
                    File.WriteAllText(path, Text, Encoding.Unicode);
                    break;
                default:
                    File.WriteAllText(path, Text, Encoding.UTF8);
                    break;
            }
        }

        public void Print(string documentName)
        {
            var lines = TextLines();
            var next = 0;
            using (var document = new PrintDocument { DocumentName = documentName })
            {
                document.PrintPage += (sender, e) =>
                {
                    var y = (float)e.MarginBounds.Top;
                    while (next < lines.Count && y + Font.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y);
                        y += Font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }

        internal Line LineAt(int index) => new Line(new Rectangle(0, index * LineHeight, ClientSize.Width, LineHeight), index / LinesPerPage + 1);

        internal Page PageAt(int number) => new Page(new Rectangle(0, (number - 1) * LinesPerPage * LineHeight, ClientSize.Width, LinesPerPage * LineHeight));

        private int LineHeight => Math.Max(1, Font.Height);

        private int LineCount => GetLineFromCharIndex(TextLength) + 1;

        /// <summary>
        /// The lines of the font's size (1.2 times its size in points) that fit between the top and bottom margin.
        /// </summary>
        private int LinesPerPage
        {
            get
            {
                var inches = (PageSize.Height - PageMargins.Top - PageMargins.Bottom) * Inches(_pageUnit);
                return Math.Max(1, (int)(inches * 72 / (Font.SizeInPoints * 1.2)));
            }
        }

        private static double Inches(MeasuringUnit unit) => unit == MeasuringUnit.Inch ? 1 : unit == MeasuringUnit.Twips ? 1 / 1440.0 : 1 / 100.0;

        private List<string> TextLines() => Text.Replace("\r\n", "\n").Split('\n').ToList();

        private void ShowLine(int lineIndex, int column)
        {
            var first = GetFirstCharIndexFromLine(Math.Max(0, Math.Min(lineIndex, LineCount - 1)));
            SelectionStart = Math.Max(0, Math.Min(TextLength, first + column));
            SelectionLength = 0;
            ScrollToCaret();
        }
    }
}
