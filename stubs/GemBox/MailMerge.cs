// Stand-in for GemBox.Document's mail merge: fills merge fields from an object's properties (or a dictionary) and repeats RangeStart/RangeEnd regions once per item of a sequence.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using GemBox.Document.Tables;

namespace GemBox.Document.MailMerging
{
    [Flags]
    public enum MailMergeClearOptions
    {
        None = 0,
        Text = 1,
        Images = 2
    }

    public class FieldMergingEventArgs : EventArgs
    {
        internal FieldMergingEventArgs(DocumentModel document, string fieldName, object value, bool isValueFound)
        {
            Document = document;
            FieldName = fieldName;
            Value = value;
            IsValueFound = isValueFound;
        }

        public DocumentModel Document { get; }

        public string FieldName { get; }

        public object Value { get; }

        public bool IsValueFound { get; }

        public Inline Inline { get; set; }
    }

    public class MailMerge
    {
        private const string RangeStart = "RangeStart:";
        private const string RangeEnd = "RangeEnd:";
        private readonly DocumentModel _document;

        internal MailMerge(DocumentModel document)
        {
            _document = document;
        }

        public event EventHandler<FieldMergingEventArgs> FieldMerging;

        public MailMergeClearOptions ClearOptions { get; set; }

        public void Execute(object dataSource)
        {
            foreach (var section in _document.Sections)
                MergeBlocks(section.Blocks, dataSource);
        }

        private void MergeBlocks(Collection<Block> blocks, object source)
        {
            for (var i = 0; i < blocks.Count; i++)
            {
                var range = RangeName(ParagraphFields(blocks[i]), RangeStart);
                var end = range == null ? -1 : FindIndex(blocks, i, b => RangeName(ParagraphFields(b), RangeEnd) == range);
                if (end >= 0)
                {
                    var template = blocks.Skip(i).Take(end - i + 1).ToList();
                    for (var k = end; k >= i; k--)
                        blocks.RemoveAt(k);
                    foreach (var item in Items(source, range))
                        foreach (var block in template)
                        {
                            var copy = block.CloneTo(_document);
                            RemoveRangeMarks(copy);
                            blocks.Insert(i++, copy);
                            MergeBlocks(new Collection<Block> { copy }, item);
                        }
                    i--;
                    continue;
                }
                if (blocks[i] is Table table)
                {
                    MergeRows(table, source);
                    foreach (var cell in table.Rows.SelectMany(r => r.Cells))
                        MergeBlocks(cell.Blocks, source);
                }
                else
                {
                    MergeInlines((Paragraph)blocks[i], source);
                }
            }
        }

        private void MergeRows(Table table, object source)
        {
            for (var i = 0; i < table.Rows.Count; i++)
            {
                var range = RangeName(RowFields(table.Rows[i]), RangeStart);
                var end = range == null ? -1 : FindIndex(table.Rows, i, r => RangeName(RowFields(r), RangeEnd) == range);
                if (end < 0)
                    continue;
                var template = table.Rows.Skip(i).Take(end - i + 1).ToList();
                for (var k = end; k >= i; k--)
                    table.Rows.RemoveAt(k);
                foreach (var item in Items(source, range))
                    foreach (var row in template)
                    {
                        var copy = row.CloneTo(_document);
                        foreach (var cell in copy.Cells)
                        {
                            foreach (var block in cell.Blocks)
                                RemoveRangeMarks(block);
                            MergeBlocks(cell.Blocks, item);
                        }
                        table.Rows.Insert(i++, copy);
                    }
                i--;
            }
        }

