using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    /// <summary>
    /// The orientation of a surface.
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum Orientation
    {
        /// <summary>North.</summary>
        North,

        /// <summary>Northeast.</summary>
        Northeast,

        /// <summary>East.</summary>
        East,

        /// <summary>Southeast.</summary>
        Southeast,

        /// <summary>South.</summary>
        South,

        /// <summary>Southwest.</summary>
        Southwest,

        /// <summary>West.</summary>
        West,

        /// <summary>Northwest.</summary>
        Northwest,

        /// <summary>Horizontal.</summary>
        Horizontal,
    }
}
