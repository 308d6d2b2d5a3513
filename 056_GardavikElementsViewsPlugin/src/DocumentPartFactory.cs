/*
 * Builds report parts for the plugin host. Each Create method loads a fresh document, mostly from
 * the embedded empty template, adds at most one paragraph to its last section and wraps the result
 * in a DocumentPart. Concatenate joins parts by cloning the first part and appending the rest to
 * the clone. The class also exposes fixed layout values and converts between points and pixels at
 * DotsPerInch through the injected ImageSupport.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GemBox.Document;
using GemBox.Document.MailMerging;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Size = System.Drawing.Size;

namespace Gardavik.Elements.Views.Plugin
{
    public class DocumentPartFactory : IDocumentPartFactory
    {
        /// <summary>
        /// Heading levels at or above this value map to the Heading8 style.
        /// </summary>
        private const int MaxHeadingLevel = 8;
        /// <summary>
        /// Space in points above and below plain-text paragraphs.
        /// </summary>
        private const int PlainTextSpacing = 5;
        private const int ImageSpacing = 5;

        private readonly ImageSupport _imageSupport;

        public DocumentPartFactory(ImageSupport imageSupport)
        {
            _imageSupport = imageSupport;
        }

        public DocumentPartBase CreateEmpty()
        {
            var document = DocumentModelExtensions.CreateDocument();

            return new DocumentPart(document);
        }
       
        /// <summary>
        /// The document extension splits the text into runs, line breaks, tabs and page breaks,
        /// which are added as one paragraph.
        /// </summary>
        public DocumentPartBase CreatePlainText(string text)
        {
            var document = DocumentModelExtensions.CreateDocument();

            var format = new ParagraphFormat { SpaceBefore = PlainTextSpacing, SpaceAfter = PlainTextSpacing };
            AddParagraph(document, text, format);

            return new DocumentPart(document);
        }
      
        public DocumentPartBase CreateFormattedText(byte[] text)
        {
            var document = DocumentModelExtensions.CreateDocument(TextType.Docx, text);

            return new DocumentPart(document);
        }
        
        /// <summary>
        /// Passes every argument through to CreateDocument; formats, nullDisplayTexts and
        /// imageWidths matter only when mergeData is non-null.
        /// </summary>
        public DocumentPartBase CreateFormattedText(
            TextType textType, byte[] text, bool insertPageBreak, object mergeData,
            IDictionary<string, string> formats, IDictionary<string, string> nullDisplayTexts, IDictionary<string, double> imageWidths)
        {
            var document = DocumentModelExtensions.CreateDocument(textType, text, insertPageBreak, mergeData, formats, nullDisplayTexts, imageWidths);

            return new DocumentPart(document);
        }

        /// <summary>
        /// Same as the fuller overload, with Docx input and no page break.
        /// </summary>
        public DocumentPartBase CreateFormattedText(byte[] text, object mergeData, IDictionary<string, string> formats, IDictionary<string, string> nullDisplayTexts, IDictionary<string, double> imageWidths)
        {
            return CreateFormattedText(TextType.Docx, text, false, mergeData, formats, nullDisplayTexts, imageWidths);
        }

        /// <summary>
        /// The optional page break is placed at the start of the document, before the heading
        /// paragraph.
        /// </summary>
        public DocumentPartBase CreateHeading(string text, int headingLevel, bool insertPageBreak)
        {
            DocumentModel document = DocumentModelExtensions.CreateDocument(insertPageBreak);

            // Levels 1 to 7 map directly, and levels of 8 and above clamp to Heading8 (12 gives
            // Heading8). Levels of 0 or below throw. GetOrAdd adds the built-in style to this
            // document when it is missing.
            Style GetHeadingStyle(int level)
            {
                switch (level)
                {
                    case 1: 
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading1);
                    case 2:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading2);
                    case 3:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading3);
                    case 4:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading4);
                    case 5:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading5);
                    case 6:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading6);
                    case 7:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading7);
                    case var _ when level >= MaxHeadingLevel:
                        return document.Styles.GetOrAdd(StyleTemplateType.Heading8);
                    default:
                        throw new ArgumentOutOfRangeException(nameof(level));
                }
            }

            var format = new ParagraphFormat
                         {
                             Style = (ParagraphStyle)GetHeadingStyle(headingLevel)
                         };

            AddParagraph(document, text, format);

            return new DocumentPart(document);
        }
      
        /// <summary>
        /// The size is applied as given. The picture sits in its own paragraph with ImageSpacing
        /// above and below.
        /// </summary>
        public DocumentPartBase CreateImage(Image image, double widthInPoint, double heightInPoint)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));

            var document = DocumentModelExtensions.CreateDocument();

            var picture = document.CreatePicture(image, widthInPoint, heightInPoint);

            var format = new ParagraphFormat { SpaceBefore = ImageSpacing, SpaceAfter = ImageSpacing };
            AddParagraph(document, picture, format);

            return new DocumentPart(document);
        }
      
        /// <summary>
        /// The input is enumerated once. The first part is cloned and left untouched, but each
        /// later part goes to Append as is and may lose its leading page break. An empty sequence
        /// yields CreateEmpty().
        /// </summary>
        public DocumentPartBase Concatenate(IEnumerable<DocumentPartBase> documentParts)
        {
            DocumentPartBase result;

            DocumentPartBase[] parts = documentParts as DocumentPartBase[] ?? documentParts.ToArray();

            DocumentPartBase firstPart = parts.FirstOrDefault();

            if (firstPart != null)
            {
                result = (DocumentPartBase)firstPart.Clone();
                foreach (DocumentPartBase part in parts.Skip(1))
                    result.Append(part);
            }
            else
            {
                result = CreateEmpty();
            }

            return result;
        }
     
        public byte[] GetFormattedReportTemplate()
        {
            return Properties.ResourcesReportTemplate.FormattedReportTemplate;
        }

        public byte[] GetImageSectionTemplate()
        {
	        return Properties.ResourcesReportTemplate.ImageSectionTemplate;
        }

        /// <summary>
        /// Resolution used by both point-pixel conversions below.
        /// </summary>
        public int DotsPerInch => 150;

        public int ConvertPointToPixel(double sizeInPoint)
        {
            return _imageSupport.ConvertPointToPixel(sizeInPoint, DotsPerInch);
        }

        public double ConvertPixelToPoint(int sizeInPixel)
        {
            return _imageSupport.ConvertPixelToPoint(sizeInPixel, DotsPerInch);
        }

        /// <summary>
        /// Loads a new empty-template document on every read and measures it, so the value follows
        /// the template's page setup.
        /// </summary>
        public double TextBodyWidth
        {
            get
            {
                DocumentModel document = DocumentModelExtensions.CreateDocument(false);

                return document.GetTextBodyWidth();
            }
        }

        public double MaximumImageHeight => 278;
        public double MaximumFrontPageImageHeight => 221;
        public double MaximumFrontPageLogoHeight => 56;
        public double MaximumFrontPageLogoWidth => 184;

        
        /// <summary>
        /// Builds the split-text paragraph and appends it to the document's last section.
        /// </summary>
        private static void AddParagraph(DocumentModel document, string text, ParagraphFormat format)
        {
            Paragraph paragraph = document.AddParagraph(text, format);
            document.AddBlock(paragraph);
        }

        private static void AddParagraph(DocumentModel document, Picture picture, ParagraphFormat format)
        {
            Paragraph paragraph = CreateParagraph(document, picture, format);
            document.AddBlock(paragraph);
        }

        /// <summary>
        /// The paragraph holds only the picture; the format replaces the default only when it is
        /// non-null.
        /// </summary>
        private static Paragraph CreateParagraph(DocumentModel document, Picture picture, ParagraphFormat format)
        {
            var paragraph = new Paragraph(document);

            paragraph.Inlines.Add(picture);

            if (format != null)
                paragraph.ParagraphFormat = format;

            return paragraph;
        }
    }
}
