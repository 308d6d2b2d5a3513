/*
 * Middle level of the KPI result tree: one theme's indicator results plus its settings data. The
 * mark is computed on demand from enabled indicators that have result data. Indicator changes are
 * raised again as Mark and Enabled changes, and result data changes as Weight changes, so a
 * listening parent such as KpiRootResult stays current. ResultData may be swapped or cleared at
 * any time; Weight follows it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// The indicator results of one theme; its mark is the average of the marks of its enabled
    /// indicators, weighted by their weights.
    /// </summary>
    public class KpiThemeResult : KpiResultBase, INotifyPropertyChanged, IDisposable
    {
        private readonly ObservableCollection<KpiResult> _kpiResults = new ObservableCollection<KpiResult>();
        private KpiThemeResultData _resultData;
        private bool _disposed;

        public KpiThemeResult(string theme)
        {
            Theme = theme;
            KpiResults = new ReadOnlyObservableCollection<KpiResult>(_kpiResults);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public string Theme { get; }

        public ReadOnlyObservableCollection<KpiResult> KpiResults { get; }

        internal KpiThemeResultData ResultData
        {
            get => _resultData;
            set
            {
                // Detaching from the old data before attaching to the new keeps at most one
                // subscription. Replaced data therefore can no longer raise Weight changes here.
                if (_resultData != null) _resultData.PropertyChanged -= ResultDataOnPropertyChanged;
                _resultData = value;
                if (_resultData != null) _resultData.PropertyChanged += ResultDataOnPropertyChanged;
                // Weight is raised on every assignment, because its value comes from the attached
                // data.
                OnPropertyChanged(nameof(Weight));
            }
        }

        public virtual double Weight
        {
            // Without result data the theme reports KpiThemeResultData.DefaultWeight. Setting
            // Weight needs ResultData to be set, since the value is written into it.
            get => _resultData?.Weight ?? KpiThemeResultData.DefaultWeight;
            set => _resultData.Weight = value;
        }

        /// <summary>
        /// A theme is enabled when at least one indicator has result data and is enabled. With no
        /// indicators it is disabled, and the root skips it.
        /// </summary>
        public virtual bool Enabled => _kpiResults.Any(r => r.ResultData != null && r.Enabled);

        public override double? Mark => WeightedMark(r => r.Mark);

        public double? GetMark(Variant variant) => WeightedMark(r => r.GetMark(variant));

        /// <summary>
        /// Shared by Mark and GetMark so both weight the same way; only the source of each
        /// indicator's mark differs.
        /// </summary>
        private double? WeightedMark(Func<KpiResult, double?> mark)
        {
            // Indicators without result data, disabled ones and those with a null mark drop out.
            // Example: mark 4 with weight 1 and mark 8 with weight 3 give (4 + 24) / 4 = 7.
            var marked = _kpiResults.Where(r => r.ResultData != null && r.Enabled).Select(r => (Mark: mark(r), r.Weight)).Where(x => x.Mark.HasValue).ToList();
            var totalWeight = marked.Sum(x => x.Weight);
            // No remaining indicators, or weights summing to zero or less, give null instead of
            // dividing by zero.
            if (totalWeight <= 0) return null;
            return marked.Sum(x => x.Mark.Value * x.Weight) / totalWeight;
        }

        internal void AddKpiResult(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged += KpiResultOnPropertyChanged;
            _kpiResults.Add(kpiResult);
            OnPropertyChanged(nameof(Mark));
        }

        internal void RemoveKpiResult(KpiResult kpiResult)
        {
            kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
            _kpiResults.Remove(kpiResult);
            OnPropertyChanged(nameof(Mark));
        }

        internal void ClearKpiResults()
        {
            foreach (var kpiResult in _kpiResults) kpiResult.PropertyChanged -= KpiResultOnPropertyChanged;
            _kpiResults.Clear();
            OnPropertyChanged(nameof(Mark));
        }

        private void KpiResultOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any indicator change may alter the mark, so Mark is always raised. Enabled is raised
            // too, but only when the indicator's own Enabled changed.
            if (e.PropertyName == nameof(KpiResult.Enabled)) OnPropertyChanged(nameof(Enabled));
            OnPropertyChanged(nameof(Mark));
        }

        private void ResultDataOnPropertyChanged(object sender, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Weight));

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        public void Dispose()
        {
            if (_disposed) return;
            ClearKpiResults();
            // Clearing ResultData detaches from the data and raises one last Weight change.
            ResultData = null;
            _disposed = true;
        }
    }
}
