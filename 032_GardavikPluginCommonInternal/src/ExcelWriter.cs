/*
 * Streams an Excel XML workbook to a file through one XmlWriter, so the table is never built in
 * memory. Calls must nest in order: WriteStartDocument once, then per sheet WriteStartWorksheet,
 * rows of WriteStartRow, cells and WriteEndRow, then WriteEndWorksheet, then WriteEndDocument
 * before Dispose. Cells refer to the styles written at the start by their CellStyle names.
 */
using System;
using System.Globalization;
using System.Xml;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// Writes a workbook in the Excel XML spreadsheet format, one worksheet, row and cell at a time.
	/// </summary>
	public sealed class ExcelWriter : IDisposable
	{
		private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

		public enum CellStyle
		{
			General,
			Number,
			DateTime
		}

		private readonly XmlWriter _writer;

		public ExcelWriter(string filePath)
		{
			// Creates or overwrites the file at once; the writer stays open until Dispose closes
			// it.
			_writer = XmlWriter.Create(filePath, new XmlWriterSettings { Indent = true });
		}

		public void WriteStartDocument()
		{
			_writer.WriteStartDocument();
			_writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
			_writer.WriteStartElement("Workbook", SpreadsheetNamespace);
			// Declares the ss prefix so attributes in the spreadsheet namespace are written as
			// ss:Name and the like; unprefixed attributes would belong to no namespace.
			_writer.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
			_writer.WriteStartElement("Styles", SpreadsheetNamespace);
			// Styles is closed before any worksheet opens. Each style ID is the enum name, the
			// same text WriteCell puts in StyleID.
			WriteStyle(CellStyle.General, "General");
			WriteStyle(CellStyle.Number, "0.00");
			WriteStyle(CellStyle.DateTime, "General Date");
			_writer.WriteEndElement();
		}

		public void WriteEndDocument()
		{
			// Closes only Workbook, because Styles was already closed in WriteStartDocument; every
			// worksheet must be ended first.
			_writer.WriteEndElement();
			_writer.WriteEndDocument();
		}

		public void WriteStartWorksheet(string name)
		{
			_writer.WriteStartElement("Worksheet", SpreadsheetNamespace);
			_writer.WriteAttributeString("Name", SpreadsheetNamespace, name);
			_writer.WriteStartElement("Table", SpreadsheetNamespace);
		}

		public void WriteEndWorksheet()
		{
			_writer.WriteEndElement();
			_writer.WriteEndElement();
		}

		public void WriteStartRow()
		{
			_writer.WriteStartElement("Row", SpreadsheetNamespace);
		}

		public void WriteEndRow()
		{
			_writer.WriteEndElement();
		}

		public void WriteExcelUnstyledCell(string value)
		{
			WriteCell(null, "String", value);
		}

		public void WriteExcelStyledCell(object value, CellStyle style)
		{
			switch (style)
			{
				case CellStyle.Number:
					// The value is converted to a double in the invariant culture and written
					// round-trip, so 2.5m gives "2.5". The 0.00 style only changes how the number
					// is shown. A value that can't be converted throws.
					WriteCell(style, "Number", Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
					break;
				case CellStyle.DateTime:
					// Written to whole seconds with no zone, so fractions of a second are dropped.
					WriteCell(style, "DateTime", Convert.ToDateTime(value, CultureInfo.InvariantCulture).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
					break;
				default:
					WriteCell(style, "String", Convert.ToString(value, CultureInfo.InvariantCulture));
					break;
			}
		}

		public void WriteExcelAutoStyledCell(object value)
		{
			// Null and DBNull give an empty string cell with no style.
			if (value == null || value is DBNull)
			{
				WriteExcelUnstyledCell(string.Empty);
			}
			else if (value is DateTime)
			{
				WriteExcelStyledCell(value, CellStyle.DateTime);
			}
			else if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
			{
				WriteExcelStyledCell(value, CellStyle.Number);
			}
			else
			{
				WriteExcelStyledCell(value, CellStyle.General);
			}
		}

		public void Dispose()
		{
			_writer.Close();
		}

		private void WriteStyle(CellStyle style, string format)
		{
			_writer.WriteStartElement("Style", SpreadsheetNamespace);
			_writer.WriteAttributeString("ID", SpreadsheetNamespace, style.ToString());
			_writer.WriteStartElement("NumberFormat", SpreadsheetNamespace);
			_writer.WriteAttributeString("Format", SpreadsheetNamespace, format);
			_writer.WriteEndElement();
			_writer.WriteEndElement();
		}

		private void WriteCell(CellStyle? style, string type, string value)
		{
			_writer.WriteStartElement("Cell", SpreadsheetNamespace);
			if (style.HasValue)
			{
				_writer.WriteAttributeString("StyleID", SpreadsheetNamespace, style.Value.ToString());
			}

			_writer.WriteStartElement("Data", SpreadsheetNamespace);
			_writer.WriteAttributeString("Type", SpreadsheetNamespace, type);
			_writer.WriteString(value);
			_writer.WriteEndElement();
			_writer.WriteEndElement();
		}
	}
}
