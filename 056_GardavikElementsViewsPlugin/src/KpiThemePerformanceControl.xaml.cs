/*
 * A WPF view that shows one theme's performance mark, optionally next to a mark to compare
 * against. It draws each mark as a label plus a circular progress bar. Setting Mark or
 * MarkCompareTo, directly or through SetMark and SetCompareToMark, recolours and rescales the
 * visuals. A change smaller than 0.005 is ignored. Both setters recompute the shared colour of the
 * primary bar, so the result does not depend on which mark is set first. When a compare mark is
 * present, the paired layout is shown and the single-mark layout is hidden.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Media;

    using Gardavik.Elements.Presenters.Plugin;

    /// <summary>
    /// Interaction logic for KpiThemePerformanceControl.xaml.
    /// </summary>
    public partial class KpiThemePerformanceControl : IKpiThemePerformanceView
    {
        /// <summary>
        /// Null means no mark. Because the field starts null, setting null first counts as no
        /// change and updates nothing.
        /// </summary>
        private double? _mark;
        private double? _markCompareTo;

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiThemePerformanceControl"/> class.
        /// </summary>
        public KpiThemePerformanceControl()
        {
            InitializeComponent();

            // The constructor colours the label itself, because setting an initial null mark would
            // not trigger the setter.
            MarkLabel.Foreground = new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
        }

        /// <summary>
        /// Disposed event.
        /// </summary>
        public event EventHandler Disposed;

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(obj: this);
        }

        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        public double? Mark
        {
            get { return _mark; }

            set
            {
                // Equal or nearly equal values, such as 7.001 replacing 7.004, skip every update
                // below.
                if (!Equals(_mark, value, 0.005))
                {
                    _mark = value;

                    // One decimal place in the current culture, so 6.4 is shown as "6.4" and null
                    // as "0".
                    var markString = _mark?.ToString(@"0.0", CultureInfo.CurrentCulture) ?? @"0";
                    MarkLabel.Content = markString;
                    CompareMarkLabel.Content = markString;

                    // A null or non-positive mark compares as not greater than 0 and gets the
                    // unknown colour. A positive mark gets the compare-to colour while a compare
                    // mark exists, and otherwise a colour picked for its value on a 1-to-10 scale.
                    var markColor = _mark > 0 ? _markCompareTo != null ? new SolidColorBrush(KpiColors.PerformanceMarkCompareToColor) : new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_mark, 1, 10)) : new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
                    CompareMarkLabel.Foreground = markColor;
                    PrimaryCircularProgressBar.SegmentColor = markColor;

                    MarkLabel.Foreground = _mark > 0 ? new SolidColorBrush(KpiColors.PerformanceMarkColor) : new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);

                    // The bar length follows GetPercentage. For example, a mark of 8 gives 60.
                    PrimaryCircularProgressBar.Percentage = GetPercentage(_mark);
                }
            }
        }

        /// <summary>
        /// Gets or sets the mark to compare to.
        /// </summary>
        public double? MarkCompareTo
        {
            get { return _markCompareTo; }

            set
            {
                if (!Equals(_markCompareTo, value, 0.005))
                {
                    _markCompareTo = value;

                    CompareToMarkLabel.Content = _markCompareTo?.ToString(@"0.0", CultureInfo.CurrentCulture) ?? @"0";

                    // Recomputed here because the primary colour depends on whether a compare mark
                    // exists. Without this, setting the compare mark after the mark would leave
                    // the old colour in place.
                    var markColor = _mark > 0 ? _markCompareTo != null ? new SolidColorBrush(KpiColors.PerformanceMarkCompareToColor) : new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_mark, 1, 10)) : new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
                    CompareMarkLabel.Foreground = markColor;
                    PrimaryCircularProgressBar.SegmentColor = markColor;

                    // The compare mark gets its own value-based colour when it is positive, and a
                    // separate unknown colour otherwise.
                    var compareToMarkColor = _markCompareTo > 0 ? new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_markCompareTo, 1, 10)) : new SolidColorBrush(KpiColors.PerformanceMarkCompareToUnknownColor);
                    CompareToMarkLabel.Foreground = compareToMarkColor;
                    CompareToCircularProgressBar.SegmentColor = compareToMarkColor;

                    // A non-null compare mark, even 0, switches to the paired layout. Null returns
                    // to the single-mark layout.
                    SetCompareVisibility(_markCompareTo != null);

                    CompareToCircularProgressBar.Percentage = GetPercentage(_markCompareTo);
                }
            }
        }

        /// <summary>
        /// Sets the mark.
        /// </summary>
        /// <param name="mark">Mark.</param>
        public void SetMark(double? mark)
        {
            Mark = mark;
        }

        /// <summary>
        /// Sets the mark to compare to.
        /// </summary>
        /// <param name="mark">Mark to compare to.</param>
        public void SetCompareToMark(double? mark)
        {
            MarkCompareTo = mark;
        }

        /// <summary>
        /// Sets the image.
        /// </summary>
        /// <param name="image">Image to set.</param>
        public void SetImage(System.Drawing.Image image)
        {
            // The image is scaled to fit within 48 by 48 pixels, and the resized copy is disposed
            // once it has been converted.
            using (var resizedImage = image.ResizeProportional(48, 48))
            {
                Image.Source = resizedImage.ToBitmapImage();
            }
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            Disposed?.Invoke(sender: this, e: EventArgs.Empty);
        }

        /// <summary>
        /// Determines whether the specified object instances are considered equal.
        /// </summary>
        /// <param name="valueA">The first value.</param>
        /// <param name="valueB">The second value.</param>
        /// <param name="epsilon">The epsilon.</param>
        protected static bool Equals(double? valueA, double? valueB, double epsilon)
        {
            // Two nulls, or two identical values, are equal. One null and one value are never
            // equal. Otherwise the values must differ by less than epsilon, so 5.000 and 5.004
            // match but 5.000 and 5.006 do not.
            return Equals(valueA, valueB) || valueA.HasValue && valueB.HasValue && Math.Abs(valueA.Value - valueB.Value) < epsilon;
        }

        private void SetCompareVisibility(bool visible)
        {
            if(visible)
            {
                CompareMarkLabelGrid.Visibility = System.Windows.Visibility.Visible;
                MarkLabelGrid.Visibility = System.Windows.Visibility.Hidden;
                CompareCircularProgressBarsGrid.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                CompareMarkLabelGrid.Visibility = System.Windows.Visibility.Hidden;
                MarkLabelGrid.Visibility = System.Windows.Visibility.Visible;
                CompareCircularProgressBarsGrid.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        private static double GetPercentage(double? mark)
        {
            // A linear scale where a mark of 10 gives 75 and 4 gives 30. A null mark gives 0.
            return mark == null ? 0 : (mark.Value * 75) / 10;
        }
    }
}
