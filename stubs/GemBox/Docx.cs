// Stand-in for GemBox.Document's .docx support: writes and reads a minimal WordprocessingML package (paragraphs, styles, runs, breaks, merge fields, tables and PNG pictures).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using GemBox.Document.Tables;

namespace GemBox.Document
{
    internal static class Docx
    {
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public static readonly XNamespace Wp = "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        public static readonly XNamespace Pic = "http://schemas.openxmlformats.org/drawingml/2006/picture";
        public static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";
        public const string ImageType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image";
        public const double EmuPerPoint = 12700;

        public static string StyleId(string name) => new string(name.Where(char.IsLetterOrDigit).ToArray()) is var id && id.Length > 0 ? char.ToUpperInvariant(id[0]) + id.Substring(1) : "Style";
    }

    internal static class DocxWriter
    {
        public static void Write(DocumentModel document, Stream stream)
        {
            var images = new List<byte[]>();
            // All sections' blocks are joined into one body here, whereas GemBox.Document writes a
            // section break for each section.
            var body = new XElement(Docx.W + "body", document.Sections.SelectMany(s => s.Blocks).Select(b => WriteBlock(b, images)));
            var first = document.Sections.FirstOrDefault()?.PageSetup ?? new PageSetup();
            // Only the first section's page setup is written. The page height is always its width
            // times the square root of two, and the top and bottom margins are a fixed 1440 twips.
            // GemBox.Document writes each section's own height and margins.
            body.Add(new XElement(Docx.W + "sectPr",
                new XElement(Docx.W + "pgSz", new XAttribute(Docx.W + "w", Twips(first.PageWidth)), new XAttribute(Docx.W + "h", Twips(first.PageWidth * Math.Sqrt(2)))),
                new XElement(Docx.W + "pgMar", new XAttribute(Docx.W + "left", Twips(first.PageMargins.Left)), new XAttribute(Docx.W + "right", Twips(first.PageMargins.Right)),
                    new XAttribute(Docx.W + "top", 1440), new XAttribute(Docx.W + "bottom", 1440))));
            var styleNames = document.Styles.Select(s => s.Name).Distinct();
            // Styles are written by name only, as paragraph styles with no formatting;
            // GemBox.Document writes each style's full definition.
            var styles = new XElement(Docx.W + "styles", new XAttribute(XNamespace.Xmlns + "w", Docx.W),
                styleNames.Select(name => new XElement(Docx.W + "style", new XAttribute(Docx.W + "type", "paragraph"), new XAttribute(Docx.W + "styleId", Docx.StyleId(name)),
                    new XElement(Docx.W + "name", new XAttribute(Docx.W + "val", name)))));
            var documentXml = new XElement(Docx.W + "document", new XAttribute(XNamespace.Xmlns + "w", Docx.W), new XAttribute(XNamespace.Xmlns + "r", Docx.R),
                new XAttribute(XNamespace.Xmlns + "wp", Docx.Wp), new XAttribute(XNamespace.Xmlns + "a", Docx.A), new XAttribute(XNamespace.Xmlns + "pic", Docx.Pic), body);
            var relationships = new XElement(Docx.Rel + "Relationships",
                new XElement(Docx.Rel + "Relationship", new XAttribute("Id", "rIdStyles"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles"), new XAttribute("Target", "styles.xml")),
                images.Select((data, i) => new XElement(Docx.Rel + "Relationship", new XAttribute("Id", "rIdImage" + (i + 1)), new XAttribute("Type", Docx.ImageType), new XAttribute("Target", "media/image" + (i + 1) + ".png"))));
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                Add(zip, "[Content_Types].xml", new XElement(XName.Get("Types", "http://schemas.openxmlformats.org/package/2006/content-types"),
                    new XElement(XName.Get("Default", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(XName.Get("Default", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(XName.Get("Default", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("Extension", "png"), new XAttribute("ContentType", "image/png")),
                    new XElement(XName.Get("Override", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("PartName", "/word/document.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml")),
                    new XElement(XName.Get("Override", "http://schemas.openxmlformats.org/package/2006/content-types"), new XAttribute("PartName", "/word/styles.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.styles+xml"))));
                Add(zip, "_rels/.rels", new XElement(Docx.Rel + "Relationships",
                    new XElement(Docx.Rel + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"), new XAttribute("Target", "word/document.xml"))));
                Add(zip, "word/document.xml", documentXml);
                Add(zip, "word/styles.xml", styles);
                Add(zip, "word/_rels/document.xml.rels", relationships);
                for (var i = 0; i < images.Count; i++)
                    using (var entry = zip.CreateEntry("word/media/image" + (i + 1) + ".png").Open())
                        entry.Write(images[i], 0, images[i].Length);
            }
        }

        private static void Add(ZipArchive zip, string name, XElement root)
        {
            using (var entry = zip.CreateEntry(name).Open())
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(entry, System.Xml.Linq.SaveOptions.DisableFormatting);
        }

        private static int Twips(double points) => (int)Math.Round(points * 20);

        private static XElement WriteBlock(Block block, List<byte[]> images)
        {
            if (block is Table table)
                return new XElement(Docx.W + "tbl",
                    new XElement(Docx.W + "tblPr", new XElement(Docx.W + "tblW", new XAttribute(Docx.W + "w", Twips(table.TableFormat.PreferredWidth?.Value ?? 0)), new XAttribute(Docx.W + "type", "dxa"))),
                    new XElement(Docx.W + "tblGrid", table.Columns.Select(c => new XElement(Docx.W + "gridCol", new XAttribute(Docx.W + "w", Twips(c.PreferredWidth))))),
                    table.Rows.Select(row => new XElement(Docx.W + "tr",
                        row.RowFormat.RepeatOnEachPage ? new XElement(Docx.W + "trPr", new XElement(Docx.W + "tblHeader")) : null,
                        row.Cells.Select(cell => new XElement(Docx.W + "tc",
                            cell.Blocks.Select(b => WriteBlock(b, images)),
                            cell.Blocks.LastOrDefault() is Paragraph ? null : new XElement(Docx.W + "p"))))));
            var paragraph = (Paragraph)block;
            var format = paragraph.ParagraphFormat;
            return new XElement(Docx.W + "p",
                new XElement(Docx.W + "pPr",
                    format.Style == null ? null : new XElement(Docx.W + "pStyle", new XAttribute(Docx.W + "val", Docx.StyleId(format.Style.Name))),
                    new XElement(Docx.W + "spacing", new XAttribute(Docx.W + "before", Twips(format.SpaceBefore)), new XAttribute(Docx.W + "after", Twips(format.SpaceAfter))),
                    new XElement(Docx.W + "jc", new XAttribute(Docx.W + "val", format.Alignment.ToString().ToLowerInvariant()))),
                paragraph.Inlines.Select(i => WriteInline(i, images)));
        }

        private static XElement WriteInline(Inline inline, List<byte[]> images)
        {
            switch (inline)
            {
                case Run run:
                    // Only the run's text is written here; GemBox.Document also writes the run's
                    // character formatting.
                    return new XElement(Docx.W + "r", new XElement(Docx.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), run.Text));
                case SpecialCharacter special:
                    return new XElement(Docx.W + "r", special.CharacterType == SpecialCharacterType.Tab ? new XElement(Docx.W + "tab")
                        : new XElement(Docx.W + "br", special.CharacterType == SpecialCharacterType.PageBreak ? new XAttribute(Docx.W + "type", "page") : null));
                case Field field:
                    // Every field is written as a MERGEFIELD with «name» as its shown result,
                    // whatever its type; GemBox.Document writes each field as its own field type.
                    return new XElement(Docx.W + "fldSimple", new XAttribute(Docx.W + "instr", " MERGEFIELD " + field.InstructionText + " "),
                        new XElement(Docx.W + "r", new XElement(Docx.W + "t", "\u00AB" + MergeFieldName(field) + "\u00BB")));
                case Picture picture:
                    // Picture data always goes into a .png part here, whatever its format;
                    // GemBox.Document keeps the picture's own format.
                    images.Add(picture.Data);
                    var id = images.Count;
                    var cx = (long)(picture.Width * Docx.EmuPerPoint);
                    var cy = (long)(picture.Height * Docx.EmuPerPoint);
                    return new XElement(Docx.W + "r", new XElement(Docx.W + "drawing", new XElement(Docx.Wp + "inline",
                        new XElement(Docx.Wp + "extent", new XAttribute("cx", cx), new XAttribute("cy", cy)),
                        new XElement(Docx.Wp + "docPr", new XAttribute("id", id), new XAttribute("name", "Picture " + id)),
                        new XElement(Docx.A + "graphic", new XElement(Docx.A + "graphicData", new XAttribute("uri", Docx.Pic.NamespaceName),
                            new XElement(Docx.Pic + "pic",
                                new XElement(Docx.Pic + "nvPicPr", new XElement(Docx.Pic + "cNvPr", new XAttribute("id", id), new XAttribute("name", "image" + id + ".png")), new XElement(Docx.Pic + "cNvPicPr")),
                                new XElement(Docx.Pic + "blipFill", new XElement(Docx.A + "blip", new XAttribute(Docx.R + "embed", "rIdImage" + id)), new XElement(Docx.A + "stretch", new XElement(Docx.A + "fillRect"))),
                                new XElement(Docx.Pic + "spPr",
                                    new XElement(Docx.A + "xfrm", new XElement(Docx.A + "off", new XAttribute("x", 0), new XAttribute("y", 0)), new XElement(Docx.A + "ext", new XAttribute("cx", cx), new XAttribute("cy", cy))),
                                    new XElement(Docx.A + "prstGeom", new XAttribute("prst", "rect"), new XElement(Docx.A + "avLst")))))))));
                default:
                    // Inlines of any other kind are dropped from the saved file in this stub,
                    // because XElement skips null content.
                    return null;
            }
        }

        internal static string MergeFieldName(Field field) => field.InstructionText.Trim().Split(' ').FirstOrDefault() ?? string.Empty;
    }

    internal static class DocxReader
    {
        public static DocumentModel Read(byte[] bytes)
        {
            var document = DocumentModel.CreateEmpty();
            using (var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
            {
                var styleNames = new Dictionary<string, string>();
                var stylesXml = Load(zip, "word/styles.xml");
                if (stylesXml != null)
                    foreach (var style in stylesXml.Descendants(Docx.W + "style").Where(s => (string)s.Attribute(Docx.W + "type") == "paragraph"))
                    {
                        var name = (string)style.Element(Docx.W + "name")?.Attribute(Docx.W + "val") ?? (string)style.Attribute(Docx.W + "styleId");
                        styleNames[(string)style.Attribute(Docx.W + "styleId") ?? name] = name;
                        document.Styles.GetOrAddByName(name);
                    }
                var images = (Load(zip, "word/_rels/document.xml.rels")?.Root?.Elements(Docx.Rel + "Relationship") ?? Enumerable.Empty<XElement>())
                    .Where(r => (string)r.Attribute("Type") == Docx.ImageType)
                    .ToDictionary(r => (string)r.Attribute("Id"), r => ReadEntry(zip, "word/" + ((string)r.Attribute("Target")).TrimStart('/')));
                // Only the main body is read, into one section; headers, footers and section
                // breaks are not, unlike GemBox.Document, which loads each section.
                var body = Load(zip, "word/document.xml")?.Root?.Element(Docx.W + "body");
                if (body == null)
                    return document;
                var reader = new BlockReader(document, styleNames, images);
                var section = document.Sections[0];
                foreach (var element in body.Elements())
                    reader.Read(element, section.Blocks);
                // Only the page width and the left and right margins come back here;
                // GemBox.Document also reads the page height and the top and bottom margins.
                var sectPr = body.Element(Docx.W + "sectPr");
                if (sectPr != null)
                {
                    section.PageSetup.PageWidth = Points(sectPr.Element(Docx.W + "pgSz")?.Attribute(Docx.W + "w"), section.PageSetup.PageWidth);
                    section.PageSetup.PageMargins.Left = Points(sectPr.Element(Docx.W + "pgMar")?.Attribute(Docx.W + "left"), section.PageSetup.PageMargins.Left);
                    section.PageSetup.PageMargins.Right = Points(sectPr.Element(Docx.W + "pgMar")?.Attribute(Docx.W + "right"), section.PageSetup.PageMargins.Right);
                }
            }
            return document;
        }

        internal static double Points(XAttribute twips, double fallback) =>
            twips != null && double.TryParse(twips.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value / 20 : fallback;

        private static XDocument Load(ZipArchive zip, string name)
        {
            var entry = zip.GetEntry(name);
            if (entry == null)
                return null;
            using (var stream = entry.Open())
                return XDocument.Load(stream);
        }

        private static byte[] ReadEntry(ZipArchive zip, string name)
        {
            var entry = zip.GetEntry(name);
            if (entry == null)
                return new byte[0];
            using (var stream = entry.Open())
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        private sealed class BlockReader
        {
            private readonly DocumentModel _document;
            private readonly Dictionary<string, string> _styleNames;
            private readonly Dictionary<string, byte[]> _images;

            public BlockReader(DocumentModel document, Dictionary<string, string> styleNames, Dictionary<string, byte[]> images)
            {
                _document = document;
                _styleNames = styleNames;
                _images = images;
            }

            public void Read(XElement element, System.Collections.ObjectModel.Collection<Block> blocks)
            {
                if (element.Name == Docx.W + "p")
                    blocks.Add(ReadParagraph(element));
                else if (element.Name == Docx.W + "tbl")
                    blocks.Add(ReadTable(element));
                else if (element.Name == Docx.W + "sdt")
                    foreach (var child in element.Element(Docx.W + "sdtContent")?.Elements() ?? Enumerable.Empty<XElement>())
                        Read(child, blocks);
            }

            private Table ReadTable(XElement element)
            {
                var table = new Table(_document);
                foreach (var column in element.Element(Docx.W + "tblGrid")?.Elements(Docx.W + "gridCol") ?? Enumerable.Empty<XElement>())
                    table.Columns.Add(new TableColumn(Points(column.Attribute(Docx.W + "w"), 0)));
                foreach (var rowElement in element.Elements(Docx.W + "tr"))
                {
                    var row = new TableRow(_document);
                    row.RowFormat.RepeatOnEachPage = rowElement.Element(Docx.W + "trPr")?.Element(Docx.W + "tblHeader") != null;
                    foreach (var cellElement in rowElement.Elements(Docx.W + "tc"))
                    {
                        var cell = new TableCell(_document);
                        foreach (var child in cellElement.Elements())
                            Read(child, cell.Blocks);
                        row.Cells.Add(cell);
                    }
                    table.Rows.Add(row);
                }
                return table;
            }

            private Paragraph ReadParagraph(XElement element)
            {
                var paragraph = new Paragraph(_document);
                var pPr = element.Element(Docx.W + "pPr");
                var styleId = (string)pPr?.Element(Docx.W + "pStyle")?.Attribute(Docx.W + "val");
                if (styleId != null)
                    paragraph.ParagraphFormat.Style = _document.Styles.GetOrAddByName(_styleNames.TryGetValue(styleId, out var name) ? name : styleId);
                var spacing = pPr?.Element(Docx.W + "spacing");
                paragraph.ParagraphFormat.SpaceBefore = Points(spacing?.Attribute(Docx.W + "before"), 0);
                paragraph.ParagraphFormat.SpaceAfter = Points(spacing?.Attribute(Docx.W + "after"), 0);
                var alignment = (string)pPr?.Element(Docx.W + "jc")?.Attribute(Docx.W + "val");
                // Justified and any other alignments fall back to Left here, while GemBox.Document
                // keeps them.
                paragraph.ParagraphFormat.Alignment = alignment == "center" ? HorizontalAlignment.Center : alignment == "right" || alignment == "end" ? HorizontalAlignment.Right : HorizontalAlignment.Left;

                // A complex field runs from its begin to its end mark; its instruction becomes the field, its shown result is dropped.
                StringBuilder instruction = null;
                var inResult = false;
                foreach (var node in element.Descendants().Where(e => e.Name == Docx.W + "r" || e.Name == Docx.W + "fldSimple"))
                {
                    if (node.Name == Docx.W + "fldSimple")
                    {
                        AddField(paragraph, (string)node.Attribute(Docx.W + "instr"));
                        continue;
                    }
                    if (node.Ancestors(Docx.W + "fldSimple").Any())
                        continue;
                    foreach (var part in node.Elements())
                    {
                        var kind = (string)part.Attribute(Docx.W + "fldCharType");
                        if (kind == "begin") { instruction = new StringBuilder(); inResult = false; }
                        else if (kind == "separate") inResult = true;
                        else if (kind == "end") { if (instruction != null) AddField(paragraph, instruction.ToString()); instruction = null; inResult = false; }
                        else if (part.Name == Docx.W + "instrText") instruction?.Append(part.Value);
                        else if (instruction != null || inResult) continue;
                        else if (part.Name == Docx.W + "t") paragraph.Inlines.Add(new Run(_document, part.Value));
                        else if (part.Name == Docx.W + "tab") paragraph.Inlines.Add(new SpecialCharacter(_document, SpecialCharacterType.Tab));
                        else if (part.Name == Docx.W + "br" || part.Name == Docx.W + "cr")
                            paragraph.Inlines.Add(new SpecialCharacter(_document, (string)part.Attribute(Docx.W + "type") == "page" ? SpecialCharacterType.PageBreak : SpecialCharacterType.LineBreak));
                        else if (part.Name == Docx.W + "drawing")
                            AddPicture(paragraph, part);
                    }
                }
                return paragraph;
            }

            private void AddField(Paragraph paragraph, string instruction)
            {
                var text = (instruction ?? string.Empty).Trim();
                // Fields other than MERGEFIELD are dropped entirely here; GemBox.Document loads
                // fields of every type.
                if (!text.StartsWith("MERGEFIELD", StringComparison.OrdinalIgnoreCase))
                    return;
                paragraph.Inlines.Add(new Field(_document, FieldType.MergeField, text.Substring("MERGEFIELD".Length).Trim()));
            }

            private void AddPicture(Paragraph paragraph, XElement drawing)
            {
                var id = (string)drawing.Descendants(Docx.A + "blip").FirstOrDefault()?.Attribute(Docx.R + "embed");
                var extent = drawing.Descendants(Docx.Wp + "extent").FirstOrDefault();
                if (id == null || !_images.TryGetValue(id, out var data))
                    return;
                // Pictures are always loaded as PNG here, whatever the stored format, unlike
                // GemBox.Document, which keeps the stored image format.
                paragraph.Inlines.Add(new Picture(_document, new MemoryStream(data), PictureFormat.Png,
                    ((double?)extent?.Attribute("cx") ?? 0) / Docx.EmuPerPoint, ((double?)extent?.Attribute("cy") ?? 0) / Docx.EmuPerPoint));
            }
        }
    }
}
