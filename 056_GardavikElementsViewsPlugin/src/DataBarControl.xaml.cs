namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// Control that that visualizes a hints databar.
    /// Updated value of the color scheme represents databar element color scheme.
    /// </summary>
    public partial class DataBarControl : IDataBarView
    {
        private ColorScheme colorScheme;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataBarControl"/> class.
        /// </summary>
        public DataBarControl()
        {
            this.InitializeComponent();
            // The brush is filled here because the ColorScheme setter only refills on a change;
            // the field already holds the enum default, so setting that same value would leave the
            // bar without gradient stops.
            this.SetFill(ColorScheme.Normal);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc />
        public event EventHandler Disposed;

        /// <summary>
        /// Frees, releases, or resets unmanaged resources.
        /// </summary>
        /// <param name="disposing">Value indicating whether managed resources should be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // This method only raises Disposed; it releases nothing.
            this.Disposed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the minimum (at one) and maximum (at 10) values displayed as text.
        /// </summary>
        /// <param name="minimum">Minimum value displayed as text.</param>
        /// <param name="maximum">Maximum value displayed as text.</param>
        /// <param name="unitOfMeasurement">Unit of measurement displayed as text.</param>
        /// <param name="dataFormatString">Data format string to format the minimum and maximum.</param>
        /// <param name="nullDisplayText">Null display text to present if the minimum or maximum is null. Null is not allowed.</param>
        public void SetData(double? minimum, double? maximum, string unitOfMeasurement, string dataFormatString, string nullDisplayText)
        {
            // A missing value shows nullDisplayText; if that is null as well, the text block ends
            // up empty.
            this.ValueAt1TextBlock.Text = minimum?.ToString(dataFormatString, CultureInfo.CurrentCulture) ?? nullDisplayText;
            this.ValueAt10TextBlock.Text = maximum?.ToString(dataFormatString, CultureInfo.CurrentCulture) ?? nullDisplayText;
            this.ValueUnitLabel.Content = unitOfMeasurement ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the scheme for visualization of the data used in hints.
        /// </summary>
        public ColorScheme ColorScheme
        {
            get
            {
                return this.colorScheme;
            }

            set
            {
                // Setting the current scheme again is ignored, so the brush is not rebuilt and the
                // gradient stops are not cleared for nothing.
                if (this.colorScheme != value)
                {
                    this.colorScheme = value;
                    this.SetFill(this.colorScheme);
                }
            }
        }

        private void SetFill(ColorScheme colorScheme)
        {
            // The cast relies on the LinearGradientBrush declared for KpiBarRectangle in the XAML;
            // a different fill would throw here.
            var linearGradientBrush = (LinearGradientBrush)this.KpiBarRectangle.Fill;

            linearGradientBrush.GradientStops.Clear();

            // Each fraction key from 0 to 1 becomes a gradient stop offset, so the stops line up
            // from the left edge to the right edge of the bar.
            foreach (var keyValuePair in DataColors.ColorSchemes[colorScheme].Colors)
            {
                linearGradientBrush.GradientStops.Add(new GradientStop(keyValuePair.Value.ToMediaColor(), keyValuePair.Key));
            }
        }

        /// <summary>
        /// Requests a change of color scheme (e.g. via mouse click).
        /// The event will always be raised. Responsibility for the correctness of the color scheme remains of the caller.
        /// </summary>
        public event EventHandler ColorSchemeChangeRequested;

        private void KpiBarRectangleOnMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The event is raised on every mouse-up without checking anything; the listener picks
            // and sets the next scheme.
            this.ColorSchemeChangeRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Generates an image representing the databar.
        /// </summary>
        /// <param name="caption">Caption to add to the image.</param>
        /// <returns>An image representing the databar.</returns>
        public System.Drawing.Image GenerateImage(string caption)
        {
            Rect rect = VisualTreeHelper.GetDescendantBounds(this);
            int height = 0;
            int width = 0;

            // An empty bounds rectangle leaves width and height at zero.
            if (rect != Rect.Empty)
            {
                // Flooring and adding 1 rounds up, so a part pixel is never cut off; for example,
                // a width of 120.3 gives 121 and 120.0 gives 121.
                height = (int)(Math.Floor(rect.Height) + 1.0);
                width = (int)(Math.Floor(rect.Width) + 1.0);
            }

            // The bitmap is twice the control height: the caption goes in the top half and a copy
            // of the bar in the bottom half.
            var rtb = new RenderTargetBitmap(width, height * 2, 96, 96, PixelFormats.Pbgra32);

            var dv = new DrawingVisual();
            System.Drawing.Image image;

            using (DrawingContext dc = dv.RenderOpen())
            {
                var ft = new FormattedText(caption, CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface("Microsoft Sans Serif"), 20, System.Windows.Media.Brushes.Black, null, 1);
                ft.TextAlignment = System.Windows.TextAlignment.Center;

                // The text is centred horizontally on width / 2 and starts halfway down the top
                // half.
                dc.DrawText(ft, new System.Windows.Point(width / 2.0, height / 2.0));

                var vb = new VisualBrush(this);
                // The control is painted through a VisualBrush at offset height, so it fills the
                // bottom half at its own size.
                dc.DrawRectangle(vb, null, new Rect(new System.Windows.Point(0, height), rect.Size));
            }

            rtb.Render(dv);

            //// convert render target bitmap to png bitmap
            using (MemoryStream stream = new MemoryStream())
            {
                var pngBitmapEncoder = new PngBitmapEncoder();
                pngBitmapEncoder.Frames.Add(BitmapFrame.Create(rtb));
                pngBitmapEncoder.Save(stream);
                // The PNG stream is decoded into a GDI+ Bitmap for WinForms callers.
                using (var decoded = new Bitmap(stream))
                {
                    image = new Bitmap(decoded);
                }
            }

            return image;
        }
    }
}
