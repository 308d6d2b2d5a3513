/*
 * Lists ten named wind turbine models plus a UserDefined choice, each with a Display Name key
 * resolved through WindTurbinesTypeResource from the Aspects.Model namespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Aspects.Model;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    public enum WindTurbinesType
    {
        /// <summary>
        /// The first member has value 0, so an unset field of this type reads as this model rather
        /// than UserDefined.
        /// </summary>
        [Display(Name = "Ampair600", ResourceType = typeof(WindTurbinesTypeResource))]
        Ampair600,

        [Display(Name = "EnergyBallV100", ResourceType = typeof(WindTurbinesTypeResource))]
        EnergyBallV100,

        [Display(Name = "FortisMontana", ResourceType = typeof(WindTurbinesTypeResource))]
        FortisMontana,

        [Display(Name = "FortisPassaat", ResourceType = typeof(WindTurbinesTypeResource))]
        FortisPassaat,

        [Display(Name = "SkyStream37", ResourceType = typeof(WindTurbinesTypeResource))]
        SkyStream37,

        [Display(Name = "Swift", ResourceType = typeof(WindTurbinesTypeResource))]
        Swift,

        [Display(Name = "Turby", ResourceType = typeof(WindTurbinesTypeResource))]
        Turby,

        [Display(Name = "Wre030", ResourceType = typeof(WindTurbinesTypeResource))]
        Wre030,

        [Display(Name = "Wre060", ResourceType = typeof(WindTurbinesTypeResource))]
        Wre060,

        [Display(Name = "ZephyrAirdolphinMark", ResourceType = typeof(WindTurbinesTypeResource))]
        ZephyrAirdolphinMark,

        /// <summary>
        /// UserDefined is 10, the last value; inserting a model above it would renumber it and
        /// change what any stored numeric value means.
        /// </summary>
        [Display(Name = "UserDefined", ResourceType = typeof(WindTurbinesTypeResource))]
        UserDefined
    }
}
