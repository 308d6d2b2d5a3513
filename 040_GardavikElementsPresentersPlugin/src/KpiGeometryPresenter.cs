/*
 * Colours the geometry cells of a view from the marks a KPI result gives for one variant.
 * SetKpiResult moves the subscription to the new result, stores the variant, and pushes the cell
 * colours at once. Later changes to either mark threshold on that result recompute the colours
 * with the stored variant and push them again. Dispose with disposing true detaches from the
 * current result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiGeometryPresenter : GeometryPresenter
    {
        private bool _disposed;
        private KpiResult _kpiResult;
        private Variant _variant;

        public KpiGeometryPresenter(IGeometryView view, IEnumerable<Room> rooms) : base(view, rooms)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (_kpiResult != null)
            {
                _kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
            }
        }

        public void SetKpiResult(KpiResult kpiResult, Variant variant)
        {
            // A null result is ignored, so the previous result, variant and colours stay in place.
            if (kpiResult == null)
            {
                return;
            }

            // Detaching from the old result first stops a replaced result from repainting this
            // view.
            if (_kpiResult != null)
            {
                _kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
            }

            _kpiResult = kpiResult;
            _kpiResult.PropertyChanged += KpiResultOnPropertyChanged;
            _variant = variant;
            var cellColors = GetCellColors(kpiResult, variant);
            View.SetCellColors(cellColors);
        }

        private Dictionary<GeometryPart, Color> GetCellColors(KpiResult kpiResult, Variant variant)
        {
            var kpiMarks = kpiResult.GetDataContainerKpiMarks(variant);
            // When the result has no marks for the variant, null is passed to SetCellColors
            // instead of a colour map.
            if (kpiMarks == null)
            {
                return null;
            }

            return GetCellColors(kpiMarks);
        }

        private void KpiResultOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch(propertyChangedEventArgs.PropertyName)
            {
                // Only the two threshold properties trigger a repaint; other property changes
                // leave the colours as they are.
                case nameof(KpiResult.ValueForKpiMarkAcceptable):
                case nameof(KpiResult.ValueForKpiMarkExcellent):
                    var cellColors = GetCellColors(_kpiResult, _variant);
                    View.SetCellColors(cellColors);
                    break;
            }
        }
    }
}
