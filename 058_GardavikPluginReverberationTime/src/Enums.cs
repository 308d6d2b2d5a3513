/*
 * Declares the enumerations used by the reverberation model. They cover six frequency bands, six
 * temperature and humidity cases, and the options for requirements, interior finish input and
 * material input. Every enum is Serializable, so it can be stored with the serializable model
 * classes that hold it. A field left unset takes the first member.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.ReverberationTime
{
    [Serializable]
    public enum FrequencyType
    {
        /// <summary>
        /// ShortName gives each band as bare text. The member order, 125 up to 4000, matches the
        /// order of the coefficient arrays built in MaterialReader.Read.
        /// </summary>
        [Display(ShortName = "125")]
        F125Hz,

        [Display(ShortName = "250")]
        F250Hz,

        [Display(ShortName = "500")]
        F500Hz,

        [Display(ShortName = "1000")]
        F1000Hz,

        [Display(ShortName = "2000")]
        F2000Hz,

        [Display(ShortName = "4000")]
        F4000Hz
    }

    [Serializable]
    public enum TemperatureAndHumidityType
    {
        T10Rv30Rv50,
        T10Rv50Rv70,
        T10Rv70Rv90,
        T20Rv30Rv50,
        T20Rv50Rv70,
        T20Rv70Rv90
    }
}

namespace Gardavik.Plugin.ReverberationTime.Model
{
    [Serializable]
    public enum AbsorptionRequirementType
    {
        NoRequirement,
        AccordingToBuildingCodes2012,
        UserDefined
    }
   
    [Serializable]
    public enum InteriorFinishBuildingPartType
    {
        Ceiling,
        Walls,
        WindowsAndDoors,
        Floor
    }

    [Serializable]
    public enum InteriorFinishType
    {
        SimpleByTemplate,
        DetailedAccordingFinishBuildingPart
    }

    [Serializable]
    public enum MaterialInputChoiceType
    {
        PreDefinedMaterial,
        OwnMaterial
    }

    [Serializable]
    public enum ReverberationTimeRequirementType
    {
        NoRequirement,
        UserDefined
    }
}
