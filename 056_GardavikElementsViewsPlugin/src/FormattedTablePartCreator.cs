/*
 * Builds a GemBox document that holds one borderless table made of mail-merge fields, then merges
 * data into it to produce a DocumentPart. The first constructor makes a column layout: a header
 * row that repeats on each page, plus one body row whose cells hold merge fields inside a
 * RangeStart:Data/RangeEnd:Data region. The second constructor makes a two-column list with one
 * caption and value row per visible column. Both constructors record each field's null display
 * text in a shared dictionary, and CreateMergeTable passes that dictionary along with the data.
 * The _isTable flag set by the constructor decides whether the whole collection or only its first
 * item is merged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using GemBox.Document;
using GemBox.Document.Tables;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;

namespace Gardavik.Elements.Views.Plugin
{
    internal class FormattedTablePartCreator
    {
        /// <summary>
        /// Default cell padding, in centimetres. It is used for three sides of every cell; the
        /// fourth side is zero.
        /// </summary>
        private const double CellPaddingSize = 0.05;
        /// <summary>
        /// Space after, in points. Only the heading paragraph of the list layout's last row gets
        /// it.
        /// </summary>
        private const int LastRowSpacing = 5;

        /// <summary>
        /// True for the column layout and false for the list layout. CreateMergeTable reads it to
        /// choose how the data is merged.
        /// </summary>
        private readonly bool _isTable;

        /// <summary>
        /// Maps each merge field name to its null display text. CreateMergeField fills it and
        /// CreateMergeTable hands it to MergeItem. If two fields share a name, the later text
        /// overwrites the earlier one.
        /// </summary>
        private readonly Dictionary<string, string> _nullDisplayTexts = new Dictionary<string, string>();
        private readonly DocumentModel _document;

        /// <summary>
        /// Builds the column layout. Only visible columns are used, in the dictionary's enumeration
        /// order. When suppressColumnHeaders is set, the header row is still built, with empty text
        /// and the hidden heading style, so the column count and widths stay the same. A null
        /// rowStyle falls back to the default table body style.
        /// </summary>
        public FormattedTablePartCreator(IDictionary<string, ColumnConfiguration> columnConfigurations,
                                         bool suppressColumnHeaders,
                                         string rowStyle,
                                         TypographyWidth tableWidth)
        {
            _isTable = true;

            _document = DocumentModelExtensions.CreateDocument(false);

            var configurations = columnConfigurations.Where(x => x.Value.Visible)
                                                     .ToArray();

            var table = new Table(_document);
            table.TableFormat.Borders.SetBorders(MultipleBorderTypes.Outside | MultipleBorderTypes.Inside,
                                                 BorderStyle.None, Color.Empty, 0);
            table.TableFormat.DefaultCellPadding = new Padding(CellPaddingSize, 0, CellPaddingSize, CellPaddingSize, LengthUnit.Centimeter);
            var textBodyWidth = _document.GetTextBodyWidth();
            var tableWidthInPoint = GetTableWidthInPoint(tableWidth, textBodyWidth);
            table.TableFormat.PreferredWidth = new TableWidth(tableWidthInPoint, TableWidthUnit.Point);

            // This must run before the header loop, because that loop reads CalculatedWidthInPoint
            // for each TableColumn.
            CalculateColumnWidthsInPoint(configurations, tableWidthInPoint);

            var headerRow = new TableRow(_document);
            headerRow.RowFormat.RepeatOnEachPage = true;
            table.Rows.Add(headerRow);

            foreach (var keyValuePair in configurations)
            {
                var configuration = keyValuePair.Value;
                var header = suppressColumnHeaders ? string.Empty : GetHeaderText(configuration, false);
                var headerFormat = new ParagraphFormat
                {
                    Style = (ParagraphStyle)GetStyleByName(suppressColumnHeaders
                        ? ResourcesReportTemplate.StyleTableHeadingHidden
                        : ResourcesReportTemplate.StyleTableHeading),
                    Alignment = GetAlignment(configuration.HorizontalAlign)
                };
                CreateCell(headerRow, header, headerFormat);

                table.Columns.Add(new TableColumn(configuration.CalculatedWidthInPoint));
            }

            // This is the single template row. The range fields in its first and last cells mark
            // it as the region that the merge repeats for each item of the Data collection.
            var row = new TableRow(_document);
            table.Rows.Add(row);

            var columnIndex = 0;
            foreach (var keyValuePair in configurations)
            {
                var key = keyValuePair.Key;
                var configuration = keyValuePair.Value;
                var mergeField = CreateMergeField(key, configuration.Format, configuration.NullDisplayText);
                var rowStyleOrDefault = rowStyle ?? ResourcesReportTemplate.StyleTableBody;
                var bodyFormat = new ParagraphFormat
                {
                    Style = (ParagraphStyle)GetStyleByName(rowStyleOrDefault),
                    Alignment = GetAlignment(configuration.HorizontalAlign)
                };
                // columnIndex tells CreateMergeTableCell whether this cell opens or closes the
                // Data range. With only one visible column, that one cell does both.
                CreateMergeTableCell(row, columnIndex++, configurations.Length, mergeField, bodyFormat);
            }

            _document.AddBlock(table);
        }

        /// <summary>
        /// If the requested width cannot be resolved in points, the table spans the full text body
        /// width.
        /// </summary>
        private static double GetTableWidthInPoint(TypographyWidth tableWidth, double textPageWidthInPoint)
        {
            if (!tableWidth.TryGetValueInPoint(textPageWidthInPoint, out var tableWidthInPoint))
            {
                tableWidthInPoint = textPageWidthInPoint;
            }

            return tableWidthInPoint;
        }

        /// <summary>
        /// Fills CalculatedWidthInPoint for every column. Each width is first resolved and stored
        /// by GetAndSetWidthInPoint. Then whatever is left of the table width is split evenly among
        /// the Auto columns, overwriting their stored value. Example, if the Auto widths resolve to
        /// 0: a 400 pt table with fixed columns of 100 pt and 60 pt and two Auto columns gives each
        /// Auto column (400 - 160) / 2 = 120 pt. When there is no Auto column, the resolved widths
        /// are kept as they are.
        /// </summary>
        private static void CalculateColumnWidthsInPoint(KeyValuePair<string, ColumnConfiguration>[] configurations,
                                                         double tableWidth)
        {
            bool IsAutoColumn(KeyValuePair<string, ColumnConfiguration> pair)
            {
                return pair.Value.Width.Unit == TypographyWidthUnit.Auto;
            }

            // Sum runs eagerly here, so every column's stored width is set even when no Auto
            // column follows.
            var sumOfWidthsInPoint = configurations.Sum(x => GetAndSetWidthInPoint(x.Value, tableWidth));
            var autoColumnCount = configurations.Count(IsAutoColumn);

            if (autoColumnCount > 0)
            {
                var autoColumnWidthInPoint = (tableWidth - sumOfWidthsInPoint) / autoColumnCount;

                foreach (var config in configurations)
                {
                    if (IsAutoColumn(config))
                    {
                        config.Value.CalculatedWidthInPoint = autoColumnWidthInPoint;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves one column width against the table width, stores it on the configuration and
        /// returns it. A width that cannot be resolved is stored and returned as 0.
        /// </summary>
        private static double GetAndSetWidthInPoint(ColumnConfiguration columnConfiguration, double tableWidth)
        {
            if (!columnConfiguration.Width.TryGetValueInPoint(tableWidth, out var calculatedWidthInPoint))
            {
                calculatedWidthInPoint = 0;
            }

            columnConfiguration.CalculatedWidthInPoint = calculatedWidthInPoint;
            return calculatedWidthInPoint;
        }

        /// <summary>
        /// Builds the list layout: a fixed two-column table with one row per visible column. The
        /// left cell holds the caption joined onto one line, and the right cell holds the merge
        /// field. The first column takes tableHeaderWidth and the second takes the rest of the
        /// table width.
        /// </summary>
        public FormattedTablePartCreator(IDictionary<string, ColumnConfiguration> columnConfigurations,
                                         TypographyWidth tableWidth,
                                         TypographyWidth tableHeaderWidth)
        {
            _isTable = false;

            _document = DocumentModelExtensions.CreateDocument(false);

            var configurations = columnConfigurations.Where(x => x.Value.Visible)
                                                     .ToArray();

            var table = new Table(_document);
            table.TableFormat.Borders.SetBorders(MultipleBorderTypes.Outside | MultipleBorderTypes.Inside,
                                                 BorderStyle.None, Color.Empty, 0);
            table.TableFormat.DefaultCellPadding = new Padding(CellPaddingSize, 0, CellPaddingSize, CellPaddingSize, LengthUnit.Centimeter);
            var textBodyWidth = _document.GetTextBodyWidth();
            var tableWidthInPoint = GetTableWidthInPoint(tableWidth, textBodyWidth);
            table.TableFormat.PreferredWidth = new TableWidth(tableWidthInPoint, TableWidthUnit.Point);
            const int finalColumnCount = 2;
            var firstColumnWidthInPoint =
                GetTableHeaderWidthInPoint(tableHeaderWidth, tableWidthInPoint, finalColumnCount);
            var widthsInPoint = new[]
            {
                firstColumnWidthInPoint,
                tableWidthInPoint - firstColumnWidthInPoint
            };

            for (var i = 0; i < finalColumnCount; i++)
            {
                table.Columns.Add(new TableColumn(widthsInPoint[i]));
            }

            var rowIndex = 0;
            // This is -1 when no column is visible. In that case the loop adds no rows at all.
            var lastRowIndex = configurations.Length - 1;

            foreach (var keyValuePair in configurations)
            {
                var row = new TableRow(_document);
                table.Rows.Add(row);

                var configuration = keyValuePair.Value;
                var header = GetHeaderText(configuration, true);
                var headerFormat = new ParagraphFormat
                {
                    Style = (ParagraphStyle)GetStyleByName(ResourcesReportTemplate.StyleTableListHeading),
                    SpaceAfter = rowIndex++ == lastRowIndex ? LastRowSpacing : 0
                };
                CreateCell(row, header, headerFormat);

                var key = keyValuePair.Key;
                var mergeField = CreateMergeField(key, configuration.Format, configuration.NullDisplayText);
                var bodyFormat = new ParagraphFormat
                {
                    Style = (ParagraphStyle)GetStyleByName(ResourcesReportTemplate.StyleTableBody),
                    Alignment = GetAlignment(configuration.HorizontalAlign)
                };
                // List cells get no range fields, because they are merged against a single item
                // and are not repeated.
                CreateMergeListCell(row, mergeField, bodyFormat);
            }

            _document.AddBlock(table);
        }

        /// <summary>
        /// When the header width cannot be resolved, this falls back to an even share of the table
        /// width across columnCount columns.
        /// </summary>
        private static double GetTableHeaderWidthInPoint(TypographyWidth tableHeaderWidth,
                                                         double tableWidthInPoint,
                                                         int columnCount)
        {
            if (!tableHeaderWidth.TryGetValueInPoint(tableWidthInPoint, out var calculatedTableHeaderWidthInPoint))
            {
                calculatedTableHeaderWidthInPoint = tableWidthInPoint / columnCount;
            }

            return calculatedTableHeaderWidthInPoint;
        }

        /// <summary>
        /// Merges data into the prepared document and wraps the result as a DocumentPart. The
        /// column layout wraps the whole collection in DataWrapper so the Data range can repeat the
        /// body row. The list layout merges only the first item and ignores the rest; an empty
        /// sequence leaves the fields unmerged.
        /// </summary>
        public DocumentPartBase CreateMergeTable(IEnumerable data)
        {
            if (_isTable)
            {
                var wrapper = new DataWrapper(data);
                _document.MergeData(new MergeItem(wrapper, null, _nullDisplayTexts));
            }
            else
            {
                foreach (var item in data)
                {
                    _document.MergeData(new MergeItem(item, null, _nullDisplayTexts));
                    break;
                }
            }

            return new DocumentPart(_document);
        }

        /// <summary>
        /// Gives the merge a root object whose Data property matches the range name used by the
        /// RangeStart:Data and RangeEnd:Data fields.
        /// </summary>
        private class DataWrapper
        {
            public DataWrapper(IEnumerable data)
            {
                Data = data;
            }

            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode",
                Justification = "The getter is used through reflection inside the formatted text object.")]
            public IEnumerable Data { get; }
        }

        /// <summary>
        /// Puts the caption, reference and unit on separate lines and skips any that are empty.
        /// With oneLine, the line breaks become the resource space text. Example: a caption, an
        /// empty reference and a unit give the caption, a line break and the unit.
        /// </summary>
        private static string GetHeaderText(ColumnConfiguration configuration, bool oneLine)
        {
            var headerText = new StringBuilder(configuration.Caption);

            if (!string.IsNullOrEmpty(configuration.Reference))
            {
                headerText.AppendLine();
                headerText.Append(configuration.Reference);
            }

            if (!string.IsNullOrEmpty(configuration.UnitOfMeasurement))
            {
                headerText.AppendLine();
                headerText.Append(configuration.UnitOfMeasurement);
            }

            if (oneLine)
            {
                headerText.Replace(Environment.NewLine, Resources.FormattedTextAppender_Space);
            }

            return headerText.ToString();
        }

        /// <summary>
        /// Looks up a document style by its exact name and returns null if there is none. Callers
        /// cast the result to ParagraphStyle, which throws if the named style is of another kind.
        /// </summary>
        private Style GetStyleByName(string name)
        {
            return _document.Styles.FirstOrDefault(x => x.Name == name);
        }

        /// <summary>
        /// Builds a paragraph from the text and any field/text pairs, then appends it to the row as
        /// a new cell. Cells therefore appear in the order of the calls.
        /// </summary>
        private void CreateCell(TableRow row,
                                string text,
                                ParagraphFormat format = null,
                                params (Field field, string text)[] fieldTextPairs)
        {
            var paragraph = _document.AddParagraph(text, format, fieldTextPairs);
            row.Cells.Add(new TableCell(_document, paragraph));
        }

        /// <summary>
        /// Records the null display text under the field name, then builds a MERGEFIELD. A
        /// non-empty format is added as a numeric picture switch with MERGEFORMAT. Example: field
        /// Area with format 0.00 gives the code Area \# "0.00" \* MERGEFORMAT.
        /// </summary>
        private Field CreateMergeField(string fieldName, string format, string nullDisplayText)
        {
            _nullDisplayTexts[fieldName] = nullDisplayText;

            return
                string.IsNullOrEmpty(format)
                    ? new Field(_document, FieldType.MergeField, fieldName)
                    : new Field(_document, FieldType.MergeField, fieldName + " \\# \"" + format + "\" \\* MERGEFORMAT");
        }

        /// <summary>
        /// Only the first cell gets a range start before its merge field, and only the last cell
        /// gets a range end after it. All other cells pass null for both.
        /// </summary>
        private void CreateMergeTableCell(TableRow row,
                                          int columnIndex,
                                          int columnCount,
                                          Field mergeField,
                                          ParagraphFormat format = null)
        {
            var rangeStart = columnIndex == 0
                ? new Field(_document, FieldType.MergeField, "RangeStart:Data")
                : default;

            var rangeEnd = columnIndex == columnCount - 1
                ? new Field(_document, FieldType.MergeField, "RangeEnd:Data")
                : default;

            CreateCell(row, string.Empty, format,
                       (rangeStart, string.Empty),
                       (mergeField, string.Empty),
                       (rangeEnd, string.Empty));
        }

        /// <summary>
        /// Maps the configured alignment onto the GemBox alignment. Any value other than Left,
        /// Center or Right throws ArgumentOutOfRangeException.
        /// </summary>
        private static HorizontalAlignment GetAlignment(HorizontalAlign horizontalAlign)
        {
            switch (horizontalAlign)
            {
                case HorizontalAlign.Left:
                    return HorizontalAlignment.Left;
                case HorizontalAlign.Center:
                    return HorizontalAlignment.Center;
                case HorizontalAlign.Right:
                    return HorizontalAlignment.Right;
                default:
                    throw new ArgumentOutOfRangeException(nameof(horizontalAlign), horizontalAlign, null);
            }
        }

        /// <summary>
        /// Holds just the merge field, with no surrounding range fields.
        /// </summary>
        private void CreateMergeListCell(TableRow row,
                                         Field mergeField,
                                         ParagraphFormat format = null)
        {
            CreateCell(row, string.Empty, format, (mergeField, string.Empty));
        }
    }
}
