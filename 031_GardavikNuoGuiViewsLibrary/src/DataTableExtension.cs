/*
 * Exports a DataTable to an Excel file the user picks, then optionally opens it. The two shorter
 * overloads forward with no prologue and a null openAfterSave, which means the user is asked
 * whether to open the file. The private writer method emits the prologue lines as one-cell rows,
 * then a caption row, then one row per data row. On any failure it lets the user retry the whole
 * export or cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Common.Internal;

namespace Gardavik.NuoGui.Views.Library
{
	public static class DataTableExtension
	{
		private const int Precision = 3;
		private static readonly ILog Logger = LogManager.GetLogger(typeof(UltraChartExtension));

		public static void ExportToExcel(this DataTable dataTable, string worksheetName)
		{
			dataTable.ExportToExcel(worksheetName, null);
		}

		public static void ExportToExcel(this DataTable dataTable, string worksheetName, IList<string> prologue)
		{
			ExportToExcel(dataTable, worksheetName, prologue, null);
		}


		public static void ExportToExcel(DataTable dataTable, string worksheetName, IList<string> prologue, bool? openAfterSave)
		{
			string filePath = AskExcelFilePath();
			if (!string.IsNullOrEmpty(filePath))
			{
				// Nothing is opened or asked when the export was cancelled after an error.
				if (ExportToExcel(prologue, dataTable, worksheetName, filePath))
				{
					if (!openAfterSave.HasValue)
					{
						openAfterSave = DialogResult.Yes == MessageBox.Show(
							DataTableExtensionResources.OpenFileQuestion,
							DataTableExtensionResources.OpenFileTitle, MessageBoxButtons.YesNo,
							MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0);
					}
					if (openAfterSave.Value)
					{
						StartFile(filePath);
					}
				}
			}
		}

		/// <summary>
		/// Returns an empty string when the dialog is not confirmed, which the caller treats as a
		/// cancel.
		/// </summary>
		private static string AskExcelFilePath()
		{
			SaveFileDialog dlg = new SaveFileDialog
			{
				Filter = DataTableExtensionResources.ExportChartFilter,
				Title = DataTableExtensionResources.ExportChartTitle,
				RestoreDirectory = true
			};

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return string.Empty;
			}

			return dlg.FileName;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Needs to be cought all in order not to break in any case.")]
		private static bool ExportToExcel(IList<string> prologue, DataTable dataTable, string worksheetName, string filePath)
		{
			DialogResult dialogResult = DialogResult.Retry;
			// Each retry rewrites the file from the start; the loop ends only on success or when
			// the user picks Cancel, which returns false.
			while (dialogResult == DialogResult.Retry)
			{
				try
				{
					using (ExcelWriter writer = new ExcelWriter(filePath))
					{
						writer.WriteStartDocument();
						writer.WriteStartWorksheet(worksheetName);
						if (prologue != null)
						{
							foreach (string prologueLine in prologue)
							{
								writer.WriteStartRow();
								writer.WriteExcelUnstyledCell(prologueLine);
								writer.WriteEndRow();
							}
						}
						writer.WriteStartRow();
						foreach (DataColumn title in dataTable.Columns)
						{
							writer.WriteExcelUnstyledCell(title.Caption);
						}
						writer.WriteEndRow();

						foreach (DataRow row in dataTable.Rows)
						{
							writer.WriteStartRow();
							foreach (object value in row.ItemArray)
							{
								// Doubles are cut to Precision decimals and written with the
								// number style; every other value is left to the writer's
								// automatic styling.
								if (value is double)
								{
									double number = (double)value;
									number = Truncate(number, Precision);
									writer.WriteExcelStyledCell(number, ExcelWriter.CellStyle.Number);
								}
								else
								{
									writer.WriteExcelAutoStyledCell(value);
								}
							}
							writer.WriteEndRow();
						}
						writer.WriteEndWorksheet();
						writer.WriteEndDocument();
					}
					return true;
				}
				catch (Exception ex)
				{
					dialogResult = MessageBox.Show(ex.Message, DataTableExtensionResources.ExcelExport, MessageBoxButtons.RetryCancel,
						MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
				}
			}
			return false;
		}

		/// <summary>
		/// Cuts toward zero instead of rounding: 1.23456 with precision 3 gives Truncate(1234.56) /
		/// 1000 = 1.234, and -1.23456 gives -1.234.
		/// </summary>
		private static double Truncate(double value, int precision)
		{
			double power = Math.Pow(10, precision);
			return Math.Truncate(power * value) / power;
		}

		private static void StartFile(string filePath)
		{
			try
			{
				// Failures to launch go to the user through the logger instead of propagating.
				System.Diagnostics.Process.Start(filePath);
			}
			catch (Exception ex)
			{
				Logger.NotifyUserFormat(ErrorKey.CannotStartFile, ex, filePath);
			}
		}
	}
}
