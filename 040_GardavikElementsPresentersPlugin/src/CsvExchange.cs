/*
 * Reads and writes CSV files at one fixed path through CsvHelper. The CsvType picks the culture
 * and delimiter. Each public operation returns a success flag and records the outcome in Error and
 * AdditionalErrorMessage, which callers read after the call. These reflect only the most recent
 * operation. Both directions register NULL as a null marker for int? and double? on a fresh
 * CsvHelper context before any record is processed.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Security;
    using CsvHelper;
    using CsvHelper.Configuration;
    using CsvHelper.TypeConversion;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.Presenters.Library.Annotations;

    /// <summary>
    /// Import and export of CSV files.
    /// </summary>
    internal class CsvExchange {
        private readonly CsvType _csvType;
        private readonly string _filePath;

        /// <summary>
        /// Empty unless the last import failed on bad data, a header mismatch or a conversion.
        /// Every SetError call overwrites it.
        /// </summary>
        public virtual string AdditionalErrorMessage { get; private set; } = string.Empty;

        public CsvExchange(CsvType csvType, [NotNull] string filePath) {
            _csvType = csvType;
            // A null path is rejected here. An empty or invalid path is not checked and shows up
            // as a FileError on the first operation.
            _filePath = filePath ?? throw new ArgumentNullException(nameof(filePath));
        }

        /// <summary>
        /// Gets the error after an operation.
        /// </summary>
        public virtual CsvError Error { get; private set; }

        /// <summary>
        /// Write data to CSV and return the error type.
        /// </summary>
        /// <param name="dataList">Generic list with data.</param>
        /// <returns>True if there is no error.</returns>
        public virtual bool ExportDataToCsv(IEnumerable<object> dataList) {
            // Uses the type and path stored at construction.
            return ExportDataToCsv(_csvType, _filePath, dataList);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Both objects are disposed properly.")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Will not occur, assuming that Dispose of the streams is implemented correctly.")]
        private bool ExportDataToCsv(CsvType csvType, string filePath, IEnumerable<object> dataList) {
            try {
                // Passing false as the last argument lets the CsvWriter dispose the StreamWriter
                // as well, so the outer using disposes it a second time. The suppression above
                // rests on that being harmless.
                using (var streamWriter = new StreamWriter(filePath))
                using (var csv = new CsvWriter(streamWriter, GetCsvConfiguration(csvType), false)) {
                    // Must run before WriteRecords so the options are in the cache when converters
                    // are looked up.
                    AddNullableSupport(csv.Context);

                    csv.WriteRecords(dataList);

                    // This is set inside the using blocks. If flushing during disposal throws an
                    // I/O error, the catch replaces it with FileError and false is returned.
                    SetError(CsvError.NoError);
                }

                return true;
            }
            catch (Exception exception) when(exception is UnauthorizedAccessException ||
                                             exception is ArgumentException ||
                                             exception is DirectoryNotFoundException ||
                                             exception is PathTooLongException ||
                                             exception is IOException ||
                                             exception is SecurityException) {
                SetError(CsvError.FileError);
            }

            // Reached only through the catch. Any exception type not listed there, such as a
            // CsvHelper write error, propagates to the caller.
            return false;
        }

        private static void AddNullableSupport(CsvContext context) {
            // Adds to the options cache of the given context. When reading, a field of type int?
            // or double? whose text is NULL becomes null. Each call gets a new context, so the
            // entries do not pile up.
            context.TypeConverterOptionsCache.GetOptions<int?>().NullValues.Add("NULL");
            context.TypeConverterOptionsCache.GetOptions<double?>().NullValues.Add("NULL");
        }

        /// <summary>
        /// Always replaces both values, so a message from an earlier failure never survives a later
        /// call.
        /// </summary>
        private void SetError(CsvError error, string additionalErrorMessage = "") {
            Error = error;
            AdditionalErrorMessage = additionalErrorMessage;
        }

        /// <summary>
        /// Read data from CSV and return the error type.
        /// </summary>
        /// <param name="type">Type of proxy class with decorated attributes.</param>
        /// <param name="dataList">Generic list with data or null.</param>
        /// <returns>True if there is no error.</returns>
        public virtual bool TryImportDataFromCsv(Type type, out IList<object> dataList) {
            // Uses the type and path stored at construction. The private overload always assigns
            // dataList, even on failure.
            return TryImportDataFromCsv(_csvType, _filePath, type, out dataList);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Both objects are disposed properly.")]
        [SuppressMessage("Microsoft.Usage", "CA2202:Do not dispose objects multiple times", Justification = "Will not occur, assuming that Dispose of the streams is implemented correctly.")]
        private bool TryImportDataFromCsv(CsvType csvType, string filePath, Type type, out IList<object> dataList) {
            try {
                using (var streamReader = new StreamReader(filePath))
                using (var csv = new CsvReader(streamReader, GetCsvConfiguration(csvType), false)) {
                    AddNullableSupport(csv.Context);

                    // ToList reads the whole file inside the using blocks. Every parse, header or
                    // conversion error is therefore thrown here and caught below, not during a
                    // later enumeration.
                    dataList = csv.GetRecords(type).ToList();
                }

                // Set after both readers are disposed, unlike the export path.
                SetError(CsvError.NoError);

                return true;
            }
            catch (Exception e) when(e is ArgumentException ||
                                     e is FileNotFoundException ||
                                     e is DirectoryNotFoundException ||
                                     e is IOException) {
                // On every caught failure dataList is an empty array, not null, so callers can
                // enumerate it without a check.
                dataList = Array.Empty<object>();

                SetError(CsvError.FileError);

                return false;
            }
            catch (BadDataException bdException) {
                dataList = Array.Empty<object>();

                // The message includes the delimiter in use and the raw record, so a mismatch
                // between the file's separator and the configured one is visible.
                var additionalErrorMessage = string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.CsvExchange_BadDataExceptionMessageFormat,
                    bdException.Context.Parser.Delimiter,
                    bdException.Context.Parser.RawRecord);

                SetError(CsvError.TypeError, additionalErrorMessage);

                return false;
            }
            catch (HeaderValidationException hvException) {
                dataList = Array.Empty<object>();

                // Takes the text between the first two single quotes of the exception message. For
                // example, a message reading abc 'Width' xyz splits into three pieces, and index 1
                // is Width.
                var columnName = hvException.Message.Split('\'')[1];

                var additionalErrorMessage = string.Format(
                    CultureInfo.CurrentCulture, Properties.Resources.CsvExchange_HeaderValidationExceptionMessageFormat, columnName, hvException.Context.Parser.RawRecord);

                SetError(CsvError.StructureError, additionalErrorMessage);

                return false;
            }
            catch (TypeConverterException tcException) {
                dataList = Array.Empty<object>();

                // Text is the field value that failed to convert; the raw record shows the line it
                // came from.
                var additionalErrorMessage = string.Format(
                    CultureInfo.CurrentCulture, Properties.Resources.CsvExchange_TypeConverterExceptionMessageFormat, tcException.Text, tcException.Context.Parser.RawRecord);

                SetError(CsvError.ConversionError, additionalErrorMessage);

                return false;
            }
        }

        /// <summary>
        /// Default uses the invariant culture, so numbers use a period on every machine.
        /// ExcelEuropeSafe in a culture whose decimal separator is a comma switches the delimiter
        /// to a semicolon, so 1,5 stays one field. In any other culture it behaves like
        /// ExcelCurrent.
        /// </summary>
        private static CsvConfiguration GetCsvConfiguration(CsvType csvType) {
            switch (csvType) {
                case CsvType.Default:
                    return new CsvConfiguration(CultureInfo.InvariantCulture);

                case CsvType.ExcelCurrent:
                    return new CsvConfiguration(CultureInfo.CurrentCulture);

                case CsvType.ExcelEuropeSafe:
                    if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",") {
                        return new CsvConfiguration(CultureInfo.CurrentCulture);
                    }

                    return new CsvConfiguration(CultureInfo.CurrentCulture) { Delimiter = ";" };

                default:
                    // This runs inside the callers' try blocks, but InvalidOperationException is
                    // in neither catch list, so an unhandled CsvType propagates.
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, csvType));
            }
        }
    }
}
