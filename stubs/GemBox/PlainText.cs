// Stand-in for GemBox.Document's text and HTML support: paragraphs read from and written as plain text or simple HTML.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using GemBox.Document.Tables;

namespace GemBox.Document
{
    internal static class PlainText
    {
        public static DocumentModel FromText(string text)
        {
            var document = DocumentModel.CreateEmpty();
            if (text.Length == 0)
                return document;
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
                document.Sections[0].Blocks.Add(Paragraph(document, line, null));
            return document;
        }

        /// <summary>
        /// Each paragraph, heading (h1 to h8, styled "heading n") and line break starts a new paragraph; tags are dropped.
        /// </summary>
        public static DocumentModel FromHtml(string html)
        {
            var document = DocumentModel.CreateEmpty();
            var body = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Table cells and list items become plain paragraphs, text outside the matched tags is
            // dropped, and character formatting is lost, whereas GemBox.Document rebuilds tables,
            // lists and formatting from HTML.
            foreach (Match match in Regex.Matches(body, @"<(p|h[1-8]|li|td|div)[^>]*>(.*?)</\1>|<br\s*/?>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var tag = match.Groups[1].Value.ToLowerInvariant();
                var text = WebUtility.HtmlDecode(Regex.Replace(match.Groups[2].Value, "<[^>]+>", string.Empty)).Trim();
                var style = tag.Length == 2 && tag[0] == 'h' ? "heading " + tag[1] : null;
                document.Sections[0].Blocks.Add(Paragraph(document, text, style));
            }
            return document;
        }

        public static string ToText(DocumentModel document)
        {
            var text = new StringBuilder();
            foreach (var block in document.Sections.SelectMany(s => s.Blocks))
                AppendText(block, text);
            return text.ToString();
        }

        public static void WriteHtml(DocumentModel document, Stream stream)
        {
            var html = new StringBuilder("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"></head><body>\r\n");
            foreach (var block in document.Sections.SelectMany(s => s.Blocks))
                AppendHtml(block, html);
            html.Append("</body></html>\r\n");
            var bytes = Encoding.UTF8.GetBytes(html.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static Paragraph Paragraph(DocumentModel document, string text, string style)
        {
            var paragraph = new Paragraph(document);
            if (style != null)
                paragraph.ParagraphFormat.Style = document.Styles.GetOrAddByName(style);
            var parts = text.Split('\t');
            for (var i = 0; i < parts.Length; i++)
            {
                if (i > 0)
                    paragraph.Inlines.Add(new SpecialCharacter(document, SpecialCharacterType.Tab));
                if (parts[i].Length > 0)
                    paragraph.Inlines.Add(new Run(document, parts[i]));
            }
            return paragraph;
        }

        private static void AppendText(Block block, StringBuilder text)
        {
            if (block is Table table)
            {
                foreach (var row in table.Rows)
                    text.Append(string.Join("\t", row.Cells.Select(c => string.Join(" ", c.Blocks.Select(b => { var t = new StringBuilder(); AppendText(b, t); return t.ToString().TrimEnd(); }))))).Append("\r\n");
                return;
            }
            foreach (var inline in ((Paragraph)block).Inlines)
                text.Append(InlineText(inline));
            text.Append("\r\n");
        }

        private static string InlineText(Inline inline)
        {
            switch (inline)
            {
                case Run run:
                    return run.Text;
                case SpecialCharacter special:
                    return special.CharacterType == SpecialCharacterType.Tab ? "\t" : special.CharacterType == SpecialCharacterType.PageBreak ? "\f" : "\r\n";
                default:
                    return string.Empty;
            }
        }

        private static void AppendHtml(Block block, StringBuilder html)
        {
            if (block is Table table)
            {
                html.Append("<table>\r\n");
                foreach (var row in table.Rows)
                {
                    html.Append("<tr>");
                    foreach (var cell in row.Cells)
                    {
                        html.Append("<td>");
                        foreach (var child in cell.Blocks)
                            AppendHtml(child, html);
                        html.Append("</td>");
                    }
                    html.Append("</tr>\r\n");
                }
                html.Append("</table>\r\n");
                return;
            }
            var paragraph = (Paragraph)block;
            var styleName = paragraph.ParagraphFormat.Style?.Name ?? string.Empty;
            var tag = styleName.StartsWith("heading ", StringComparison.Ordinal) ? "h" + styleName.Substring(8) : "p";
            html.Append('<').Append(tag).Append(" style=\"text-align:").Append(paragraph.ParagraphFormat.Alignment.ToString().ToLowerInvariant()).Append("\">");
            foreach (var inline in paragraph.Inlines)
            {
                if (inline is Picture picture)
                    html.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<img src=\"data:image/png;base64,{0}\" width=\"{1:0}\" height=\"{2:0}\">",
                        Convert.ToBase64String(picture.Data), picture.Width * 4 / 3, picture.Height * 4 / 3);
                else if (inline is SpecialCharacter special && special.CharacterType != SpecialCharacterType.Tab)
                    html.Append(special.CharacterType == SpecialCharacterType.PageBreak ? "<br style=\"page-break-before:always\">" : "<br>");
                else
                    html.Append(WebUtility.HtmlEncode(InlineText(inline)));
            }
            html.Append("</").Append(tag).Append(">\r\n");
        }
    }
}
