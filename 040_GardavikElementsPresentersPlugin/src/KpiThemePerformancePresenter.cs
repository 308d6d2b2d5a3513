/*
 * Shows the marks and image of one KPI theme in a theme performance view, for a primary and a
 * compare-to variant. SetMark and SetCompareToMark store the variant and push its mark to the
 * view. A Mark change on the theme result recomputes both marks from the stored variants. The
 * image is looked up by the theme name. InitView subscribes to the result and Dispose detaches
 * from it.
 */
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class KpiThemePerformancePresenter : Presenter<IKpiThemePerformanceView>
    {
        private readonly Elements.PluginHost.KpiThemeResult _kpiThemeResult;
        private Variant _compareVariant;
        private Variant _compareToVariant;
        private bool _disposed;

        public KpiThemePerformancePresenter(IKpiThemePerformanceView view, Elements.PluginHost.KpiThemeResult kpiThemeResult) : base(view)
        {
            _kpiThemeResult = kpiThemeResult;
        }

        public Elements.PluginHost.KpiThemeResult Item => _kpiThemeResult;

        public override void InitView()
        {
            // Before any SetMark call the variant is null, so the theme's own Mark is shown.
            View.SetMark(GetPrimaryMark(_compareVariant));
            SetImage();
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
            // Unlike SetMark, a null variant here sends null to the view.
            View.SetCompareToMark(GetMark(variant));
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
            _kpiThemeResult.PropertyChanged += ItemOnPropertyChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_kpiThemeResult != null)
            {
                _kpiThemeResult.PropertyChanged -= ItemOnPropertyChanged;
            }
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_kpiThemeResult.Mark):
                    View.SetMark(GetPrimaryMark(_compareVariant));
                    View.SetCompareToMark(GetMark(_compareToVariant));
                    break;
            }
        }

        /// <summary>
        /// A null variant falls back to the theme's own Mark, while a variant with no mark on this
        /// theme gives 0.
        /// </summary>
        private double? GetPrimaryMark(Variant variant)
        {
            var compareMark = GetMark(variant);
            if (compareMark == null)
            {
                return _kpiThemeResult.Mark;
            }

            return compareMark;
        }

        private double? GetMark(Variant variant)
        {
            if (variant != null)
            {
                var mark = _kpiThemeResult.GetMark(variant);
                return mark != null ? mark.Value : 0;
            }

            return null;
        }

        /// <summary>
        /// The looked-up image is disposed as soon as View.SetImage returns, so the view must not
        /// keep that instance. A theme with no image leaves the view's image untouched.
        /// </summary>
        private void SetImage()
        {
            using (var image = ImageLibrary.Instance.GetImage(_kpiThemeResult.Theme))
            {
                if (image != null)
                {
                    View.SetImage(image);
                }
            }
        }
    }
}
