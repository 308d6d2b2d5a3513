/*
 * Root of the KPI result tree; it computes its mark on demand from its theme results. Themes enter
 * and leave only through the internal add, remove and clear methods. These attach to or detach
 * from each theme's PropertyChanged, so any theme change is raised again as a Mark change.
 * ThemeResults is a read-only live view of the same list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// The theme results of all indicators; its mark is the average of the theme marks, weighted by
    /// the theme weights.
    /// </summary>
    public class KpiRootResult : KpiResultBase, INotifyPropertyChanged, IDisposable
    {
        private readonly ObservableCollection<KpiThemeResult> _themeResults = new ObservableCollection<KpiThemeResult>();
        private bool _disposed;

        public KpiRootResult()
        {
            ThemeResults = new ReadOnlyObservableCollection<KpiThemeResult>(_themeResults);
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        public ReadOnlyObservableCollection<KpiThemeResult> ThemeResults { get; }

        public override double? Mark
        {
            get
            {
                // Disabled themes and themes without a mark are skipped. Example: mark 8 with
                // weight 2 and mark 6 with weight 1 give (16 + 6) / 3 ≈ 7.33.
                var marked = _themeResults.Where(t => t.Enabled && t.Mark.HasValue).ToList();
                var totalWeight = marked.Sum(t => t.Weight);
                // An empty list, or weights summing to zero or less, gives null instead of
                // dividing by zero.
                if (totalWeight <= 0) return null;
                return marked.Sum(t => t.Mark.Value * t.Weight) / totalWeight;
            }
        }

        internal void AddThemeResult(KpiThemeResult themeResult)
        {
            themeResult.PropertyChanged += ThemeResultOnPropertyChanged;
            _themeResults.Add(themeResult);
            OnPropertyChanged(nameof(Mark));
        }

        internal void RemoveThemeResult(KpiThemeResult themeResult)
        {
            themeResult.PropertyChanged -= ThemeResultOnPropertyChanged;
            _themeResults.Remove(themeResult);
            OnPropertyChanged(nameof(Mark));
        }

        internal void ClearThemeResults()
        {
            // Handlers must be detached while the themes are still listed; after Clear they could
            // not be reached.
            foreach (var themeResult in _themeResults) themeResult.PropertyChanged -= ThemeResultOnPropertyChanged;
            _themeResults.Clear();
            OnPropertyChanged(nameof(Mark));
        }

        private void ThemeResultOnPropertyChanged(object sender, PropertyChangedEventArgs e) => OnPropertyChanged(nameof(Mark));

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Runs only once. It detaches and clears the theme results but does not dispose them.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            ClearThemeResults();
            _disposed = true;
        }
    }
}
