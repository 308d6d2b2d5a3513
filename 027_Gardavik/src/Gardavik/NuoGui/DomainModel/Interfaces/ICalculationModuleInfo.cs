using System;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    /// <summary>
    /// Represents all the necessary information of a calculation module to be displayed to the user.
    /// </summary>
    public interface ICalculationModuleInfo
    {
        /// <summary>
        /// Id of this calculation module
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Flags a view can use to decide how to show the module; licensed and activated are
        /// separate states.
        /// </summary>
        string DisplayName { get; }
        bool IsLicensed { get; }
        bool IsActivated { get; }
        bool IsHighlighted { get; }
        bool IsVisible { get; }
    }
}
