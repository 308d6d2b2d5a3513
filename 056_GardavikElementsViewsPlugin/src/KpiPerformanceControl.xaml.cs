/*
 * Shows one KPI row: a name, an icon, a rounded mark with a colored progress bar, an optional
 * comparison mark with a second bar, a weight drawn as up to five filled ellipses, and a
 * visibility overlay. The presenter pushes values through the Set methods, which assign the Mark
 * and MarkCompareTo properties; their setters write labels, brushes and bar widths directly. The
 * mark bar color depends on both _mark and _markCompareTo, so each setter recomputes it. Clicks on
 * the weight grid cycle the weight and raise WeightChanged, clicks on the KPI raise Clicked, and
 * Dispose raises Disposed.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Interaction logic for KpiPerformanceControl.xaml
    /// </summary>
    public partial class KpiPerformanceControl : IKpiPerformanceView
    {
        #region Constants

        public const double DefaultHeight = 100;

        #endregion

        #region Fields

        /// <summary>
        /// Both icons are loaded once from relative resource URIs and swapped by SetVisible rather
        /// than recreated on each toggle.
        /// </summary>
        private readonly BitmapImage _hiddenBitmapImage = new BitmapImage(new Uri("Resources/Hide.ico", UriKind.Relative));
        private readonly BitmapImage _visibleBitmapImage = new BitmapImage(new Uri("Resources/Show.ico", UriKind.Relative));

        /// <summary>
        /// Null means no value; such marks are displayed as "0" in an unknown color with a
        /// zero-width bar.
        /// </summary>
        private double? _mark;
        private double? _markCompareTo;
        private double? _weight;
        /// <summary>
        /// Starts true in the constructor; only SetVisible changes it, together with the overlay.
        /// </summary>
        private bool _visible;

        #endregion

        #region Events

        public event EventHandler Clicked;

        public event EventHandler WeightChanged;

        #endregion

        #region Constructors

        public KpiPerformanceControl()
        {
            InitializeComponent();
            // The label starts in the unknown color so it matches a null mark until the first Mark
            // assignment.
            MarkLabel.Foreground = new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
            _visible = true;
        }

        #endregion

        #region Events

        public event EventHandler Disposed;

        #endregion

        #region Properties

        public bool Visible => _visible;

        #region Interface implementations

        public string KpiName => KpiNameLabel.Text;

        public double? Mark
        {
            get { return _mark; }

            set
            {
                // Values within 0.005 of the current one, or both null, are ignored, so
                // reassigning an unchanged mark skips rebuilding brushes and widths.
                if (Equals(_mark, value, 0.005))
                {
                    return;
                }

                _mark = value;

                // The text is rounded to a whole number, e.g. 7.6 shows "8"; it goes to both
                // MarkLabel and MarkCompareLabel, of which SetCompareVisibility shows only one.
                var markText = (_mark == null) ? "0" : Math.Round((double)_mark).ToString("0", CultureInfo.CurrentCulture);
                MarkLabel.Content = markText;
                MarkLabel.Foreground = (_mark == null || _mark <= 0.0) ? new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor) : new SolidColorBrush(KpiColors.PerformanceMarkColor);

                MarkCompareLabel.Content = markText;

                SolidColorBrush color;

                // Color priority: unknown color for a missing or non-positive mark, then a fixed
                // compare color whenever a comparison value exists, otherwise
                // DeterminePerformanceMarkColor with the arguments 1 and 10.
                if (_mark == null || _mark <= 0.0)
                {
                    color = new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
                }
                else if (_markCompareTo != null)
                {
                    color = new SolidColorBrush(KpiColors.PerformanceMarkCompareToColor);
                }
                else
                {
                    color = new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_mark, 1, 10));
                }

                MarkCompareLabel.Foreground = color;
                MarkPerformanceRectangle.Fill = color;
                MarkPerformanceRectangle.Width = GetProgressWidth(_mark);
            }
        }

        public double? MarkCompareTo
        {
            get { return _markCompareTo; }

            set
            {
                if (Equals(_markCompareTo, value, 0.005))
                {
                    return;
                }

                _markCompareTo = value;

                MarkCompareToLabel.Content = (_markCompareTo == null) ? "0" : Math.Round((double)_markCompareTo).ToString("0", CultureInfo.CurrentCulture);

                // The mark's colors are recomputed here because their choice depends on whether a
                // comparison value exists; without this the mark bar would keep its old color
                // after MarkCompareTo is set or cleared.
                SolidColorBrush color;

                if (_mark == null || _mark <= 0.0)
                {
                    color = new SolidColorBrush(KpiColors.PerformanceMarkUnknownColor);
                }
                else if (_markCompareTo != null)
                {
                    color = new SolidColorBrush(KpiColors.PerformanceMarkCompareToColor);
                }
                else
                {
                    color = new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_mark, 1, 10));
                }

                MarkCompareLabel.Foreground = color;
                MarkPerformanceRectangle.Fill = color;

                // A null comparison switches back to the single-mark layout.
                SetCompareVisibility(_markCompareTo != null);

                // A null or non-positive comparison value uses
                // PerformanceMarkCompareToUnknownColor rather than the mark's unknown color.
                color = (_markCompareTo == null || _markCompareTo <= 0.0) ? new SolidColorBrush(KpiColors.PerformanceMarkCompareToUnknownColor) : new SolidColorBrush(KpiColors.DeterminePerformanceMarkColor(_markCompareTo, 1, 10));

                MarkCompareToLabel.Foreground = color;
                MarkPerformanceCompareToRectangle.Fill = color;

                MarkPerformanceCompareToRectangle.Width = GetProgressWidth(_markCompareTo);
            }
        }

        public double? Weight
        {
            get { return _weight; }

            set
            {
                // A null weight is stored but leaves the ellipses as they were, since SetWeight is
                // only called for non-null values.
                _weight = value;

                if (_weight != null)
                {
                    // Math.Round rounds halves to even by default, so 2.5 becomes 2 and 3.5
                    // becomes 4 before SetWeight clamps it.
                    var weight = (int)Math.Round((double)_weight);
                    SetWeight(weight);
                }
            }
        }

        #endregion

        #endregion

        #region Non-public methods

        public void SetName(string value)
        {
            KpiNameLabel.Text = value;
        }

        public void SetMark(double? mark)
        {
            Mark = mark;
        }

        public void SetCompareToMark(double? mark)
        {
            MarkCompareTo = mark;
        }

        /// <summary>
        /// The resized copy is disposed when the using block ends, after ToBitmapImage has produced
        /// the source; the passed-in image is left to the caller.
        /// </summary>
        public void SetImage(System.Drawing.Image image)
        {
            using (var resizedImage = image.ResizeProportional(32, 32))
            {
                KpiImage.Source = resizedImage.ToBitmapImage();
            }
        }

        /// <summary>
        /// Only the two known states are handled; any other value throws NotSupportedException with
        /// the value formatted into the resource message.
        /// </summary>
        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            switch (kpiDashboardState)
            {
                case KpiDashboardState.Unfiltered:
                    FilterStateGrid.Visibility = Visibility.Hidden;
                    break;
                case KpiDashboardState.Filtered:
                    FilterStateGrid.Visibility = Visibility.Visible;
                    break;
                default:
                    throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, kpiDashboardState));
            }
        }

        public void SetVisible(bool visible)
        {
            _visible = visible;
            // A visible KPI gets a fully transparent overlay, a hidden one a light gray overlay at
            // alpha 204 of 255; the icon is Hide.ico while visible and Show.ico while hidden.
            FilterStateRectangle.Fill = visible ? new SolidColorBrush(Color.FromArgb(0, 255, 255, 255)) : new SolidColorBrush(Color.FromArgb(204, 205, 205, 205));
            FilterStateImage.Source = visible ? _hiddenBitmapImage : _visibleBitmapImage;
        }

        /// <summary>
        /// Only raises Disposed; the disposing flag is not consulted, so both paths behave alike.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        protected static bool Equals(double? valueA, double? valueB, double epsilon)
        {
            // Nullable.Equals covers both-null and exact matches; the epsilon test applies only
            // when both have values, so null versus 0.001 counts as different.
            return Nullable.Equals(valueA, valueB) || (valueA != null && valueB != null && (Math.Abs((double)valueA - (double)valueB) < epsilon));
        }

        private void SetCompareVisibility(bool visible)
        {
            if (visible)
            {
                MarkCompareGrid.Visibility = Visibility.Visible;
                MarkGrid.Visibility = Visibility.Hidden;
                MarkPerformanceCompareToGrid.Visibility = Visibility.Visible;
            }
            else
            {
                MarkCompareGrid.Visibility = Visibility.Hidden;
                MarkGrid.Visibility = Visibility.Visible;
                MarkPerformanceCompareToGrid.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Raises Disposed through the virtual overload, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Maps a rounded mark to 9 units per point; e.g. 7.6 rounds to 8 and gives 8 * 90 / 10 =
        /// 72, while null gives 0.
        /// </summary>
        private static double GetProgressWidth(double? mark)
        {
            return (mark != null) ? Math.Round((double)mark) * 90 / 10 : 0;
        }

        private void SetWeight(int weight)
        {
            // All five are cleared first so that lowering the weight removes previously filled
            // ellipses.
            ClearWeightEllipses();

            // Clamps to 0..5; e.g. 7 becomes 5 and -2 becomes 0, which leaves every ellipse empty
            // because no case handles 0.
            if (weight < 0)
            {
                weight = 0;
            }

            if (weight > 5)
            {
                weight = 5;
            }

            var fillColor = new SolidColorBrush(Color.FromArgb(255, 204, 204, 240));

            // Each case falls through to the lower ones via goto, so weight 3 fills ellipses 3, 2
            // and 1.
            switch (weight)
            {
                case 5:
                    WeightEllipse5.Fill = fillColor;
                    goto case 4;
                case 4:
                    WeightEllipse4.Fill = fillColor;
                    goto case 3;
                case 3:
                    WeightEllipse3.Fill = fillColor;
                    goto case 2;
                case 2:
                    WeightEllipse2.Fill = fillColor;
                    goto case 1;
                case 1:
                    WeightEllipse1.Fill = fillColor;
                    break;
            }
        }

        private void ClearWeightEllipses()
        {
            WeightEllipse1.Fill = null;
            WeightEllipse2.Fill = null;
            WeightEllipse3.Fill = null;
            WeightEllipse4.Fill = null;
            WeightEllipse5.Fill = null;
        }

        private void WeightGridOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking cycles 1 to 5 and back: from 5 the increment sets 6, drawn clamped as 5,
            // which is then replaced by 1. A null weight stays null because null + 1 is null and
            // null > 5 is false.
            Weight += 1;

            if (Weight > 5)
            {
                Weight = 1;
            }

            // Passes on the WPF sender and mouse arguments rather than this control.
            WeightChanged?.Invoke(sender, e);
        }

        private void KpiOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Forwards the original sender and mouse arguments, as WeightChanged does.
            Clicked?.Invoke(sender, e);
        }

        #endregion
    }
}
