/*
 * Fills a formatted report's navigation view with a heading tree and forwards selections to the
 * report presenter, which scrolls to them. FillNavigation rebuilds the view between StartFill and
 * EndFill from a heading enumerator. For each level, AddHeading tracks the headings added since
 * the last shallower heading. A new heading's parent is the latest heading at the nearest
 * shallower level that has one.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Gardavik.Elements.Presenters;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.NuoGui.Presenters.Library.Annotations;

    /// <summary>
    /// A navigation for the formatted report.
    /// </summary>
    public class FormattedReportNavigationPresenter : Presenter<IFormattedReportNavigationView>
    {
        private readonly FormattedReportPresenter _formattedReportPresenter;
        /// <summary>
        /// Maps heading level to the headings of that level added since the last heading at a
        /// shallower level. Only the last entry of each list is ever used as a parent.
        /// </summary>
        private readonly Dictionary<int, IList<Heading>> _headings = new Dictionary<int, IList<Heading>>();

        /// <param name="view">The view.</param>
        /// <param name="formattedReportPresenter">The presenter for which this is a navigation.</param>
        public FormattedReportNavigationPresenter(IFormattedReportNavigationView view, FormattedReportPresenter formattedReportPresenter) : base(view) {
            _formattedReportPresenter = formattedReportPresenter;
        }

        /// <inheritdoc/>
        public override void InitView() {
            ValidateNonDisposedState();

            View.SetPresenter(this);
        }

        internal virtual void FillNavigation([NotNull] IHeadingEnumerator headingEnumerator) {
            if (headingEnumerator == null) {
                throw new ArgumentNullException(nameof(headingEnumerator));
            }

            View.StartFill();

            // Cleared so headings from an earlier fill never become parents in the new tree.
            _headings.Clear();

            // Reset first, so a refill always starts from the first heading.
            headingEnumerator.Reset();

            while (headingEnumerator.MoveNext()) {
                AddHeading(headingEnumerator.Current);
            }

            View.EndFill();
        }

        internal virtual void AddHeading(Heading heading) {
            var parent = FindParent(heading);

            View.AddHeading(heading, parent);

            var level = heading.Level;

            // For example, after headings at levels 1, 2 and 3, adding a level 2 heading drops the
            // level 3 list. A later level 3 heading then gets this new level 2 heading as its
            // parent. ToList copies the keys so the dictionary is not changed while it is being
            // enumerated.
            foreach (var deeperLevel in _headings.Keys.Where(k => k > level).ToList()) {
                _headings.Remove(deeperLevel);
            }

            if (!_headings.ContainsKey(level)) {
                _headings[level] = new List<Heading>();
            }

            _headings[level].Add(heading);
        }

        private Heading FindParent(Heading heading) {
            // A skipped level, such as level 3 directly under level 1, attaches to the level 1
            // heading. A heading at level 1 or lower, or one with no shallower heading recorded,
            // gets null and becomes a root.
            for (var level = heading.Level - 1; level > 0; level--) {
                if (_headings.ContainsKey(level)) {
                    return _headings[level].Last();
                }
            }

            return null;
        }

        /// <summary>
        /// Selects the specified heading, which must already be added as a heading before.
        /// </summary>
        public virtual void SelectHeading([NotNull] Heading heading) {
            if (heading == null) {
                throw new ArgumentNullException(nameof(heading));
            }

            // Only forwards the heading for scrolling. It is not checked against the headings
            // added here.
            _formattedReportPresenter.ScrollToHeading(heading);
        }
    }
}
