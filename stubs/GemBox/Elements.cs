// Stand-in for GemBox.Document's document elements: sections, paragraphs, runs, special characters, fields, pictures and styles.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace GemBox.Document
{
    public static class ComponentInfo
    {
        /// <summary>
        /// The key is ignored and never checked, whereas GemBox.Document needs a key set through
        /// this call before its other members can be used.
        /// </summary>
        public static void SetLicense(string serialKey)
        {
        }
    }

    public abstract class Element
    {
        protected Element(DocumentModel document)
        {
            Document = document;
        }

        public DocumentModel Document { get; }
    }

    public abstract class Block : Element
    {
        protected Block(DocumentModel document) : base(document)
        {
        }

        /// <summary>
        /// cloneChildren is ignored and the copy always includes every child, whereas
        /// GemBox.Document copies the children only when it is true.
        /// </summary>
        public Block Clone(bool cloneChildren) => CloneTo(Document);

        internal abstract Block CloneTo(DocumentModel target);
    }

    public abstract class Inline : Element
    {
        protected Inline(DocumentModel document) : base(document)
        {
        }

        internal abstract Inline CloneTo(DocumentModel target);
    }

    public class Section : Element
    {
        public Section(DocumentModel document) : base(document)
        {
        }

        public Collection<Block> Blocks { get; } = new Collection<Block>();

        public PageSetup PageSetup { get; } = new PageSetup();

        internal Section CloneTo(DocumentModel target)
        {
            var section = new Section(target);
            section.PageSetup.PageWidth = PageSetup.PageWidth;
            section.PageSetup.PageMargins.Left = PageSetup.PageMargins.Left;
            section.PageSetup.PageMargins.Right = PageSetup.PageMargins.Right;
            foreach (var block in Blocks)
                section.Blocks.Add(block.CloneTo(target));
            return section;
        }
    }

    /// <summary>
    /// Sizes in points; a new section has an A4 page with 72 pt side margins.
    /// </summary>
    public class PageSetup
    {
        public double PageWidth { get; set; } = 595.3;

        public PageMargins PageMargins { get; } = new PageMargins();
    }

    public class PageMargins
    {
        public double Left { get; set; } = 72;

        public double Right { get; set; } = 72;
    }

    public class Paragraph : Block
    {
        public Paragraph(DocumentModel document) : base(document)
        {
        }

        public Collection<Inline> Inlines { get; } = new Collection<Inline>();

        public ParagraphFormat ParagraphFormat { get; set; } = new ParagraphFormat();

        public ContentRange Content => new ContentRange(this);

        internal override Block CloneTo(DocumentModel target)
        {
            var paragraph = new Paragraph(target) { ParagraphFormat = ParagraphFormat.CloneTo(target) };
            foreach (var inline in Inlines)
                paragraph.Inlines.Add(inline.CloneTo(target));
            return paragraph;
        }
    }

    public class ContentRange
    {
        private readonly Paragraph _paragraph;

        internal ContentRange(Paragraph paragraph)
        {
            _paragraph = paragraph;
        }

        public ContentPosition Start => new ContentPosition(_paragraph, 0);

        internal IEnumerable<Inline> Inlines => _paragraph.Inlines;
    }

    public class ContentPosition
    {
        private readonly Paragraph _paragraph;
        private readonly int _index;

        internal ContentPosition(Paragraph paragraph, int index)
        {
            _paragraph = paragraph;
            _index = index;
        }

        public void InsertRange(ContentRange content)
        {
            var index = _index;
            foreach (var inline in content.Inlines.ToList())
                _paragraph.Inlines.Insert(index++, inline.CloneTo(_paragraph.Document));
        }
    }

    public class ParagraphFormat
    {
        public double SpaceBefore { get; set; }

        public double SpaceAfter { get; set; }

        public ParagraphStyle Style { get; set; }

        public HorizontalAlignment Alignment { get; set; }

        internal ParagraphFormat CloneTo(DocumentModel target)
        {
            return new ParagraphFormat
            {
                SpaceBefore = SpaceBefore,
                SpaceAfter = SpaceAfter,
                Alignment = Alignment,
                Style = Style == null ? null : target.Styles.GetOrAddByName(Style.Name)
            };
        }
    }

    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right
    }

    public class Run : Inline
    {
        public Run(DocumentModel document, string text) : base(document)
        {
            Text = text;
        }

        public string Text { get; set; }

        internal override Inline CloneTo(DocumentModel target) => new Run(target, Text);
    }

    public enum SpecialCharacterType
    {
        LineBreak,
        Tab,
        PageBreak
    }

    public class SpecialCharacter : Inline
    {
        public SpecialCharacter(DocumentModel document, SpecialCharacterType characterType) : base(document)
        {
            CharacterType = characterType;
        }

        public SpecialCharacterType CharacterType { get; }

        internal override Inline CloneTo(DocumentModel target) => new SpecialCharacter(target, CharacterType);
    }

    public enum FieldType
    {
        MergeField
    }

    public class Field : Inline
    {
        public Field(DocumentModel document, FieldType fieldType, string instructionText) : base(document)
        {
            FieldType = fieldType;
            InstructionText = instructionText;
        }

        public FieldType FieldType { get; }

        public string InstructionText { get; }

        internal override Inline CloneTo(DocumentModel target) => new Field(target, FieldType, InstructionText);
    }

    public enum PictureFormat
    {
        Png
    }

    /// <summary>
    /// Sizes in points.
    /// </summary>
    public class Picture : Inline
    {
        /// <summary>
        /// format is ignored: the bytes are kept as given and are always treated as PNG when cloned
        /// or written, whereas GemBox.Document keeps the picture's own format.
        /// </summary>
        public Picture(DocumentModel document, Stream stream, PictureFormat format, double width, double height) : base(document)
        {
            var buffer = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(buffer);
            Data = buffer.ToArray();
            Width = width;
            Height = height;
        }

        internal byte[] Data { get; }

        internal double Width { get; }

        internal double Height { get; }

        internal override Inline CloneTo(DocumentModel target) => new Picture(target, new MemoryStream(Data), PictureFormat.Png, Width, Height);
    }

    public abstract class Style
    {
        protected Style(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class ParagraphStyle : Style
    {
        internal ParagraphStyle(string name) : base(name)
        {
        }
    }

    public enum StyleTemplateType
    {
        Heading1 = 1,
        Heading2,
        Heading3,
        Heading4,
        Heading5,
        Heading6,
        Heading7,
        Heading8
    }

    public class StyleCollection : IEnumerable<Style>
    {
        private readonly List<Style> _styles = new List<Style>();

        /// <summary>
        /// This gives a bare paragraph style named "heading n" with no formatting, whereas
        /// GemBox.Document adds the built-in heading style with its predefined formatting.
        /// </summary>
        public Style GetOrAdd(StyleTemplateType template) => GetOrAddByName("heading " + (int)template);

        internal ParagraphStyle GetOrAddByName(string name)
        {
            var style = _styles.OfType<ParagraphStyle>().FirstOrDefault(s => s.Name == name);
            if (style == null)
            {
                style = new ParagraphStyle(name);
                _styles.Add(style);
            }
            return style;
        }

        public IEnumerator<Style> GetEnumerator() => _styles.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
