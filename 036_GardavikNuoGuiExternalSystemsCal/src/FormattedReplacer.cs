/*
 * Loads a whole text file into memory, replaces "{name}" placeholders with formatted values, and
 * writes the result back with Save. Values are rendered as tab-separated text, with ints and
 * doubles padded to fixed width. The input file is read only once, in the constructor, so later
 * changes to the file on disk are not seen.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	public class FormattedReplacer
	{
		public string InputPath { get; private set; }

		public FormattedReplacer(string path)
		{
			NumbersAreFormatted = true;
			// A new NumberFormatInfo is culture-independent, so decimals use "." whatever the
			// machine's culture.
			NumberFormatInfo = new NumberFormatInfo();

			InputPath = path;
			using (var sr = new StreamReader(InputPath))
			{
				string fileContent = sr.ReadToEnd();
				Buffer = new StringBuilder(fileContent);
			}
		}

		/// <summary>
		/// Writing to InputPath through Save() overwrites the template file that was read.
		/// </summary>
		public void Save(string path)
		{
			using (var sw = new StreamWriter(path))
			{
				if (Buffer != null)
				{
					sw.Write(Buffer.ToString());
				}
			}
		}

		public void Save()
		{
			Save(InputPath);
		}

		public virtual StringBuilder WriteData(params object[] arg)
		{
			return WriteData(false, arg);
		}

		/// <summary>
		/// With alwaysWhiteSpace set, a tab also comes before the first value. For example, (true,
		/// 1, 2.5) gives "\t        1\t  2.50000".
		/// </summary>
		public virtual StringBuilder WriteData(bool alwaysWhiteSpace, params object[] arg)
		{
			var sb = new StringBuilder();
			bool isFirst = !alwaysWhiteSpace;
			foreach (object o in arg)
			{
				AppendWhiteSpace(sb, ref isFirst);
				AppendObject(sb, o);
			}
			return sb;
		}

		private void AppendObject(StringBuilder sb, object o)
		{
			Type objectType = o.GetType();
			// Array elements are flattened recursively into the same tab-separated sequence.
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
						// A double gets five decimals, right-aligned in 9 characters, so 3.5
						// becomes "  3.50000". An int is padded to 9 characters, so 42 becomes "
						// 42".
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
		/// Each run of whitespace becomes one underscore, so "a  b\tc" becomes "a_b_c".
		/// </summary>
		public static string CleanText(string text)
		{
			return Regex.Replace(text, @"\s+", "_");
		}

		public bool NumbersAreFormatted { get; set; }

		// Formatting for all following writes
		public NumberFormatInfo NumberFormatInfo { get; set; }

		protected StringBuilder Buffer { get; private set; }
		
		public static string GetMacro(string macroName)
		{
			return $"{{{macroName}}}";
		}

		public void ReplaceMacro(string macroName, object macroValue)
		{
			if (Buffer != null)
			{
				string matchWord = GetMacro(macroName);
				StringBuilder dataText = WriteData(macroValue);

				// Every occurrence of the placeholder is replaced, not just the first one.
				Buffer.Replace(matchWord, dataText.ToString());
			}
		}

		/// <summary>
		/// Several values replace the macro as one data line, separated as WriteData separates them.
		/// </summary>
		public void ReplaceMacro(string macroName, params object[] macroValues)
		{
			if (Buffer != null)
			{
				Buffer.Replace(GetMacro(macroName), WriteData(macroValues).ToString());
			}
		}
	}
}
