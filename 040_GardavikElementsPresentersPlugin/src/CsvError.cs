namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Describes the type of error encountered while processing csv data.
    /// Useful for State reporting
    /// </summary>
    internal enum CsvError
    {
        /// <summary>
        /// Zero is the default value of the enum, so an uninitialized state reads as NoError.
        /// </summary>
        NoError = 0,
        FileError = 1,
        TypeError = 2,
        StructureError = 3,
        ConversionError = 4,
    }
}
