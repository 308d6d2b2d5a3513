/*
 * An abstract host gives modules the project and live read-only collections of rooms, building
 * parts, groups, constructions and construction layers. GetContainers maps a coupling level, or a
 * coupling specification, to one of those collections. HasResults and ClearResults walk every
 * coupling level except None, keep the result definitions coupled to that level, and visit each
 * container the level yields. ClearResults splits the caller's progress evenly across the levels,
 * then across the containers within each level.
 */
namespace Gardavik.Plugin.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Represents the host that hosts the GARDAVIK modules.
    /// </summary>
    public abstract class HostBase : INotifyPropertyChanged
    {
        protected HostBase()
        {
        }

        /// <summary>
        /// The project that the modules are calculating on.
        /// </summary>
        public abstract ProjectBase Project { get; }

        /// <summary>
        /// The rooms that the modules can use in their calculation process.
        /// </summary>
        public abstract ReadOnlyObservableCollection<RoomBase> Rooms { get; }

        /// <summary>
        /// The building parts that the modules can use in their calculation process.
        /// </summary>
        public abstract ReadOnlyObservableCollection<BuildingPartBase> BuildingParts { get; }

        /// <summary>
        /// The groups that the modules can use in their calculation process.
        /// </summary>
        public abstract ReadOnlyObservableCollection<GroupBase> Groups { get; }

        /// <summary>
        /// The constructions that the modules can use in their calculation process.
        /// </summary>
        public abstract ReadOnlyObservableCollection<ConstructionBase> Constructions { get; }

        /// <summary>
        /// The construction layers that the modules can use in their calculation process.
        /// </summary>
        public abstract ReadOnlyObservableCollection<ConstructionLayerBase> ConstructionLayers { get; }

        public abstract event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// ModuleBase.StoreFormattedReports calls this once per formatted report definition,
        /// passing a child progress that owns that report's share.
        /// </summary>
        public abstract void StoreFormattedReport(FormattedReportDefinitionBase formattedReportDefinition, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess);

        /// <summary>
        /// Gets the containers of interest.
        /// </summary>
        /// <param name="couplingSpecification"></param>
        public virtual IEnumerable<DataContainerBase> GetContainers(CouplingSpecification couplingSpecification)
        {
            // The null check comes first because the level is read from the specification on the
            // next line.
            if (couplingSpecification == null) throw new ArgumentNullException(nameof(couplingSpecification));

            var couplingLevel = couplingSpecification.CouplingLevel;
            switch (couplingLevel)
            {
                case CouplingLevel.Group:
                {
                    // The query is deferred, so TryGetGroupDefinition runs for each group when the
                    // result is enumerated; if it returns false, no group matches and the result
                    // is empty.
                    return Groups.Where(x => couplingSpecification.TryGetGroupDefinition(out var definition) && x.GroupDefinitionId == definition.TypeId);
                }
                default:
                    // For every level other than Group, only the level is used and any other
                    // detail of the specification is ignored.
                    return GetContainers(couplingLevel);
            }
        }

        /// <summary>
        /// Gets the containers of interest.
        /// </summary>
        /// <param name="couplingLevel"></param>
        public virtual IEnumerable<DataContainerBase> GetContainers(CouplingLevel couplingLevel)
        {
            switch (couplingLevel)
            {
                case CouplingLevel.Project:
                {
                    // The project is wrapped in a one-element array so that callers can treat
                    // every level the same way.
                    return new[] { Project };
                }
                case CouplingLevel.Group:
                {
                    // The collection is returned as is, so callers enumerate the host's current
                    // contents.
                    return Groups;
                }
                case CouplingLevel.Room:
                {
                    return Rooms;
                }
                case CouplingLevel.BuildingPart:
                {
                    return BuildingParts;
                }
                case CouplingLevel.Construction:
                {
                    return Constructions;
                }
                case CouplingLevel.ConstructionLayer:
                {
                    return ConstructionLayers;
                }
                default:
                {
                    // None and any value not listed here yield an empty sequence instead of
                    // throwing.
                    return Array.Empty<DataContainerBase>();
                }
            }
        }

        public abstract GroupBase CreateGroup(GroupDefinitionBase groupDefinition, string name, string description, string tag, IEnumerable<DataContainerBase> dataContainers);

        /// <summary>
        /// Determines if results are present for this module.
        /// </summary>
        /// <param name="resultDefinitions"></param>
        /// <param name="calculationProcess"></param>
        /// <returns>True if results are present for this module.</returns>
        public virtual bool HasResults(
                    IEnumerable<ResultDefinitionBase> resultDefinitions, CalculationProcessBase calculationProcess)
        {
            // None is left out because it has no containers; GetContainers would return nothing
            // for it anyway.
            var couplingLevels = Enum.GetValues(typeof(CouplingLevel))
                .Cast<CouplingLevel>()
                .Where(x => x != CouplingLevel.None)
                .ToArray();

            // Any stops at the first level where some container holds data for some definition.
            return couplingLevels.Any(x => HasResults(resultDefinitions, x, calculationProcess));
        }

        private bool HasResults(IEnumerable<ResultDefinitionBase> resultDefinitions, CouplingLevel couplingLevel, CalculationProcessBase calculationProcess)
        {
            var resultDefinitionsForLevel =
                resultDefinitions.Where(x => x.CouplingSpecification.CouplingLevel == couplingLevel);

            // Any stops at the first container that reports data.
            return GetContainers(couplingLevel).Any(x => HasResults(resultDefinitionsForLevel, x, calculationProcess));
        }

        private static bool HasResults(IEnumerable<ResultDefinitionBase> resultDefinitions, DataContainerBase dataContainer, CalculationProcessBase calculationProcess)
        {
            return resultDefinitions.Any(x => HasResults(x, dataContainer, calculationProcess));
        }

        private static bool HasResults(ResultDefinitionBase resultDefinition, DataContainerBase dataContainer, CalculationProcessBase calculationProcess)
        {
            return dataContainer.HasResultData(resultDefinition, calculationProcess);
        }

        /// <summary>
        /// Clears results of the module.
        /// </summary>
        /// <param name="resultDefinitions"></param>
        /// <param name="calculationProgress"></param>
        /// <param name="calculationProcess"></param>
        internal virtual void ClearResults(
            IEnumerable<ResultDefinitionBase> resultDefinitions, CalculationProgress calculationProgress, CalculationProcessBase calculationProcess)
        {
            if (resultDefinitions == null)
            {
                throw new ArgumentNullException(nameof(resultDefinitions));
            }

            if (calculationProgress == null)
            {
                throw new ArgumentNullException(nameof(calculationProgress));
            }

            // The input is materialised once because it is filtered again for every coupling
            // level.
            var resultDefinitionsAsArray = resultDefinitions as ResultDefinitionBase[] ?? resultDefinitions.ToArray();

            var couplingLevels = Enum.GetValues(typeof(CouplingLevel))
                .Cast<CouplingLevel>()
                .Where(x => x != CouplingLevel.None)
                .ToArray();
            // Each level gets an equal share of the parent progress; with six levels, each share
            // is 1/6 ≈ 0.167.
            var progressIncrement = 1.0 / couplingLevels.Length;

            // This flag is set once, before the loop that reports progress for each level.
            calculationProgress.OnceNoProgressIncrement = true;
            foreach (var couplingLevel in couplingLevels)
            {
                ClearResults(resultDefinitionsAsArray, couplingLevel, calculationProcess, calculationProgress, progressIncrement);
            }
        }

        private void ClearResults(
            IEnumerable<ResultDefinitionBase> resultDefinitions, CouplingLevel couplingLevel, CalculationProcessBase calculationProcess, CalculationProgress calculationProgress, double progressIncrement)
        {
            var resultDefinitionsForLevel =
                resultDefinitions.Where(x => x.CouplingSpecification.CouplingLevel == couplingLevel);
            // The filtered definitions are materialised because they are iterated once per
            // container.
            var resultDefinitionForLevelArray = resultDefinitionsForLevel as ResultDefinitionBase[] ?? resultDefinitionsForLevel.ToArray();

            // Progress is reported before the level's work starts, so the message names the level
            // being cleared.
            calculationProgress.ReportProgress(
                progressIncrement,
                string.Format(CultureInfo.CurrentCulture, Properties.Resources.HostBase_ClearResults_ClearingResultCouplingLevelFormat, couplingLevel.ToString()));
            // The snapshot fixes the container count used for the increment and the set that is
            // iterated.
            var containers = GetContainers(couplingLevel).ToArray();
            // The child progress covers only this level's share, so the container steps below
            // subdivide it.
            var moduleProgress = calculationProgress.CreateCalculationProgress(progressIncrement);
            // With 4 rooms, each gets 0.25 of the level's share; with no containers, the division
            // gives infinity, but the loop never runs.
            var moduleProgressIncrement = 1.0 / containers.Length;
            moduleProgress.OnceNoProgressIncrement = true;
            foreach (var container in containers)
            {
                moduleProgress.ReportProgress(
                    moduleProgressIncrement,
                    string.Format(CultureInfo.CurrentCulture, Properties.Resources.HostBase_ClearResults_ClearingResultContainerFormat, container.ToString()));
                foreach (var resultDefinition in resultDefinitionForLevelArray)
                {
                    // Every definition for this level is cleared on every container; definitions
                    // of other levels are left untouched.
                    container.ClearResultData(resultDefinition, calculationProcess);
                }
            }
        }
    }
}
