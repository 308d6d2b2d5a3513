namespace Gardavik.Elements.Common
{
    /// <summary>
    /// The format of the CSV export and import.
    /// </summary>
    public enum CsvType
    {
        Default,
        ExcelCurrent,
        ExcelEuropeSafe
    }
}
