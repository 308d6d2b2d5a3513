/*
 * Runs the ventilation check for VentilationCheckModule. Calculate clears the module's earlier
 * results, then checks every resolved habitable-space group with
 * HabitableSpaceVentilationCheckCalculation, then every resolved room with
 * RoomVentilationCheckCalculation, in that order. Progress is an integer percentage: the first 10
 * percent covers clearing results and the rest is split evenly over the items. Before each item,
 * ShowProgress also polls for cancellation and stops the run when it is set.
 */
using System;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.Properties;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Implementation of a ventilation check.
    /// </summary>
    public class CalculationDefinition : CalculationDefinitionBase
    {
        #region Fields

        /// <summary>
        /// The owning module, which supplies the host, the logger, the group definitions and the
        /// clearing of results that this check relies on.
        /// </summary>
        private readonly VentilationCheckModule _module;

        #endregion

        #region Constructors
        
        /// <inheritdoc cref="CalculationDefinitionBase" />
        public CalculationDefinition(VentilationCheckModule module)
        {
            _module = module;
        }

        #endregion

        #region Properties

        /// <inheritdoc/>
        public override Guid TypeId => new Guid("F4723169-B3BA-4E40-895B-45BB08ECF1BA");

        /// <inheritdoc/>
        public override string Caption => PublicResources.VentilationCheckModule;

        /// <inheritdoc/>
        public override bool ReportsProgress => true;

        /// <inheritdoc/>
        public override bool SupportsCancellation => true;

        /// <inheritdoc/>
        public override ModuleBase ContainingModule => _module;

        #endregion

        #region Methods
        /// <inheritdoc/>
        public override void Calculate(CalculationProcessBase calculationProcess)
        {
            if (calculationProcess == null)
            {
                throw new ArgumentNullException(nameof(calculationProcess));
            }

            CheckVentilation(calculationProcess);
        }

        /// <summary>
        /// Method that performs the actual ventilation check.
        /// </summary>
        /// <param name="calculationProcess">The calculation process.</param>
        void CheckVentilation(CalculationProcessBase calculationProcess)
        {
            var executedPercent = 0;
            HostBase host = _module.Host;

            // This progress object covers the 0 to 10 percent band used while the module clears
            // results from the previous run.
            CalculationProgress progress = new CalculationProgress(calculationProcess, executedPercent, 10);

            _module.ClearResults(progress, calculationProcess);

            executedPercent = 10;

            var calculation = new HabitableSpaceVentilationCheckCalculation(_module.Logger, calculationProcess);
            // Single() throws unless the module holds exactly one group definition; that
            // definition's TypeId picks out the habitable-space groups.
            var hsGroupDef = _module.GroupDefinitions.Single();
            var habitableSpaces = host.Groups
                .Where(x => x.GroupDefinitionId == hsGroupDef.TypeId)
                .Where(x => x.CalculatedResolved(_module))
                .ToArray();

            var num = habitableSpaces.Length;
            // Integer division spreads the remaining 90 percent over the groups. With 7 groups
            // each step is 90 / 7 = 12, so the loop ends at 94. With zero groups the division is
            // skipped and the percentage stays at 10.
            var chunk = num > 0 ? (100 - executedPercent) / num : 0;
            foreach (GroupBase habitableSpace in habitableSpaces)
            {
                // The value reported is the one before this item's step, so the first item shows
                // 10 percent.
                bool shouldContinue = ShowProgress(
                    calculationProcess,
                    executedPercent,
                    string.Format(CultureInfo.CurrentCulture, Resources.CalculateHabitableSpaceFormat, habitableSpace));

                // On cancellation the method returns without the final 100 percent report, and
                // results already written for earlier items stay in place.
                if (!shouldContinue)
                {
                    return;
                }

                executedPercent += chunk;
                calculation.CheckVentilation(habitableSpace, calculationProcess);
            }

            var roomLevelCalc = new RoomVentilationCheckCalculation(_module.Logger, calculationProcess);
            // walk through all the rooms
            var rooms = host.Rooms
                .Where(x => x.CalculatedResolved(_module));

            // The divisor counts all host rooms. This matches the filtered sequence because the
            // module's CalculatedResolved returns true for every room. The rooms share whatever
            // percentage the group loop left; for example, 6 left over 4 rooms gives steps of 1.
            num = host.Rooms.Count;
            chunk = num > 0 ? (100 - executedPercent) / num : 0;
            foreach (RoomBase room in rooms)
            {
                bool shouldContinue = ShowProgress(
                    calculationProcess,
                    executedPercent,
                    string.Format(CultureInfo.CurrentCulture, Resources.CalculateRoomFormat, room));

                if (!shouldContinue)
                {
                    return;
                }

                executedPercent += chunk;
                roomLevelCalc.CheckVentilation(room, calculationProcess);
            }

            executedPercent = 100;
            ShowProgress(calculationProcess, executedPercent, Resources.CalculationFinished);
        }

        bool ShowProgress(CalculationProcessBase process, int percent, string state)
        {
            if (ReportsProgress)
            {
                process.ReportProgress(percent, state);
            }

            // IsCanceled() is only called when a cancellation is pending, because && stops at the
            // first false operand.
            if (SupportsCancellation && process.CancellationPending && process.IsCanceled())
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
