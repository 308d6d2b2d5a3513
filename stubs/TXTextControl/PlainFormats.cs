// Stand-in for TX Text Control's .docx and PDF filters: paragraphs with their style names in a minimal WordprocessingML package, and text lines in a plain PDF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace TXTextControl
{
    /// <summary>
    /// This stub keeps only each paragraph's text and style name: fonts, character and paragraph
    /// formatting, images, sections and table structure are dropped on reading. TX Text Control, by
    /// contrast, loads and saves this formatting with the document.
    /// </summary>
    internal static class PlainDocx
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly XNamespace Types = "http://schemas.openxmlformats.org/package/2006/content-types";

        /// <summary>
        /// Every paragraph of the document part, table cells included, with its style name (null for none); data that
        /// is no zip package is read as UTF-8 text, one paragraph a line.
        /// </summary>
        public static List<(string Style, string Text)> Read(byte[] data)
        {
            if (data == null || data.Length < 2 || data[0] != 'P' || data[1] != 'K')
                return Encoding.UTF8.GetString(data ?? new byte[0]).Replace("\r\n", "\n").Split('\n').Select(t => ((string)null, t)).ToList();
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                var names = (Load(zip, "word/styles.xml")?.Descendants(W + "style") ?? Enumerable.Empty<XElement>())
                    .Where(s => s.Attribute(W + "styleId") != null)
                    .GroupBy(s => (string)s.Attribute(W + "styleId"))
                    .ToDictionary(g => g.Key, g => (string)g.First().Element(W + "name")?.Attribute(W + "val") ?? g.Key);
                var body = Load(zip, "word/document.xml")?.Root?.Element(W + "body");
                if (body == null)
                    return new List<(string, string)>();
                return body.Descendants(W + "p").Select(p =>
                {
                    var id = (string)p.Element(W + "pPr")?.Element(W + "pStyle")?.Attribute(W + "val");
                    var text = new StringBuilder();
                    foreach (var part in p.Descendants().Where(e => e.Parent?.Name == W + "r"))
                    {
                        if (part.Name == W + "t")
                            text.Append(part.Value);
                        else if (part.Name == W + "tab")
                            text.Append('\t');
                        else if (part.Name == W + "br" || part.Name == W + "cr")
                            text.Append(' ');
                    }
                    return (id == null ? null : names.TryGetValue(id, out var name) ? name : id, text.ToString());
                }).ToList();
            }
        }

        /// <summary>
        /// The styles part written here only names each style and gives it no formatting. Text
        /// holds only tabs between runs. TX Text Control's .docx export, by contrast, saves each
        /// style's and paragraph's full formatting.
        /// </summary>
        public static byte[] Write(IEnumerable<(string Style, string Text)> paragraphs)
        {
            var list = paragraphs.ToList();
            var styles = list.Select(p => p.Style).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList();
            using (var buffer = new MemoryStream())
            {
                using (var zip = new ZipArchive(buffer, ZipArchiveMode.Create, true))
                {
                    Add(zip, "[Content_Types].xml", new XElement(Types + "Types",
                        new XElement(Types + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                        new XElement(Types + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                        new XElement(Types + "Override", new XAttribute("PartName", "/word/document.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml")),
                        new XElement(Types + "Override", new XAttribute("PartName", "/word/styles.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.styles+xml"))));
                    Add(zip, "_rels/.rels", new XElement(Rel + "Relationships",
                        new XElement(Rel + "Relationship", new XAttribute("Id", "rId1"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"), new XAttribute("Target", "word/document.xml"))));
                    Add(zip, "word/_rels/document.xml.rels", new XElement(Rel + "Relationships",
                        new XElement(Rel + "Relationship", new XAttribute("Id", "rIdStyles"), new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles"), new XAttribute("Target", "styles.xml"))));
                    Add(zip, "word/styles.xml", new XElement(W + "styles", new XAttribute(XNamespace.Xmlns + "w", W),
                        styles.Select((s, i) => new XElement(W + "style", new XAttribute(W + "type", "paragraph"), new XAttribute(W + "styleId", "S" + i), new XElement(W + "name", new XAttribute(W + "val", s))))));
                    Add(zip, "word/document.xml", new XElement(W + "document", new XAttribute(XNamespace.Xmlns + "w", W), new XElement(W + "body",
                        list.Select(p => new XElement(W + "p",
                            string.IsNullOrEmpty(p.Style) ? null : new XElement(W + "pPr", new XElement(W + "pStyle", new XAttribute(W + "val", "S" + styles.IndexOf(p.Style)))),
                            p.Text.Split('\t').Select((t, i) => new XElement(W + "r", i > 0 ? new XElement(W + "tab") : null, new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), t))))))));
                }
                return buffer.ToArray();
            }
        }

        private static XDocument Load(ZipArchive zip, string name)
        {
            var entry = zip.GetEntry(name);
            if (entry == null)
                return null;
            using (var stream = entry.Open())
                return XDocument.Load(stream);
        }

        private static void Add(ZipArchive zip, string name, XElement root)
        {
            using (var entry = zip.CreateEntry(name).Open())
                new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), root).Save(entry, SaveOptions.DisableFormatting);
        }
    }

    /// <summary>
    /// This stub only prints the given lines, one after another, in the unembedded standard
    /// Helvetica font, with no wrapping of long lines. TX Text Control's PDF export, by contrast,
    /// renders the document with its own layout, formatting and fonts.
    /// </summary>
    internal static class PlainPdf
    {
        /// <summary>
        /// A4 pages of Helvetica text, linesPerPage lines a page; characters outside Latin-1 print as '?'.
        /// </summary>
        public static byte[] Write(List<string> lines, float fontSize, int linesPerPage)
        {
            var pages = Enumerable.Range(0, Math.Max(1, (lines.Count + linesPerPage - 1) / linesPerPage))
                                  .Select(p => lines.Skip(p * linesPerPage).Take(linesPerPage).ToList()).ToList();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            var leading = fontSize * 1.2;
            foreach (var page in pages)
            {
                var content = new StringBuilder();
                content.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} TL 57 785 Td\n", fontSize, leading);
                foreach (var line in page)
                    content.Append('(').Append(Escape(line)).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var latin1 = Encoding.GetEncoding(28591);
            using (var output = new MemoryStream())
            {
                var offsets = new List<long>();
                void Put(string text)
                {
                    var bytes = latin1.GetBytes(text);
                    output.Write(bytes, 0, bytes.Length);
                }
                Put("%PDF-1.4\n");
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(output.Position);
                    Put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                var xref = output.Position;
                Put("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(offsets.Select(o => o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n")));
                Put("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                return output.ToArray();
            }
        }

        private static string Escape(string line)
        {
            var text = new StringBuilder();
            foreach (var c in line.Replace("\t", "    "))
            {
                if (c == '(' || c == ')' || c == '\\')
                    text.Append('\\');
                text.Append(c > 255 ? '?' : c);
            }
            return text.ToString();
        }
    }
}
