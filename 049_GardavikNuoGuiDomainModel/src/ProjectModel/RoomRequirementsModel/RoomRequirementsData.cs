/*
 * Ties a room's design conditions and requirements together and answers library usage queries for
 * the room. A usage query for a library item is narrowed to a StateSchedule and then handed down
 * to the requirements object, so only Requirements decides the answer; Conditions is not
 * consulted.
 */
using System;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.All)]
    [ExposedDataUsage(ExposedDataType.Room)]
    public class RoomRequirementsData : DomainObject, ILibraryItemUser
    {
        private readonly DomainProperty<RoomDesignConditions> _conditions = new DomainProperty<RoomDesignConditions>("Conditions", true);
        public virtual RoomDesignConditions Conditions { get => _conditions.Value; set => _conditions.Value = value; }

        private readonly DomainProperty<RoomDesignRequirements> _requirements = new DomainProperty<RoomDesignRequirements>("Requirements", true);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual RoomDesignRequirements Requirements { get => _requirements.Value; set => _requirements.Value = value; }

        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
            where TDataContainer : DataContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            // Casting through object lets the generic LibraryItem be tested against the concrete
            // StateSchedule type at run time. Any other item type is rejected with an
            // ArgumentException whose message names its ProxyAwareType.
            var schedule = (object)resource as StateSchedule;
            if (schedule == null)
            {
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType),
                    nameof(resource));
            }

            return IsUsed(schedule);
        }

        protected virtual bool IsUsed(StateSchedule schedule)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException(nameof(schedule));
            }

            // Requirements must be set here, since its IsUsed is called directly. The result is
            // whether it references this exact schedule.
            return Requirements.IsUsed(schedule);
        }
    }
}
