// Stand-in for GemBox.Document's tables and table formatting: rows of cells holding blocks, with column widths in points.
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace GemBox.Document
{
    [Flags]
    public enum MultipleBorderTypes
    {
        None = 0,
        Outside = 1,
        Inside = 2
    }

    public enum BorderStyle
    {
        None,
        Single
    }

    public struct Color
    {
        public static readonly Color Empty = default(Color);
    }

    public enum LengthUnit
    {
        Point,
        Centimeter
    }

    public class Padding
    {
        public Padding(double left, double top, double right, double bottom, LengthUnit unit)
        {
            var factor = unit == LengthUnit.Centimeter ? 72 / 2.54 : 1;
            Left = left * factor;
            Top = top * factor;
            Right = right * factor;
            Bottom = bottom * factor;
        }

        internal double Left { get; }
        internal double Top { get; }
        internal double Right { get; }
        internal double Bottom { get; }
    }
}

namespace GemBox.Document.Tables
{
    public enum TableWidthUnit
    {
        Point
    }

    public class TableWidth
    {
        /// <summary>
        /// The unit is ignored and the value is kept as is, so every width is in points;
        /// GemBox.Document also offers other width units, such as percentages.
        /// </summary>
        public TableWidth(double value, TableWidthUnit unit)
        {
            Value = value;
        }

        internal double Value { get; }
    }

    public class TableBorders
    {
        internal BorderStyle Style { get; private set; } = BorderStyle.Single;

        /// <summary>
        /// Only the style is kept, and it is applied to every side at once; the border types,
        /// colour and width are ignored, whereas GemBox.Document sets just the given sides to that
        /// colour and width.
        /// </summary>
        public void SetBorders(MultipleBorderTypes borderTypes, BorderStyle style, Color color, double width)
        {
            Style = style;
        }
    }

    public class TableFormat
    {
        public TableBorders Borders { get; } = new TableBorders();

        public Padding DefaultCellPadding { get; set; }

        public TableWidth PreferredWidth { get; set; }
    }

    public class TableColumn
    {
        public TableColumn(double preferredWidth)
        {
            PreferredWidth = preferredWidth;
        }

        internal double PreferredWidth { get; }
    }

    public class TableRowFormat
    {
        public bool RepeatOnEachPage { get; set; }
    }

    public class Table : Block
    {
        public Table(DocumentModel document) : base(document)
        {
        }

        public TableFormat TableFormat { get; } = new TableFormat();

        public Collection<TableRow> Rows { get; } = new Collection<TableRow>();

        public Collection<TableColumn> Columns { get; } = new Collection<TableColumn>();

        internal override Block CloneTo(DocumentModel target)
        {
            var table = new Table(target);
            table.TableFormat.Borders.SetBorders(MultipleBorderTypes.Outside | MultipleBorderTypes.Inside, TableFormat.Borders.Style, Color.Empty, 0);
            table.TableFormat.DefaultCellPadding = TableFormat.DefaultCellPadding;
            table.TableFormat.PreferredWidth = TableFormat.PreferredWidth;
            foreach (var column in Columns)
                table.Columns.Add(new TableColumn(column.PreferredWidth));
            foreach (var row in Rows)
                table.Rows.Add(row.CloneTo(target));
            return table;
        }
    }

    public class TableRow : Element
    {
        public TableRow(DocumentModel document) : base(document)
        {
        }

        public TableRowFormat RowFormat { get; } = new TableRowFormat();

        public Collection<TableCell> Cells { get; } = new Collection<TableCell>();

        internal TableRow CloneTo(DocumentModel target)
        {
            var row = new TableRow(target);
            row.RowFormat.RepeatOnEachPage = RowFormat.RepeatOnEachPage;
            foreach (var cell in Cells)
                row.Cells.Add(new TableCell(target, cell.Blocks.Select(b => b.CloneTo(target)).ToArray()));
            return row;
        }
    }

    public class TableCell : Element
    {
        public TableCell(DocumentModel document, params Block[] blocks) : base(document)
        {
            foreach (var block in blocks)
                Blocks.Add(block);
        }

        public Collection<Block> Blocks { get; } = new Collection<Block>();
    }
}
