/*
 * A WPF control that lays out theme detail controls as 141-pixel columns in a grid and keeps each
 * control's ColumnDefinition in a dictionary, so a control can be removed, shown again or moved to
 * another column. Controls handed out by CreateNewKpiThemeDetailView live in one dictionary.
 * Filler controls that pad the visible width live in a second dictionary and are disposed and
 * rebuilt on every resize or state change. SetKpiDashboardState empties the grid and adds back the
 * controls its state shows, then sorts them by theme and pads. CreateSnapshot renders the grid to
 * a PNG and loads it as a System.Drawing image.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;
using Image = System.Drawing.Image;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Interaction logic for KpiThemeDetailsControl.xaml
    /// </summary>
    public partial class KpiThemeDetailsControl : IKpiThemeDetailsView
    {
        private KpiDashboardState _kpiDashboardState;
        /// <summary>
        /// Entries outlive ClearAll, which only empties the grid, so Show can add a control back
        /// with its own ColumnDefinition.
        /// </summary>
        private readonly Dictionary<KpiThemeDetailControl, ColumnDefinition> _kpiThemeDetailControls = new Dictionary<KpiThemeDetailControl, ColumnDefinition>();
        /// <summary>
        /// Filler controls, added only to fill the width; each call to
        /// SortAndAddEmptyKpiThemeDetailViews discards the previous set.
        /// </summary>
        private readonly Dictionary<KpiThemeDetailControl, ColumnDefinition> _emptyKpiThemeDetailControls = new Dictionary<KpiThemeDetailControl, ColumnDefinition>();

        public KpiThemeDetailsControl(KpiDashboardState kpiDashboardState)
        {
            InitializeComponent();
            _kpiDashboardState = kpiDashboardState;
        }

        public event EventHandler Disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IKpiThemeDetailView CreateNewKpiThemeDetailView()
        {
            return AddKpiThemeDetailControl(_kpiThemeDetailControls);
        }

        public void Remove(IKpiThemeDetailView kpiThemeDetailView)
        {
            var control = (KpiThemeDetailControl)kpiThemeDetailView;
            // The dictionary indexer throws KeyNotFoundException for a view that
            // CreateNewKpiThemeDetailView did not create.
            var columnDefinition = _kpiThemeDetailControls[control];

            _kpiThemeDetailControls.Remove(control);
            KpiThemeColumnGrid.Children.Remove(control);
            KpiThemeColumnGrid.ColumnDefinitions.Remove(columnDefinition);
            control.Dispose();
        }

        protected virtual void Dispose(bool disposing)
        {
            // Raises Disposed whatever the value of disposing.
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SortAndAddEmptyKpiThemeDetailViews();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the KpiThemeDetailControl (and the responsibility for it's disposal), is passed to the Controls collection.")]
        private KpiThemeDetailControl AddKpiThemeDetailControl(Dictionary<KpiThemeDetailControl, ColumnDefinition> controlDictionary)
        {
            if (controlDictionary == null)
            {
                throw new ArgumentNullException(nameof(controlDictionary));
            }

            var control = new KpiThemeDetailControl(_kpiDashboardState);
            // The width must match the 141 divisor in SortAndAddEmptyKpiThemeDetailViews, which
            // counts how many columns fit.
            var columnDefinition = new ColumnDefinition { Width = new GridLength(141) };
            controlDictionary.Add(control, columnDefinition);
            KpiThemeColumnGrid.ColumnDefinitions.Add(columnDefinition);
            KpiThemeColumnGrid.Children.Add(control);
            // The new column is the last definition, so its index is Count - 1.
            Grid.SetColumn(control, KpiThemeColumnGrid.ColumnDefinitions.Count - 1);
            return control;
        }

        public void SortAndAddEmptyKpiThemeDetailViews()
        {
            // Old fillers are removed and disposed before new ones are made, so the fillers never
            // pile up across calls.
            foreach (var emptyControl in _emptyKpiThemeDetailControls)
            {
                KpiThemeColumnGrid.Children.Remove(emptyControl.Key);
                KpiThemeColumnGrid.ColumnDefinitions.Remove(emptyControl.Value);
                emptyControl.Key.Dispose();
            }

            _emptyKpiThemeDetailControls.Clear();

            List<KpiThemeDetailControl> themeControls;
            switch (_kpiDashboardState)
            {
                case KpiDashboardState.Edit:
                    // Only controls with a non-empty Theme are sorted and moved below; controls
                    // without a theme keep the column index they already have.
                    themeControls = _kpiThemeDetailControls.Keys.Where(x => !string.IsNullOrEmpty(x.Theme)).OrderBy(x => x.Theme).ToList();
                    break;
                case KpiDashboardState.Live:
                    themeControls = _kpiThemeDetailControls.Keys.Where(x => !string.IsNullOrEmpty(x.Theme) && x.Visible).OrderBy(x => x.Theme).ToList();
                    break;
                default:
                    throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, _kpiDashboardState));
            }

            var columnIndex = 0;
            foreach (var themeControl in themeControls)
            {
                // Moves controls into columns 0, 1, 2… in theme order; the ColumnDefinitions stay
                // in place, and each is 141 wide apart from the last filler.
                Grid.SetColumn(themeControl, columnIndex);
                columnIndex++;
            }

            // Example: ActualWidth 500 gives 500 / 141 ≈ 3.546, Ceiling gives 4, and with 2 sorted
            // controls that leaves 2 filler columns.
            var forStoryCount = ActualWidth / 141;
            var emptyColumns = (int)Math.Ceiling(forStoryCount) - themeControls.Count;
            // When the sorted controls already fill the width, no filler is added and no column
            // width is changed.
            if (emptyColumns <= 0)
            {
                return;
            }

            for (var i = 0; i < emptyColumns; i++)
            {
                AddKpiThemeDetailControl(_emptyKpiThemeDetailControls);
            }

            // The fractional part of the column count, turned back into pixels: 0.546 × 141 ≈ 77,
            // which equals 500 − 3 × 141.
            var decimals = (forStoryCount - Math.Floor(forStoryCount)) * 141;

            // A visible vertical scroll bar takes its width from the area the columns must fit
            // into.
            if (ScrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
            {
                decimals -= SystemParameters.VerticalScrollBarWidth;
            }

            // The last definition is the last filler added, so only that one is narrowed to the
            // leftover width, never below 0.
            KpiThemeColumnGrid.ColumnDefinitions.Last().Width = new GridLength((decimals > 0) ? decimals : 0);
        }

        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            // ClearAll detaches every control, fillers included, but keeps both dictionaries; the
            // fillers are then disposed by the final sort-and-pad call.
            ClearAll();
            _kpiDashboardState = kpiDashboardState;
            switch (kpiDashboardState)
            {
                case KpiDashboardState.Edit:
                    foreach (var control in _kpiThemeDetailControls.Keys)
                    {
                        Show(control);
                    }

                    break;
                case KpiDashboardState.Live:
                    foreach (var control in _kpiThemeDetailControls.Keys.Where(x => x.Visible))
                    {
                        Show(control);
                    }

                    break;
                default:
                    throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, kpiDashboardState));
            }

            SortAndAddEmptyKpiThemeDetailViews();
        }

        private void ScrollViewerPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollViewer = (ScrollViewer)sender;
            // A wheel notch moving up gives a positive Delta, such as 120, so subtracting it
            // scrolls up by 120 pixels. Setting Handled stops the default scroll from also
            // running.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }

        private void ScrollViewerGotFocus(object sender, RoutedEventArgs e)
        {
            ((ScrollViewer)sender).ScrollToHome();
        }

        private void ScrollViewerMouseEnter(object sender, MouseEventArgs e)
        {
            ((ScrollViewer)sender).Focus();
        }

        private void ClearAll()
        {
            KpiThemeColumnGrid.Children.Clear();
            KpiThemeColumnGrid.ColumnDefinitions.Clear();
        }

        private void Show(IKpiThemeDetailView kpiThemeDetailView)
        {
            var control = (KpiThemeDetailControl)kpiThemeDetailView;
            var columnDefinition = _kpiThemeDetailControls[control];

            KpiThemeColumnGrid.ColumnDefinitions.Add(columnDefinition);
            KpiThemeColumnGrid.Children.Add(control);
            Grid.SetColumn(control, KpiThemeColumnGrid.ColumnDefinitions.Count - 1);
        }

        public Image CreateSnapshot()
        {
            return GetImage(KpiThemeColumnGrid);
        }

        private static Image GetImage(FrameworkElement frameworkElement)
        {
            var height = (int)frameworkElement.ActualHeight;
            var width = (int)frameworkElement.ActualWidth;

            // The cast to int drops any fractional size, so one pixel is added to keep the edge
            // from being clipped.
            ++height;
            ++width;

            // Laying the element out at the origin makes the rendered bitmap start at its top-left
            // corner.
            frameworkElement.Measure(new Size(width, height));
            frameworkElement.Arrange(new Rect(new Point(), new Point(width, height)));

            // At 96 DPI one bitmap pixel equals one device-independent unit.
            var bmp = new RenderTargetBitmap(width, height, 96.0, 96.0, PixelFormats.Pbgra32);

            bmp.Render(frameworkElement);

            var frame = BitmapFrame.Create(bmp);

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(frame);

            // The stream is left open because an image loaded with Image.FromStream needs its
            // stream for the image's whole lifetime.
            var stream = new MemoryStream();
            {
                encoder.Save(stream);
                var image = Image.FromStream(stream);

                return image;
            }
        }
    }
}
