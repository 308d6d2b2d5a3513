using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// Reads CSV files and contents.
	/// </summary>
	public class CsvContentReader
	{
		/// <summary>
		/// A semicolon is used when no delimiter is given, not the culture list separator.
		/// </summary>
		private const string DefaultDelimiter = ";";

		private readonly string[][] _csvParsedContent;

		/// <summary>
		/// Gets the number of rows in the parsed csv content.
		/// </summary>
		public int NumberOfRows
		{
			get
			{
				// Both a null and an empty table count as zero rows.
				if (_csvParsedContent == null || !_csvParsedContent.Any())
				{
					return 0;
				}

				return _csvParsedContent.Count();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvContentReader"/> class.
		/// </summary>
		/// <param name="csvParsedContent">Parsed csv contents.</param>
		public CsvContentReader(string[][] csvParsedContent)
		{
			// The array is stored as given, not copied, so later changes by the caller are visible
			// here.
			_csvParsedContent = csvParsedContent;
		}

		/// <summary>
		/// Loads a CSV file, using the default delimiter.
		/// </summary>
		/// <param name="filePath">
		/// The path to the CVS file to load.
		/// </param>
		public static CsvContentReader Load(string filePath)
		{
			return Load(DefaultDelimiter, filePath);
		}

		/// <summary>
		/// Loads a CSV file.
		/// </summary>
		/// <param name="delimiter">Delimiter used in the CSV.</param>
		/// <param name="filePath">
		/// The path to the CVS file to load.
		/// </param>
		/// <returns>
		/// New <see cref="CsvContentReader"/> instance that contains loaded CSV contents.
		/// </returns>
		public static CsvContentReader Load(string delimiter, string filePath)
		{
			if (filePath == null)
			{
				throw new ArgumentNullException(nameof(filePath));
			}

			// The existence check gives a clear FileNotFoundException before the read; the file
			// can still disappear before ReadAllText.
			if (!File.Exists(filePath))
			{
				throw new FileNotFoundException("The specified file was not found", filePath);
			}

			// The whole file is read into memory at once.
			string content = File.ReadAllText(filePath);

			return LoadCsv(delimiter, content);
		}

		/// <summary>
		/// Loads the CSV, using the specified delimiter.
		/// </summary>
		/// <param name="delimiter">The delimiter to use.</param>
		/// <param name="content">
		/// The CSV content to load.
		/// </param>
		/// <returns>
		/// New <see cref="CsvContentReader"/> instance that contains loaded CSV contents.
		/// </returns>
		public static CsvContentReader LoadCsv(string delimiter, string content)
		{
			var cp = new CsvParser(delimiter);

			string[][] csvParsedContent = cp.Parse(content);

			return new CsvContentReader(csvParsedContent);
		}

		/// <summary>
		/// Gets the index of the column.
		/// </summary>
		/// <param name = "columnName">Name of the column.</param>
		/// <returns>Index of column.</returns>
		public int GetIndex(string columnName)
		{
			// Row 0 is taken as the header row; an empty table throws ArgumentOutOfRangeException,
			// and a null table makes ToList throw.
			var cells = GetRow(0).ToList();
			// Matching is a case-insensitive substring test, so "Id" also matches a column named
			// "Width"; the first match in header order wins.
			foreach (string cell in cells.Where(cell => cell.ToUpperInvariant().Contains(columnName.ToUpperInvariant())))
			{
				// IndexOf returns the first cell equal to the matched text, which is the same cell
				// unless headers repeat.
				return cells.IndexOf(cell);
			}

			// Minus one means no header contains the name.
			return -1;
		}

		/// <summary>
		/// Gets the row.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <returns>Returns contents of a row in the CSV, or null if
		/// no contents were found.</returns>
		public IEnumerable<string> GetRow(int rowIndex)
		{
			if (_csvParsedContent == null)
			{
				// A null table gives null rather than an exception; callers such as GetCellContent
				// depend on this.
				return null;
			}

			if (rowIndex < 0 || rowIndex > _csvParsedContent.Count() - 1)
			{
				throw new ArgumentOutOfRangeException(nameof(rowIndex));
			}

			// A copy of the row is returned, so callers cannot change the stored cells.
			return _csvParsedContent[rowIndex].ToArray();
		}

		/// <summary>
		/// Gets the content of a specific cell, identified by row and column
		/// index.
		/// </summary>
		/// <param name="rowIndex">Zero based index of row.</param>
		/// <param name="columnIndex">Zero based index of column.</param>
		/// <returns>
		/// The cell contents, or null if not found.
		/// </returns>
		public string GetCellContent(int rowIndex, int columnIndex)
		{
			IEnumerable<string> rowCollection = GetRow(rowIndex);
			if (rowCollection != null)
			{
				// GetRow already returns an array, so the cast avoids a second copy.
				var row = rowCollection as string[] ?? rowCollection.ToArray();
				// Rows can have different cell counts, so the column range is checked against this
				// row only.
				if (columnIndex < 0 || columnIndex > row.Count() - 1)
				{
					throw new ArgumentOutOfRangeException(nameof(columnIndex));
				}

				return row.ElementAt(columnIndex);
			}

			return null;
		}
	}
}
