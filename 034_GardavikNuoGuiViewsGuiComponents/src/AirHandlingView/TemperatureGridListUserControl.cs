/*
 * Shows and edits the points of the current air temperature curve in a grid, read from a shared
 * BindingSource. The constructor stores that source and a flag that picks between outside and
 * return temperature labelling. When the grid lays out, it sets captions, colours, widths, visible
 * columns, value ranges and an ascending sort on OutsideTemperature, then attaches an after-update
 * handler that Dispose later detaches. Editing an outside temperature cell re-sorts the band so
 * the points stay in order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    /// <summary>
    ///     <see cref="ITemperatureGridListView" />.
    /// </summary>
    public partial class TemperatureGridListUserControl : GridListTControl<AirTemperatureCurvePoint>, ITemperatureGridListView
    {
        #region Instance Members

        /// <summary>
        /// When true, the OutsideTemperature column gets the return temperature caption and colour
        /// instead of the outside ones; it is fixed at construction.
        /// </summary>
        private readonly bool _isReturnTemperature;
        /// <summary>
        /// Its Current item is read as an AirTemperatureCurve; Dispose does not dispose this
        /// source.
        /// </summary>
        private readonly BindingSource _bsAirTemperatureCurve;

        #endregion

        #region Constructors

        /// <summary>
        ///     <see cref="TemperatureGridListUserControl" />.
        /// </summary>
        public TemperatureGridListUserControl(BindingSource bsAirTemperatureCurve, bool isReturnTemperature)
        {
            _bsAirTemperatureCurve = bsAirTemperatureCurve;
            _isReturnTemperature = isReturnTemperature;

            InitializeComponent();

            // Must set after creation (links to Infragistics).
            EditContent = true;
            RowSelectors = true;
        }

        #endregion

        #region Public Members

        /// <summary>
        ///     <see cref="ITemperatureGridListView.AirTemperatureCurvePoints" />.
        /// </summary>
        public IAssociationCollection<AirTemperatureCurvePoint> AirTemperatureCurvePoints
        {
            get
            {
                // The cast throws InvalidCastException if Current holds another type; a null
                // Current casts to null.
                var curve = (AirTemperatureCurve)_bsAirTemperatureCurve.Current;

                // Returns null when the binding source has no current curve.
                return curve?.AirTemperatureCurvePoints;
            }
        }

        /// <summary>
        ///     <see cref="ITemperatureGridListView.RefreshSort" />.
        /// </summary>
        public void RefreshSort()
        {
            // Re-applies band 0's sorted columns, which is the ascending OutsideTemperature sort
            // set during layout.
            grdList.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
        }

        #endregion

        #region Instance Properties

        private Color OutsideTemperatureColor { get; } = Color.Green;
        private Color AirTemperatureColor { get; } = Color.Blue;
        private Color ReturnTemperatureColor { get; } = Color.Red;
        /// <summary>
        /// Passed as the domain minimum and maximum to the double columns: air temperature 0 to 40,
        /// outside temperature -40 to 40.
        /// </summary>
        private const double AirMinimumTemperature = 0;
        private const double AirMaximumTemperature = 40;
        private const double OutsideMinimumTemperature = -40.0D;
        private const double OutsideMaximumTemperature = 40.0D;

        #endregion

        #region Instance Methods

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the AfterCellUpdate handler attached in GrdListInitializeLayout.
                UnsubscribeFromExternalEvents();

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Captions and colours are keyed by column key; with _isReturnTemperature true,
        /// OutsideTemperature shows the return caption in red, otherwise the outside caption in
        /// green.
        /// </summary>
        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            SetHeaderCaption(new Dictionary<string, string>
            {
                {"OutsideTemperature", _isReturnTemperature ? Properties.Resources.ReturnTemperature : Properties.Resources.OutsideTemperature},
                {"AirTemperature", Properties.Resources.AirTemperature}
            });

            SetHeaderTextColor(new Dictionary<string, Color>
            {
                {"OutsideTemperature", _isReturnTemperature ? ReturnTemperatureColor : OutsideTemperatureColor},
                {"AirTemperature", AirTemperatureColor}
            });

            SetColumnsWidth(new Dictionary<string, int>
            {
                {"OutsideTemperature", 90}
            });

            SetColumnsVisible(new List<string> { "OutsideTemperature", "AirTemperature" });

            SetColumnDomainValueTypeToDouble(
                "OutsideTemperature",
                "##0.0",
                "-nnn.n",
                OutsideMinimumTemperature,
                OutsideMaximumTemperature);

            SetColumnDomainValueTypeToDouble(
                "AirTemperature",
                "##0.0",
                "-nnn.n",
                AirMinimumTemperature,
                AirMaximumTemperature);

            // A header click sorts by that one column only.
            HeaderClickAction = HeaderClickAction.SortSingle;

            SetColumnsSortIndicators(new Dictionary<string, SortIndicator>
            {
                {"OutsideTemperature", SortIndicator.Ascending}
            });

            // The re-sort handler is attached only after the grid layout has been configured.
            SubscribeToExternalEvents();
        }

        private void GrdListAfterCellUpdate(object sender, CellEventArgs e)
        {
            // Contains matches any column key holding this text, not only an exact key match.
            if (e.Cell.Column.Key.Contains("OutsideTemperature"))
            {
                // Moves the edited point to its sorted place, e.g. changing 25.0 to -5.0 puts that
                // row above a 10.0 row.
                e.Cell.Band.SortedColumns.RefreshSort(true);
            }
        }

        private void SubscribeToExternalEvents()
        {
            grdList.AfterCellUpdate += GrdListAfterCellUpdate;
        }

        private void UnsubscribeFromExternalEvents()
        {
            grdList.AfterCellUpdate -= GrdListAfterCellUpdate;
        }

        #endregion
    }
}
