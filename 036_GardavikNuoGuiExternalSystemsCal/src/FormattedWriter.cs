/*
 * StreamWriter that writes rows of tab-separated values using the same fixed-width number
 * formatting as FormattedReplacer. It can also prefix a row with a preceding comment line, or mark
 * the row with a leading "!" and a trailing remark. Static CleanText helpers turn free text into
 * safe tokens.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public class FormattedWriter : StreamWriter
	{
		public FormattedWriter(string path) : base(path)
		{
			NumbersAreFormatted = true;
			// Each constructor sets the same defaults: formatted numbers and culture-independent
			// number formatting.
			NumberFormatInfo = new NumberFormatInfo();
		}

		public FormattedWriter(string path, bool append) : base(path, append)
		{
			NumbersAreFormatted = true;
			NumberFormatInfo = new NumberFormatInfo();
		}

		public FormattedWriter(MemoryStream memoryStream) : base(memoryStream)
		{
			NumbersAreFormatted = true;
			NumberFormatInfo = new NumberFormatInfo();
		}

		public virtual void WriteData(params object[] arg)
		{
			WriteData(false, arg);
		}

		/// <summary>
		/// The whole row is built in a StringBuilder and passed to Write as a single call.
		/// alwaysWhiteSpace adds a tab before the first value.
		/// </summary>
		public virtual void WriteData(bool alwaysWhiteSpace, params object[] arg)
		{
			var sb = new StringBuilder();
			bool isFirst = !alwaysWhiteSpace;
			foreach (object o in arg)
			{
				AppendWhiteSpace(sb, ref isFirst);
				AppendObject(sb, o);
			}
			Write(sb);
		}

		private void AppendObject(StringBuilder sb, object o)
		{
			Type objectType = o.GetType();
			if (objectType.IsArray)
			{
				AppendArray(sb, (o as Array));
			}
			else
			{
				if (NumbersAreFormatted == false)
				{
					sb.AppendFormat(NumberFormatInfo, "{0}", o);
				}
				else
				{
					if (objectType == typeof(double))
					{
						sb.AppendFormat(NumberFormatInfo, "{0,9:0.00000}", o);
					}
					else
					{
						if (objectType == typeof(Int32))
						{
							sb.AppendFormat(NumberFormatInfo, "{0,9:0}", o);
						}
						else
						{
							sb.AppendFormat(NumberFormatInfo, "{0}", o);
						}
					}
				}
			}
		}

		private void AppendArray(StringBuilder sb, Array array)
		{
			bool isFirst = true;
			foreach (object o in array)
			{
				AppendWhiteSpace(sb, ref isFirst);
				AppendObject(sb, o);
			}
		}

		private static void AppendWhiteSpace(StringBuilder sb, ref bool isFirst)
		{
			if (isFirst)
			{
				isFirst = false;
			}
			else
			{
				sb.Append('\t');
			}
		}

		/// <summary>
		/// Plain doubles written outside WriteData use NumberFormatInfo but get no width or fixed
		/// decimals.
		/// </summary>
		public override void Write(double value)
		{
			Write(value.ToString(NumberFormatInfo));
		}

		public virtual void WriteDataLine(params object[] arg)
		{
			WriteDataLine(false, 0, arg);
		}

		/// <summary>
		/// A commented row is written as "!\t", then the values, then "\tREMARK: Hard-coded value:
		/// X", and the line ends with NewLine.
		/// </summary>
		public virtual void WriteDataLine(bool commentDataLine, object hardCodedValue, params object[] arg)
		{
			if (commentDataLine)
			{
				Write("!\t");
			}
			WriteData(arg);
			if (commentDataLine)
			{
				Write("\tREMARK: Hard-coded value: {0}", hardCodedValue);
			}
			Write(NewLine);
		}

		public virtual void WriteCommentAndDataLine(string comment, params object[] arg)
		{
			WriteCommentAndDataLine(false, 0, comment, arg);
		}

		/// <summary>
		/// The comment text goes on its own line just before the data line.
		/// </summary>
		public virtual void WriteCommentAndDataLine(bool commentDataLine, object hardCodedValue, string comment, params object[] arg)
		{
			WriteLine(comment);
			WriteDataLine(commentDataLine, hardCodedValue, arg);
		}

		public static string CleanText(string text)
		{
			return CleanText(text, true);
		}

		/// <summary>
		/// Null text gives an empty string; when cleanFully is false, non-null text is returned
		/// unchanged.
		/// </summary>
		public static string CleanText(string text, bool cleanFully)
		{
			string result = string.Empty;

			if (text != null)
			{
				result = cleanFully ? CleanTextFully(text) : text;
			}

			return result;
		}

		private static string CleanTextFully(string text)
		{
			// Allowed characters are letters, digits, underscore, plus, minus and space, and each
			// run of anything else becomes one underscore. For example, "Café (2)" becomes "Cafe
			// _2_".
			return Regex.Replace(ReplaceDiacritics(text), @"[^A-Za-z0-9_+\- ]+", "_");
		}

		private static string ReplaceDiacritics(string stIn)
		{
			// Decomposing to FormD splits accented letters into a base letter plus combining
			// marks; the marks are dropped and the rest is recomposed.
			string stFormD = stIn.Normalize(NormalizationForm.FormD);
			var sb = new StringBuilder();

			for (int ich = 0; ich < stFormD.Length; ich++)
			{
				UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(stFormD[ich]);
				if (uc != UnicodeCategory.NonSpacingMark)
				{
					sb.Append(stFormD[ich]);
				}
			}

			return (sb.ToString().Normalize(NormalizationForm.FormC));
		}

		public bool NumbersAreFormatted { get; set; }

		// Formatting for all following writes
		public NumberFormatInfo NumberFormatInfo { get; set; }
	}
}
