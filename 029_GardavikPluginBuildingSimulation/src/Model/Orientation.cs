/*
 * Eight compass directions listed clockwise from South through West, North and East, with labels
 * taken from OrientationResource by each Display Name key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum Orientation
    {
        /// <summary>
        /// South is 0 and so the default; opposite directions differ by 4, e.g. West is 2 and East
        /// is 6.
        /// </summary>
        [Display(Name = "South", ResourceType = typeof(OrientationResource))]
        South,

        [Display(Name = "SouthWest", ResourceType = typeof(OrientationResource))]
        SouthWest,

        [Display(Name = "West", ResourceType = typeof(OrientationResource))]
        West,

        [Display(Name = "NorthWest", ResourceType = typeof(OrientationResource))]
        NorthWest,

        [Display(Name = "North", ResourceType = typeof(OrientationResource))]
        North,

        [Display(Name = "NorthEast", ResourceType = typeof(OrientationResource))]
        NorthEast,

        [Display(Name = "East", ResourceType = typeof(OrientationResource))]
        East,

        [Display(Name = "SouthEast", ResourceType = typeof(OrientationResource))]
        SouthEast
    }
}
