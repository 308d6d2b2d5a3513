/*
 * Three radiant heater types, 0 to 2: a radiant heating tube, an open radiant heater and an
 * indirectly heated radiant panel. The default is RadiantHeatingTube.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum RadiantHeaterForHighSpacesType : int
    {
        RadiantHeatingTube = 0,
        OpenRadiantHeater = 1,
        IndirectlyHeatedRadiantPanel = 2,
    }
}
