/*
 * Holds one Excel application, created with the wrapper, and hands out its active sheet, a line
 * chart type and a chart error text.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace OFFICE
{
    public class win_excel
    {
        public enum XlChartType
        {
            xlLine = Excel.XlChartType.xlLine
        }

        private Excel.Application _excelApp = new Excel.Application();

        public Excel.Worksheet ActiveSheet
        {
            get { return _excelApp.ActiveSheet as Excel.Worksheet; }
        }

        public string LastChartErrorMSG { get; set; }
    }
}
