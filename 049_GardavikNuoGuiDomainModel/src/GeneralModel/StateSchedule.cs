/*
 * Stores an on/off grid as ScheduleData of bool and converts it to and from a two-dimensional
 * integer grid, where true is written as 100 and false as 0. SetScheduleData decodes an incoming
 * grid into Data, and GetScheduleDataArray encodes Data back. Percentage re-encodes the current
 * Data on every read before averaging it.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
    /// <summary>
    /// Represents a StateSchedule, that specifies on an hourly basis during a week whether the state is on (100) or off (0).
    /// </summary>
    [Serializable]
    [TypeName(Name = "StateSchedule", ResourceType = typeof(PublicResources))]
    public class StateSchedule : LibraryItem<ScheduleData<bool>>
    {
        private const int HundredPercent = 100;

        public static StateSchedule CreateEmptySchedule()
        {
            // The empty schedule is created inside the non-responsive mode scope, which is
            // disposed once the return value is evaluated.
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                var schedule = new StateSchedule
                {
                    Data = ScheduleData<bool>.CreateEmptySchedule()
                };

                return schedule;
            }
        }

        public virtual string Percentage
        {
            get
            {
                var arrValues = GetScheduleDataArray();
                return string.Format("{0}", CalculateAverage(arrValues));
            }
        }

        public virtual void SetScheduleData(int[,] values)
        {
            ScheduleData<bool> data = ScheduleData<bool>.CreateSchedule(values, delegate(int i)
            {
                // Every positive value is on, so 50 and 100 both decode to true and come back from
                // GetScheduleDataArray as 100. Zero and negative values are off.
                return i > 0;
            });

            Data = data;

        }

        public virtual int[,] GetScheduleDataArray()
        {
            return Data.DetermineSchedule(delegate(bool x)
            {
                return x ? HundredPercent : 0;
            });
        }

        private double CalculateAverage(int[,] arrValues)
        {
            return ScheduleData<OperationMode>.CalculateAverage(arrValues, delegate(int i)
            {
                // Cells from GetScheduleDataArray are already 0 or 100, so this mapping leaves
                // them unchanged before the shared averaging helper runs.
                return i > 0 ? HundredPercent : 0;
            });
        }
    }
}