        private void MergeInlines(Paragraph paragraph, object source)
        {
            for (var i = 0; i < paragraph.Inlines.Count; i++)
            {
                if (!(paragraph.Inlines[i] is Field field) || field.InstructionText.StartsWith(RangeStart, StringComparison.Ordinal) ||
                    field.InstructionText.StartsWith(RangeEnd, StringComparison.Ordinal))
                    continue;
                var name = DocxWriter.MergeFieldName(field);
                var found = TryGetValue(source, name, out var value);
                var args = new FieldMergingEventArgs(_document, name, value, found);
                FieldMerging?.Invoke(this, args);
                var inline = args.Inline ?? (found && value != null ? CreateInline(value, field.InstructionText) : null);
                if (inline != null)
                    paragraph.Inlines[i] = inline;
                else if (found || (ClearOptions & MailMergeClearOptions.Text) != 0)
                    paragraph.Inlines.RemoveAt(i--);
            }
        }

        private Inline CreateInline(object value, string instruction)
        {
            if (value is System.Drawing.Image image)
            {
                var stream = new MemoryStream();
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return new Picture(_document, stream, PictureFormat.Png, image.Width * 72.0 / image.HorizontalResolution, image.Height * 72.0 / image.VerticalResolution);
            }
            // A numeric picture switch (\# "format") formats the value with the current culture.
            var format = Regex.Match(instruction, "\\\\#\\s*\"([^\"]*)\"");
            // Only a \# switch is read, and its picture goes straight to IFormattable as a .NET
            // format string; a \@ date-time switch is ignored, whereas GemBox.Document applies
            // date-time switches too.
            var text = format.Success && value is IFormattable formattable
                ? formattable.ToString(format.Groups[1].Value, CultureInfo.CurrentCulture)
                : Convert.ToString(value, CultureInfo.CurrentCulture);
            return new Run(_document, text);
        }

        private static IEnumerable<object> Items(object source, string name)
        {
            return TryGetValue(source, name, out var value) && value is IEnumerable items && !(value is string) ? items.Cast<object>() : Enumerable.Empty<object>();
        }

        private static bool TryGetValue(object source, string name, out object value)
        {
            value = null;
            if (source == null)
                return false;
            if (source is IDictionary dictionary)
            {
                if (!dictionary.Contains(name))
                    return false;
                value = dictionary[name];
                return true;
            }
            var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            var property = source.GetType().GetProperty(name, flags);
            if (property != null && property.GetIndexParameters().Length == 0)
            {
                value = property.GetValue(source);
                return true;
            }
            var member = source.GetType().GetField(name, flags);
            if (member == null)
                return false;
            value = member.GetValue(source);
            return true;
        }

        private static int FindIndex<T>(IList<T> items, int start, Func<T, bool> match)
        {
            for (var i = start; i < items.Count; i++)
                if (match(items[i]))
                    return i;
            return -1;
        }

        private static string RangeName(IEnumerable<Field> fields, string mark)
        {
            return fields.Select(f => f.InstructionText.Trim()).Where(t => t.StartsWith(mark, StringComparison.Ordinal))
                         .Select(t => t.Substring(mark.Length).Split(' ')[0]).FirstOrDefault();
        }

        private static IEnumerable<Field> RowFields(TableRow row) => row.Cells.SelectMany(c => c.Blocks).SelectMany(ParagraphFields);

        private static IEnumerable<Field> ParagraphFields(Block block)
        {
            return block is Paragraph paragraph ? paragraph.Inlines.OfType<Field>() : Enumerable.Empty<Field>();
        }

        private static void RemoveRangeMarks(Block block)
        {
            if (block is Table table)
            {
                foreach (var child in table.Rows.SelectMany(r => r.Cells).SelectMany(c => c.Blocks))
                    RemoveRangeMarks(child);
                return;
            }
            var inlines = ((Paragraph)block).Inlines;
            for (var i = inlines.Count - 1; i >= 0; i--)
                if (inlines[i] is Field field && (field.InstructionText.StartsWith(RangeStart, StringComparison.Ordinal) || field.InstructionText.StartsWith(RangeEnd, StringComparison.Ordinal)))
                    inlines.RemoveAt(i);
        }
    }
}
