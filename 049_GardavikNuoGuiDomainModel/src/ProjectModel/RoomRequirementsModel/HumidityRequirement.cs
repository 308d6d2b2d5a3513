/*
 * Extends RoomDesignRequirement with a single humidity requirement class, kept in a domain
 * property named HumidityRequirementClass and read and written directly through the matching
 * property without checks.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

#endregion

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Classes

    [Serializable]
    public class HumidityRequirement : RoomDesignRequirement
    {
        private readonly DomainProperty<HumidityRequirementClass> _humidityRequirementClass = new DomainProperty<HumidityRequirementClass>("HumidityRequirementClass", false);

        #region Properties

        public virtual HumidityRequirementClass HumidityRequirementClass
        {
            get { return _humidityRequirementClass.Value; }
            set { _humidityRequirementClass.Value = value; }
        }

        #endregion
    }

    #endregion Classes

}
