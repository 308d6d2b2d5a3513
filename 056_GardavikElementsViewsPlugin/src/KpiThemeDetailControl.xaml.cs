/*
 * A WPF panel for one KPI theme. It shows the theme name, a theme-level performance view and a
 * grid of KpiPerformanceControl rows. CreateNewKpiPerformanceView adds a child control and gives
 * it its own 100-pixel row, held in _kpiPerformanceControls. SortKpiPerformanceViews rebuilds the
 * grid from that dictionary, using the stored dashboard state to decide which children appear.
 * SetKpiDashboardState and SetVisible switch the filter overlay, and a mouse-down on that overlay
 * raises Clicked.
 */
namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    using Gardavik.Elements.Presenters.Plugin;

    /// <summary>
    /// Interaction logic for KpiThemeDetailControl.xaml.
    /// </summary>
    public partial class KpiThemeDetailControl : IKpiThemeDetailView
    {
        /// <summary>
        /// Default width of the control.
        /// </summary>
        public const double DefaultWidth = 141;

        /// <summary>
        /// Initializes a new instance of the <see cref="KpiThemeDetailControl" /> class.
        /// </summary>
        /// <param name="kpiDashboardState">KPI dashboard state.</param>
        public KpiThemeDetailControl(KpiDashboardState kpiDashboardState)
        {
            InitializeComponent();

            // The theme performance view stays hidden until SetName receives a real name.
            KpiThemePerformance.Visibility = Visibility.Hidden;
            _visible = true;

            // SortKpiPerformanceViews reads this stored state later to decide which children it
            // shows.
            _kpiDashboardState = kpiDashboardState;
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
        /// Sets the name.
        /// </summary>
        /// <param name="themeName">Name of the theme.</param>
        public void SetName(string themeName)
        {
            // A null name leaves both the label and the hidden performance view as they were.
            if(themeName != null)
            {
                // Theme returns this uppercased text, so "Sales" is read back as "SALES".
                ThemeLabel.Content = themeName.ToUpper(CultureInfo.InvariantCulture);
                KpiThemePerformance.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Creates a new KPI performance view.
        /// </summary>
        /// <returns>New KPI performance view.</returns>
        public IKpiPerformanceView CreateNewKpiPerformanceView()
        {
            return AddKpiPerformanceControl(_kpiPerformanceControls);
        }

        /// <summary>
        /// Removed the specified KPI performance view.
        /// </summary>
        /// <param name="kpiPerformanceView">KPI performance view.</param>
        public void Remove(IKpiPerformanceView kpiPerformanceView)
        {
            // Only KpiPerformanceControl instances created by this control can be removed. Any
            // other implementation fails the cast, and a control that was never added throws
            // KeyNotFoundException on the lookup.
            var kpiPerformanceControl = (KpiPerformanceControl)kpiPerformanceView;

            // The row is read before the dictionary entry is removed, because afterwards the
            // dictionary no longer holds it.
            var rowDefinition = _kpiPerformanceControls[kpiPerformanceControl];
            _kpiPerformanceControls.Remove(kpiPerformanceControl);
            KpiResultsGrid.Children.Remove(kpiPerformanceControl);
            KpiResultsGrid.RowDefinitions.Remove(rowDefinition);
            // The child is disposed only after it has been detached from the grid and the
            // dictionary.
            kpiPerformanceControl.Dispose();
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposing only raises Disposed. The child controls in the dictionary are not
            // disposed here.
            Disposed?.Invoke(sender: this, e: EventArgs.Empty);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the KpiPerformanceControl (and the responsibility for it's disposal), is passed to the Controls collection.")]
        private KpiPerformanceControl AddKpiPerformanceControl(Dictionary<KpiPerformanceControl, RowDefinition> controlDictionary)
        {
            if(controlDictionary == null)
            {
                throw new ArgumentNullException(nameof(controlDictionary));
            }

            var kpiPerformanceControl = new KpiPerformanceControl();
            // Each child owns one fixed 100-pixel row. The same RowDefinition is reused every time
            // the grid is rebuilt.
            var rowDefinition = new RowDefinition { Height = new GridLength(pixels: 100) };
            controlDictionary.Add(kpiPerformanceControl, rowDefinition);
            // A new child is appended to the bottom of the grid whatever its name. It reaches its
            // sorted place only on the next SortKpiPerformanceViews.
            Show(kpiPerformanceControl);
            return kpiPerformanceControl;
        }

        /// <summary>
        /// Sorts the KPI performance views.
        /// </summary>
        public void SortKpiPerformanceViews()
        {
            // Show only appends, so the grid is emptied first. Without this, every re-sort would
            // stack more rows under the old ones.
            ClearGrid();

            List<KpiPerformanceControl> orderedKpiPerformanceControls;
            switch(_kpiDashboardState)
            {
                case KpiDashboardState.Unfiltered:
                    {
                        // Unfiltered mode skips children whose KpiName is null or empty or whose
                        // Visible is false. The rest are ordered by KpiName with the default
                        // string comparer, for example "Cost", "Delivery", "Quality". Skipped
                        // children stay in the dictionary.
                        orderedKpiPerformanceControls = _kpiPerformanceControls.Keys.Where(x => !string.IsNullOrEmpty(x.KpiName) && x.Visible).OrderBy(x => x.KpiName).ToList();
                        foreach(var kpiPerformanceControl in orderedKpiPerformanceControls)
                        {
                            Show(kpiPerformanceControl);
                        }

                        break;
                    }

                case KpiDashboardState.Filtered:
                    {
                        // Filtered mode ignores each child's Visible flag and keeps every named
                        // child.
                        orderedKpiPerformanceControls = _kpiPerformanceControls.Keys.Where(x => !string.IsNullOrEmpty(x.KpiName)).OrderBy(x => x.KpiName).ToList();
                        foreach(var kpiPerformanceControl in orderedKpiPerformanceControls)
                        {
                            Show(kpiPerformanceControl);
                        }

                        break;
                    }

                default:
                    // Any state other than the two handled values fails here, after the grid has
                    // already been cleared.
                    throw new NotSupportedException(string.Format(
                        provider: CultureInfo.CurrentCulture,
                        format: Properties.Resources.Exception_ValueNotHandled,
                        arg0: _kpiDashboardState));
            }

            // Assigns rows 0..n-1 in sorted order. This is the same index Show gave each child as
            // it was appended.
            var index = 0;
            foreach(var view in orderedKpiPerformanceControls)
            {
                Grid.SetRow(view, index);
                index++;
            }
        }

        /// <summary>
        /// Sets the state of the KPI dashboard.
        /// </summary>
        /// <param name="kpiDashboardState">KPI dashboard state.</param>
        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            // The field is set before the re-sort at the end, because SortKpiPerformanceViews
            // reads the field and not the argument.
            _kpiDashboardState = kpiDashboardState;

            switch(kpiDashboardState)
            {
                case KpiDashboardState.Unfiltered:
                    FilterStateGrid.Visibility = Visibility.Hidden;
                    break;

                case KpiDashboardState.Filtered:
                    FilterStateGrid.Visibility = Visibility.Visible;
                    break;

                default:
                    throw new NotSupportedException(string.Format(
                        provider: CultureInfo.CurrentCulture,
                        format: Properties.Resources.Exception_ValueNotHandled,
                        arg0: kpiDashboardState));
            }

            SortKpiPerformanceViews();
        }

        /// <summary>
        /// Sets the visible flag.
        /// </summary>
        /// <param name="visible">Visible flag.</param>
        public void SetVisible(bool visible)
        {
            _visible = visible;
            // When visible, the overlay is fully transparent white (alpha 0). Otherwise it is a
            // light gray at alpha 204, which dims the panel.
            FilterStateRectangle.Fill = visible ? new SolidColorBrush(Color.FromArgb(a: 0, r: 255, g: 255, b: 255)) : new SolidColorBrush(Color.FromArgb(a: 204, r: 205, g: 205, b: 205));
            // A visible panel shows the Hide icon and a hidden panel shows the Show icon.
            FilterStateImage.Source = visible ? _hiddenBitmapImage : _visibleBitmapImage;
        }

        private void FilterStateGridOnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse button raises Clicked, with this control as the sender.
            Clicked?.Invoke(sender: this, e: EventArgs.Empty);
        }

        private void ClearGrid()
        {
            KpiResultsGrid.Children.Clear();
            KpiResultsGrid.RowDefinitions.Clear();
        }

        private void Show(IKpiPerformanceView kpiPerformanceView)
        {
            var kpiPerformanceControl = (KpiPerformanceControl)kpiPerformanceView;

            // The row comes from the dictionary, so only children added through
            // AddKpiPerformanceControl can be shown.
            var rowDefinition = _kpiPerformanceControls[kpiPerformanceControl];
            KpiResultsGrid.RowDefinitions.Add(rowDefinition);
            KpiResultsGrid.Children.Add(kpiPerformanceControl);
            // Count - 1 is the row just appended. For example, the third child shown lands in row
            // 2.
            Grid.SetRow(kpiPerformanceControl, KpiResultsGrid.RowDefinitions.Count - 1);
        }

        private KpiDashboardState _kpiDashboardState;
        private bool _visible;

        /// <summary>
        /// Owns every child created here, including those left out of the grid by filtering, and
        /// maps each child to its row.
        /// </summary>
        private readonly Dictionary<KpiPerformanceControl, RowDefinition> _kpiPerformanceControls = new Dictionary<KpiPerformanceControl, RowDefinition>();
        /// <summary>
        /// Relative URIs, resolved against the application's base location when the images load.
        /// </summary>
        private readonly BitmapImage _hiddenBitmapImage = new BitmapImage(new Uri(uriString: "Resources/Hide.ico", uriKind: UriKind.Relative));
        private readonly BitmapImage _visibleBitmapImage = new BitmapImage(new Uri(uriString: "Resources/Show.ico", uriKind: UriKind.Relative));

        /// <summary>
        /// Event for when the control is clicked.
        /// </summary>
        public event EventHandler Clicked;

        /// <summary>
        /// Gets a value indicating whether the control is visible or not.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
        }

        /// <summary>
        /// Gets the theme of the detail control.
        /// </summary>
        public string Theme
        {
            // Before SetName is called, this returns whatever content the label has from its
            // markup.
            get { return ThemeLabel.Content.ToString(); }
        }

        /// <summary>
        /// Gets the KPI theme performance view.
        /// </summary>
        public IKpiThemePerformanceView KpiThemePerformanceView
        {
            get { return KpiThemePerformance; }
        }
    }
}
