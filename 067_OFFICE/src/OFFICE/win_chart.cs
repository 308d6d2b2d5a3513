/*
 * Builds an Excel chart on the worksheet that win_excel reports as active, in two phases:
 * write-only properties and setter methods first record chart options, most paired with a flag,
 * and CreateChart then adds a chart object over a cell range and applies only the options whose
 * flags are set. Each private Make step wraps one interop change in a try block, stores the
 * exception text in win_excel.LastChartErrorMSG and returns false, and CreateChart stops at the
 * first false. After a fully successful build ResetSettings clears the flags, so the options apply
 * to one chart only. The last chart built stays in _ChartOpj, which CopyExcelChart copies to the
 * clipboard.
 */
using System;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace OFFICE
{
    /// <summary>
    /// diagrams erzeugen auf excel kalkulationsseiten
    /// 
    /// diagramm erzeugen auf der aktuellen excel kalkulationsseite.
    /// </summary>
    public class win_chart
    {
        /// <summary>
        /// Shared boxed values for interop methods whose optional COM parameters must still be
        /// passed as objects; Type.Missing tells Excel to use its own default for that parameter.
        /// </summary>
        private static object _objMissing = Type.Missing;
        private static object _objFalse = false;
        private static object _objTrue = true;

        /// <summary>
        /// Chart type stored by SetChartType and applied only while _bChartType is set;
        /// MakeChartType casts it straight to the interop enum, which keeps its numeric value, so
        /// its members must match Excel's chart type numbers.
        /// </summary>
        private win_excel.XlChartType _exChartType = win_excel.XlChartType.xlLine;

        /// <summary>
        /// Position and size of the new chart object, in points, passed to ChartObjects.Add. No
        /// flag guards them, so they always apply; ResetSettings restores 100, 20, 300, 300.
        /// </summary>
        private int _iLeft = 100;
        private int _iTop = 20;
        private int _iWidth = 300;
        private int _iHeight = 300;
        /// <summary>
        /// Option values, each read only by its own Make step and only while the matching _bChart
        /// flag below is set, so a stale value left over from an earlier chart has no effect.
        /// </summary>
        private int _iChartTickLabelSpacingXaxis;
        private int _iSerie;
        private int _iPoint;
        private int _iRed;
        private int _iGreen;
        private int _iBlue;
        private int _iChartGapWidth;

        private double _dMinValueYaxis;
        private double _dMaxValueYaxis;

        private string _csChartTitleName = "";
        private string _csChartXaxisName = "";
        private string _csChartYaxisName = "";
        private string _csChartNumberFormatXaxis = "";
        private string _csChartNumberFormatYaxis = "";

        /// <summary>
        /// These hold the on/off value the caller chose, while their _bChart partners record that a
        /// choice was made at all; this lets false actively switch an element off instead of
        /// leaving Excel's default.
        /// </summary>
        private bool _bLegend;
        private bool _bDataTable;
        private bool _bGridLinesX;
        private bool _bGridLinesY;
        /// <summary>
        /// Flags that CreateChart checks to decide which Make steps run; the setters raise them and
        /// ResetSettings clears every one.
        /// </summary>
        private bool _bChartType;
        private bool _bChartTitleName;
        private bool _bChartXaxisName;
        private bool _bChartYaxisName;
        private bool _bChartLegend;
        private bool _bChartDataTable;
        private bool _bChartGridLinesX;
        private bool _bChartGridLinesY;
        private bool _bChartNumberFormatXaxis;
        private bool _bChartNumberFormatYaxis;
        private bool _bChartMinValueYaxis;
        private bool _bChartMaxValueYaxis;
        private bool _bChartTickLabelSpacingXaxis;
        private bool _bChartColumnBarColor;
        /// <summary>
        /// From here on most flags take the caller's bool directly, so passing false means the step
        /// is skipped, not that Excel is told to remove the element.
        /// </summary>
        private bool _bChartColumnBarValues;
        private bool _bChartPiePercentage;
        private bool _bChartPlotAreaColorNone;
        private bool _bChartBorderLineNone;
        private bool _bChartGridLinesXaxisGray;
        private bool _bChartGridLinesYaxisGray;
        private bool _bChartGapWidth;
        private bool _bChartXaxisValuesLeftSide;
        private bool _bChartBackgroundWhite;

        /// <summary>
        /// Interop handles filled during CreateChart; _ChartOpj keeps pointing to the most recent
        /// chart after the call so CopyExcelChart can still reach it.
        /// </summary>
        private Excel.Worksheet _excelWorksheet;
        private Excel.ChartObjects _ChartOpjs;
        private Excel.ChartObject _ChartOpj;
        private win_excel _wExcel;

        /// <summary>
        /// Holds the win_excel that supplies the active sheet and receives error messages; nothing
        /// is drawn until CreateChart is called.
        /// </summary>
        internal win_chart(win_excel wExcel)
        {
            _wExcel = wExcel;
        }
        
        /// <summary>
        /// Clears every apply flag and restores the default position and size, but leaves the
        /// stored values and chart type in place, where they stay inactive until a setter raises
        /// their flag again. Options whose flag is the caller's bool are switched off by this.
        /// </summary>
        public void ResetSettings()
        {
            _iLeft = 100;
            _iTop = 20;
            _iWidth = 300;
            _iHeight = 300;
            _bChartType = false;
            _bChartTitleName = false;
            _bChartXaxisName = false;
            _bChartYaxisName = false;
            _bChartLegend = false;
            _bChartDataTable = false;
            _bChartGridLinesX = false;
            _bChartGridLinesY = false;
            _bChartNumberFormatXaxis = false;
            _bChartNumberFormatYaxis = false;
            _bChartMinValueYaxis = false;
            _bChartMaxValueYaxis = false;
            _bChartTickLabelSpacingXaxis = false;
            _bChartColumnBarColor = false;
            _bChartColumnBarValues = false;
            _bChartPiePercentage = false;
            _bChartPlotAreaColorNone = false;
            _bChartBorderLineNone = false;
            _bChartGridLinesXaxisGray = false;
            _bChartGridLinesYaxisGray = false;
            _bChartGapWidth = false;
            _bChartXaxisValuesLeftSide = false;
            _bChartBackgroundWhite = false;
        }

        /// <summary>
        /// The write-only setters share one pattern: store the value and mark it for the next
        /// CreateChart. Setting the same option twice keeps only the last value.
        /// </summary>
        public win_excel.XlChartType SetChartType
        {
            set
            {
                _exChartType = value;
                _bChartType = true;
            }
        }

        /// <summary>
        /// Takes effect on the next CreateChart only; the values go unchecked to ChartObjects.Add,
        /// so (100, 20, 300, 300) places a 300 by 300 point chart 100 points from the sheet's left
        /// edge and 20 from its top.
        /// </summary>
        public void SetChartSize(int iLeft, int iTop, int iWidth, int iHeight)
        {
            _iLeft = iLeft;
            _iTop = iTop;
            _iWidth = iWidth;
            _iHeight = iHeight;
        }

        /// <summary>
        /// An empty title still raises the flag, but MakeChartTitle then changes nothing and
        /// reports success; the same holds for both axis names.
        /// </summary>
        public string SetChartTitleName
        {
            set
            {
                _csChartTitleName = value;
                _bChartTitleName = true;
            }
        }

        public string SetChartXaxisName
        {
            set
            {
                _csChartXaxisName = value;
                _bChartXaxisName = true;
            }
        }

        public string SetChartYaxisName
        {
            set
            {
                _csChartYaxisName = value;
                _bChartYaxisName = true;
            }
        }

        /// <summary>
        /// Because the flag is raised for either value, false removes the legend from the new chart
        /// rather than leaving Excel's default.
        /// </summary>
        public bool SetChartLegend
        {
            set
            {
                _bLegend = value;
                _bChartLegend = true;
            }
        }

        public bool SetChartDataTable
        {
            set
            {
                _bDataTable = value;
                _bChartDataTable = true;
            }
        }

        public bool SetChartGridLinesX
        {
            set
            {
                _bGridLinesX = value;
                _bChartGridLinesX = true;
            }
        }

        public bool SetChartGridLinesY
        {
            set
            {
                _bGridLinesY = value;
                _bChartGridLinesY = true;
            }
        }

        /// <summary>
        /// The text is an Excel number format code for the category axis tick labels, e.g. "0.00"
        /// shows 3 as 3.00.
        /// </summary>
        public string SetChartNumberFormatXaxis
        {
            set
            {
                _csChartNumberFormatXaxis = value;
                _bChartNumberFormatXaxis = true;
            }
        }

        public string SetChartNumberFormatYaxis
        {
            set
            {
                _csChartNumberFormatYaxis = value;
                _bChartNumberFormatYaxis = true;
            }
        }

        /// <summary>
        /// Fixes the lower end of the value axis; with both minimum and maximum set, e.g. 0 and
        /// 100, the axis no longer scales itself to the data.
        /// </summary>
        public double SetChartMinValueYaxis
        {
            set
            {
                _dMinValueYaxis = value;
                _bChartMinValueYaxis = true;
            }
        }

        public double SetChartMaxValueYaxis
        {
            set
            {
                _dMaxValueYaxis = value;
                _bChartMaxValueYaxis = true;
            }
        }

        /// <summary>
        /// Number of categories between shown labels on the x axis; 3 labels the first, fourth,
        /// seventh category and so on.
        /// </summary>
        public int SetChartTickLabelSpacingXaxis
        {
            set
            {
                _iChartTickLabelSpacingXaxis = value;
                _bChartTickLabelSpacingXaxis = true;
            }
        }

        /// <summary>
        /// Recolors one data point only: series and point are 1-based indexes into the chart's
        /// SeriesCollection and that series' Points, and a later call replaces the earlier one
        /// because one set of fields holds them.
        /// </summary>
        public void SetChartColumnBarColor(int iSerie, int iPoint, int iRed, int iGreen, int iBlue)
        {
            _iSerie = iSerie;
            _iPoint = iPoint;
            _iRed = iRed;
            _iGreen = iGreen;
            _iBlue = iBlue;
            _bChartColumnBarColor = true;
        }

        /// <summary>
        /// False skips the step rather than removing labels; the bool options below behave the same
        /// way.
        /// </summary>
        public bool SetChartColumnBarValues
        {
            set
            {
                _bChartColumnBarValues = value;
            }
        }

        public bool SetChartPiePercentage
        {
            set
            {
                _bChartPiePercentage = value;
            }
        }

        public bool SetChartPlotAreaColorNone
        {
            set
            {
                _bChartPlotAreaColorNone = value;
            }
        }

        public bool SetChartBorderLineNone
        {
            set
            {
                _bChartBorderLineNone = value;
            }
        }

        public bool SetChartGridLinesXaxisGray
        {
            set
            {
                _bChartGridLinesXaxisGray = value;
            }
        }

        public bool SetChartGridLinesYaxisGray
        {
            set
            {
                _bChartGridLinesYaxisGray = value;
            }
        }

        /// <summary>
        /// Gap between bar clusters as a percentage of bar width, applied to the first chart group
        /// only; e.g. 50 leaves half a bar's width between clusters.
        /// </summary>
        public int SetChartGapWidth
        {
            set
            {
                _iChartGapWidth = value;
                _bChartGapWidth = true;
            }
        }

        /// <summary>
        /// Applied to the category axis as the low tick label position, which draws its labels at
        /// the low end of the value axis; on a horizontal bar chart that is the left side.
        /// </summary>
        public bool SetChartXaxisValuesLeftSide
        {
            set
            {
                _bChartXaxisValuesLeftSide = value;
            }
        }

        public bool SetChartBackgroundWhite
        {
            set
            {
                _bChartBackgroundWhite = value;
            }
        }

        /// <summary>
        /// Row and column numbers are 1-based sheet coordinates of two opposite corners of the
        /// source data. The first failing step returns false with its reason in LastChartErrorMSG;
        /// the partly styled chart stays on the sheet and the settings are not reset, so a retry
        /// applies them again. With no active sheet nothing is drawn and true is returned.
        /// </summary>
        public bool CreateChart(int iRowStart, int iColumnStart, int iRowEnd, int iColumnEnd)
        {
            _excelWorksheet = _wExcel.ActiveSheet;
            if (_excelWorksheet != null)
            {
                // Must run first: every later step works on the _ChartOpj it creates.
                if (!MakeChart(iRowStart, iColumnStart, iRowEnd, iColumnEnd)) return false;
                // The type is set before the remaining steps so that axis, label and gap settings
                // act on the chart in its final type.
                if (_bChartType && !MakeChartType()) return false;
                if (_bChartTitleName && !MakeChartTitle()) return false;
                if (_bChartXaxisName && !MakeChartXaxisName()) return false;
                if (_bChartYaxisName && !MakeChartYaxisName()) return false;
                if (_bChartLegend && !MakeChartLegend()) return false;
                if (_bChartDataTable && !MakeChartDataTable()) return false;
                if (_bChartGridLinesX && !MakeChartGridLinesX()) return false;
                if (_bChartGridLinesY && !MakeChartGridLinesY()) return false;
                if (_bChartNumberFormatXaxis && !MakeChartNumberFormatXaxis()) return false;
                if (_bChartNumberFormatYaxis && !MakeChartNumberFormatYaxis()) return false;
                if (_bChartMinValueYaxis && !MakeChartMinValueYaxis()) return false;
                if (_bChartMaxValueYaxis && !MakeChartMaxValueYaxis()) return false;
                if (_bChartTickLabelSpacingXaxis && !MakeChartTickLabelSpacingXaxis()) return false;
                if (_bChartColumnBarColor && !MakeChartColumnBarColor()) return false;
                if (_bChartColumnBarValues && !MakeChartColumnBarValues()) return false;
                if (_bChartPiePercentage && !MakeChartPiePercentage()) return false;
                if (_bChartPlotAreaColorNone && !MakeChartPlotAreaColorNone()) return false;
                if (_bChartBorderLineNone && !MakeChartBorderLineNone()) return false;
                if (_bChartGridLinesXaxisGray && !MakeChartGridLinesXaxisGray()) return false;
                if (_bChartGridLinesYaxisGray && !MakeChartGridLinesYaxisGray()) return false;
                if (_bChartGapWidth && !MakeChartGapWidth()) return false;
                if (_bChartXaxisValuesLeftSide && !MakeChartYaxisValuesLeftSide()) return false;
                if (_bChartBackgroundWhite && !MakeChartBackgroundWhite()) return false;
                ResetSettings();				// stellt die vorgaben auf die standard settings
            }
            return true;
        }

        /// <summary>
        /// Adds a chart object at the stored position and binds it to the block between the two
        /// corner cells, e.g. (2, 1, 10, 3) gives A2:C10. Passing Type.Missing for PlotBy leaves
        /// Excel to decide whether series run by rows or by columns.
        /// </summary>
        private bool MakeChart(int iRowStart, int iColumnStart, int iRowEnd, int iColumnEnd)
        {
            try
            {
                // Called with Type.Missing, ChartObjects returns the sheet's whole collection
                // rather than a single chart.
                _ChartOpjs = (Excel.ChartObjects)_excelWorksheet.ChartObjects(_objMissing);
                _ChartOpj = _ChartOpjs.Add(_iLeft, _iTop, _iWidth, _iHeight);
                object start = _excelWorksheet.Cells[iRowStart, iColumnStart];
                object end = _excelWorksheet.Cells[iRowEnd, iColumnEnd];
                Excel.Range xxx = _excelWorksheet.get_Range(start, end);
                _ChartOpj.Chart.SetSourceData(xxx, _objMissing);
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartType()
        {
            try
            {
                _ChartOpj.Chart.ChartType = (Excel.XlChartType)_exChartType;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// HasTitle must be on before ChartTitle can be reached; an empty name counts as no title
        /// and still succeeds.
        /// </summary>
        private bool MakeChartTitle()
        {
            try
            {
                if (_csChartTitleName != "")
                {
                    _ChartOpj.Chart.HasTitle = true;
                    _ChartOpj.Chart.ChartTitle.Text = _csChartTitleName;
                }
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Picks the primary category axis, the x axis of line and column charts. HasTitle is set
        /// before AxisTitle is used, because the axis title object only exists once the axis has a
        /// title.
        /// </summary>
        private bool MakeChartXaxisName()
        {
            try
            {
                if (_csChartXaxisName != "")
                {
                    Excel.Axes excelAxes = null;
                    excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                    excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).HasTitle = true;
                    excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).AxisTitle.Text = _csChartXaxisName;
                }
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same sequence as the x axis name, but on the primary value axis.
        /// </summary>
        private bool MakeChartYaxisName()
        {
            try
            {
                if (_csChartYaxisName != "")
                {
                    Excel.Axes excelAxes = null;
                    excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                    excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).HasTitle = true;
                    excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).AxisTitle.Text = _csChartYaxisName;
                }
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartLegend()
        {
            try
            {
                _ChartOpj.Chart.HasLegend = _bLegend;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartDataTable()
        {
            try
            {
                _ChartOpj.Chart.HasDataTable = _bDataTable;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Major gridlines of the category axis; since the caller's bool is assigned, this can
        /// remove them as well as add them.
        /// </summary>
        private bool MakeChartGridLinesX()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).HasMajorGridlines = _bGridLinesX;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartGridLinesY()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).HasMajorGridlines = _bGridLinesY;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the displayed tick label text is formatted; the underlying cell values stay
        /// unchanged.
        /// </summary>
        private bool MakeChartNumberFormatXaxis()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).TickLabels.NumberFormat = _csChartNumberFormatXaxis;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartNumberFormatYaxis()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).TickLabels.NumberFormat = _csChartNumberFormatYaxis;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Assigning MinimumScale turns off Excel's automatic minimum for the primary value axis.
        /// CreateChart runs this before the maximum step, so a pair is always applied minimum
        /// first.
        /// </summary>
        private bool MakeChartMinValueYaxis()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).MinimumScale = _dMinValueYaxis;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartMaxValueYaxis()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).MaximumScale = _dMaxValueYaxis;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        private bool MakeChartTickLabelSpacingXaxis()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).TickLabelSpacing = _iChartTickLabelSpacingXaxis;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Color.FromArgb throws for any component outside 0 to 255, which lands in the catch and
        /// fails the step. ColorTranslator.ToOle packs the color with red in the low byte, e.g.
        /// (255, 0, 0) gives 255 and (0, 0, 255) gives 16711680; the enum cast keeps that integer,
        /// which Interior.Color reads as an RGB value, not a palette index.
        /// </summary>
        private bool MakeChartColumnBarColor()
        {
            try
            {
                Color col = Color.FromArgb(_iRed, _iGreen, _iBlue);
                int nCol = ColorTranslator.ToOle(col);
                Excel.XlColorIndex xlColor = (Excel.XlColorIndex)nCol;
                // An index past the number of series or points makes the lookup throw, so the step
                // fails and CreateChart stops.
                Excel.Series excelSeries = (Excel.Series)_ChartOpj.Chart.SeriesCollection(_iSerie);
                Excel.Point excelPoint = (Excel.Point)excelSeries.Points(_iPoint);
                excelPoint.Interior.Color = xlColor;

            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// First puts value labels on every series, with the legend key turned off through
        /// _objFalse, then walks each series and each of its labels by 1-based index to center the
        /// label on its bar.
        /// </summary>
        private bool MakeChartColumnBarValues()
        {
            try
            {
                _ChartOpj.Chart.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowValue, _objFalse, _objMissing, _objMissing);
                Excel.SeriesCollection excelSeriesCollection = (Excel.SeriesCollection)_ChartOpj.Chart.SeriesCollection(_objMissing);
                // Loop bounds come from Excel's own counts, so a series with no labels gives no
                // inner iterations.
                for (int xSeries = 1; xSeries <= excelSeriesCollection.Count; xSeries++)
                {
                    Excel.Series excelSeries = (Excel.Series)_ChartOpj.Chart.SeriesCollection(xSeries);
                    Excel.DataLabels excelDataLabels = (Excel.DataLabels)excelSeries.DataLabels(_objMissing);
                    for (int xLabel = 1; xLabel <= excelDataLabels.Count; xLabel++)
                    {
                        Excel.DataLabel excelDataLabel = (Excel.DataLabel)excelSeries.DataLabels(xLabel);
                        excelDataLabel.Position = Excel.XlDataLabelPosition.xlLabelPositionCenter;
                    }
                }
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the data labels with percentage labels, each showing a point's share of its
        /// series total, which suits pie charts.
        /// </summary>
        private bool MakeChartPiePercentage()
        {
            try
            {
                _ChartOpj.Chart.ApplyDataLabels(Excel.XlDataLabelsType.xlDataLabelsShowPercent, _objFalse, _objMissing, _objMissing);
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Setting ColorIndex to xlNone leaves the plot area unfilled, so the chart area behind it
        /// shows through.
        /// </summary>
        private bool MakeChartPlotAreaColorNone()
        {
            try
            {
                _ChartOpj.Chart.PlotArea.Interior.ColorIndex = Excel.Constants.xlNone;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes only the plot area's border line; the outer chart area border is left as it is.
        /// </summary>
        private bool MakeChartBorderLineNone()
        {
            try
            {
                _ChartOpj.Chart.PlotArea.Border.LineStyle = Excel.Constants.xlNone;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// ColorIndex refers to the workbook's color palette, so the shade follows that palette. It
        /// only recolors existing gridlines; SetChartGridLinesX(true) creates them, and CreateChart
        /// runs that step earlier.
        /// </summary>
        private bool MakeChartGridLinesXaxisGray()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).MajorGridlines.Border.ColorIndex = 15;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Value axis counterpart of the x gridline color step; it relies on SetChartGridLinesY
        /// having made the gridlines in an earlier step.
        /// </summary>
        private bool MakeChartGridLinesYaxisGray()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlValue, Excel.XlAxisGroup.xlPrimary).MajorGridlines.Border.ColorIndex = 15;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only ChartGroups(1) is changed; in a combined chart any further groups keep their own
        /// gap width.
        /// </summary>
        private bool MakeChartGapWidth()
        {
            try
            {
                Excel.ChartGroup excelChartGroup = (Excel.ChartGroup)_ChartOpj.Chart.ChartGroups(1);
                excelChartGroup.GapWidth = _iChartGapWidth;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs when SetChartXaxisValuesLeftSide is set, and acts on the primary category axis.
        /// </summary>
        private bool MakeChartYaxisValuesLeftSide()
        {
            try
            {
                Excel.Axes excelAxes = null;
                excelAxes = (Excel.Axes)_ChartOpj.Chart.Axes(_objMissing, Excel.XlAxisGroup.xlPrimary);
                excelAxes.Item(Excel.XlAxisType.xlCategory, Excel.XlAxisGroup.xlPrimary).TickLabelPosition = Excel.XlTickLabelPosition.xlTickLabelPositionLow;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both values are palette indexes: one fills the whole chart area, including the region
        /// around the plot area, the other colors its outer border.
        /// </summary>
        private bool MakeChartBackgroundWhite()
        {
            try
            {
                _ChartOpj.Chart.ChartArea.Interior.ColorIndex = 2;
                _ChartOpj.Chart.ChartArea.Border.ColorIndex = 1;
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Works on the chart from the most recent CreateChart: it is activated, then its chart
        /// area is copied to the clipboard for pasting elsewhere. Before any chart exists _ChartOpj
        /// is null, so the call throws inside the try and false is returned with the message
        /// stored.
        /// </summary>
        public bool CopyExcelChart()
        {
            try
            {
                _ChartOpj.Activate();
                _ChartOpj.Chart.ChartArea.Copy();
            }
            catch (Exception exp)
            {
                _wExcel.LastChartErrorMSG = exp.Message;
                return false;
            }
            return true;
        }
    }
}
