// Stand-in for GemBox.Document's DocumentModel: loads and saves its plain model as a minimal .docx, as HTML or as text.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using GemBox.Document.MailMerging;

namespace GemBox.Document
{
    internal enum DocumentFormat
    {
        Doc,
        Docx,
        Html,
        Txt
    }

    public class LoadOptions
    {
        private LoadOptions(DocumentFormat format)
        {
            Format = format;
        }

        internal DocumentFormat Format { get; }

        public static LoadOptions DocDefault => new LoadOptions(DocumentFormat.Doc);
        public static LoadOptions DocxDefault => new LoadOptions(DocumentFormat.Docx);
        public static LoadOptions HtmlDefault => new LoadOptions(DocumentFormat.Html);
        public static LoadOptions TxtDefault => new LoadOptions(DocumentFormat.Txt);
    }

    public class SaveOptions
    {
        private SaveOptions(DocumentFormat format)
        {
            Format = format;
        }

        internal DocumentFormat Format { get; }

        public static SaveOptions DocxDefault => new SaveOptions(DocumentFormat.Docx);
        public static SaveOptions HtmlDefault => new SaveOptions(DocumentFormat.Html);
        public static SaveOptions TxtDefault => new SaveOptions(DocumentFormat.Txt);
    }

    public class DocumentModel
    {
        /// <summary>
        /// The constructor is internal here, while GemBox.Document's DocumentModel can be created
        /// with new.
        /// </summary>
        internal DocumentModel()
        {
            MailMerge = new MailMerge(this);
        }

        public Collection<Section> Sections { get; } = new Collection<Section>();

        public StyleCollection Styles { get; } = new StyleCollection();

        public MailMerge MailMerge { get; }

        /// <summary>
        /// A .docx (or .doc) that is a zip package is read from its document part; anything else is read as text.
        /// </summary>
        public static DocumentModel Load(Stream stream, LoadOptions options)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            var bytes = buffer.ToArray();
            var isPackage = bytes.Length > 1 && bytes[0] == 'P' && bytes[1] == 'K';
            // A binary .doc is not read here: only a zip package is parsed, and anything else is
            // taken as UTF-8 text. GemBox.Document reads the binary .doc format.
            if (isPackage && (options.Format == DocumentFormat.Docx || options.Format == DocumentFormat.Doc))
                return DocxReader.Read(bytes);
            var text = Encoding.UTF8.GetString(bytes);
            return options.Format == DocumentFormat.Html ? PlainText.FromHtml(text) : PlainText.FromText(text);
        }

        public void Save(Stream stream, SaveOptions options)
        {
            switch (options.Format)
            {
                case DocumentFormat.Docx:
                    DocxWriter.Write(this, stream);
                    break;
                case DocumentFormat.Html:
                    PlainText.WriteHtml(this, stream);
                    break;
                default:
                    var bytes = Encoding.UTF8.GetBytes(PlainText.ToText(this));
                    stream.Write(bytes, 0, bytes.Length);
                    break;
            }
        }

        public DocumentModel Clone(bool cloneChildren)
        {
            // cloneChildren is ignored in this stub, so sections are always copied;
            // GemBox.Document copies child content only when it is true.
            var document = new DocumentModel();
            foreach (var style in Styles)
                document.Styles.GetOrAddByName(style.Name);
            foreach (var section in Sections)
                document.Sections.Add(section.CloneTo(document));
            return document;
        }

        /// <summary>
        /// A copy of the section for this document; its paragraph styles are added to this document by name.
        /// </summary>
        public Section Import(Section section, bool cloneChildren, bool importStyles)
        {
            // cloneChildren and importStyles are ignored here, so content is always copied;
            // GemBox.Document uses them to choose whether children and styles come along.
            return section.CloneTo(this);
        }

        internal static DocumentModel CreateEmpty()
        {
            var document = new DocumentModel();
            document.Sections.Add(new Section(document));
            return document;
        }
    }
}
