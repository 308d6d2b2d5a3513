/*
 * Reads and writes per-definition report state, namely whether a part is shown and its sort
 * position, stored as ReportPartState entries on a project version. The getters fall back to
 * defaults when a definition opts out or has no stored entry. The setters create an entry on the
 * first write, keyed by the definition's TypeId, and add it to the version's ReportPartStates.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost {
    public partial class ProjectVersionReportPartStateFacade {
        private readonly ProjectVersion _projectVersion;

        public ProjectVersionReportPartStateFacade(ProjectVersion projectVersion) {
            _projectVersion = projectVersion;
        }

        protected ProjectVersionReportPartStateFacade() {
        }

        /// <summary>
        /// Resolves in three steps: a definition with no initial visibility gives
        /// ReportPartState.DefaultIsShown, one with an initial visibility but no stored entry gives
        /// that initial value, and otherwise the stored entry decides.
        /// </summary>
        public virtual bool GetIsShown(DefinitionBase definition) {
            if (definition == null) {
                throw new ArgumentNullException("definition");
            }

            bool initialVisibility;
            if (!definition.TryGetInitialVisibility(out initialVisibility)) {
                return ReportPartState.DefaultIsShown;
            }

            ReportPartState reportPartState;
            if (!TryGetReportPartState(definition, out reportPartState)) {
                return initialVisibility;
            }

            return reportPartState.IsShown;
        }

        public virtual void SetIsShown(DefinitionBase definition, bool isShown) {
            if (definition == null) {
                throw new ArgumentNullException("definition");
            }

            ReportPartState reportPartState;
            bool initialVisibility;
            // Definitions without an initial visibility ignore the call, so their shown state is
            // never stored.
            if (!definition.TryGetInitialVisibility(out initialVisibility)) {
                return;
            }

            if (!TryGetReportPartState(definition, out reportPartState)) {
                reportPartState = new ReportPartState(definition.TypeId);
                _projectVersion.ReportPartStates.Add(reportPartState);
            }

            reportPartState.IsShown = isShown;
        }

        public virtual decimal? GetPositionNumber(DefinitionBase definition) {
            if (definition == null) {
                throw new ArgumentNullException("definition");
            }

            ReportPartState reportPartState;
            // A definition type that suppresses position change always reports DefaultSortNumber,
            // even if a stored entry holds a sort number.
            var suppressPositionChange = definition.GetType().GetSuppressPositionChange();
            if (suppressPositionChange || !TryGetReportPartState(definition, out reportPartState)) {
                return ReportPartState.DefaultSortNumber;
            }

            return reportPartState.SortNumber;
        }

        public virtual void SetPositionNumber(DefinitionBase definition, decimal? positionNumber) {
            if (definition == null) {
                throw new ArgumentNullException("definition");
            }

            // Definitions that cannot be moved store nothing; note that this setter checks
            // CanBeMoved, while the getter checks the type's suppress-position-change flag.
            if (!definition.CanBeMoved()) {
                return;
            }

            ReportPartState reportPartState;
            if (!TryGetReportPartState(definition, out reportPartState)) {
                reportPartState = new ReportPartState(definition.TypeId);
                _projectVersion.ReportPartStates.Add(reportPartState);
            }

            reportPartState.SortNumber = positionNumber;
        }
    }
}
