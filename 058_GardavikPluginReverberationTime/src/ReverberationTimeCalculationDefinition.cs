/*
 * Runs the plugin calculation. It clears earlier results over the first 10 percent, then splits
 * the remaining 90 percent evenly across the rooms from the room delegate. Each room is computed,
 * and its absorption and reverberation results are stored on it. Every progress report also checks
 * for cancellation: cancelling at the start or inside the room loop returns at once, without the
 * final report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Properties;

namespace Gardavik.Plugin.ReverberationTime
{
    public class ReverberationTimeCalculationDefinition : CalculationDefinitionBase
    {
        private readonly Module _module;
        private readonly Func<IEnumerable<RoomBase>> _roomsFunc;

        public override ModuleBase ContainingModule => _module;
        public override bool ReportsProgress => true;
        public override bool SupportsCancellation => true;
        public override string Caption => PublicResources.ReverberationTimePlugin;
        public override Guid TypeId => new Guid("3310285D-738E-45D1-8CE0-CAFF9FFDFB21");

        public ReverberationTimeCalculationDefinition(Module module, Func<IEnumerable<RoomBase>> roomsFunc)
        {
            _module = module;
            _roomsFunc = roomsFunc ?? throw new ArgumentNullException(nameof(roomsFunc));
        }

        public override void Calculate(CalculationProcessBase process)
        {
            var percentComplete = 0;

            if (!ShowProgress(process, percentComplete, "Started"))
            {
                return;
            }

            if (_module.Host != null)
            {
                var subProcess = new CalculationProgress(process, percentComplete, 10);
                _module.ClearResults(subProcess, process);

                percentComplete = 10;
                // A cancellation seen here skips all rooms but still reaches the Finished report
                // at 100.
                if (ShowProgress(process, percentComplete, "Calculate project level"))
                {
                    // The rooms are materialised once, so the count used for the step matches the
                    // rooms iterated.
                    var rooms = _roomsFunc().ToArray();
                    // Integer division: with 7 rooms the step is 90 / 7 = 12, which reaches 94
                    // after the last room before Finished sets 100. With more than 90 rooms the
                    // step is 0, and with no rooms the division is avoided.
                    var percentStep = rooms.Length == 0 ? 0 : (100 - percentComplete) / rooms.Length;
                    foreach (var room in rooms)
                    {

                        percentComplete = percentComplete + percentStep;
                        if (!ShowProgress(process, percentComplete, $"Calculate room '{room.Name}'"))
                        {
                            return;
                        }


                        // A null result leaves the room without new results. Each of the two parts
                        // is stored only when it holds at least one value.
                        var calculationData = ReverberationTimeCalculation.GetCalculationData(room, process);
                        if (calculationData != null)
                        {
                            if (calculationData.Item1.Absorptions.Any())
                            {
                                room.SetResultData(calculationData.Item1, process);
                            }

                            if (calculationData.Item2.ReverberationTimes.Any())
                            {
                                room.SetResultData(calculationData.Item2, process);
                            }
                        }

                    }
                }
            }

            percentComplete = 100;
            ShowProgress(process, percentComplete, "Finished");
        }

        /// <summary>
        /// Returns false only when cancellation is supported, pending and confirmed by IsCanceled.
        /// Both flags are constant true here, so progress is always reported.
        /// </summary>
        private bool ShowProgress(CalculationProcessBase process, int percent, string state)
        {
            if (ReportsProgress)
            {
                process.ReportProgress(percent, state);
            }

            if (SupportsCancellation && process.CancellationPending && process.IsCanceled())
            {
                return false;
            }

            return true;
        }
    }
}
