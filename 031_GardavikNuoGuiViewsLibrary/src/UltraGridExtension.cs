/*
 * Adds grid helpers for Excel export, height fitting, filter text localization and layout
 * persistence. Export runs the grid exporter with static event handlers. These handlers write each
 * cell's value themselves, style the headers, remove band indentation and size the columns by
 * their text once all cells are written. The interactive path asks for a file with a save dialog,
 * cleans the worksheet name, saves a new workbook and may then open it; the workbook path instead
 * adds a uniquely named sheet to a workbook the caller supplies. Height fitting rebuilds the grid
 * height from zero by recursing through rows and their expanded child bands, and layout bytes
 * saved by one method can be loaded back by its counterpart.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using log4net;

using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.Presenters.Library.Annotations;

namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// All members are static and the exporter event handlers are shared by every export, so each
    /// handler takes what it needs from its event arguments rather than from fields.
    /// </summary>
    public static class UltraGridExtension
    {
        /// <summary>
        /// Used only when opening the saved file fails.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(UltraGridExtension));

        /// <summary>
        /// Font height written to every exported data and header cell, in place of whatever the
        /// exporter would otherwise have produced.
        /// </summary>
        private const int FontHeight = 200;

        #region Export to Excel

        /// <summary>
        /// Saves the UltraGrid to an Excel file. The user has to fill the destination.
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <returns>The path of the saved file.</returns>
        public static string SaveToExcelFile(this UltraGrid ultraGrid)
        {
            // Passing null for openAfterSave makes the full overload ask the user whether to open
            // the file after saving.
            return SaveToExcelFile(ultraGrid, UltraGridExtensionResources.DefaultWorkSheet1Name, (bool?)null);
        }

        /// <summary>
        /// Saves the UltraGrid to an Excel file. The user has to fill the destination.
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="worksheetName">Name of the worksheet.</param>
        /// <returns>The path of the saved file.</returns>
        public static string SaveToExcelFile(this UltraGrid ultraGrid, string worksheetName)
        {
            return SaveToExcelFile(ultraGrid, worksheetName, (bool?)null);
        }

        /// <summary>
        /// Saves the UltraGrid to an Excel file. The user has to fill the destination.
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="openAfterSave">if set to <c>true</c> [open after save].</param>
        /// <returns>The path of the saved file.</returns>
        public static string SaveToExcelFile(this UltraGrid ultraGrid, bool? openAfterSave)
        {
            // An explicit true or false skips the open question, while null still asks.
            return SaveToExcelFile(ultraGrid, UltraGridExtensionResources.DefaultWorkSheet1Name, openAfterSave);
        }

        /// <summary>
        /// Saves the UltraGrid to an Excel file. The user has to fill the destination.
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="worksheetName">Name of the worksheet.</param>
        /// <param name="openAfterSave">if set to <c>true</c> [open after save].</param>
        /// <returns>The path of the saved file.</returns>
        public static string SaveToExcelFile(this UltraGrid ultraGrid, string worksheetName, bool? openAfterSave)
        {
            if (ultraGrid == null)
            {
                throw new ArgumentNullException("ultraGrid");
            }

            // An empty string means the dialog was not confirmed; then nothing is written and the
            // empty path is returned to the caller.
            var excelFilePath = AskExcelFilePath();
            if (!string.IsNullOrEmpty(excelFilePath))
            {
                // The name is cleaned here because the private save hands it straight to the
                // workbook without further checks.
                worksheetName = CorrectWorkSheetName(worksheetName);

                SaveToExcelFile(ultraGrid, worksheetName, excelFilePath);

                if (openAfterSave == null)
                {
                    // The user is asked only when the caller left the choice open, and the answer
                    // is stored so that a single branch handles both cases.
                    openAfterSave = DialogResult.Yes == MessageBox.Show(UltraGridExtensionResources.DialogOpenSavedFileQuestion, UltraGridExtensionResources.ExportXlsFile, MessageBoxButtons.YesNo);
                }

                if (openAfterSave.Value)
                {
                    StartFile(excelFilePath);
                }
            }

            return excelFilePath;
        }

        /// <summary>
        /// Exports the UltraGrid data to an Excel Workbook. A new worksheet with the correct name is created.
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="workbook">The workbook.</param>
        /// <param name="worksheetName">Name of the worksheet.</param>
        public static void AddToExcel(this UltraGrid ultraGrid, Workbook workbook, string worksheetName)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException("workbook");
            }

            // Adding a name that already exists in the workbook would clash, so a free name is
            // found first.
            var uniqueWorkSheetName = GetUniqueWorksheetName(workbook, worksheetName);
            var worksheet = workbook.Worksheets.Add(uniqueWorkSheetName);
            ExportToExcel(ultraGrid, worksheet);
        }

        /// <summary>
        /// Tries the cleaned name as it is and falls back to numbered suffixes, starting at 2, only
        /// when that name is taken, so the first sheet with a given name stays unnumbered.
        /// </summary>
        private static string GetUniqueWorksheetName(Workbook workbook, string workSheetName)
        {
            var workSheetNameCorrect = CorrectWorkSheetName(workSheetName);
            if (!workbook.Worksheets.Exists(workSheetNameCorrect))
            {
                return workSheetNameCorrect;
            }

            return GetUniqueWorksheetName(workbook, workSheetName, 2);
        }

        /// <summary>
        /// Recurses with an increasing index until a free name is found: for a taken name Data it
        /// tries Data (2), then Data (3), and so on. The suffix is added before cleaning, and
        /// trimming to 31 characters cuts from the front, so the number survives even for long
        /// names.
        /// </summary>
        private static string GetUniqueWorksheetName(Workbook workbook, string workSheetName, int index)
        {
            var workSheetNameCorrect = CorrectWorkSheetName(string.Format("{0} ({1})", workSheetName, index));
            if (!workbook.Worksheets.Exists(workSheetNameCorrect))
            {
                return workSheetNameCorrect;
            }

            return GetUniqueWorksheetName(workbook, workSheetName, index = index + 1);
        }

        /// <summary>
        /// Returns the chosen path, or an empty string when the user does not confirm with OK.
        /// </summary>
        private static string AskExcelFilePath()
        {
            var dlgSave = new SaveFileDialog
            { 
                Filter = UltraGridExtensionResources.XlsExportFiles, 
                Title = UltraGridExtensionResources.ExportXlsFile, 
                RestoreDirectory = true
            };
            return dlgSave.ShowDialog() == DialogResult.OK ? dlgSave.FileName : string.Empty;
        }

        /// <summary>
        /// Makes a name usable as a worksheet name: blank input becomes the default name,
        /// characters invalid in file names are dropped, and anything longer than the 31 characters
        /// Excel allows is cut from the front.
        /// </summary>
        private static string CorrectWorkSheetName(string worksheetName)
        {
            if (string.IsNullOrWhiteSpace(worksheetName))
            {
                worksheetName = UltraGridExtensionResources.DefaultWorkSheet1Name;
            }
            else
            {
                // Splitting on every invalid character and joining the pieces removes those
                // characters; for example, Q1/Q2 becomes Q1Q2.
                worksheetName = string.Join(string.Empty, worksheetName.Split(Path.GetInvalidFileNameChars(), StringSplitOptions.RemoveEmptyEntries));
            }

            var size = worksheetName.Length;
            if (size > 31)
            {
                // Keeps the last 31 characters, so a 40-character name loses its first 9.
                worksheetName = worksheetName.Substring(size - 31);
            }

            return worksheetName;
        }

        /// <summary>
        /// Builds a fresh workbook holding only this grid's worksheet and then saves it to the
        /// chosen path.
        /// </summary>
        private static void SaveToExcelFile(UltraGrid ultraGrid, string worksheetName, string excelFilePath)
        {
            var workbook = new Workbook();
            var worksheet = workbook.Worksheets.Add(worksheetName);
            ExportToExcel(ultraGrid, worksheet);
            // Save failures are shown to the user and not rethrown, so the caller carries on as if
            // the save had returned normally.
            try
            {
                // Save the workbook.
                workbook.Save(excelFilePath);
            }
            catch (IOException)
            {
                // Most common is the file is opened in Excel, unable to write access
                MessageBox.Show(string.Format(UltraGridExtensionResources.FileBlokkedFormat, excelFilePath), UltraGridExtensionResources.XlsFileNotSaved, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exception)
            {
                // Any failure other than an IOException shows only the exception message.
                MessageBox.Show(exception.Message, UltraGridExtensionResources.ExportToExcelError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Shared by the file export and AddToExcel. The handlers attached here write the data and
        /// header cells in place of the exporter's default output.
        /// </summary>
        private static void ExportToExcel(UltraGrid ultraGrid, Worksheet worksheet)
        {
            // Export the UltraGrid to a worksheet.
            using (var excelExporter = new UltraGridExcelExporter())
            {
                // The handlers are attached just for this Export call and removed afterwards, so
                // they apply only to this run.
                excelExporter.ExportStarted += ExcelExporterOnExportStarted;
                excelExporter.CellExporting += ExcelExporterOnCellExporting;
                excelExporter.HeaderCellExporting += ExcelExporterOnHeaderCellExporting;
                excelExporter.ExportEnding += ExcelExporterOnExportEnding;
                excelExporter.Export(ultraGrid, worksheet);
                excelExporter.ExportStarted -= ExcelExporterOnExportStarted;
                excelExporter.CellExporting -= ExcelExporterOnCellExporting;
                excelExporter.HeaderCellExporting -= ExcelExporterOnHeaderCellExporting;
                excelExporter.ExportEnding -= ExcelExporterOnExportEnding;
            }
        }

        /// <summary>
        /// Sets the indentation of every band in the export layout to zero, so child band rows are
        /// not offset to the right by the band indentation.
        /// </summary>
        private static void ExcelExporterOnExportStarted(object sender, ExportStartedEventArgs exportStartedEventArgs)
        {
            foreach (var band in exportStartedEventArgs.Layout.Bands)
            {
                band.Indentation = 0;
            }
        }

        /// <summary>
        /// Writes each data cell directly. Nulls, strings, dates and values that pass the IsNumeric
        /// check go in unchanged. Values that pass IsNumericEx and expose IDomainValueType of
        /// double are written as that number, and anything else is written as its ToString text.
        /// </summary>
        private static void ExcelExporterOnCellExporting(object sender, CellExportingEventArgs cellExportingEventArgs)
        {
            var worksheetCell = cellExportingEventArgs.CurrentWorksheet.Rows[cellExportingEventArgs.CurrentRowIndex].Cells[cellExportingEventArgs.CurrentColumnIndex];

            var gridValue = cellExportingEventArgs.GridValue;
            if (gridValue == null || gridValue is string || gridValue is DateTime || gridValue.GetType().IsNumeric())
            {
                worksheetCell.Value = gridValue;
            }
            else
            {
                // The as cast yields null for types that do not implement IDomainValueType of
                // double, which sends those values to the text branch.
                var domainValueType = gridValue.GetType().IsNumericEx() ? gridValue as IDomainValueType<double> : null;
                if (domainValueType != null)
                {
                    worksheetCell.Value = domainValueType.Value;
                }
                else
                {
                    worksheetCell.Value = gridValue.ToString();
                }
            }

            worksheetCell.CellFormat.Font.Height = FontHeight;
            // Cancelling tells the exporter not to write the cell itself, so the value and font
            // set above are what end up in the sheet.
            cellExportingEventArgs.Cancel = true;
        }

        /// <summary>
        /// Header cells get the caption text, the shared font height, bold type and a light gray
        /// fill, and cancelling again keeps the exporter from writing over them.
        /// </summary>
        private static void ExcelExporterOnHeaderCellExporting(object sender, HeaderCellExportingEventArgs headerCellExportingEventArgs)
        {
            var worksheetCell = headerCellExportingEventArgs.CurrentWorksheet.Rows[headerCellExportingEventArgs.CurrentRowIndex].Cells[headerCellExportingEventArgs.CurrentColumnIndex];

            worksheetCell.Value = headerCellExportingEventArgs.GridHeader.Caption;
            worksheetCell.CellFormat.Font.Height = FontHeight;
            worksheetCell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            worksheetCell.CellFormat.Fill = CellFill.CreateSolidFill(Color.LightGray);

            headerCellExportingEventArgs.Cancel = true;
        }

        /// <summary>
        /// Runs after the cells have been written, so the column widths reflect the final text.
        /// </summary>
        private static void ExcelExporterOnExportEnding(object sender, ExportEndingEventArgs exportEndingEventArgs)
        {
            AutoSizeColumns(exportEndingEventArgs.CurrentWorksheet);
        }

        /// <summary>
        /// Sets the width of each column in the worksheet's column collection to the visible length
        /// of its longest text line plus two characters. A column whose cells all give a length of
        /// zero ends up two characters wide.
        /// </summary>
        private static void AutoSizeColumns(Worksheet worksheet)
        {
            foreach (var worksheetColumn in worksheet.Columns)
            {
                var columnIndex = worksheetColumn.Index;
                // calculate the max size of twice of the cell for this column, use the longest string
                int characterLength = 0;
                foreach (var worksheetRow in worksheet.Rows)
                {
                    // this is the cell itself
                    var worksheetCell = worksheetRow.Cells[columnIndex];

                    string cellText = string.Empty;
                    int nonSpaceLength = 0;
                    try
                    {
                        // get the longest line in the cell
                        cellText = worksheetCell.GetText().Split('\n').Aggregate(string.Empty, (current, next) => current.Length > next.Length ? current : next);

                        // determine the visible length, multiple spaces are condensed into one for the length calculation
                        nonSpaceLength = cellText.Replace(" ", string.Empty).Length;
                        // Spaces count as half their number, rounded up. For ab  cd (six
                        // characters, four of them non-space), the two spaces add (2 + 1) / 2 = 1,
                        // giving 5. With no spaces the + 1 is lost to integer division, so abcd
                        // stays at 4.
                        nonSpaceLength += (cellText.Length - nonSpaceLength + 1) / 2;
                    }
                    catch (OverflowException)
                    {
                    }

                    // A row whose text caused an OverflowException stays at zero and does not
                    // widen the column.
                    if (nonSpaceLength > characterLength)
                    {
                        characterLength = nonSpaceLength;
                    }
                }

                // The two extra characters leave a margin around the longest text.
                worksheetColumn.SetWidth(characterLength + 2, WorksheetColumnWidthUnit.Character);
            }
        }

        /// <summary>
        /// Opens the file through the shell; any failure goes to the logger together with the file
        /// path instead of being thrown.
        /// </summary>
        private static void StartFile(string filePath)
        {
            try
            {
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception exception)
            {
                Logger.NotifyUserFormat(ErrorKey.ProgramExecution, exception, filePath);
            }
        }
        #endregion

        #region Automatically size grid
        /// <summary>
        /// Sets the grid height to fit its content. The height starts at zero and then gains the
        /// root band header, the tallest column header and the height of every root row, including
        /// expanded child rows.
        /// </summary>
        public static void AutoSizeGrid(this UltraGrid ultraGrid)
        {
            ultraGrid.Height = 0;

            if (!ultraGrid.DisplayLayout.GroupByBox.Hidden)
            {
                // A visible group-by box is switched to the compact style.
                ultraGrid.DisplayLayout.GroupByBox.Style = GroupByBoxStyle.Compact;
            }

            var rootBand = ultraGrid.DisplayLayout.Bands[0];
            if (rootBand.HeaderVisible)
            {
                ultraGrid.Height += ultraGrid.DisplayLayout.Bands[0].Header.Height;
            }

            if (rootBand.ColHeadersVisible)
            {
                int largestHeaderHeight = GetLargestColumnHeight(rootBand);
                ultraGrid.Height += largestHeaderHeight;
            }

            // Each root row adds its own height plus, recursively, the height of its expanded
            // descendants.
            foreach (var row in ultraGrid.Rows)
            {
                ultraGrid.Height += GetRowHeight(row, ultraGrid.DisplayLayout.Bands.Layout.InterBandSpacing);
            }
        }

        /// <summary>
        /// Appending a 0 keeps Max from throwing on a band without columns, which then yields 0.
        /// </summary>
        private static int GetLargestColumnHeight(UltraGridBand band)
        {
            return band.Columns
                                .Cast<UltraGridColumn>()
                                .Select(column => column.Header.SizeResolved.Height)
                                .Concat(new[] { 0 })
                                .Max();
        }

        /// <summary>
        /// Works with GetBandHeight in a mutual recursion. A visible row adds its own height, and
        /// an expanded row that has child rows also adds the height of each child band.
        /// </summary>
        private static int GetRowHeight(UltraGridRow row, int interBandSpacing)
        {
            int height = 0;

            // Because of the way setting Hidden and ExpansionIndicator work, hidden root level rows need to be handled separately.
            if (!row.Hidden && row.VisibleIndex != -1)
            {
                height += row.Height;
            }

            if (row.ChildBands != null && row.ChildBands.HasChildRows && row.IsExpanded)
            {
                foreach (UltraGridChildBand childBand in row.ChildBands)
                {
                    height += GetBandHeight(childBand, interBandSpacing);

                    // Follow GroupByRows no column headers
                    if (!row.IsGroupByRow)
                    {
                        int largestHeaderHeight = GetLargestColumnHeight(row.Band);
                        height += largestHeaderHeight;
                    }
                }
            }

            return height;
        }

        /// <summary>
        /// A child band that has rows adds the inter-band spacing and its visible band and column
        /// headers once, then the recursive height of each of its rows. A band without rows adds
        /// only that sum, which is 0.
        /// </summary>
        private static int GetBandHeight(UltraGridChildBand band, int interBandSpacing)
        {
            int height = 0;

            if (band.Rows.All.Length > 0)
            {
                height += interBandSpacing;

                if (band.Band.HeaderVisible)
                {
                    height += band.Band.Header.Height;
                }

                if (band.Band.ColHeadersVisible)
                {
                    int largestHeaderHeight = GetLargestColumnHeight(band.Band);
                    height += largestHeaderHeight;
                }
            }

            // Hidden rows still pass through GetRowHeight, which adds nothing for the row itself
            // but still follows its expanded children.
            height += band.Rows.All.Cast<UltraGridRow>().Sum(row => GetRowHeight(row, interBandSpacing));
            return height;
        }
        #endregion

        /// <summary>
        /// Localizes the ultra grid's filter text.
        /// https://www.infragistics.com/community/forums/f/ultimate-ui-for-winforms/36395/localizing-filter-rows-boolean-optiones---ultrawingrid-ultracombo
        /// </summary>
        public static void LocalizeFilterText()
        {
            // The customizer is a static member of the grid library, so these strings are not tied
            // to one grid instance. Each call replaces the built-in text for the named resource
            // key with the localized resource string.
            var rescustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            rescustomizer.SetCustomizedString("FilterDialogTitle", UltraGridExtensionResources.FilterDialogTitle);
            rescustomizer.SetCustomizedString("FilterDialogAllComboItem", UltraGridExtensionResources.FilterDialogAllComboItem);
            rescustomizer.SetCustomizedString("FilterDialogAnyComboItem", UltraGridExtensionResources.FilterDialogAnyComboItem);
            rescustomizer.SetCustomizedString("FilterDialogApplyLabelText", UltraGridExtensionResources.FilterDialogApplyLabelText);
            rescustomizer.SetCustomizedString("FilterDialogCancelButtonText", UltraGridExtensionResources.FilterDialogCancelButtonText);
            rescustomizer.SetCustomizedString("FilterDialogConditionAddButtonText", UltraGridExtensionResources.FilterDialogConditionAddButtonText);
            rescustomizer.SetCustomizedString("FilterDialogConditionDeleteButtonText", UltraGridExtensionResources.FilterDialogConditionDeleteButtonText);
            rescustomizer.SetCustomizedString("FilterDialogDeleteButton_AccessibleDescription", UltraGridExtensionResources.FilterDialogDeleteButton_AccessibleDescription);
            rescustomizer.SetCustomizedString("FilterDialogOkButtonNoFiltersText", UltraGridExtensionResources.FilterDialogOkButtonNoFiltersText);
            rescustomizer.SetCustomizedString("FilterDialogOkButtonText", UltraGridExtensionResources.FilterDialogOkButtonText);
            rescustomizer.SetCustomizedString("RowFilterDropDownAllItem", UltraGridExtensionResources.RowFilterDropDownAllItem);
            rescustomizer.SetCustomizedString("RowFilterDropDownCustomItem", UltraGridExtensionResources.RowFilterDropDownCustomItem);
            rescustomizer.SetCustomizedString("RowFilterDropDownBlanksItem", UltraGridExtensionResources.RowFilterDropDownBlanksItem);
            rescustomizer.SetCustomizedString("RowFilterDropDownNonBlanksItem", UltraGridExtensionResources.RowFilterDropDownNonBlanksItem);
            rescustomizer.SetCustomizedString("RowFilterDropDownEquals", UltraGridExtensionResources.RowFilterDropDownEquals);
            rescustomizer.SetCustomizedString("RowFilterDropDownNotEquals", UltraGridExtensionResources.RowFilterDropDownNotEquals);
            rescustomizer.SetCustomizedString("RowFilterDropDownGreaterThan", UltraGridExtensionResources.RowFilterDropDownGreaterThan);
            rescustomizer.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", UltraGridExtensionResources.RowFilterDropDownGreaterThanOrEqualTo);
            rescustomizer.SetCustomizedString("RowFilterDropDownLessThan", UltraGridExtensionResources.RowFilterDropDownLessThan);
            rescustomizer.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", UltraGridExtensionResources.RowFilterDropDownLessThanOrEqualTo);
            rescustomizer.SetCustomizedString("RowFilterDropDownMatch", UltraGridExtensionResources.RowFilterDropDownMatch);
            rescustomizer.SetCustomizedString("RowFilterDropDownLike", UltraGridExtensionResources.RowFilterDropDownLike);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_Contains", UltraGridExtensionResources.RowFilterDropDown_Operator_Contains);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", UltraGridExtensionResources.RowFilterDropDown_Operator_DoesNotContain);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", UltraGridExtensionResources.RowFilterDropDown_Operator_DoesNotEndWith);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", UltraGridExtensionResources.RowFilterDropDown_Operator_DoesNotStartWith);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", UltraGridExtensionResources.RowFilterDropDown_Operator_EndsWith);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", UltraGridExtensionResources.RowFilterDropDown_Operator_NotEquals);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_Like", UltraGridExtensionResources.RowFilterDropDown_Operator_Like);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_NotLike", UltraGridExtensionResources.RowFilterDropDown_Operator_NotLike);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", UltraGridExtensionResources.RowFilterDropDown_Operator_StartsWith);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_Match", UltraGridExtensionResources.RowFilterDropDown_Operator_Match);
            rescustomizer.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", UltraGridExtensionResources.RowFilterDropDown_Operator_DoesNotMatch);
            rescustomizer.SetCustomizedString("RowFilterPatternCaption", UltraGridExtensionResources.RowFilterPatternCaption);
            rescustomizer.SetCustomizedString("RowFilterDialogDBNullItem", UltraGridExtensionResources.RowFilterDialogDBNullItem);
            rescustomizer.SetCustomizedString("RowFilterDialogTitlePrefix", UltraGridExtensionResources.RowFilterDialogTitlePrefix);
        }

        /// <summary>
        /// Gets the display layout of the <see cref="UltraGrid" />
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="propertyCategories">Which categories the display layout must contain.</param>
        /// <returns>The display layout of the grid and associated controls.</returns>
        public static byte[] GetDisplayLayout([NotNull]this UltraGrid ultraGrid, PropertyCategories propertyCategories)
        {
            // Serializes only the chosen property categories into memory; the resulting bytes can
            // be passed back to SetDisplayLayout.
            if (ultraGrid == null)
            {
                throw new ArgumentNullException("ultraGrid");
            }

            using (var memoryStream = new MemoryStream())
            {
                ultraGrid.DisplayLayout.Save(memoryStream, propertyCategories);
                // ToArray returns the written bytes as a new array, so the result stays valid
                // after the stream is disposed.
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Sets the display layout of the <see cref="UltraGrid" />
        /// </summary>
        /// <param name="ultraGrid">The ultraGrid.</param>
        /// <param name="displayLayoutBinary">The display layout</param>
        /// <param name="propertyCategories">Which categories the display layout must contain.</param>
        /// <returns><c>true</c> if the display layout could be loaded; otherwise, <c>false</c>.</returns>
        public static bool SetDisplayLayout([NotNull]this UltraGrid ultraGrid, byte[] displayLayoutBinary, PropertyCategories propertyCategories)
        {
            if (ultraGrid == null)
            {
                throw new ArgumentNullException("ultraGrid");
            }

            // Missing or empty data is treated as having no saved layout and is reported as false
            // without touching the grid.
            if (displayLayoutBinary == null || displayLayoutBinary.Length == 0)
            {
                return false;
            }

            using (var memoryStream = new MemoryStream(displayLayoutBinary))
            {
                try
                {
                    ultraGrid.DisplayLayout.Load(memoryStream, propertyCategories);
                    return true;
                }
                catch (System.Runtime.Serialization.SerializationException)
                {
                    return false;
                }
            }
        }
    }
}
