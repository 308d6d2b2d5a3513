/*
 * Describes climate data sets and the climate settings used by the simulation, heat-loss and
 * cooling-need calculations. ClimateSummary holds one data set's period and extremes, and counts
 * periods in days with both ends included. ClimateBuildingSimulation scans the configured climate
 * folder once for XML summaries and keeps only those whose data file exists. It then caches the
 * summary whose Id matches FileReference. Its period getters fall back to that summary's period
 * when a stored date lies outside it. When the current project has flush ventilation set, fixed
 * values replace the stored file reference and period.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    /// <summary>
    /// Summary of a climate data set.
    /// </summary>
    public class ClimateSummary
    {
        /// <summary>
        /// A data set whose whole period lies in this year counts as fictional. The default periods
        /// in ClimateBuildingSimulation use the same year.
        /// </summary>
        internal const int ClimateFictionalYear = 1906;

        /// <summary>
        /// The backing fields keep the full DateTime as set, but the getters return only the date.
        /// A value set as 3 March 14:00 reads back as 3 March 00:00.
        /// </summary>
        private DateTime _coldestDay;
        private DateTime _hottestDay;
        private DateTime _periodStart;

        public string Id { get; set; }

        public string Name { get; set; }

        public string BaseFileName { get; set; }

        public double Latitude { get; set; }

        public DateTime PeriodStart
        {
            get { return _periodStart.Date; }
            set { _periodStart = value; }
        }

        /// <summary>
        /// Counts days inclusively, so the start day and the end day both count.
        /// </summary>
        public int PeriodLength { get; set; }

        public DateTime HottestDay
        {
            get { return _hottestDay.Date; }
            set { _hottestDay = value; }
        }

        public DateTime ColdestDay
        {
            get { return _coldestDay.Date; }
            set { _coldestDay = value; }
        }

        /// <summary>
        /// Gets the day of the period end.
        /// </summary>
        /// <value>
        /// The period end.
        /// </value>
        public DateTime PeriodEnd
        {
            // Example: a PeriodStart of 1 January 1906 with a PeriodLength of 365 gives
            // AddDays(364), which is 31 December 1906. A length of 0 gives the day before the
            // start.
            get { return CalculatePeriodEnd(PeriodStart, PeriodLength); }
        }

        public bool IsFictional
        {
            get
            {
                // Both ends must fall in that year, so a period that runs into the next year is
                // not fictional.
                return PeriodStart.Year == ClimateFictionalYear && PeriodEnd.Year == ClimateFictionalYear;
            }
        }

        private static DateTime CalculatePeriodEnd(DateTime periodStart, int periodLength)
        {
            // One is subtracted because the start day itself is the first day of the length.
            return periodStart.AddDays(periodLength - 1);
        }

        public static int CalculatePeriodLength(DateTime periodStart, DateTime periodEnd)
        {
            // Inverse of CalculatePeriodEnd. From 30 April to 28 September 1906 the difference is
            // 151 days, so the result is 152. TimeSpan.Days drops any partial day.
            return (periodEnd - periodStart).Days + 1;
        }

        private static bool IsInPeriod(DateTime periodStart, DateTime periodEnd, DateTime date)
        {
            // Both bounds are inclusive. The public overload passes bounds at midnight, so a date
            // on the last day that carries a time of day compares later than the end and falls
            // outside the period.
            return date >= periodStart && date <= periodEnd;
        }

        public bool IsInPeriod(DateTime date)
        {
            return IsInPeriod(PeriodStart, PeriodEnd, date);
        }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.ModelParametersSimulation)]
    public class ClimateDayOutput : DomainObject
    {
        /// <summary>
        /// Captured once when the type is initialised. Every ClimateDayOutput created afterwards
        /// gets that same moment as its default, not its own creation time.
        /// </summary>
        public static readonly DateTime DefaultDate = DateTime.Now;

        private readonly DomainProperty<DateTime> _date = new DomainProperty<DateTime>("Date", false, DefaultDate);

        public virtual DateTime Date
        {
            // Strips the time part, as ClimateSummary does.
            get { return _date.Value.Date; }
            set { _date.Value = value; }
        }
    }

    /// <summary>
    /// Climate related required by sub models.
    /// </summary>
    [Serializable]
    public class Climate : DomainObject
    {
        private readonly DomainProperty<ClimateBuildingSimulation> _climateBuildingSimulation = new DomainProperty<ClimateBuildingSimulation>("ClimateBuildingSimulation", true);
        private readonly DomainProperty<ClimateCoolingNeedCalculation> _climateCoolingNeedCalculation = new DomainProperty<ClimateCoolingNeedCalculation>("ClimateCoolingNeedCalculation", true);
        private readonly DomainProperty<ClimateHeatLossCalculation> _climateHeatLossCalculation = new DomainProperty<ClimateHeatLossCalculation>("ClimateHeatLossCalculation", true);

        /// <summary>
        /// Gets or sets the climate heat loss calculation.
        /// </summary>
        /// <value>
        /// The climate heat loss calculation.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.ModelParametersHeatLoss)]
        public virtual ClimateHeatLossCalculation ClimateHeatLossCalculation
        {
            get { return _climateHeatLossCalculation.Value; }
            set { _climateHeatLossCalculation.Value = value; }
        }

        /// <summary>
        /// Gets or sets the climate cooling need calculation.
        /// </summary>
        /// <value>
        /// The climate cooling need calculation.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.ModelParametersCoolingNeed)]
        public virtual ClimateCoolingNeedCalculation ClimateCoolingNeedCalculation
        {
            get { return _climateCoolingNeedCalculation.Value; }
            set { _climateCoolingNeedCalculation.Value = value; }
        }

        /// <summary>
        /// Gets or sets the climate related data needed for the simulation
        /// </summary>
        /// <value>
        /// The climate building simulation.
        /// </value>
        [CalculationModuleUsage(CalculationModuleType.ModelParametersSimulation)]
        public virtual ClimateBuildingSimulation ClimateBuildingSimulation
        {
            get { return _climateBuildingSimulation.Value; }
            set { _climateBuildingSimulation.Value = value; }
        }
    }

    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.ModelParametersSimulation)]
    public class ClimateBuildingSimulation : DomainObject
    {
        /// <summary>
        /// Whenever CalculatesOverheatingRiskJuly is true, the FileReference getter returns this
        /// second reference and the period getters return the 30 April to 28 September pair, 152
        /// days, in place of the stored values.
        /// </summary>
        private const string DefaultFileReference = "ra2008t1";
        private const string FileReferenceForCalculationOverheatingRiskJuly = "NEN50602018T5";
        private static readonly DateTime DefaultPeriodStart = new DateTime(1906, 1, 1);
        private static readonly DateTime DefaultPeriodEnd = new DateTime(1906, 12, 31);
        private static readonly DateTime PeriodStartForCalculationOverheatingRiskJuly = new DateTime(1906, 4, 30);
        private static readonly DateTime PeriodEndForCalculationOverheatingRiskJuly = new DateTime(1906, 9, 28);
        private const bool DefaultHasDaysOutput = false;

        /// <summary>
        /// Per-instance cache, filled on the first read of AvailableClimateSummaries and emptied
        /// only by ResetAvailableClimateSummaries.
        /// </summary>
        private readonly List<ClimateSummary> _availableClimateSummaries = new List<ClimateSummary>();

        private readonly DomainProperty<IAssociationCollection<ClimateDayOutput>> _daysOutput =
            new DomainProperty<IAssociationCollection<ClimateDayOutput>>("DaysOutput", true);

        private readonly DomainStringProperty _fileReference = new DomainStringProperty("FileReference", DefaultFileReference);
        private readonly DomainProperty<bool> _hasDaysOutput = new DomainProperty<bool>("HasDaysOutput", false, DefaultHasDaysOutput);
        private readonly DomainProperty<DateTime> _periodEnd = new DomainProperty<DateTime>("PeriodEnd", false, DefaultPeriodEnd);
        private readonly DomainProperty<DateTime> _periodStart = new DomainProperty<DateTime>("PeriodStart", false, DefaultPeriodStart);
        /// <summary>
        /// Excluded from serialization. The Summary getter looks it up again after deserialization
        /// because the field is then null.
        /// </summary>
        [NonSerialized]
        private ClimateSummary _climateSummary;

        public virtual string FileReference
        {
            get
            {
                // The stored reference stays untouched while the override is active and returns
                // once the flag is off.
                return CalculatesOverheatingRiskJuly ? FileReferenceForCalculationOverheatingRiskJuly : _fileReference.Value;
            }
            set
            {
                if (_fileReference.Value != value)
                {
                    _fileReference.Value = value;
                }
            }
        }

        public virtual DateTime PeriodStart
        {
            get
            {
                if (CalculatesOverheatingRiskJuly)
                    return PeriodStartForCalculationOverheatingRiskJuly;

                // A stored start outside the summary's period is replaced by the summary's own
                // start. For example, a stored 1 January 2020 against a 1906 summary returns the
                // summary's start. If no summary is found, PeriodStartIsValid is true, so the
                // stored date is returned and the null Summary is never dereferenced.
                return !PeriodStartIsValid ? Summary.PeriodStart : _periodStart.Value.Date;
            }
            set { _periodStart.Value = value; }
        }

        public virtual DateTime PeriodEnd
        {
            get
            {
                if (CalculatesOverheatingRiskJuly)
                    return PeriodEndForCalculationOverheatingRiskJuly;

                // Same fallback as PeriodStart, applied to the end date.
                return !PeriodEndIsValid ? Summary.PeriodEnd : _periodEnd.Value.Date;
            }
            set { _periodEnd.Value = value; }
        }

        public virtual bool HasDaysOutput
        {
            get { return _hasDaysOutput.Value; }
            set { _hasDaysOutput.Value = value; }
        }

        public virtual IAssociationCollection<ClimateDayOutput> DaysOutput
        {
            get { return _daysOutput.Value; }
            set { _daysOutput.Value = value; }
        }

        public static string ClimateFilesDirectory
        {
            get
            {
                // Resolves the application settings from the service container on every access and
                // converts the configured folder to an absolute path.
                return OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().ClimateFiles);
            }
        }

        /// <summary>
        /// Lazy-loaded property with the list of climate summaries, parsed from disk when accessed for the first time
        /// </summary>
        public virtual IList<ClimateSummary> AvailableClimateSummaries
        {
            get
            {
                // An empty list means "not loaded". A folder that yields no usable summary is
                // therefore rescanned on every access.
                if (!_availableClimateSummaries.Any())
                {
                    // Results are collected in a local list and added only at the end. If any file
                    // throws, the cache stays empty and the next access scans again.
                    var summaries = new List<ClimateSummary>();
                    var summaryFiles = Directory.GetFiles(ClimateFilesDirectory, "*.xml");
                    foreach (var summaryFile in summaryFiles)
                    {
                        // Throws a DiagnosticException for a file that cannot be read or parsed,
                        // which aborts the whole scan.
                        var climateSummary = ReadClimateSummary(summaryFile);
                        // Summaries whose data file is missing from the climate folder are
                        // silently left out of the list.
                        if (climateSummary != null && File.Exists(GetClimateDataFile(climateSummary)))
                        {
                            summaries.Add(climateSummary);
                        }
                    }
                    _availableClimateSummaries.AddRange(summaries);
                }
                return _availableClimateSummaries;
            }
        }

        public virtual ClimateSummary Summary
        {
            get
            {
                // The lookup is repeated whenever FileReference changes, including when the
                // overheating override switches it. If no summary has that Id, the result is null
                // and the lookup runs again on the next access.
                if (_climateSummary == null || _climateSummary.Id != FileReference)
                {
                    _climateSummary = GetClimateSummary(FileReference);
                }
                return _climateSummary;
            }
        }

        /// <summary>
        /// Evaluated again on every access from the current project. It returns false when no
        /// IProjectManager is registered or any link in the settings chain is null.
        /// </summary>
        private static bool CalculatesOverheatingRiskJuly
        {
            get
            {
                IProjectManager projectManager;
                if (!ServiceLocator.Container.TryResolve(out projectManager))
                    projectManager = null;

                var buildingSimulationSettings = projectManager?.CurrentProjectVersion?.Settings?.BuildingSimulationSettings;
                return buildingSimulationSettings != null && buildingSimulationSettings.HasFlushVentilation;
            }
        }

        private bool PeriodStartIsValid
        {
            // A missing summary counts as valid, so the stored date is used unchanged.
            get { return Summary == null || Summary.IsInPeriod(_periodStart.Value); }
        }

        private bool PeriodEndIsValid
        {
            get { return Summary == null || Summary.IsInPeriod(_periodEnd.Value); }
        }

        /// <summary>
        /// The data file is found by joining the climate folder with the summary's BaseFileName.
        /// </summary>
        public static string GetClimateDataFile(ClimateSummary summary)
        {
            if (summary == null)
                throw new ArgumentNullException("summary");

            var baseFile = summary.BaseFileName;

            return Path.Combine(ClimateFilesDirectory, baseFile);
        }

        public virtual ClimateSummary GetClimateSummary(string fileReference)
        {
            // Ids come from the XML file names, so the match is the exact, case-sensitive string
            // comparison of ==, and the first match wins.
            return AvailableClimateSummaries.FirstOrDefault(summary => summary.Id == fileReference);
        }

        /// <summary>
        /// The next read of AvailableClimateSummaries rescans the folder. The cached
        /// _climateSummary is kept until FileReference changes.
        /// </summary>
        public virtual void ResetAvailableClimateSummaries()
        {
            _availableClimateSummaries.Clear();
        }

        private static ClimateSummary ReadClimateSummary(string summaryFile)
        {
            var serializer = new XmlSerializer(typeof(ClimateSummary));
            ClimateSummary climateSummary;
            try
            {
                using (var stream = new FileStream(summaryFile, FileMode.Open, FileAccess.Read))
                {
                    climateSummary = serializer.Deserialize(stream) as ClimateSummary;
                }
            }
            catch (Exception exception)
            {
                // Wraps any open or parse failure together with the file path and the original
                // exception.
                throw new DiagnosticException(ErrorKey.LocatorFileCouldNotBeLoaded, new[] { summaryFile }, new FileInfo(summaryFile), exception);
            }
            if (climateSummary != null)
            {
                // The Id always comes from the file name, replacing any Id read from the XML. For
                // example, "climate.xml" gives "climate".
                climateSummary.Id = Path.GetFileNameWithoutExtension(summaryFile);
            }
            return climateSummary;
        }

        protected override bool IsRelevant(string propertyName)
        {
            // DaysOutput is relevant only while HasDaysOutput is set. Every other name goes to the
            // base rule.
            if (propertyName == "DaysOutput")
                return HasDaysOutput;

            return base.IsRelevant(propertyName);
        }
    }
}
