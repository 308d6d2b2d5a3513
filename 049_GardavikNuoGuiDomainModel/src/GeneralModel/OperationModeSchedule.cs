/*
 * Stores an operation-mode grid as ScheduleData of OperationMode and converts it to and from a
 * two-dimensional integer grid, where 100 stands for OnDay, 50 for OnNight and 0 for Off.
 * SetScheduleData decodes an incoming grid into Data, and GetScheduleDataArray encodes Data back.
 * Percentage re-encodes the current Data on every read before averaging it. The two constants
 * drive both directions, so changing one alters both decoding and encoding.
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
    /// Represents the operation mode schedule, that spescifies hourly basis during a week the ventilation ducts is OnDay (ventialtion is
    /// high) or OnNight (ventialtion is low).
    /// </summary>
    [Serializable]
    [TypeName(Name = "OperationModeSchedule", ResourceType = typeof(PublicResources))]
    public class OperationModeSchedule : LibraryItem<ScheduleData<OperationMode>>
    {
        private const int HundredPercent = 100;
        private const int FiftyPercent = 50;

        public static OperationModeSchedule CreateEmptySchedule()
        {
            // The schedule and its empty data are built while the non-responsive mode of
            // ActiveComponentSetting is open; the using block disposes that scope after the return
            // value is evaluated.
            using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
            {
                var schedule = new OperationModeSchedule
                {
                    Data = ScheduleData<OperationMode>.CreateEmptySchedule()
                };

                return schedule;
            }
        }

        public virtual string Percentage
        {
            get
            {
                var arrValues = GetScheduleDataArray();
                // The double is formatted with the current culture. Because CalculateAverage maps
                // OnNight to full on, a grid of OnDay, OnNight and Off cells is passed on as 100,
                // 100 and 0, not 100, 50 and 0.
                return string.Format("{0}", CalculateAverage(arrValues));
            }
        }

        public virtual void SetScheduleData(int[,] values)
        {
            // Only exact matches are recognised: 50 becomes OnNight and 100 becomes OnDay. Any
            // other value, such as 0, 75 or -1, becomes Off, so a round trip through
            // GetScheduleDataArray turns 75 into 0.
            ScheduleData<OperationMode> data = ScheduleData<OperationMode>.CreateSchedule(values, delegate(int i)
            {
                if (i == FiftyPercent)
                {
                    return OperationMode.OnNight;
                }

                if (i == HundredPercent)
                {
                    return OperationMode.OnDay;
                }

                return OperationMode.Off;
            });

            Data = data;
        }

        public virtual int[,] GetScheduleDataArray()
        {
            return Data.DetermineSchedule(delegate(OperationMode x)
            {
                switch (x) 
                {
                    case OperationMode.OnDay:
                        return HundredPercent;
                    case OperationMode.OnNight:
                        return FiftyPercent;
                    case OperationMode.Off:
                    default: 
                        return 0;
                }
            });
        }

        private double CalculateAverage(int[,] arrValues)
        {
            return ScheduleData<OperationMode>.CalculateAverage(arrValues, delegate(int i)
            {
                // Any positive cell counts as 100, so the 50 written for OnNight is not weighed as
                // half.
                return i > 0 ? HundredPercent : 0;
            });
        }
    }
}
