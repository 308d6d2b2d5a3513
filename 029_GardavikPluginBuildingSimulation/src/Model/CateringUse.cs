/*
 * Two catering use levels, Standard at 0 and Economical at 1. nameof ties each Display key to a
 * CateringUseResource property, so renaming that property breaks compilation instead of the
 * lookup.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum CateringUse
    {
        [Display(
            Name = nameof(CateringUseResource.Standard),
            ResourceType = typeof(CateringUseResource))]
        Standard,
        
        [Display(
            Name = nameof(CateringUseResource.Economical),
            ResourceType = typeof(CateringUseResource))]
        Economical,
    }
}
