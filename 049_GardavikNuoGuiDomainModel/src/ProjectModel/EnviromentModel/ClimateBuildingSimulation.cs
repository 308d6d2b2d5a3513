/*
 * Holds the building-simulation climate choice: a climate file reference plus a simulation period,
 * checked against a summary describing that file. Summaries are read from the XML files in the
 * directory that ApplicationSettings names. They are loaded once into a static list shared by all
 * instances, which keeps only summaries whose data file exists. Each instance caches the summary
 * matching its FileReference. The nested ClimateSummary holds the day arithmetic for period ends,
 * lengths and weekdays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    public class ClimateBuildingSimulation : DomainObject
    {
        #region Props
        /// <summary>
        /// Starting values for new instances; the reference is looked up as a summary Id, and the
        /// dates are checked against that summary's period when read.
        /// </summary>
        public static readonly string DefaultFileReference = "DBL6465";
        public static readonly DateTime DefaultPeriodStart = new DateTime(1964, 4, 27);
        public static readonly DateTime DefaultPeriodEnd = new DateTime(1964, 9, 27);

        private static List<ClimateSummary> _availableClimateSummaries = null;

        protected readonly DomainProperty<string> _FileReference = new DomainProperty<string>(PropertyNames.FileReference, false, DefaultFileReference);
        protected readonly DomainProperty<DateTime> _PeriodStart = new DomainProperty<DateTime>(PropertyNames.PeriodStart, false, DefaultPeriodStart);
        protected readonly DomainProperty<DateTime> _PeriodEnd = new DomainProperty<DateTime>(PropertyNames.PeriodEnd, false, DefaultPeriodEnd);
        
        /// <summary>
        /// Summary cached for the current FileReference; cleared whenever the reference changes so
        /// Summary looks it up again.
        /// </summary>
        private ClimateSummary _climateSummary;

        public virtual string FileReference
        {
            get { return _FileReference.Value; }
            set
            {
                if (_FileReference.Value != value)
                {
                    _FileReference.Value = value;
                    _climateSummary = null;
                }
            }
        }

        public virtual DateTime PeriodStart
        {
            get
            {
                // When the stored start lies outside the summary's period, the summary's own start
                // wins; a stored start five days before a 30-day period reads back as that
                // period's first day. With no summary the check passes and the stored date, time
                // stripped, is returned.
                return !PeriodStartIsValid ? Summary.PeriodStart : _PeriodStart.Value.Date;
            }
            set { _PeriodStart.Value = value; }
        }

        public virtual DateTime PeriodEnd
        {
            get
            {
                return !PeriodEndIsValid ? Summary.PeriodEnd : _PeriodEnd.Value.Date;
            }
            set { _PeriodEnd.Value = value; }
        }

       public static string ClimateFilesDirectory
       {
           // Resolved from the service locator on every read, so ApplicationSettings must be
           // registered before any climate lookup.
           get { return ServiceLocator.Container.Resolve<ApplicationSettings>().ClimateFiles; }
       }

        public static string GetClimateDataFile(string fileReference)
        {
            var summary = GetClimateSummary(fileReference);

            if (summary == null)
            {
                // Thrown when no listed summary has this Id, which includes summaries whose data
                // file was missing at load time.
                throw new DomainModelException(string.Format("Climate reference '{0}' is invalid", fileReference));
            }

            return GetClimateDataFile(summary);
        }

        public static string GetClimateDataFile(ClimateSummary summary)
        {
            string climateDataFileName = summary.BaseFileName;
            string file = Path.Combine(ClimateFilesDirectory, climateDataFileName);
            return file;
        }       

        public static List<ClimateSummary> AvailableClimateSummaries
        {
            get
            {
                if (_availableClimateSummaries == null)
                {
                    var summaries = new List<ClimateSummary>();
                    // Throws if the directory is missing. One malformed XML file makes the whole
                    // load fail and nothing is cached.
                    var summaryFiles = Directory.GetFiles(ClimateFilesDirectory, "*.xml");
                    foreach (var summaryFile in summaryFiles)
                    {
                        var summary = ReadClimateSummary(summaryFile);
                        // Files whose XML yields no summary, or whose data file is absent, are
                        // skipped without error.
                        if (summary != null)
                        {
                            var dataFile = GetClimateDataFile(summary);
                            if (File.Exists(dataFile))
                            {
                                summaries.Add(summary);
                            }
                        }
                    }
                    _availableClimateSummaries = summaries;
                }

                return _availableClimateSummaries;
            }
        }

        public static ClimateSummary GetClimateSummary(string fileReference)
        {
            ClimateSummary summary = null;

            foreach (var availableSummary in AvailableClimateSummaries)
            {
                // Ids are summary file names without extension, compared with case-sensitive
                // string equality; a miss returns null.
                if (availableSummary.Id == fileReference)
                {
                    summary = availableSummary;
                    break;
                }
            }

            return summary;
        }

        public static void ResetAvailableClimateSummaries()
        {
            // Only the static list is cleared; instances keep any summary they already cached
            // until their FileReference changes.
            _availableClimateSummaries = null;
        }

        public static ClimateSummary ReadClimateSummary(string summaryFile)
        {
            // The stream is opened outside the try, so a missing or locked file raises its IO
            // exception unchanged; using closes the stream on every path.
            using (var stream = new FileStream(summaryFile, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    var xmlSerializer = new XmlSerializer(typeof(ClimateSummary));
                    var summary = xmlSerializer.Deserialize(stream) as ClimateSummary;
                    if (summary != null)
                    {
                        summary.Id = Path.GetFileNameWithoutExtension(summaryFile);
                    }
                    return summary;
                }
                catch(InvalidOperationException exception)
                {
                    // XmlSerializer wraps parse errors in InvalidOperationException, so the inner
                    // message, when present, is the one describing the actual problem.
                    string message = exception.InnerException != null ? exception.InnerException.Message : exception.Message;
                    throw new DomainModelException(string.Format("Read error in the climate-summary file '{0}': {1}", summaryFile, message), exception);
                }
            }
        }

        public virtual ClimateSummary Summary
        {
            get
            {
                // A null lookup result is not cached, so while the reference matches no summary
                // every read searches the list again.
                return _climateSummary ?? (_climateSummary = GetClimateSummary(FileReference));
            }
        }

        public virtual bool PeriodStartIsValid
        {
            get
            {
                // Checks the raw stored value; a missing summary counts as valid so the period
                // getters never dereference null.
                return Summary == null || Summary.IsInPeriod(_PeriodStart.Value);
            }
        }

        public virtual bool PeriodEndIsValid
        {
            get
            {
                return Summary == null || Summary.IsInPeriod(_PeriodEnd.Value);
            }
        }

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string FileReference = "FileReference";
            public const string PeriodStart = "PeriodStart";
            public const string PeriodEnd = "PeriodEnd";
        }
        #endregion

        /// <summary>
        /// Filled by XmlSerializer, which needs the implicit parameterless constructor and public
        /// setters; PeriodEnd has no setter and is derived, not read from the XML.
        /// </summary>
        public class ClimateSummary
        {
            private DateTime _periodStart;
            private DateTime _hottestDay;
            private DateTime _coldestDay;

            public string Id { get; set; }
            public string Name { get; set; }
            public string BaseFileName { get; set; }

			public double Latitude { get; set; }
			public double Longitude { get; set; }
			public double GroundReflection { get; set; }

			public DateTime PeriodStart
			{
				get { return _periodStart.Date; }
				set { _periodStart = value; }
			}

			public int PeriodLength { get; set; }
            public int WeekDayOfJan1 { get; set; }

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

            public DateTime PeriodEnd
            {
                get { return CalculatePeriodEnd(PeriodStart, PeriodLength); }
            }

            public static DateTime CalculatePeriodEnd(DateTime periodStart, int periodLength)
            {
                // The period includes both ends: a start with length 3 ends two days later, and
                // length 1 ends on the start day itself.
                return periodStart.AddDays(periodLength - 1);
            }

            public static int CalculatePeriodLength(DateTime periodStart, DateTime periodEnd)
            {
                return (periodEnd - periodStart).Days + 1;
            }

            public static bool IsInPeriod(DateTime periodStart, DateTime periodEnd, DateTime date)
            {
                return date >= periodStart && date <= periodEnd;
            }

            public bool IsInPeriod(DateTime date)
            {
                return IsInPeriod(PeriodStart, PeriodEnd, date);
            }

            public static int GetAdjustedWeekDay(DateTime day, DateTime refDay, int refDayWeekDay)
            {
                // Weekdays are numbered 1 to 7. With refDayWeekDay 3, a day 10 days after refDay
                // gives ((10 + 3 - 1) % 7) + 1 = 6, and refDay itself gives 3; the result stays in
                // 1 to 7 for days on or after refDay.
                int adjustedWeekDay = (((day.Date - refDay.Date).Days + refDayWeekDay - 1) % 7) + 1;
                return adjustedWeekDay;
            }

            public int GetAdjustedWeekDay(DateTime day)
            {
                // Counts from the first of January of the period's start year, whose weekday
                // WeekDayOfJan1 gives; days in later years keep counting from that same day.
                var refDay = new DateTime(PeriodStart.Year, 1, 1);
                return GetAdjustedWeekDay(day, refDay, WeekDayOfJan1);
            }
        }
    }
}
