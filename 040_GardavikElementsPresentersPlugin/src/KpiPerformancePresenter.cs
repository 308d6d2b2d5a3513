/*
 * Shows one KPI result in a performance view: its caption, image, weight and visibility, and its
 * marks for a primary and a compare-to variant. Data flows both ways. Weight edits in the view are
 * written to the result, and changes to the result's Mark, Weight and Enabled are pushed back to
 * the view. The current dashboard state decides what a click does: it either reports the result as
 * selected or toggles its visibility. These links exist only after InitView, and Dispose removes
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiPerformancePresenter : Presenter<IKpiPerformanceView>
    {
        private readonly Elements.PluginHost.KpiResult _kpiResult;
        private Variant _compareVariant;
        private Variant _compareToVariant;
        private KpiDashboardState _kpiDashboardState;
        private bool _disposed;

        public event EventHandler<KpiResultEventArgs> KpiResultSelected;
        public event EventHandler<KpiVisibilityEventArgs> KpiVisibilityChanged;
        
        public KpiPerformancePresenter(IKpiPerformanceView view, Elements.PluginHost.KpiResult kpiResult, KpiDashboardState kpiDashboardState) 
            : base(view)
        {
            _kpiResult = kpiResult;
            _kpiDashboardState = kpiDashboardState;
        }

        public Elements.PluginHost.KpiResult Item => _kpiResult;
        
        /// <summary>
        /// Visible is stored in the result's Enabled flag. The setter writes the flag and refreshes
        /// the view only when the value actually changes, so setting the same value does nothing.
        /// </summary>
        public bool Visible
        {
            get
            {
                return _kpiResult.Enabled;
            }
            set
            {
                if (_kpiResult.Enabled != value)
                {
                    _kpiResult.Enabled = value;
                    View.SetVisible(_kpiResult.Enabled);
                }
            }
        }

        public override void InitView()
        {
            View.SetKpiDashboardState(_kpiDashboardState);
            View.SetName(_kpiResult.Caption);
            // Before any SetMark call the variant is null, so this shows the result's own Mark.
            View.SetMark(GetPrimaryMark(_compareVariant));
            View.Weight = _kpiResult.Weight;
            View.SetVisible(_kpiResult.Enabled);
            SetImage(_kpiResult.Image);

            SubscribeToExternalEvents();
        }

        public void SetMark(Variant variant)
        {
            _compareVariant = variant;
            View.SetMark(GetPrimaryMark(variant));
        }

        public void SetCompareToMark(Variant variant)
        {
            _compareToVariant = variant; 
            // The compare-to mark has no fallback: a null variant sends null to the view, unlike
            // SetMark.
            View.SetCompareToMark(GetMark(variant));
        }

        public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
        {
            _kpiDashboardState = kpiDashboardState;
            View.SetKpiDashboardState(kpiDashboardState);
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SubscribeToExternalEvents()
        {
            _kpiResult.PropertyChanged += ItemOnPropertyChanged;
            View.WeightChanged += ViewOnWeightChanged;
            View.Clicked += ViewOnClicked;
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_kpiResult != null)
            {
                _kpiResult.PropertyChanged -= ItemOnPropertyChanged;
            }

            if (View != null)
            {
                View.WeightChanged -= ViewOnWeightChanged;
                View.Clicked -= ViewOnClicked;
            }
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Both displayed marks are recomputed from the stored variants.
                case nameof(_kpiResult.Mark):
                    View.SetMark(GetPrimaryMark(_compareVariant));
                    View.SetCompareToMark(GetMark(_compareToVariant));
                    break;
                case nameof(_kpiResult.Weight):
                    View.Weight = _kpiResult.Weight;
                    break;
                case nameof(_kpiResult.Enabled):
                    View.SetVisible(_kpiResult.Enabled);
                    break;
            }
        }

        /// <summary>
        /// Falls back to the result's own Mark only when the variant is null. A variant with no
        /// mark gives 0, not the fallback.
        /// </summary>
        private double? GetPrimaryMark(Variant variant)
        {
            var compareMark = GetMark(variant);
            if (compareMark == null)
            {
                return _kpiResult.Mark;
            }

            return compareMark;
        }

        /// <summary>
        /// Returns null only for a null variant. Otherwise it returns the variant's mark value, or
        /// 0 when the result has no mark for that variant.
        /// </summary>
        private double? GetMark(Variant variant)
        {
            if (variant != null)
            {
                var mark = _kpiResult.GetMark(variant);
                return mark != null ? mark.Value : 0;
            }

            return null;
        }

        /// <summary>
        /// When the result has no image, one is looked up by the caption. The image, including the
        /// result's own Image, is disposed as soon as View.SetImage returns or throws, so the view
        /// cannot rely on the passed instance staying usable.
        /// </summary>
        private void SetImage(Image image)
        {
            if (image == null)
            {
                image = ImageLibrary.Instance.GetImage(_kpiResult.Caption);
            }

            if (image != null)
            {
                try
                {
                    View.SetImage(image);
                }
                finally
                {
                    image.Dispose();
                }
            }
        }

        private void ViewOnWeightChanged(object sender, EventArgs eventArgs)
        {
            // An empty weight in the view is ignored and leaves the result's weight unchanged.
            if(View.Weight.HasValue)
            {
                _kpiResult.Weight = View.Weight.Value;
            }
        }
        
        private void ViewOnClicked(object sender, EventArgs eventArgs)
        {
            // View mode reports the result as selected. Filter mode flips Visible and reports the
            // new value. Any other state throws NotSupportedException.
            switch (_kpiDashboardState)
            {
                case KpiDashboardState.View:
                    KpiResultSelected?.Invoke(this, new KpiResultEventArgs(_kpiResult));
                    break;
                case KpiDashboardState.Filter:
                    // Visible is read again after the toggle, so listeners get the new value.
                    Visible = !Visible;
                    KpiVisibilityChanged?.Invoke(this, new KpiVisibilityEventArgs(Visible));
                    break;
                default:
                    throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, _kpiDashboardState));
            }
        }
    }
}
