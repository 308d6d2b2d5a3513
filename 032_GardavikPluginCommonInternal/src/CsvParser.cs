using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// This class defines methods to parse CSV file and contents, inspired by
	/// http://www.codeproject.com/KB/recipes/SuperCSVReader.aspx?fid=160012&select=1074169
	/// </summary>
	public class CsvParser
	{
		/// <summary>
		/// The placeholder is filled with the escaped separator; the alternatives cover a leading
		/// field, quoted fields with embedded separators, an unterminated quote at line end, middle
		/// fields, the last field, and a line with no separator.
		/// </summary>
		private const string CsvLineRegexPatternFormat = @"\A[^{0}""]*(?={0})|(?:[^""{0}]*""[^""]*""[^""{0}]*)+|[^""{0}]*""[^""]*\Z|(?<={0})[^{0}]*(?={0})|(?<={0})[^{0}]*\Z|\A[^{0}]*\Z";

		private string _separator;
		private Regex _regex;

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser"/> class.
		/// </summary>
		public CsvParser()
			: this(CultureInfo.InvariantCulture.TextInfo.ListSeparator)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CsvParser"/> class.
		/// </summary>
		/// <param name="separator">The CSV separator.</param>
		public CsvParser(string separator)
		{
			Separator = separator;
		}

		/// <summary>
		/// Gets the CSV separator.
		/// </summary>
		/// <value>The CSV separator.</value>
		public string Separator
		{
			get
			{
				return _separator;
			}

			protected set
			{
				// The regex is rebuilt only when the separator changes, because a compiled regex
				// is costly to build.
				if (_separator != value)
				{
					_separator = value;
					_regex = CreateCsvParser(_separator);
				}
			}
		}

		/// <summary>
		/// Parses the file content into rows and cells.
		/// </summary>
		/// <param name="fileContent">Content of the file.</param>
		/// <returns>An array of all parsed rows, with nested array of all parsed cells.</returns>
		public string[][] Parse(string fileContent)
		{
			// Each line is parsed on its own, so a quoted field cannot span a line break.
			return
				GetLines(fileContent)
					.Select(x => _regex
									.Matches(x)
									.Cast<Match>()
									.Select(y => y.Value)
									.Select(RemovePossibleEnclosingDQuotes)
									.ToArray()
					).ToArray();
		}

		private static IEnumerable<string> GetLines(string fileContent)
		{
			using (var sr = new StringReader(fileContent))
			{
				string line = sr.ReadLine();
				while (line != null)
				{
					yield return line;
					line = sr.ReadLine();
				}
			}
		}

		private string RemovePossibleEnclosingDQuotes(string value)
		{
			// Only a value both starting and ending with a quote is unwrapped; a doubled quote
			// inside becomes one, so "a""b" gives a"b.
			if (value.Length >= 2 && value[0] == '\"' && value[value.Length - 1] == '\"')
			{
				var sb = new StringBuilder(value);

				// The second Remove sees the already shortened length, so it drops the closing
				// quote.
				return sb.Remove(0, 1).Remove(sb.Length - 1, 1).Replace("\"\"", "\"").ToString();
			}

			return value;
		}

		private static Regex CreateCsvParser(string fieldSeparator)
		{
			// The separator is escaped so that characters such as "|" or "." are matched
			// literally.
			string escapedSeparator = Regex.Escape(fieldSeparator);

			var regex = new Regex(
				string.Format(
					CultureInfo.InvariantCulture,
					CsvLineRegexPatternFormat,
					escapedSeparator),
				RegexOptions.Compiled | RegexOptions.Singleline);

			return regex;
		}
	}
}
