/*
 * Picks a single or multiple generator setup; SingleGenerator is 0 and so the default, with labels
 * looked up in GeneratorSetupTypeResource.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model.Resources;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum GeneratorSetupType
    {       
        [Display(Name = "SingleGenerator", ResourceType = typeof(GeneratorSetupTypeResource))]
        SingleGenerator,

        [Display(Name = "MultipleGenerator", ResourceType = typeof(GeneratorSetupTypeResource))]
        MultipleGenerator
    }

}
