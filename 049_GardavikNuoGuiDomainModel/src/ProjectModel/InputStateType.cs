using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    /// <summary>
    /// How far the input for an item has got: to do, preliminary or final.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum InputStateType
    {
        [TypeName(ResourceNameDefinitions.ToDo)]
        ToDo,
        [TypeName(ResourceNameDefinitions.Preliminary)]
        Preliminary,
        [TypeName(ResourceNameDefinitions.Final)]
        Final,
    }
}
