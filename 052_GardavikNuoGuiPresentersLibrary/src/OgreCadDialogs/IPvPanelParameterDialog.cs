using System.Collections.Generic;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    /// <summary>
    /// Dialog for parameters that are applied to PV panels.
    /// </summary>
    public interface IPvPanelParameterDialog : IView
    {
        /// <summary>
        /// Displays a user interface that asks for a parameter to be used for PV panels.
        /// </summary>
        bool AskUser();

        /// <summary>
        /// Prepare to populate the user interface with this list of pv panels.
        /// </summary>
        void SetPvPanels(IEnumerable<PhotoVoltaicOnly> pvPanels);

        /// <summary>
        /// Update the user interface with values from this object.
        /// </summary>
        void SetParameters(PvPanelParameters parameters);

        /// <summary>
        ///  Update the object with values from the user interface.
        /// </summary>
        void GetParameters(PvPanelParameters parameters);
    }
}
