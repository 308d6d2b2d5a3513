/*
 * Shows one KPI result as a horizontal bar: text for the mark 1, 6 and 10 thresholds, a vertical
 * line at the current mark, and a grid spanning the clamped range of per-data-container values.
 * SetKpiResult stores the result, variant and value dictionary in fields, and the Set* helpers
 * read those fields to fill text and to compute positions from KpiBarRectangle.ActualWidth, so
 * resizing re-runs the two position helpers. The 6 and 10 thresholds are edited in place: clicking
 * a text block swaps in a text box, and Return or losing focus commits through TrySet*, which
 * writes into the shared KpiResult and redraws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Interaction logic for KpiBarControl.xaml
    /// </summary>
    public partial class KpiBarControl : IKpiBarView, IDisposable
    {
        /// <summary>
        /// Two decimal places with group separators, used for every threshold shown in a text
        /// block.
        /// </summary>
        private const string NumberDecimalPointsFormat = "N2";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(KpiTableControl));

        /// <summary>
        /// Value per data container for the current variant. Null or NaN entries count as 0 in
        /// SetKpiBarMinMax, and a null or empty dictionary collapses the range bar.
        /// </summary>
        private IDictionary<IDataContainer, double?> _dataContainerKpiValues;
        private KpiResult _kpiResult;
        private Variant _variant;

        public KpiBarControl()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public event EventHandler Disposed;

        /// <summary>
        /// A null result is ignored and the previous result stays on screen. The fields must be set
        /// before the three helpers run, because they read the fields rather than taking arguments.
        /// </summary>
        public void SetKpiResult(KpiResult kpiResult, Variant variant)
        {
            if (kpiResult == null)
            {
                return;
            }

            _kpiResult = kpiResult;
            _variant = variant;
            _dataContainerKpiValues = _kpiResult.GetDataContainerKpiValues(variant);
            SetKpiMarksAndValueUnit();
            SetKpiMarker();
            SetKpiBarMinMax();
        }

        /// <summary>
        /// Only raises Disposed; nothing else is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        #region SizeChanged

        /// <summary>
        /// Marker and range bar scale with KpiBarRectangle.ActualWidth, so they are recomputed on
        /// every resize; the threshold texts do not depend on size.
        /// </summary>
        private void UserControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetKpiMarker();
            SetKpiBarMinMax();
        }

        #endregion

        #region KPI Mark

        private void SetKpiMarksAndValueUnit()
        {
            if (_kpiResult == null)
            {
                return;
            }

            ValueAt1TextBlock.Text = _kpiResult.ValueForKpiMarkVeryPoor.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
            ValueAt6TextBlock.Text = _kpiResult.ValueForKpiMarkAcceptable.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
            ValueAt10TextBlock.Text = _kpiResult.ValueForKpiMarkExcellent.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
            // A unit of "-" is shown as no unit at all.
            ValueUnitLabel.Content = _kpiResult.Definition.ValueUnit == "-"
                                         ? string.Empty
                                         : _kpiResult.Definition.ValueUnit;
        }

        private void SetKpiMarker()
        {
            if (_kpiResult == null)
            {
                return;
            }

            // Hidden first so that a missing or NaN mark leaves no stale marker from an earlier
            // result.
            KpiLine.Visibility = Visibility.Hidden;
            // Without a variant, the result's own Mark is used.
            var mark = _variant != null ? _kpiResult.GetMark(_variant) : _kpiResult.Mark;
            if (mark != null && !double.IsNaN(mark.Value))
            {
                // Marks 1 to 10 span the bar in nine intervals: with ActualWidth 180, mark 1 gives
                // x 0, mark 4 gives 20 * 3 = 60, and mark 10 gives 180.
                double x = KpiBarRectangle.ActualWidth / 9.0 * (mark.Value - 1.0);
                KpiLine.X1 = x;
                KpiLine.X2 = x;
                KpiLine.Visibility = Visibility.Visible;
            }
        }

        private void SetKpiBarMinMax()
        {
            // With no values the range bar collapses to zero width.
            if (_dataContainerKpiValues == null || !_dataContainerKpiValues.Any())
            {
                KpiBarGrid.Width = 0;
                return;
            }
            // Null and NaN values count as 0, so they can pull the minimum or maximum to 0.
            double minKpiValue = _dataContainerKpiValues.Values.Min(x => (x.HasValue && !double.IsNaN(x.Value)) ? x.Value : 0);
            double maxKpiValue = _dataContainerKpiValues.Values.Max(x => (x.HasValue && !double.IsNaN(x.Value)) ? x.Value : 0);

            var minValue = Math.Min(_kpiResult.ValueForKpiMarkVeryPoor, _kpiResult.ValueForKpiMarkExcellent);
            var maxValue = Math.Max(_kpiResult.ValueForKpiMarkVeryPoor, _kpiResult.ValueForKpiMarkExcellent);

            // Both ends are clamped into the span between the VeryPoor and Excellent thresholds,
            // whichever order they are in, so the bar never extends past the scale.
            if (maxKpiValue >= maxValue)
            {
                maxKpiValue = maxValue;
            }

            if (maxKpiValue <= minValue)
            {
                maxKpiValue = minValue;
            }

            if (minKpiValue >= maxValue)
            {
                minKpiValue = maxValue;
            }

            if (minKpiValue <= minValue)
            {
                minKpiValue = minValue;
            }

            // Linear map from value to x, with VeryPoor at 0 and Excellent at ActualWidth; this
            // also covers a falling scale. Example: VeryPoor 100, Excellent 0, width 200 and
            // values {30, 80, null} give min 0 and max 80, so minX = -2 * (0 - 100) = 200 and maxX
            // = -2 * (80 - 100) = 40.
            var minX = (KpiBarRectangle.ActualWidth / (_kpiResult.ValueForKpiMarkExcellent - _kpiResult.ValueForKpiMarkVeryPoor) * (minKpiValue - _kpiResult.ValueForKpiMarkVeryPoor));
            var maxX = (KpiBarRectangle.ActualWidth / (_kpiResult.ValueForKpiMarkExcellent - _kpiResult.ValueForKpiMarkVeryPoor) * (maxKpiValue - _kpiResult.ValueForKpiMarkVeryPoor));

            // Abs and Min make the result independent of scale direction; the example above gives
            // width 160 at left margin 40.
            KpiBarGrid.Width = Math.Abs(maxX - minX);
            KpiBarGrid.Margin = new Thickness(Math.Min(minX, maxX), 0, 0, 0);
        }

        #endregion
        #region Editable values

        #region Event handlers

        /// <summary>
        /// The box receives the full-precision value rather than the two-decimal text, so editing
        /// loses no digits.
        /// </summary>
        private void ValueAt6TextBlockOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ValueAt6TextBox.Text = Convert.ToString(_kpiResult.ValueForKpiMarkAcceptable, CultureInfo.CurrentCulture);
            SetTextBoxVisibility(ValueAt6TextBox, true);
            ValueAt6TextBlock.Visibility = Visibility.Hidden;
        }

        private void ValueAt10TextBlockOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            ValueAt10TextBox.Text = Convert.ToString(_kpiResult.ValueForKpiMarkExcellent, CultureInfo.CurrentCulture);
            SetTextBoxVisibility(ValueAt10TextBox, true);
            ValueAt10TextBlock.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Return commits. Escape discards by restoring the text block's text and swapping back.
        /// After a failed commit the box stays open.
        /// </summary>
        private void ValueAt6TextBoxOnKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)sender;
            switch (e.Key)
            {
                case Key.Return:
                    TrySetValueForKpiMarkAcceptable(textBox);
                    break;
                case Key.Escape:
                    ValueAt6TextBox.Text = ValueAt6TextBlock.Text;
                    SetTextBoxVisibility(textBox, false);
                    SetTextBlockVisibility(ValueAt6TextBlock, true);
                    break;
            }
        }

        private void ValueAt10TextBoxOnKeyDown(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)sender;
            switch (e.Key)
            {
                case Key.Return:
                    TrySetValueForKpiMarkExcellent(textBox);
                    break;
                case Key.Escape:
                    ValueAt10TextBox.Text = ValueAt10TextBlock.Text;
                    SetTextBoxVisibility(textBox, false);
                    SetTextBlockVisibility(ValueAt10TextBlock, true);
                    break;
            }
        }

        /// <summary>
        /// Leaving the box also commits, with the same validation as Return.
        /// </summary>
        private void ValueAt6TextBoxOnLostFocus(object sender, RoutedEventArgs e)
        {
            TrySetValueForKpiMarkAcceptable((TextBox)sender);
        }

        private void ValueAt10TextBoxOnLostFocus(object sender, RoutedEventArgs e)
        {
            TrySetValueForKpiMarkExcellent((TextBox)sender);
        }

        /// <summary>
        /// Input whose last character is neither a digit nor the culture's decimal separator is
        /// swallowed.
        /// </summary>
        private void ValueAt6TextBoxOnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        private void ValueAt10TextBoxOnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !IsTextAllowed(e.Text);
        }

        #endregion

        private void TrySetValueForKpiMarkAcceptable(TextBox textBox)
        {
            // Parses with the current culture, the same culture whose decimal separator
            // IsTextAllowed accepts.
            if (double.TryParse(textBox.Text, out var valueForKpiMarkAcceptable))
            {
                // Compared against Double.Epsilon, this is effectively an exact-equality test. A
                // value equal to the Excellent threshold is rejected with a user notification, and
                // the box text reverts.
                if (!(Math.Abs(valueForKpiMarkAcceptable - _kpiResult.ValueForKpiMarkExcellent) < Double.Epsilon))
                {
                    _kpiResult.ValueForKpiMarkAcceptable = valueForKpiMarkAcceptable;
                    ValueAt6TextBlock.Text = valueForKpiMarkAcceptable.ToString(NumberDecimalPointsFormat,
                                                                                CultureInfo.CurrentCulture);
                    // The mark 1 text is re-rendered from the result after the assignment, so it
                    // shows whatever VeryPoor value the result now reports.
                    ValueAt1TextBlock.Text = _kpiResult.ValueForKpiMarkVeryPoor.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
                    SetTextBoxVisibility(textBox, false);
                    SetTextBlockVisibility(ValueAt6TextBlock, true);
                    // Marker and range bar are recomputed because both positions depend on the
                    // thresholds.
                    SetKpiMarker();
                    SetKpiBarMinMax();
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.Kpi_BarControl_Mark5Mark6Equal, _kpiResult.Caption);
                    ValueAt6TextBox.Text = ValueAt6TextBlock.Text;
                }
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.Kpi_BarControl_NotValidNumericValue, _kpiResult.Caption);
                ValueAt6TextBox.Text = ValueAt6TextBlock.Text;
            }
        }

        private void TrySetValueForKpiMarkExcellent(TextBox textBox)
        {
            if (double.TryParse(textBox.Text, out var valueForKpiMarkExcellent))
            {
                // Mirrors the Acceptable rule: Excellent may not equal the Acceptable threshold.
                if (!(Math.Abs(valueForKpiMarkExcellent - _kpiResult.ValueForKpiMarkAcceptable) < Double.Epsilon))
                {
                    _kpiResult.ValueForKpiMarkExcellent = valueForKpiMarkExcellent;
                    ValueAt10TextBlock.Text = valueForKpiMarkExcellent.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
                    ValueAt1TextBlock.Text = _kpiResult.ValueForKpiMarkVeryPoor.ToString(NumberDecimalPointsFormat,
                                                                                    CultureInfo.CurrentCulture);
                    SetTextBoxVisibility(textBox, false);
                    SetTextBlockVisibility(ValueAt10TextBlock, true);
                    SetKpiMarker();
                    SetKpiBarMinMax();
                }
                else
                {
                    Logger.NotifyUserFormat(ErrorKey.Kpi_BarControl_Mark5Mark6Equal, _kpiResult.Caption);
                    ValueAt10TextBox.Text = ValueAt10TextBlock.Text;
                }
            }
            else
            {
                // For unparseable text the user is notified and the box reverts to the displayed
                // value while staying open.
                Logger.NotifyUserFormat(ErrorKey.Kpi_BarControl_NotValidNumericValue, _kpiResult.Caption);
                ValueAt10TextBox.Text = ValueAt10TextBlock.Text;
            }
        }

        #endregion

        #region Visiblity & Text

        private static void SetTextBoxVisibility(TextBox textBox, bool visible)
        {
            if (visible)
            {
                textBox.Visibility = Visibility.Visible;
                // Focus plus SelectAll lets the first keystroke replace the whole value.
                textBox.Focus();
                textBox.SelectAll();
            }
            else
            {
                textBox.Visibility = Visibility.Hidden;
            }
        }

        private static void SetTextBlockVisibility(TextBlock textBlock, bool visible)
        {
            textBlock.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }

        private static bool IsTextAllowed(string text)
        {
            // PreviewTextInput delivers the composed text, usually a single character, and only
            // its last character is tested.
            var lastCharacter = text[text.Length - 1];
            return char.IsDigit(lastCharacter)
                    || text.EndsWith(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, StringComparison.CurrentCulture);
        }
        #endregion
    }
}
