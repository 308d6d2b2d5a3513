/*
 * Stores the inputs for evaluating one variation: consumption figures for seven energy types,
 * measure and maintenance costs, and salary figures, plus two computed results. Each consumption
 * average is either the value typed in directly or, in other input modes, the mean of the non-zero
 * yearly readings for the ten years before AnnualReadingsDataTransferor.CurrentYear. The
 * AnnualReadings getter creates that yearly dictionary and tops it up, while the average getters
 * only read it. A stored version number lets OnDeserialized extend monthly lists from older
 * streams to the slots that the index constants expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public class VariationEquation
    {
        /// <summary>
        /// New instances get this version in the constructor, and OnDeserialized raises older
        /// streams to it.
        /// </summary>
        private const int LatestVersion = 3;
        /// <summary>
        /// Nullable, so a stream that carries no value here can be recognised and treated as
        /// version 1.
        /// </summary>
        private int? _version;

        /// <summary>
        /// The IndexOf constants are positions in MonthlyReadings. NumberOfConsumptionTypes (7)
        /// equals the number of entries the field initializer creates.
        /// </summary>
        public const int IndexOfGasConsumption = 0;

        public const int IndexOfElectricityPurchase = 1;

        public const int IndexOfElectricityRefund = 2;

        public const int IndexOfHeatConsumption = 3;

        public const int IndexOfColdConsumption = 4;

        /// <summary>
        /// Deserialization of a [Serializable] type skips the constructor and field initializers,
        /// so upgrades must happen here, after the fields are restored. For version 1 the list gets
        /// three entries and then an insert at index 5. For version 2 it gets only the insert.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _version = _version ?? 1;

            if (_version >= LatestVersion)
                return;

            // Only version 1 streams take this branch. The three appended entries come before the
            // biomass insert below.
            if (_version < 2)
            {
                _monthlyReadings.Add(new ReadingsMonthData());
                _monthlyReadings.Add(new ReadingsMonthData());
                _monthlyReadings.Add(new ReadingsMonthData());
            }

            // Putting an empty entry at IndexOfBiomassConsumption moves the entry previously at 5
            // to 6, the oil slot. Insert throws if the list has fewer than five entries.
            _monthlyReadings.Insert(
                5, new ReadingsMonthData()); // Biomass

            // Marks the instance as current, so a later serialize and deserialize cycle does not
            // run the upgrade again.
            _version = LatestVersion;
        }

        /// <summary>
        /// Evaluated once, at construction: if CurrentYear is Y, the default is Y+1. It is not
        /// recomputed when CurrentYear later changes.
        /// </summary>
        private int _costAppliedToYear = AnnualReadingsDataTransferor.CurrentYear + 1;

        public const int IndexOfBiomassConsumption = 5;

        public const int IndexOfOilConsumption = 6;

        public const int NumberOfConsumptionTypes = 7;

        #region Members

        // ReSharper disable InconsistentNaming
        private double _additionalAnnualMaintenanceCosts;
        private int _annualAverageNumberOfWorkingDays;
        /// <summary>
        /// Keyed by year. It stays null until the AnnualReadings getter or setter runs.
        /// </summary>
        private Dictionary<int, ReadingsPerYearData> _annualReadings;
        private double _averageAnnualSalary;
        private double _averageElectricityPurchase;
        private double _averageElectricityRefund;
        private double _averageHeatConsumption;
        private double _averageColdConsumption;
        private double _averageBiomassConsumption;
        private double _averageOilConsumption;
        private double _averageGasConsumption;
        private double _averageWorkingHoursPerDay;
        private EquationSetupType _equationSetup;
        private bool _paybackIncludingLostProductivity;
        /// <summary>
        /// Selects whether the Average properties return the stored field (MultipleYearlyAverage)
        /// or derive a value from _annualReadings.
        /// </summary>
        private ReadingsInputType _readingsInput;

        /// <summary>
        /// One empty entry per consumption type, addressed by the IndexOf constants.
        /// </summary>
        private List<ReadingsMonthData> _monthlyReadings =
            new List<ReadingsMonthData>
            {
                new ReadingsMonthData(),
                new ReadingsMonthData(),
                new ReadingsMonthData(),
                new ReadingsMonthData(),
                new ReadingsMonthData(),
                new ReadingsMonthData(),
                new ReadingsMonthData()
            };

        private int _referenceNonProductiveHours;

        private double _totalCostMeasures;

        // ReSharper restore InconsistentNaming

        public VariationEquation()
        {
            // Current version
            _version = LatestVersion;

            // With these defaults, HourlyWage is 53000 / 200 / 8 = 33.125.
            AdditionalAnnualMaintenanceCosts = 0;
            PaybackIncludingLostProductivity = true;
            AverageAnnualSalary = 53000;
            AnnualAverageNumberOfWorkingDays = 200;
            AverageWorkingHoursPerDay = 8;
            ReferenceNonProductiveHours = 500;
        }

        #endregion

        #region Properties

        public EquationSetupType EquationSetup
        {
            get
            {
                return _equationSetup;
            }
            set
            {
                _equationSetup = value;
            }
        }

        /// <summary>
        /// The setter accepts any list. Code indexing with the IndexOf constants needs at least
        /// NumberOfConsumptionTypes entries.
        /// </summary>
        public List<ReadingsMonthData> MonthlyReadings
        {
            get
            {
                return _monthlyReadings;
            }
            set
            {
                _monthlyReadings = value;
            }
        }

        public ReadingsInputType ReadingsInput
        {
            get
            {
                return _readingsInput;
            }
            set
            {
                _readingsInput = value;
            }
        }

        public double AverageGasConsumption
        {
            get
            {
                // In MultipleYearlyAverage mode, the stored value is returned as entered. Any
                // other mode averages the yearly readings.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageGasConsumption;

                // The averaging reads _annualReadings directly, not AnnualReadings, so the
                // dictionary must already exist. On null, the query throws.
                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                // The window is CurrentYear-10 up to but excluding CurrentYear, and zero or
                // negative readings are dropped. For example, 100, 0 and 300 give (100+300)/2 =
                // 200, not 133.3.
                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.GasConsumption > 0
                     select item.Value.GasConsumption).ToArray();

                // With no qualifying year, 0 is returned instead of dividing by a zero length.
                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            // In modes other than MultipleYearlyAverage the stored value is kept but the getter
            // ignores it.
            set
            {
                _averageGasConsumption = value;
            }
        }

        public double AverageElectricityPurchase
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to ElectricityPurchase.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageElectricityPurchase;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.ElectricityPurchase > 0
                     select item.Value.ElectricityPurchase).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageElectricityPurchase = value;
            }
        }

        public double AverageElectricityRefund
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to ElectricityRefund. Only positive
                // refunds are averaged.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageElectricityRefund;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.ElectricityRefund > 0
                     select item.Value.ElectricityRefund).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageElectricityRefund = value;
            }
        }

        public double AverageHeatConsumption
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to HeatConsumption.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageHeatConsumption;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.HeatConsumption > 0
                     select item.Value.HeatConsumption).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageHeatConsumption = value;
            }
        }

        public double AverageColdConsumption
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to ColdConsumption.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageColdConsumption;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.ColdConsumption > 0
                     select item.Value.ColdConsumption).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageColdConsumption = value;
            }
        }

        public double AverageBiomassConsumption
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to BiomassConsumption.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageBiomassConsumption;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.BiomassConsumption > 0
                     select item.Value.BiomassConsumption).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageBiomassConsumption = value;
            }
        }

        public double AverageOilConsumption
        {
            get
            {
                // Same rule as AverageGasConsumption, applied to OilConsumption.
                if (ReadingsInput == ReadingsInputType.MultipleYearlyAverage)
                    return _averageOilConsumption;

                int currentYear = AnnualReadingsDataTransferor.CurrentYear;

                double[] valuesPerYear =
                    (from item in _annualReadings
                     where item.Key >= (currentYear - 10)
                           && item.Key < currentYear
                           && item.Value.OilConsumption > 0
                     select item.Value.OilConsumption).ToArray();

                if (valuesPerYear.Any() == false)
                    return 0;

                return valuesPerYear.Sum()/valuesPerYear.Length;
            }
            set
            {
                _averageOilConsumption = value;
            }
        }

        public Dictionary<int, ReadingsPerYearData> AnnualReadings
        {
            get
            {
                // The getter mutates state: it creates the dictionary when absent, then fills any
                // missing years before returning it.
                if (_annualReadings == null)
                {
                    CreateAnnualReadings();
                }

                // Runs on every read, so entries appear for the ten-year window that ends at the
                // current CurrentYear.
                CheckAnnualReadings();

                return _annualReadings;
            }
            set
            {
                _annualReadings = value;
            }
        }

        public double TotalCostMeasures
        {
            get
            {
                return _totalCostMeasures;
            }
            set
            {
                _totalCostMeasures = value;
            }
        }

        public double AdditionalAnnualMaintenanceCosts
        {
            get
            {
                return _additionalAnnualMaintenanceCosts; // % of total cost measures per year
            }
            set
            {
                _additionalAnnualMaintenanceCosts = value;
            }
        }

        /// <summary>
        ///     This indicates the year when the maintenance costs needs to be applied
        ///     Defaults to the year after the current one
        /// </summary>
        public int CostAppliedToYear {
            get
            {
                return _costAppliedToYear;

            } set
            {
                _costAppliedToYear = value;
            } 
        }

        public bool PaybackIncludingLostProductivity
        {
            get
            {
                return _paybackIncludingLostProductivity;
            }
            set
            {
                _paybackIncludingLostProductivity = value;
            }
        }

        public double AverageAnnualSalary
        {
            get
            {
                return _averageAnnualSalary;
            }
            set
            {
                _averageAnnualSalary = value;
            }
        }

        public int AnnualAverageNumberOfWorkingDays
        {
            get
            {
                return _annualAverageNumberOfWorkingDays;
            }
            set
            {
                _annualAverageNumberOfWorkingDays = value;
            }
        }

        public double AverageWorkingHoursPerDay
        {
            get
            {
                return _averageWorkingHoursPerDay;
            }
            set
            {
                _averageWorkingHoursPerDay = value;
            }
        }

        public int ReferenceNonProductiveHours
        {
            get
            {
                return _referenceNonProductiveHours;
            }
            set
            {
                _referenceNonProductiveHours = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only called when _annualReadings is null, so it never discards existing readings.
        /// </summary>
        private void CreateAnnualReadings()
        {
            _annualReadings = new Dictionary<int, ReadingsPerYearData>();
        }

        /// <summary>
        /// For each year from CurrentYear-10 to CurrentYear-1 (ten keys), adds an empty
        /// ReadingsPerYearData when the key is absent. Existing entries, and keys outside the
        /// window, are left untouched.
        /// </summary>
        private void CheckAnnualReadings()
        {
            int currentYear = AnnualReadingsDataTransferor.CurrentYear;

            for (int year = currentYear - 10; year < currentYear; ++year)
            {
                if (_annualReadings.ContainsKey(year) == false)
                {
                    _annualReadings.Add(year, new ReadingsPerYearData());
                }
            }
        }

        #endregion

        #region Evaluation results (not serialized)

        /// <summary>
        /// These are computed from other properties and have no backing fields, so nothing here is
        /// stored.
        /// </summary>
        public double HourlyWage
        {
            get
            {
                // Switching off lost productivity makes the wage 0, which removes it from any
                // product it enters.
                if (PaybackIncludingLostProductivity == false)
                    return 0;

                // All divisions are floating point because the salary is a double. A zero day or
                // hour count gives Infinity, or NaN when the salary is also 0.
                return (AverageAnnualSalary/AnnualAverageNumberOfWorkingDays/AverageWorkingHoursPerDay);
            }
        }

        public double AdditionalAnnualCosts
        {
            get
            {
                // The result is negative, a yearly cost: 10000 with 2 percent gives 10000 * 0.02 *
                // -1 = -200.
                return (TotalCostMeasures*(AdditionalAnnualMaintenanceCosts/100)*-1);
            }
        }

        #endregion
    }
}
