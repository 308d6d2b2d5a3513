// Stand-in for Infragistics.Documents.Excel: an in-memory workbook of worksheets, rows and cells, saved as an Excel XML spreadsheet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Infragistics.Documents.Excel
{
    public enum ExcelDefaultableBoolean { Default, True, False }

    public enum WorksheetColumnWidthUnit { Character, Pixel, Twip }

    public class WorkbookFont
    {
        /// <summary>Font height in twips (1/20 point); 0 keeps the default size.</summary>
        public int Height { get; set; }

        public ExcelDefaultableBoolean Bold { get; set; }
    }

    public class CellFill
    {
        private CellFill(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        public static CellFill CreateSolidFill(Color color) => new CellFill(color);
    }

    public class CellFormat
    {
        public WorkbookFont Font { get; } = new WorkbookFont();

        public CellFill Fill { get; set; }
    }

    public class WorksheetCell
    {
        public object Value { get; set; }

        public CellFormat CellFormat { get; } = new CellFormat();

        /// <summary>
        /// The value is converted with the current culture and nothing else, whereas Infragistics
        /// returns the text as the cell displays it, after applying the cell's number format.
        /// </summary>
        public string GetText() => Convert.ToString(Value, CultureInfo.CurrentCulture) ?? string.Empty;
    }

    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        private readonly SortedDictionary<int, WorksheetCell> _cells = new SortedDictionary<int, WorksheetCell>();
        private readonly Worksheet _worksheet;

        internal WorksheetCellCollection(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public WorksheetCell this[int index]
        {
            get
            {
                if (!_cells.TryGetValue(index, out WorksheetCell cell))
                {
                    cell = _cells[index] = new WorksheetCell();
                    _worksheet.Columns.Touch(index);
                }
                return cell;
            }
        }

        internal IEnumerable<KeyValuePair<int, WorksheetCell>> Used => _cells;

        public IEnumerator<WorksheetCell> GetEnumerator() => _cells.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class WorksheetRow
    {
        internal WorksheetRow(Worksheet worksheet, int index)
        {
            Index = index;
            Cells = new WorksheetCellCollection(worksheet);
        }

        public int Index { get; }

        public WorksheetCellCollection Cells { get; }
    }

    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        private readonly SortedDictionary<int, WorksheetRow> _rows = new SortedDictionary<int, WorksheetRow>();
        private readonly Worksheet _worksheet;

        internal WorksheetRowCollection(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public WorksheetRow this[int index] => _rows.TryGetValue(index, out WorksheetRow row) ? row : _rows[index] = new WorksheetRow(_worksheet, index);

        public IEnumerator<WorksheetRow> GetEnumerator() => _rows.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class WorksheetColumn
    {
        internal WorksheetColumn(int index)
        {
            Index = index;
        }

        public int Index { get; }

        /// <summary>Width in characters of the default font; 0 keeps the default width.</summary>
        internal double WidthInCharacters { get; private set; }

        public void SetWidth(double value, WorksheetColumnWidthUnit units)
        {
            WidthInCharacters = units == WorksheetColumnWidthUnit.Character ? value : units == WorksheetColumnWidthUnit.Pixel ? value / 7 : value / 105;
        }
    }

    public class WorksheetColumnCollection : IEnumerable<WorksheetColumn>
    {
        private readonly SortedDictionary<int, WorksheetColumn> _columns = new SortedDictionary<int, WorksheetColumn>();

        public WorksheetColumn this[int index] => Touch(index);

        internal WorksheetColumn Touch(int index) => _columns.TryGetValue(index, out WorksheetColumn column) ? column : _columns[index] = new WorksheetColumn(index);

        public IEnumerator<WorksheetColumn> GetEnumerator() => _columns.Values.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Rows = new WorksheetRowCollection(this);
        }

        public string Name { get; }

        public WorksheetRowCollection Rows { get; }

        public WorksheetColumnCollection Columns { get; } = new WorksheetColumnCollection();
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _worksheets = new List<Worksheet>();

        public int Count => _worksheets.Count;

        public Worksheet this[int index] => _worksheets[index];

        public Worksheet this[string name] => _worksheets.First(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));

        public Worksheet Add(string name)
        {
            if (Exists(name))
            {
                throw new ArgumentException("A worksheet named '" + name + "' already exists.", nameof(name));
            }
            var worksheet = new Worksheet(name);
            _worksheets.Add(worksheet);
            return worksheet;
        }

        public bool Exists(string name) => _worksheets.Any(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<Worksheet> GetEnumerator() => _worksheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Workbook
    {
        private const string Ss = "urn:schemas-microsoft-com:office:spreadsheet";

        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();

        /// <summary>Writes the workbook as an Excel XML spreadsheet: typed cells, bold font, size and fill per cell, column widths.</summary>
        public void Save(string fileName)
        {
            // Whatever the file name or extension, this always writes the Excel XML spreadsheet
            // shown below, whereas Infragistics saves in the workbook's own .xls or .xlsx format.
            using (var stream = System.IO.File.Create(fileName))
                Save(stream);
        }

        public void Save(System.IO.Stream stream)
        {
            var styles = new List<string>();
            using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", Ss);
                writer.WriteAttributeString("xmlns", "ss", null, Ss);
                var styleIds = new Dictionary<string, string>();
                foreach (WorksheetCell cell in Worksheets.SelectMany(s => s.Rows).SelectMany(r => r.Cells))
                {
                    string key = StyleKey(cell.CellFormat);
                    if (key.Length > 0 && !styleIds.ContainsKey(key))
                    {
                        styleIds[key] = "s" + (styleIds.Count + 1);
                        styles.Add(key);
                    }
                }
                writer.WriteStartElement("Styles", Ss);
                foreach (KeyValuePair<string, string> style in styleIds)
                {
                    string[] parts = style.Key.Split('|');
                    writer.WriteStartElement("Style", Ss);
                    writer.WriteAttributeString("ID", Ss, style.Value);
                    writer.WriteStartElement("Font", Ss);
                    if (parts[0] == "B") writer.WriteAttributeString("Bold", Ss, "1");
                    if (parts[1].Length > 0) writer.WriteAttributeString("Size", Ss, parts[1]);
                    writer.WriteEndElement();
                    if (parts[2].Length > 0)
                    {
                        writer.WriteStartElement("Interior", Ss);
                        writer.WriteAttributeString("Color", Ss, parts[2]);
                        writer.WriteAttributeString("Pattern", Ss, "Solid");
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                foreach (Worksheet sheet in Worksheets)
                {
                    writer.WriteStartElement("Worksheet", Ss);
                    writer.WriteAttributeString("Name", Ss, sheet.Name);
                    writer.WriteStartElement("Table", Ss);
                    foreach (WorksheetColumn column in sheet.Columns)
                    {
                        writer.WriteStartElement("Column", Ss);
                        writer.WriteAttributeString("Index", Ss, (column.Index + 1).ToString(CultureInfo.InvariantCulture));
                        if (column.WidthInCharacters > 0)
                        {
                            writer.WriteAttributeString("Width", Ss, (column.WidthInCharacters * 5.25).ToString("0.##", CultureInfo.InvariantCulture));
                        }
                        writer.WriteEndElement();
                    }
                    foreach (WorksheetRow row in sheet.Rows)
                    {
                        writer.WriteStartElement("Row", Ss);
                        writer.WriteAttributeString("Index", Ss, (row.Index + 1).ToString(CultureInfo.InvariantCulture));
                        foreach (KeyValuePair<int, WorksheetCell> pair in row.Cells.Used)
                        {
                            writer.WriteStartElement("Cell", Ss);
                            writer.WriteAttributeString("Index", Ss, (pair.Key + 1).ToString(CultureInfo.InvariantCulture));
                            string key = StyleKey(pair.Value.CellFormat);
                            if (key.Length > 0)
                            {
                                writer.WriteAttributeString("StyleID", Ss, styleIds[key]);
                            }
                            object value = pair.Value.Value;
                            if (value != null && !(value is DBNull))
                            {
                                bool number = value is IConvertible && !(value is string) && !(value is bool) && !(value is char) && !(value is DateTime);
                                writer.WriteStartElement("Data", Ss);
                                writer.WriteAttributeString("Type", Ss, number ? "Number" : value is DateTime ? "DateTime" : value is bool ? "Boolean" : "String");
                                writer.WriteString(number ? Convert.ToString(value, CultureInfo.InvariantCulture)
                                    : value is DateTime date ? date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)
                                    : value is bool flag ? (flag ? "1" : "0") : value.ToString());
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private static string StyleKey(CellFormat format)
        {
            bool bold = format.Font.Bold == ExcelDefaultableBoolean.True;
            string size = format.Font.Height > 0 ? (format.Font.Height / 20.0).ToString("0.#", CultureInfo.InvariantCulture) : string.Empty;
            string fill = format.Fill != null ? "#" + (format.Fill.Color.ToArgb() & 0xFFFFFF).ToString("X6") : string.Empty;
            return !bold && size.Length == 0 && fill.Length == 0 ? string.Empty : (bold ? "B" : "") + "|" + size + "|" + fill;
        }
    }
}

namespace Infragistics.Excel
{
    /// <summary>The same workbook under the library's earlier namespace.</summary>
    public class Workbook : Documents.Excel.Workbook
    {
    }
}
