using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// Provides extension methods for the <see cref="System.Data.DataTable"/> class, used for exporting the <see cref="System.Data.DataTable"/> to Excel.
	/// </summary>
	public static class DataTableExtension
	{
		/// <summary>
		/// Asks for a file path with <see cref="SaveFileDialog"/> and exports the dataTable to that Excel file.
		/// </summary>
		/// <param name="dataTable">The dataTable with data to export.</param>
		/// <param name="worksheetName">Name of the worksheet.</param>
		public static void ExportToExcel(this System.Data.DataTable dataTable, string worksheetName)
		{
			// A null prologue writes no lines before the header row.
			ExportToExcel(dataTable, worksheetName, null);
		}

		/// <summary>
		/// Asks for a file path with <see cref="SaveFileDialog"/> and exports the dataTable to that Excel file.
		/// </summary>
		/// <param name="dataTable">The dataTable with data to export.</param>
		/// <param name="worksheetName">Name of the worksheet.</param>
		/// <param name="prologue">List of strings which are exported before datatable content.</param>
		public static void ExportToExcel(this System.Data.DataTable dataTable, string worksheetName, IList<string> prologue)
		{
			ExportToExcel(dataTable, worksheetName, prologue, default(bool?));
		}

		/// <summary>
		/// Asks for a file path with <see cref="SaveFileDialog"/> and exports the dataTable to that Excel file.
		/// </summary>
		/// <param name="dataTable">The dataTable with data to export.</param>
		/// <param name="worksheetName">Name of the worksheet.</param>
		/// <param name="prologue">List of strings which are exported before dataTable content.</param>
		/// <param name="openAfterSave">Whether or not to ask to open the file after save.</param>
		public static void ExportToExcel(this System.Data.DataTable dataTable, string worksheetName, IList<string> prologue, bool? openAfterSave)
		{
			string filePath = AskExcelFilePath();
			// The open question is only reached when a path was chosen and the export returned
			// true; after a cancelled retry, nothing else happens.
			if (!string.IsNullOrEmpty(filePath) && ExportToExcel(dataTable, worksheetName, prologue, filePath))
			{
				// Only a null value asks the user; true or false decides without a prompt.
				if (!openAfterSave.HasValue)
				{
					openAfterSave = DialogResult.Yes == MessageBox.Show(
						DataTableExtensionResources.OpenFileQuestion,
						DataTableExtensionResources.OpenFileTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);
				}

				if (openAfterSave.Value)
				{
					StartFile(filePath);
				}
			}
		}

		/// <summary>
		/// Asks for an excel file path and returns the file path
		/// </summary>
		/// <returns>The excel file path.</returns>
		private static string AskExcelFilePath()
		{
			// An empty result means the dialog was cancelled.
			var filePath = string.Empty;

			using (var dialog = new SaveFileDialog
								{
									Filter = DataTableExtensionResources.ExportChartFilter,
									Title = DataTableExtensionResources.ExportChartTitle,
									RestoreDirectory = true
								})
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					filePath = dialog.FileName;
				}
			}
			return filePath;
		}

		/// <summary>
		/// Exports the dataTable to excel.
		/// </summary>
		/// <param name="dataTable">The dataTable with data to export.</param>
		/// <param name="worksheetName">Name of the worksheet.</param>
		/// <param name="prologue">List of strings which are exported before dataTable content.</param>
		/// <param name="filePath">The file path to export to.</param>
		/// <returns><code>true</code> if the export was successful, otherwise false.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Needs to be cought all in order not to break in any case.")]
		private static bool ExportToExcel(System.Data.DataTable dataTable, string worksheetName, IList<string> prologue, string filePath)
		{
			// The loop repeats the whole export while the user chooses Retry after a failure;
			// Cancel leaves the loop and returns false.
			var result = DialogResult.Retry;
			while (result == DialogResult.Retry)
			{
				try
				{
					// Each attempt opens the file anew, so a retry rewrites it from the start.
					using (var writer = new ExcelWriter(filePath))
					{
						writer.WriteStartDocument();
						writer.WriteStartWorksheet(worksheetName);
						// Each prologue string becomes its own single-cell row above the header.
						if (prologue != null)
						{
							foreach (string item in prologue)
							{
								writer.WriteStartRow();
								writer.WriteExcelUnstyledCell(item);
								writer.WriteEndRow();
							}
						}

						// The header row uses column captions, not column names.
						writer.WriteStartRow();
						foreach (System.Data.DataColumn column in dataTable.Columns)
						{
							writer.WriteExcelUnstyledCell(column.Caption);
						}

						writer.WriteEndRow();

						foreach (System.Data.DataRow row in dataTable.Rows)
						{
							writer.WriteStartRow();

							foreach (var item in row.ItemArray)
							{
								// Only boxed doubles are forced to the number style; every other
								// value, including other numeric types and DBNull, goes through
								// automatic styling.
								if (item is double)
								{
									writer.WriteExcelStyledCell(item, ExcelWriter.CellStyle.Number);
								}
								else
								{
									writer.WriteExcelAutoStyledCell(item);
								}

							}

							writer.WriteEndRow();
						}

						// The worksheet and document are closed in reverse order of opening,
						// before disposal.
						writer.WriteEndWorksheet();
						writer.WriteEndDocument();

						return true;
					}
				}
				catch (Exception e)
				{
					result = MessageBox.Show(e.Message, DataTableExtensionResources.ExcelExport, MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk);
				}
			}

			return false;
		}

		private static void StartFile(string filePath)
		{
			try
			{
				// This opens the exported file with the shell's associated program; exceptions
				// other than the three caught below propagate.
				System.Diagnostics.Process.Start(filePath);
			}
			catch (Win32Exception e)
			{
				ErrorMessageBox(e.Message);
			}
			catch (ObjectDisposedException e)
			{
				ErrorMessageBox(e.Message);
			}
			catch (FileNotFoundException e)
			{
				ErrorMessageBox(e.Message);
			}
		}

		private static void ErrorMessageBox(string message)
		{
			MessageBox.Show(message, DataTableExtensionResources.ErrorProcessStart, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
