/*
 * Abstract shared base of SummerComfortRequirement and WinterComfortRequirement, declaring nothing
 * beyond a protected constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public abstract class RoomDesignRequirement : DomainObject
    {
        protected RoomDesignRequirement()
        {
        }
    }
}
