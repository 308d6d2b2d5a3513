namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Abstract base class for a formatted report definition.
    /// </summary>
    public abstract class FormattedReportDefinitionBase : ReportDefinitionBase
    {
        /// <summary>Protected constructor.</summary>
        protected FormattedReportDefinitionBase()
        {
        }

        /// <summary>
        /// Returns the ModuleShortName of the calculation Module that is responsible for the current report.
        /// </summary>
        public abstract string ModuleShortName { get; }

        /// <summary>
        /// Returns the ModuleLongName of the calculation Module that is responsible for the current report.
        /// </summary>
        public abstract string ModuleLongName { get; }

        /// <summary>
        /// Returns the Version of the calculation Module that is responsible for the current report.
        /// </summary>
        public abstract string Version { get; }

        /// <summary>
        /// Returns the cluster definition which provides the formatted output of the main cluster definition
        /// (<see cref="CalculationProcessBase.ClusterDefinition"/>).
        /// </summary>
        public abstract ClusterDefinitionBase ClusterDefinition { get; }

        /// <summary>
        /// Validates that the Definition is logically consistent.
        /// Throws a <see cref="GardavikException"/> if it isn't.
        /// </summary>
        public override void Validate()
        {
            // Base validation runs first, so its failures are reported before those of the
            // cluster.
            base.Validate();

            // A null cluster definition is skipped rather than reported.
            ClusterDefinition?.Validate();
        }
    }
}
